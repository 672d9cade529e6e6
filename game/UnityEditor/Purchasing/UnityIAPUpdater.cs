/*
 * Wraps a shared PackageUpdater for the IAP package with an editor window and two script-reload
 * hooks. After each reload, outside batch mode, one hook reads a JSON preferences file. If
 * automatic checking is on, it hands any newer skipped version to the updater as the local
 * version, registers the window as the updater's alternate option, and asks the updater to check
 * periodically. The other hook moves the product catalog JSON and its meta file into
 * Assets/Resources. The window reloads the same preferences, starts its own check, downloads a
 * change log, and saves the user's choices back to the file.
 */
using UnityEditor;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using System.Collections.Generic;
using System;
using System.IO;
using System.Linq;
using UnityEditor.Callbacks;

using UnityEngine.Purchasing.Extension;

namespace UnityEditor.Purchasing
{
    internal static class UnityIAPUpdater
    {
        internal class UpdaterWindow : RichEditorWindow
        {
            string m_UpdateVersion;
            bool m_CheckingForUpdate;
            bool m_IsUpdateAvailable;
            Vector2 m_ScrollPosition;

            /// <summary>
            /// These defaults are overwritten at once by the constructor's LoadPreferences call,
            /// which falls back to the same defaults when the file can't be read.
            /// </summary>
            private bool m_AutomaticallyCheck = k_AutoCheckDefault;
            private string m_SkipVersion = k_SkipVersionDefault;
            const string k_ManifestURL = "https://public-cdn.cloud.unity3d.com/UnityEngine.Cloud.Purchasing.Manifest.json";
            const string k_ChangelogURL = "https://public-cdn.cloud.unity3d.com/UnityEngine.Cloud.Purchasing.Changelog.md";
            const string k_ChangelogForumURL = "https://forum.unity.com/threads/unity-iap-store-package.415517/";
            const string k_ChangeLogLabel = "Change Log";
            string m_Changelog = "Loading ...";
            const string k_ChangelogTrimmedMessage = "*****\n\n\n\nNOTICE: Please visit 'Change Log' link above for full change log.\n";
            /// <summary>
            /// Caps the displayed change log: a trimmed text is cut to this total length, notice
            /// included.
            /// </summary>
            const int k_MaxMessageLength = 16379;

            [MenuItem("Window/Unity IAP/IAP Updates ...")]
            internal static void Init()
            {
                InitializeUpdaterVersion();
                // InitializeUpdaterVersion runs first, before GetWindow can call OnEnable and
                // start a check. It resets the updater's local version to the installed one,
                // replacing any skipped version set by HandleSkipVersionPreference.
                var window = (UpdaterWindow)EditorWindow.GetWindow(typeof(UpdaterWindow));
                window.titleContent.text = "IAP Updates";
                window.minSize = new Vector2(340, 180);
                window.Show();
            }

            private UpdaterWindow()
            {
                
                LoadPreferences(out m_AutomaticallyCheck, out m_SkipVersion);
            }

            private void OnEnable()
            {
                m_IsUpdateAvailable = false;
                m_UpdateVersion = "...";
                // CheckForUpdate's return value marks a check as pending; the callback clears the
                // flag and publishes the result that OnGUI reads on later repaints.
                m_CheckingForUpdate = k_PackageUpdater.CheckForUpdate((isUpdateAvailable, remoteVersionString) =>
                {
                    m_CheckingForUpdate = false;
                    m_IsUpdateAvailable = isUpdateAvailable;
                    m_UpdateVersion = remoteVersionString;
                });
                var changelogWWW = new WWW(k_ChangelogURL);
                // The download is polled until done rather than blocked on, so the editor stays
                // responsive; the second delegate runs once when the first returns true.
                ContinuationManager.Add(() => changelogWWW.isDone,
                    () =>
                    {
                        if (string.IsNullOrEmpty(changelogWWW.error))
                        {
                            var changelog = changelogWWW.text;
                            // The check passes only when Length*4+4 exceeds 65535, so 16382
                            // characters are kept whole and 16383 or more are trimmed.
                            if (changelog.Length * 4 + 4 > ushort.MaxValue)
                            {
                                var trimLength = k_MaxMessageLength - k_ChangelogTrimmedMessage.Length;
                                // The kept prefix is k_MaxMessageLength minus the notice's length,
                                // so the result with the notice appended is exactly
                                // k_MaxMessageLength characters long.
                                changelog = changelog.Substring(0, trimLength) + k_ChangelogTrimmedMessage;
                            }
                            m_Changelog = changelog;
                        }
                        else
                        {
                            m_Changelog = "Could not load change log.";
                        }
                        // Disposing happens on both the success and error paths, after the text or
                        // error has been read.
                        changelogWWW.Dispose();
                    });
            }

            private void OnGUI()
            {
                EditorGUILayout.BeginVertical(GUILayout.ExpandHeight(true));

                EditorGUILayout.BeginHorizontal();

                // labels
                EditorGUILayout.BeginVertical();

                string text;
                var textStyle = EditorStyles.label;
                // While a check is pending, the bold "checking" text wins over any earlier result.
                // The same style is reused for the version label in the second column.
                if (m_CheckingForUpdate)
                {
                    textStyle = EditorStyles.boldLabel;
                    text = "Checking version ...";
                }
                else
                {
                    if (m_IsUpdateAvailable)
                    {
                        textStyle = EditorStyles.boldLabel;
                        text = "An update for Unity IAP is available:";
                    }
                    else
                    {
                        text = "You have the latest version. Available for install:";
                    }
                }

                GUILayout.Label(text, textStyle);

                GUILayout.Label("Installed version:");

                EditorGUILayout.EndVertical();

                // versions
                EditorGUILayout.BeginVertical();

                GUILayout.Label(m_UpdateVersion, textStyle);
                GUILayout.Label(k_PackageVersion);

                EditorGUILayout.EndVertical();

                EditorGUILayout.EndHorizontal();

                // Changelog
                GUILink(k_ChangeLogLabel + ":", k_ChangelogForumURL);
                m_ScrollPosition = EditorGUILayout.BeginScrollView(m_ScrollPosition, GUILayout.ExpandHeight(true));

                // This sets word wrap on the editor's shared text-field style object, not on a
                // copy, so it affects every text field drawn with it.
                EditorStyles.textField.wordWrap = true;
                EditorGUILayout.TextArea(m_Changelog, GUILayout.ExpandHeight(true));

                EditorGUILayout.EndScrollView();                

                // automatically check button
                EditorGUILayout.BeginHorizontal();
                EditorGUILayout.LabelField("Automatically Check for Updates");
                var automaticallyCheck = EditorGUILayout.Toggle(m_AutomaticallyCheck);
                EditorGUILayout.EndHorizontal();

                EditorGUILayout.BeginHorizontal();

                // Skipping only makes sense for an offered version, and installing only once the
                // check has finished, so the buttons are disabled outside those states.
                EditorGUI.BeginDisabledGroup(!m_IsUpdateAvailable);
                var skipThisVersionButtonPressed = GUILayout.Button("Skip This Version");
                EditorGUI.EndDisabledGroup();

                GUILayout.FlexibleSpace();

                var remindMeLaterButtonPressed = GUILayout.Button("Remind Me Later");

                EditorGUI.BeginDisabledGroup(m_CheckingForUpdate);
                var updateNowButtonPressed = GUILayout.Button("Install");
                EditorGUI.EndDisabledGroup();

                EditorGUILayout.EndHorizontal();

                EditorGUILayout.EndVertical();

                // The toggle's new value is compared after layout so the file is written only on
                // an actual change, not on every repaint.
                if (m_AutomaticallyCheck != automaticallyCheck)
                {
                    m_AutomaticallyCheck = automaticallyCheck;
                    SavePreferences(m_AutomaticallyCheck, m_SkipVersion);
                }

                // Buttons are acted on after every layout group is closed, because Close would
                // otherwise end the window mid-layout. The else-if chain means at most one action
                // runs per frame, with Skip first.
                if (skipThisVersionButtonPressed)
                {
                    // The remote version shown in the window becomes the skip version, while the
                    // current toggle value is kept.
                    SavePreferences(m_AutomaticallyCheck, m_UpdateVersion);
                    Close();
                }
                else if (remindMeLaterButtonPressed)
                {
                    Close();
                }
                else if (updateNowButtonPressed)
                {
                    k_PackageUpdater.UpdateNow();
                }
            }
        }

        static readonly bool k_AutoCheckDefault = true;
        static readonly string k_SkipVersionDefault = "";

        static bool IsBatchMode
        {
            // Lower-casing the whole command line makes the match case-insensitive; any argument
            // containing the substring counts.
            get { return Environment.CommandLine.ToLower().Contains("-batchmode"); }
        }

        const string k_AssetStoreId = "68207";
        const string k_PackageVersion = "1.21";

        const string k_UpdaterPreferencesPath = "Assets/Plugins/UnityPurchasing/Editor/IAPUpdaterPreferences.json";
        const string k_AutoCheckKey = "automaticallyCheckForUpdates";
        const string k_SkipVersionKey = "skipVersion";
        const string k_UpdaterSettings = "Updater Settings...";

        /// <summary>
        /// A single static instance is shared by the window and all static hooks, so a local
        /// version or alternate option set in one place is seen by the others.
        /// </summary>
        static readonly PackageUpdater k_PackageUpdater = new PackageUpdater(k_AssetStoreId, k_PackageVersion, Debug.unityLogger);

        /// <summary>
        /// Call after each recompilation (ie, when the console gets cleared)
        /// </summary>
        [DidReloadScripts]
        static void CheckForUpdatePeriodically()
        {
            // Batch runs get no update prompts or checks.
            if (IsBatchMode) return;
            if (IsAutoCheckEnabled())
            {
                // The skip-version override is applied before the periodic check so the check uses
                // it.
                HandleSkipVersionPreference();
                ConfigureUpdateDialog();
                k_PackageUpdater.CheckForUpdatePeriodically();
            }
        }

        /// <summary>
        // version 1.20 no longer stores IAPProductCat at
        // Assets/Plugins/UnityPurchasing/Resources
        // but at Assets/Resources.
        // this will migrate your IAPProdcutCat asset on recompile
        /// </summary>
        [DidReloadScripts]
        static void MigrateProductCatalog()
        {
            try
            {
                FileInfo resourcesPathInfo = new FileInfo("Assets/Resources/IAPProductCatalog.json");
                // Create leaves an existing directory untouched; the folder is ensured before
                // anything is moved into it.
                resourcesPathInfo.Directory.Create();
                // An existing catalog at the new location wins, and nothing is moved or refreshed.
                if (File.Exists("Assets/Resources/IAPProductCatalog.json"))
                {
                    return;
                }
                if (File.Exists("Assets/Plugins/UnityPurchasing/Resources/IAPProductCatalog.json"))
                {
                    File.Move("Assets/Plugins/UnityPurchasing/Resources/IAPProductCatalog.json", "Assets/Resources/IAPProductCatalog.json");
                }
                if (File.Exists("Assets/Plugins/UnityPurchasing/Resources/IAPProductCatalog.json.meta"))
                {
                    // The meta file is moved separately so the asset keeps its GUID at the new
                    // path.
                    File.Move("Assets/Plugins/UnityPurchasing/Resources/IAPProductCatalog.json.meta", "Assets/Resources/IAPProductCatalog.json.meta");
                }
                // The asset database is refreshed even when neither source file existed.
                AssetDatabase.Refresh();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        static bool IsAutoCheckEnabled()
        {
            try
            {
                // A missing file is created with defaults and the method falls through to return
                // the default. An existing file returns whatever LoadPreferences yields.
                if (!File.Exists(k_UpdaterPreferencesPath))
                {
                    SavePreferences(k_AutoCheckDefault, k_SkipVersionDefault);
                }
                else
                {
                    bool autoCheck;
                    string skipVersion;
                    LoadPreferences(out autoCheck, out skipVersion);
                    return autoCheck;
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }

            return k_AutoCheckDefault;
        }

        static void HandleSkipVersionPreference()
        {
            try
            {
                bool autoCheck;
                string skipVersion;
                LoadPreferences(out autoCheck, out skipVersion);
                var installedVersion = new PackageUpdater.Version(k_PackageVersion);
                var preferredVersion = new PackageUpdater.Version(skipVersion);
                // Example: installed 1.21 and skip 1.23 compare below zero, so 1.23 is passed on
                // as the local version. A skip of 1.20 leaves the local version alone.
                if (PackageUpdater.Version.Compare(installedVersion, preferredVersion) < 0)
                {
                    SetUpdaterVersion(skipVersion);
                }
            }
            catch (FormatException e)
            {
                Debug.LogException(e);
            }
        }

        static void InitializeUpdaterVersion()
        {
            SetUpdaterVersion(k_PackageVersion);
        }

        static void ConfigureUpdateDialog()
        {
            k_PackageUpdater.SetAltOption(() => UpdaterWindow.Init(), k_UpdaterSettings);
        }

        /// <summary>
        /// The updater is told the local version it should treat as installed; callers pass either
        /// the package version or a skipped version.
        /// </summary>
        static void SetUpdaterVersion(string installedVersion)
        {
            k_PackageUpdater.SetLocalVersion(installedVersion);
        }

        static void LoadPreferences(out bool autoCheck, out string skipVersion)
        {
            // The out values are set before reading, so a missing or unreadable file still leaves
            // the defaults and only logs the exception.
            autoCheck = k_AutoCheckDefault;
            skipVersion = k_SkipVersionDefault;
            try
            {
                DeserializePreferences(File.ReadAllText(k_UpdaterPreferencesPath), out autoCheck, out skipVersion);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        static void SavePreferences(bool autoCheck, string skipVersion)
        {
            try
            {
                File.WriteAllText(k_UpdaterPreferencesPath, SerializePreferences(autoCheck, skipVersion));
                // Importing after the write lets the asset database pick up the changed file; a
                // missing Editor folder makes the write throw, which is logged.
                AssetDatabase.ImportAsset(k_UpdaterPreferencesPath);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        public static string SerializePreferences(bool autoCheck, string skipVersion)
        {
            Dictionary<string, object> preferences = new Dictionary<string, object>();
            preferences.Add(k_AutoCheckKey, autoCheck);
            preferences.Add(k_SkipVersionKey, skipVersion);
            // The output is one JSON object holding the two keys, for example a true auto-check
            // flag with an empty skip version.
            return MiniJson.JsonEncode(preferences);
        }

        public static void DeserializePreferences(string json, out bool autoCheck, out string skipVersion)
        {
            autoCheck = k_AutoCheckDefault;
            skipVersion = k_SkipVersionDefault;

            try
            {
                // A missing key, wrong value type, or non-object JSON throws and is logged. Values
                // read before the failure stay, so a valid flag with a missing skip version keeps
                // the flag and the default skip version.
                var dictionary = (Dictionary<string, object>)MiniJson.JsonDecode(json);
                autoCheck = (bool)dictionary[k_AutoCheckKey];
                skipVersion = (string)dictionary[k_SkipVersionKey];
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }
}
