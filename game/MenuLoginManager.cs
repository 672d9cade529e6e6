/*
 * Sends login and registration requests to a remote server as coroutines and reports each outcome
 * to HighScoresManager. The username, and the email when registering, are percent-escaped into the
 * query string, while the password goes in the POST form body. The reply text is searched for a
 * success marker: a match calls loginSuccess, while a network error or any other reply calls
 * loginFailed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class MenuLoginManager : MonoBehaviour {
    public MenuManager menuManager;
    public HighScoresManager highScoresManager;

    public Text usernameInput;
    public Text passwordInput;

    public Text registerUsernameInput;
    public Text registerEmailInput;
    public Text registerPasswordInput;

    public bool loggedIn = false;
    public bool loginEmail = false;
    public bool loginFB = false;

    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void mainMenuLoginPressed()
    {
        menuManager.mainMenuLoginPressed();
    }

    public void registerButtonPressed()
    {
        // tempUsername is saved before the request so that loginSuccess and the button label can
        // show it once the server answers.
        PlayerPrefs.SetString("tempRegisterUsername", registerUsernameInput.text);
        PlayerPrefs.SetString("tempUsername", registerUsernameInput.text);
        PlayerPrefs.SetString("tempRegisterEmail", registerEmailInput.text);

        string tempLoginString = "username=";
        // EscapeDataString stops characters such as & or = in the name from breaking the query
        // string, e.g. a&b becomes a%26b.
        tempLoginString += System.Uri.EscapeDataString(registerUsernameInput.text);
        tempLoginString += "&email=" + System.Uri.EscapeDataString(registerEmailInput.text);
        WWWForm passwordForm = new WWWForm();
        passwordForm.AddField("password", registerPasswordInput.text);
        // Only the username is logged; the password is left out of the log line.
        Debug.Log("tempLoginString: username=" + registerUsernameInput.text);

        StartCoroutine(TryRegister(tempLoginString, passwordForm));
    }

    public void loginButtonPressed()
    {
        PlayerPrefs.SetString("tempUsername", usernameInput.text);

        string tempLoginString = "username=";
        tempLoginString += System.Uri.EscapeDataString(usernameInput.text);
        WWWForm passwordForm = new WWWForm();
        passwordForm.AddField("password", passwordInput.text);
        Debug.Log("tempLoginString: username=" + usernameInput.text);

        StartCoroutine(TryLogin(tempLoginString, passwordForm));
    }

    IEnumerator TryRegister(string urlAddon, WWWForm passwordForm)
    {
        string tempUrl = "https://game-server.example/acct_register_ios_email.php?" + urlAddon;

        UnityWebRequest www = UnityWebRequest.Post(tempUrl, passwordForm);
        yield return www.Send();
        // isNetworkError covers only transport failures. An HTTP error page still reaches the else
        // branch and fails there unless its text contains the marker.
        if (www.isNetworkError)
        {
            Debug.Log(www.error);
            highScoresManager.loginFailed();
        }
        else
        {
            Debug.Log(www.downloadHandler.text);

            string resultString = www.downloadHandler.text;
            // Contains finds the marker anywhere in the reply, so the response needs no exact
            // format.
            if (resultString.Contains("emailsuccess"))
            {
                highScoresManager.loginSuccess();
                menuManager.loginButtonText.text = "Logged in as: " + PlayerPrefs.GetString("tempUsername") + " (not you?)";
            }
            else
            {
                highScoresManager.loginFailed();
            }
        }
        // Dispose runs after both branches and releases the request's native resources.
        www.Dispose();
    }

    IEnumerator TryLogin(string urlAddon, WWWForm passwordForm)
    {
        string tempUrl = "https://game-server.example/login_mobile.php?" + urlAddon;

        UnityWebRequest www = UnityWebRequest.Post(tempUrl, passwordForm);
        yield return www.Send();
        if (www.isNetworkError)
        {
            Debug.Log(www.error);
            highScoresManager.loginFailed();
        }
        else
        {
            Debug.Log(www.downloadHandler.text);

            string resultString = www.downloadHandler.text;
            // The login reply is judged the same way as registration, but with its own marker.
            if (resultString.Contains("loggedin"))
            {
                highScoresManager.loginSuccess();
                menuManager.loginButtonText.text = "Logged in as: " + PlayerPrefs.GetString("tempUsername") + " (not you?)";
            }
            else
            {
                highScoresManager.loginFailed();
            }
        }
        www.Dispose();
    }
}
