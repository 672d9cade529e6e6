/*
 * Tests drive the store updater's editor code through the host. Each test publishes a manifest,
 * and sometimes a change log, into a folder served by the game's server, then runs host commands:
 * the window menu, "gui" draws, clicks, "toggle" and "reload". It checks the printed output and
 * the preferences JSON on disk. The constructor creates the preferences folder, starts the server
 * and resets the editor loop and updater version before any command runs. Save writes preferences
 * with the updater's own serializer, so a test can begin from a file the updater would have
 * written.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using UnityEditor;
using UnityEditor.Purchasing;
using Xunit;

public class EditorTests : HostTest
{
    /// <summary>
    /// Host command that opens the updates window; the window is drawn only when a later "gui"
    /// command runs.
    /// </summary>
    const string Window = "menu Window/Unity IAP/IAP Updates ...";
    const string Preferences = "Assets/Plugins/UnityPurchasing/Editor/IAPUpdaterPreferences.json";
    /// <summary>
    /// Text the window puts after a change log it has trimmed; the long change log test expects it
    /// right after the kept characters.
    /// </summary>
    const string Notice = "*****\n\n\n\nNOTICE: Please visit 'Change Log' link above for full change log.\n";
    readonly string cdn;

    /// <summary>
    /// The store package is installed in the project, its CDN files are served by the game's server, and
    /// the editor starts fresh: no window, no pending update, the updater at the installed version.
    /// </summary>
    public EditorTests()
    {
        // HostTest makes the data folder the working directory, so this relative path is created
        // inside that folder.
        Directory.CreateDirectory(Path.GetDirectoryName(Preferences));
        // Full path of the "cdn" subfolder, kept so Publish can write into it after the server has
        // started.
        cdn = Directory.CreateDirectory(Path.Combine(data, "cdn")).FullName;
        // StartServer replaces the closed port that HostTest put in GAME_SERVER, so the updater's
        // requests reach these files.
        StartServer(cdn);
        EditorLoop.Reset();
        // The method is static and non-public, so it is reached by reflection and invoked with a
        // null target.
        typeof(UnityIAPUpdater).GetMethod("InitializeUpdaterVersion", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
    }

    /// <summary>
    /// The manifest's "version" is what the window compares with the installed one. The change log
    /// file is written only when one is given, so a test that passes none sees "Could not load
    /// change log.".
    /// </summary>
    void Publish(string version, string changelog = null)
    {
        File.WriteAllText(Path.Combine(cdn, "UnityEngine.Cloud.Purchasing.Manifest.json"), "{\"version\": \"" + version + "\"}");
        if (changelog != null) File.WriteAllText(Path.Combine(cdn, "UnityEngine.Cloud.Purchasing.Changelog.md"), changelog);
    }

    /// <summary>
    /// Uses the updater's own serializer; for example Save(false, "") writes
    /// {"automaticallyCheckForUpdates":false,"skipVersion":""}, the same text the first test reads
    /// back.
    /// </summary>
    static void Save(bool autoCheck, string skipVersion)
    {
        File.WriteAllText(Preferences, UnityIAPUpdater.SerializePreferences(autoCheck, skipVersion));
    }

    [Fact]
    public void UpdatesWindow_ChecksThenOffersTheUpdate_SavesTheToggle_AndSkipsTheVersion()
    {
        Publish("1.22");
        // The first draw is still checking, so both buttons print as disabled.
        string output = Run(Window, "gui");
        Assert.Contains("Checking version ...", output);
        Assert.Contains("[Skip This Version] (disabled)", output);
        Assert.Contains("[Install] (disabled)", output);

        // The second draw shows the result of the check: the published and installed versions, no
        // change log, and an enabled Skip button.
        output = Run("gui");
        Assert.Contains(" is available:\nInstalled version:\n1.22\n1.21\n", output);
        Assert.Contains("Could not load change log.", output);
        Assert.Contains("[Skip This Version]\n", output);

        // Flipping the automatic-check box writes the preferences file at once, with the skip
        // version still empty.
        Assert.Contains("[ ]", Run("toggle"));
        Assert.Equal("{\"automaticallyCheckForUpdates\":false,\"skipVersion\":\"\"}", File.ReadAllText(Preferences));

        // Skipping stores the published 1.22 as skipVersion and closes the window, so the next
        // draw prints "(no window)".
        Assert.EndsWith("(no window)\n", Run("click Skip This Version", "gui"));
        Assert.Equal("{\"automaticallyCheckForUpdates\":false,\"skipVersion\":\"1.22\"}", File.ReadAllText(Preferences));
    }

    [Fact]
    public void UpdatesWindow_AtTheLatestVersion_TrimsALongChangeLog_InstallStaysOpen_RemindMeLaterCloses()
    {
        // The change log is 20000 characters, longer than the window keeps.
        Publish("1.21", new string('x', 20000));
        Run(Window, "gui");
        string output = Run("gui");
        Assert.Contains("You have the latest version. Available for install:\nInstalled version:\n1.21\n1.21\n", output);
        // The expected text is 16379 characters long: the x's, cut to 16379 minus the notice's
        // length, followed by the notice.
        Assert.Contains("[Change Log:]\n" + new string('x', 16379 - Notice.Length) + Notice, output);

        Assert.Contains("open https://", Run("click Install"));
        Assert.Contains("[Remind Me Later]", Run("gui"));
        Assert.EndsWith("(no window)\n", Run("click Remind Me Later", "gui"));
    }

    [Fact]
    public void Reload_WritesMissingPreferences_AndOffersTheUpdateWithUpdaterSettings()
    {
        Publish("1.22");
        // With no preferences file, reload writes the defaults: automatic checks on and no skipped
        // version.
        Run("reload");
        Assert.Equal("{\"automaticallyCheckForUpdates\":true,\"skipVersion\":\"\"}", File.ReadAllText(Preferences));

        // Two draws: the first runs the check and the second shows the update dialog with its
        // Updater Settings button.
        Assert.Contains("[Updater Settings...]", Run("gui", "gui"));
        Assert.Contains("Checking version ...", Run("click Updater Settings..."));
    }

    [Fact]
    public void Reload_OffersOnlyAnUpdateNewerThanTheSkipVersion_AndNothingWhenTurnedOff()
    {
        Publish("1.22");
        // 1.22 is skipped, so publishing 1.22 brings no dialog. Only 1.23, newer than the skipped
        // version, brings it back, and turning checks off hides it again.
        Save(true, "1.22");
        Assert.DoesNotContain("dialog", Run("reload", "gui", "gui"));

        Publish("1.23");
        Assert.Contains("dialog", Run("reload", "gui", "gui"));

        Save(false, "");
        Assert.DoesNotContain("dialog", Run("reload", "gui", "gui"));
    }

    [Fact]
    public void Reload_InBatchMode_DoesNothing()
    {
        Publish("1.22");
        // Batch mode is a process argument, so a separate example host is started with the data
        // folder as its working directory and reads its commands from standard input.
        var start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Example.dll") + "\" -batchmode")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            WorkingDirectory = data
        };
        using (var host = Process.Start(start))
        {
            // Input is closed after "quit", so ReadToEnd returns once the host exits.
            host.StandardInput.Write("reload\ngui\ngui\nquit\n");
            host.StandardInput.Close();
            string output = host.StandardOutput.ReadToEnd();
            host.WaitForExit();
            // The host still loads the main menu, so the missing dialog comes from batch mode and
            // not from a failed start.
            Assert.Contains("scene 01 - Main Menu", output);
            Assert.DoesNotContain("dialog", output);
        }
        // Unlike the reload test above, batch mode leaves no preferences file.
        Assert.False(File.Exists(Preferences));
    }

    [Fact]
    public void Reload_MovesTheCatalogToAssetsResources_UnlessOneIsThere()
    {
        const string old = "Assets/Plugins/UnityPurchasing/Resources/IAPProductCatalog.json";
        const string moved = "Assets/Resources/IAPProductCatalog.json";
        // Checks are off, so this reload only moves the catalog and shows no update dialog.
        Save(false, "");
        Directory.CreateDirectory(Path.GetDirectoryName(old));
        File.WriteAllText(old, "{\"products\":[]}");
        // The .meta file must move together with the catalog; this is checked once the catalog has
        // moved.
        File.WriteAllText(old + ".meta", "guid: 1");

        Assert.Contains("refresh assets", Run("reload"));
        Assert.Equal("{\"products\":[]}", File.ReadAllText(moved));
        Assert.True(File.Exists(moved + ".meta"));
        Assert.False(File.Exists(old));

        // A new catalog at the old path stays where it is when Assets/Resources already has one,
        // and the moved copy is not overwritten.
        File.WriteAllText(old, "{\"products\":[1]}");
        Assert.DoesNotContain("refresh assets", Run("reload"));
        Assert.True(File.Exists(old));
        Assert.Equal("{\"products\":[]}", File.ReadAllText(moved));
    }

    [Fact]
    public void Preferences_RoundTrip_AndABadFileKeepsTheDefaultsOfWhatWasNotRead()
    {
        bool autoCheck;
        string skipVersion;
        UnityIAPUpdater.DeserializePreferences(UnityIAPUpdater.SerializePreferences(false, "1.30"), out autoCheck, out skipVersion);
        Assert.False(autoCheck);
        Assert.Equal("1.30", skipVersion);

        Publish("1.21");
        // skipVersion is missing, so reading stops with KeyNotFoundException. The false already
        // read is kept, so the box shows [ ].
        File.WriteAllText(Preferences, "{\"automaticallyCheckForUpdates\": false}");
        string output = Run(Window, "gui");
        Assert.Contains("KeyNotFoundException", output);
        Assert.Contains("[ ]", output);

        // A string where a bool belongs fails the first read with InvalidCastException, so
        // automatic checks keep their default and the box shows [x]. Remind Me Later first closes
        // the window left open by the previous step.
        File.WriteAllText(Preferences, "{\"automaticallyCheckForUpdates\": \"no\", \"skipVersion\": \"1.30\"}");
        output = Run("click Remind Me Later", Window, "gui");
        Assert.Contains("InvalidCastException", output);
        Assert.Contains("[x]", output);
    }
}
