/*
 * Opens an in-game web view and loads either a remote address or a local page copied out of
 * streaming assets into persistent storage. From one of its Init callbacks it injects a small
 * Unity.call bridge into the page and sends the browser's user agent through it.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class ExampleWebView : MonoBehaviour {
	public string Url;

	WebViewObject webViewObject; 
	public GameObject panelObj;
	public GameObject contentArea;

	// Use this for initialization
	IEnumerator Start () {
		webViewObject = (new GameObject("WebViewObject")).AddComponent<WebViewObject>();
		webViewObject.Init(
			(msg) => {
			},
			true,
			"",
			(msg) => {
			},
			null,
			(msg) => {
				// The script gives the page one entry point: Unity.call posts to the unityControl
				// message handler when the page has one, and otherwise sets window.location to a
				// unity: address carrying the message.
				webViewObject.EvaluateJS(@"
				  if (window && window.webkit && window.webkit.messageHandlers && window.webkit.messageHandlers.unityControl) {
					window.Unity = {
					  call: function(msg) {
						window.webkit.messageHandlers.unityControl.postMessage(msg);
					  }
					}
				  } else {
					window.Unity = {
					  call: function(msg) {
						window.location = 'unity:' + msg;
					  }
					}
				  }
				");
				// Runs after the bridge script so Unity.call exists, and sends a message of the
				// form ua=<user agent>.
				webViewObject.EvaluateJS("Unity.call('ua=' + navigator.userAgent)");
			},
			true,
			(msg) => {
			});

		webViewObject.bitmapRefreshCycle = 1;
		// On a 1920-pixel-tall screen the last margin is 1920/4 = 480.
		webViewObject.SetMargins(16, 128, 16, Screen.height/4);
		webViewObject.SetVisibility(true);

		// Addresses starting with http are loaded directly, with spaces escaped as %20; anything
		// else is taken as a path under streaming assets.
		if (Url.StartsWith("http")) {
			webViewObject.LoadURL(Url.Replace(" ", "%20"));
		} else {
			var exts = new string[] {
				".jpg",
				".js",
				".html"  // should be last
			};
			foreach (var ext in exts) {
				// The file names come from the page name: "page.html" gives "page.jpg", "page.js"
				// and "page.html". The page is loaded only after the other two copies are written.
				var url = Url.Replace(".html", ext);
				var src = System.IO.Path.Combine(Application.streamingAssetsPath, url);
				var dst = System.IO.Path.Combine(Application.persistentDataPath, url);
				byte[] result = null;
				// A path containing "://" cannot be read from disk, so it is fetched with WWW and
				// the coroutine yields until the download completes.
				if (src.Contains("://")) {  // for Android
					var www = new WWW(src);
					yield return www;
					result = www.bytes;
				} else {
					result = System.IO.File.ReadAllBytes(src);
				}
				System.IO.File.WriteAllBytes(dst, result);
				if (ext == ".html") {
					webViewObject.LoadURL("file://" + dst.Replace(" ", "%20"));
					break;
				}
			}
		}
	}

	void OnGUI()
	{
	   
	}
}
