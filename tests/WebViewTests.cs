/*
 * Checks how the web view opens a page. A local page and the image and script it refers to are
 * copied into the GAME_DATA directory and the copy is loaded through a file URL, while an http
 * page is loaded directly. Each load line ends with the page size in bytes, and a local page that
 * does not exist logs a FileNotFoundException.
 */
using System;
using System.IO;
using Xunit;

public class WebViewTests : HostTest
{
    [Fact]
    public void ALocalPageIsCopiedWithItsImageAndScriptThenLoaded_AnHttpPageIsLoadedDirectly()
    {
        string assets = Path.Combine(data, "assets");
        // The space in this directory name tests how the file URL encodes it.
        string saved = Path.Combine(data, "saved pages");
        Directory.CreateDirectory(assets);
        File.WriteAllText(Path.Combine(assets, "page.html"), "<html><script src=\"page.js\"></script><img src=\"page.jpg\"></html>");
        File.WriteAllBytes(Path.Combine(assets, "page.jpg"), new byte[] { 255, 216, 255, 217 });
        File.WriteAllText(Path.Combine(assets, "page.js"), "Unity.call('hello');");
        // Points the copy target at the saved-pages directory.
        Environment.SetEnvironmentVariable("GAME_DATA", saved);

        string output = Run("webview page.html", "frames 1");
        // The size suffix comes from the source page's length; both the copied and the served page
        // must report it.
        string size = " (" + new FileInfo(Path.Combine(assets, "page.html")).Length + " bytes)";

        Assert.True(File.Exists(Path.Combine(saved, "page.jpg")) && File.Exists(Path.Combine(saved, "page.js")));
        // The space in the path appears as %20 in the file URL.
        Assert.Contains("webview file://" + saved.Replace(" ", "%20") + "/page.html" + size, output);
        Assert.Contains("js if (window && window.webkit && window.webkit.messageHandlers && window.webkit.messageHandlers.unityControl) {", output);
        Assert.Contains("js Unity.call('ua=' + navigator.userAgent)", output);

        // Serving the assets directory lets the same page be fetched over http with no copy step.
        StartServer(assets);
        Assert.Contains("webview http://pages.example/page.html" + size, Run("webview http://pages.example/page.html", "frames 1"));
    }

    [Fact]
    public void AMissingLocalPage_LogsTheException()
    {
        string output = Run("webview missing.html", "frames 1");
        Assert.Contains("FileNotFoundException", output);
        // No file URL is logged when the copy fails.
        Assert.DoesNotContain("webview file://", output);
    }
}
