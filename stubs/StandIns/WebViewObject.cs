// Stand-in for the web-view plug-in: it keeps its callbacks and settings; LoadURL reads the page
// (file:// from disk, http through GAME_SERVER), prints `webview URL (N bytes)` and calls the started and
// loaded callbacks, or the error callback when the page can't be read; EvaluateJS prints its script's
// first line. Nothing is rendered.
using System;
using System.Linq;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
    public delegate void Callback(string msg);

    Callback onJS, onError, onHttpError, onLoaded, onStarted;
    bool transparent, visible;
    string userAgent;
    int marginLeft, marginTop, marginRight, marginBottom;
    public int bitmapRefreshCycle = 1;

    public void Init(Callback cb = null, bool transparent = false, string ua = "", Callback err = null, Callback httpErr = null,
        Callback ld = null, bool enableWKWebView = false, Callback started = null)
    {
        onJS = cb;
        this.transparent = transparent;
        userAgent = ua;
        onError = err;
        onHttpError = httpErr;
        onLoaded = ld;
        onStarted = started;
    }

    public void SetMargins(int left, int top, int right, int bottom)
    {
        marginLeft = left;
        marginTop = top;
        marginRight = right;
        marginBottom = bottom;
    }

    public void SetVisibility(bool v) { visible = v; }

    public void LoadURL(string url)
    {
        var page = Web.Request(url);
        if (page.error != null)
        {
            Console.WriteLine("webview " + url + " failed: " + page.error);
            var failed = page.networkError ? onError : onHttpError;
            if (failed != null) failed(page.error);
            return;
        }
        Console.WriteLine("webview " + url + " (" + page.data.Length + " bytes)");
        if (onStarted != null) onStarted(url);
        if (onLoaded != null) onLoaded(url);
    }

    public void EvaluateJS(string js)
    {
        Console.WriteLine("js " + js.Split('\n').Select(line => line.Trim()).FirstOrDefault(line => line.Length > 0));
    }
}
