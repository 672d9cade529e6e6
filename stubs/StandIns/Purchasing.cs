// Stand-in for the store package's editor helpers that its updater window calls: a rich window with
// links, continuations run on editor updates, MiniJson, and the package updater, which reads the
// package's manifest from its CDN address (through GAME_SERVER), compares versions and offers the
// update in a dialog. Also the store's runtime namespaces, which the files import and use nothing from.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace UnityEngine.Purchasing { internal static class RuntimeNamespace { } }
namespace UnityEngine.Purchasing.Security { internal static class SecurityNamespace { } }
namespace UnityEngine.Purchasing.Extension { internal static class ExtensionNamespace { } }

namespace UnityEditor.Purchasing
{
    public class RichEditorWindow : EditorWindow
    {
        /// <summary>A link drawn as a button; clicking it opens its address.</summary>
        protected void GUILink(string label, string url)
        {
            if (Drawing.Button(label)) Application.OpenURL(url);
        }
    }

    public static class ContinuationManager
    {
        static readonly List<KeyValuePair<Func<bool>, Action>> jobs = new List<KeyValuePair<Func<bool>, Action>>();

        public static void Add(Func<bool> completed, Action continueWith)
        {
            if (jobs.Count == 0) EditorApplication.update += Update;
            jobs.Add(new KeyValuePair<Func<bool>, Action>(completed, continueWith));
        }

        static void Update()
        {
            foreach (var job in jobs.ToList())
            {
                if (!job.Key()) continue;
                jobs.Remove(job);
                job.Value();
            }
            if (jobs.Count == 0) EditorApplication.update -= Update;
        }
    }

    public static class MiniJson
    {
        public static string JsonEncode(object json) { return JsonSerializer.Serialize(json); }
        public static object JsonDecode(string json) { return JsonTree.Parse(json); }
    }

    public class PackageUpdater
    {
        const string k_ManifestURL = "https://public-cdn.cloud.unity3d.com/UnityEngine.Cloud.Purchasing.Manifest.json";
        const string k_StorePageURL = "https://assetstore.unity.com/packages/content/";

        readonly string m_AssetStoreId;
        readonly ILogger m_Logger;
        string m_LocalVersion;
        Action m_AltAction;
        string m_AltLabel;

        public PackageUpdater(string assetStoreId, string localVersion, ILogger logger)
        {
            m_AssetStoreId = assetStoreId;
            m_LocalVersion = localVersion;
            m_Logger = logger;
        }

        public void SetLocalVersion(string version) { m_LocalVersion = version; }

        public void SetAltOption(Action action, string label)
        {
            m_AltAction = action;
            m_AltLabel = label;
        }

        /// <summary>
        /// Starts the check and answers true while it runs. On an editor update after the manifest
        /// arrives, onChecked gets whether its version is newer than the local one, and that version.
        /// A failed check is logged and not answered.
        /// </summary>
        public bool CheckForUpdate(Action<bool, string> onChecked)
        {
            var manifest = new WWW(k_ManifestURL);
            ContinuationManager.Add(() => manifest.isDone, () =>
            {
                try
                {
                    if (!string.IsNullOrEmpty(manifest.error)) throw new InvalidOperationException("update check failed: " + manifest.error);
                    var remote = (string)((Dictionary<string, object>)MiniJson.JsonDecode(manifest.text))["version"];
                    onChecked(Version.Compare(new Version(remote), new Version(m_LocalVersion)) > 0, remote);
                }
                catch (Exception e)
                {
                    m_Logger.LogException(e);
                }
            });
            return true;
        }

        public void CheckForUpdatePeriodically()
        {
            CheckForUpdate((isUpdateAvailable, remoteVersion) =>
            {
                if (!isUpdateAvailable) return;
                var choices = new List<KeyValuePair<string, Action>>
                {
                    new KeyValuePair<string, Action>("Install", UpdateNow),
                    new KeyValuePair<string, Action>("Later", null)
                };
                if (m_AltAction != null) choices.Add(new KeyValuePair<string, Action>(m_AltLabel, m_AltAction));
                EditorDialog.Show("Package update", "Version " + remoteVersion + " is available (installed: " + m_LocalVersion + ").", choices.ToArray());
            });
        }

        /// <summary>Opens the package's store page, where it is installed.</summary>
        public void UpdateNow() { Application.OpenURL(k_StorePageURL + m_AssetStoreId); }

        public class Version
        {
            readonly int[] m_Parts;

            /// <summary>Dot-separated whole numbers such as "1.21"; anything else throws FormatException.</summary>
            public Version(string version)
            {
                m_Parts = version.Split('.').Select(p => int.Parse(p, NumberStyles.None, CultureInfo.InvariantCulture)).ToArray();
            }

            public static int Compare(Version a, Version b)
            {
                for (int i = 0; i < Math.Max(a.m_Parts.Length, b.m_Parts.Length); i++)
                {
                    int x = i < a.m_Parts.Length ? a.m_Parts[i] : 0;
                    int y = i < b.m_Parts.Length ? b.m_Parts[i] : 0;
                    if (x != y) return x.CompareTo(y);
                }
                return 0;
            }
        }
    }
}
