/*
 * Handles the username and password login popup on the game-over screen. attemptLogin tints each
 * empty field light red. When both fields are filled, it sends the password in a form body and the
 * escaped username in the query string. TryLogin treats any reply whose text contains "loggedin"
 * as success. On success it resets the field colours, sets the loggedIn preference and updates
 * GameOverManager's status text; on failure it tints both fields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class GameOverLoginManager : MonoBehaviour {
	public GameOverManager gameOverManager;

	public GameObject loginPopupObj;
	public GameObject logoutPopupObj;
	public GameObject needLoginPopup;
	public GameObject needNamePopup;

	public InputField usernameInput;
	public InputField passwordInput;
	public Image usernameInputBg;
	public Image passwordInputBg;

	// Use this for initialization
	void Start () {
		// These three popups are taken from GameOverManager at Start, replacing any Inspector
		// values, so both components use the same objects.
		logoutPopupObj = gameOverManager.logoutPopupObj;
		needLoginPopup = gameOverManager.needLoginPopup;
		needNamePopup = gameOverManager.needNamePopup;

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void loginCancel()
	{
		loginPopupObj.SetActive(false);
	}

	public void needNameOkay()
	{
		needNamePopup.SetActive(false);
	}

	public void needLoginLogin()
	{
		needLoginPopup.SetActive(false);
		// Goes from the "need login" prompt straight to the login form.
		loginPopupObj.SetActive(true);
	}

	public void needLoginCancel()
	{
		needLoginPopup.SetActive(false);
	}

	public void loginSuccess()
	{
		resetUsernameInputColor();
		resetPasswordInputColor();

		PlayerPrefs.SetInt("loggedIn", 1);
		// attemptLogin writes tempUsername before sending the request, so this text shows the name
		// that was just submitted.
		gameOverManager.loggedInText.text = "logged in as: " + PlayerPrefs.GetString("tempUsername") + " (not you?)";
		Debug.Log("hmm1");
		loginPopupObj.SetActive(false);
	}


	public void attemptLogin()
	{
		bool goAhead = true;

		if (usernameInput.text.Length <= 0)
		{
			// The tint (1, 0.6, 0.6, 0.5) marks an error, and resetUsernameInputColor returns the
			// field to white at the same 0.5 alpha.
			Color usernameInputBgColor = usernameInputBg.color;
			usernameInputBgColor.r = 1.0f;
			usernameInputBgColor.g = 0.6f;
			usernameInputBgColor.b = 0.6f;
			usernameInputBgColor.a = 0.5f;

			usernameInputBg.color = usernameInputBgColor;
			goAhead = false;
		}

		if (passwordInput.text.Length <= 0)
		{
			
			Color passwordInputBgColor = passwordInputBg.color;
			passwordInputBgColor.r = 1.0f;
			passwordInputBgColor.g = 0.6f;
			passwordInputBgColor.b = 0.6f;
			passwordInputBgColor.a = 0.5f;

			passwordInputBg.color = passwordInputBgColor;
			goAhead = false;
		}

		// Both fields are checked before this test, so both can be tinted in one attempt.
		if (goAhead)
		{
			PlayerPrefs.SetString("tempUsername", usernameInput.text);

			string tempLoginString = "username=";
			// Escaping keeps a name containing spaces or & from breaking the query; for example,
			// "a b" becomes "a%20b".
			tempLoginString += System.Uri.EscapeDataString(usernameInput.text);

			Debug.Log("tempLoginString: " + tempLoginString);

			WWWForm passwordForm = new WWWForm();
			passwordForm.AddField("password", passwordInput.text);

			StartCoroutine(TryLogin(tempLoginString, passwordForm));
		}
	}

	IEnumerator TryLogin(string urlAddon, WWWForm passwordForm)
	{
		string tempUrl = "https://game-server.example/login_mobile.php?" + urlAddon;

		UnityWebRequest www = UnityWebRequest.Post(tempUrl, passwordForm);
		yield return www.Send();

		// A network error fails at once; any other reply is judged only by whether its text
		// contains "loggedin".
		if (www.isNetworkError)
		{
			Debug.Log(www.error);
			loginFailed();
		}
		else
		{
			Debug.Log(www.downloadHandler.text);
			string resultString = www.downloadHandler.text;

			if (resultString.Contains("loggedin"))
			{
				loginSuccess();
			}
			else
			{
				loginFailed();
			}
		}
		// The request is disposed on both paths after its reply has been handled.
		www.Dispose();
	}

	public void loginFailed()
	{
		Color usernameInputBgColor = usernameInputBg.color;
		usernameInputBgColor.r = 1.0f;
		usernameInputBgColor.g = 0.6f;
		usernameInputBgColor.b = 0.6f;
		usernameInputBgColor.a = 0.5f;

		usernameInputBg.color = usernameInputBgColor;
		// The same tint is applied to the password field, so both fields show the one error
		// colour.
		passwordInputBg.color = usernameInputBgColor;
	}

	public void resetUsernameInputColor()
	{
		Color usernameInputBgColor = usernameInputBg.color;
		usernameInputBgColor.r = 1.0f;
		usernameInputBgColor.g = 1.0f;
		usernameInputBgColor.b = 1.0f;
		usernameInputBgColor.a = 0.5f;

		usernameInputBg.color = usernameInputBgColor;
	}

	public void resetPasswordInputColor()
	{
		Color passwordInputBgColor = passwordInputBg.color;
		passwordInputBgColor.r = 1.0f;
		passwordInputBgColor.g = 1.0f;
		passwordInputBgColor.b = 1.0f;
		passwordInputBgColor.a = 0.5f;

		passwordInputBg.color = passwordInputBgColor;
	}
}
