/*
 * Drives the high-scores screen with four flags (offline scores, online scores, login page,
 * register page) plus the PlayerPrefs keys mainMenuLogin and loggedIn. Each button handler sets
 * the flags and then calls showPage, which turns on the matching panels and dims the inactive tab
 * button to alpha 0.5. The login and register forms are checked here for empty fields before
 * MenuLoginManager sends them, and its coroutines report the server's answer back through
 * loginSuccess or loginFailed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;

public class HighScoresManager : MonoBehaviour {
    public bool pageEnabled = false;

    /// <summary>
    /// showPage reads these flags, and LogoutPopupAnimations reads the two score flags to restore a
    /// panel after a cancelled logout.
    /// </summary>
    public bool onlineScores = false;
    public bool offlineScores = true;

    public bool loginPage = false;
    public bool registerPage = false;

    public HighScoreAnimations highScoreAnimator;

    public MenuLoginManager loginManager;

    public GameObject offlineScoresObj;

    public GameObject loginPageObj;

    public GameObject registerPageObj;

    public Image offlineBtnImage;
    public Image onlineBtnImage;

    public Text offlineBtnText;
    public Text onlineBtnText;

    public InputField usernameInput;
    public InputField passwordInput;
    public Image usernameInputBg;
    public Image passwordInputBg;

    public InputField usernameRegisterInput;
    public InputField emailRegisterInput;
    public InputField passwordRegisterInput;
    public Image usernameRegisterInputBg;
    public Image emailRegisterInputBg;
    public Image passwordRegisterInputBg;

    public GameObject bottomButtonObj;
    public Text bottomButtonText;

    public GameObject onlineScoresObj;
    public GameObject offlineScoresObject;

    public string highScoresString = "";

    public bool freeMode = false;


    // Use this for initialization
    void Start ()
    {
        // A stored free_mode of 1 hides the bottom button and clears its text; any other value,
        // including an unset key that reads as 0, shows it.
        if (PlayerPrefs.GetInt("free_mode") == 1)
        {
            bottomButtonObj.SetActive(false);
            bottomButtonText.text = "";
        }
        else
        {
            bottomButtonObj.SetActive(true);
        }

        // Every start writes this fixed default list to high_scores, replacing whatever was stored
        // there, and keeps a copy in highScoresString.
        string hsString = "1.Alex,150/2.Jamie,125/3.Robin,100/4.Casey,75/5.Sam,50";
        PlayerPrefs.SetString("high_scores", hsString);
        highScoresString = hsString;
        Debug.Log("wrote defaults");

        Debug.Log("highScoresString: " + highScoresString);
    }

    /// <summary>
    /// Called by MenuLoginManager when the server reply matches. It clears any red tint, marks the
    /// player as logged in, shows the name saved under tempUsername and switches to the online
    /// scores tab.
    /// </summary>
    public void loginSuccess()
    {
        resetUsernameInputColor();
        resetPasswordInputColor();

        PlayerPrefs.SetInt("loggedIn", 1);
        bottomButtonText.text = "logged in as: " + PlayerPrefs.GetString("tempUsername") + " (not you?)";

        onlinePressed();
    }

    public void loginFailed()
    {
        // All four components are overwritten, so the starting color does not matter. Both fields
        // get the same reddish, half-transparent tint (1, 0.6, 0.6, 0.5), which the two reset
        // methods undo with white at the same alpha.
        Color tempCol = usernameInputBg.color;
        tempCol.r = 1.0f;
        tempCol.g = 0.6f;
        tempCol.b = 0.6f;
        tempCol.a = 0.5f;
        usernameInputBg.color = tempCol;
        passwordInputBg.color = tempCol;
    }

    public void resetUsernameInputColor()
    {
        Color tempCol = usernameInputBg.color;
        tempCol.r = 1.0f;
        tempCol.g = 1.0f;
        tempCol.b = 1.0f;
        tempCol.a = 0.5f;
        usernameInputBg.color = tempCol;
    }

    public void resetPasswordInputColor()
    {
        Color tempCol = passwordInputBg.color;
        tempCol.r = 1.0f;
        tempCol.g = 1.0f;
        tempCol.b = 1.0f;
        tempCol.a = 0.5f;
        passwordInputBg.color = tempCol;
    }

    public void attemptRegister()
    {
        // Every field is checked instead of stopping at the first empty one, so all empty fields
        // are tinted at once; filled fields keep whatever tint they already had.
        bool allFieldsFilled = true;
        if (usernameRegisterInput.text.Length <= 0)
        {
            Color tempCol = usernameRegisterInputBg.color;
            tempCol.r = 1.0f;
            tempCol.g = 0.6f;
            tempCol.b = 0.6f;
            tempCol.a = 0.5f;
            usernameRegisterInputBg.color = tempCol;
            allFieldsFilled = false;
        }

        if (emailRegisterInput.text.Length <= 0)
        {
            Color tempCol = emailRegisterInputBg.color;
            tempCol.r = 1.0f;
            tempCol.g = 0.6f;
            tempCol.b = 0.6f;
            tempCol.a = 0.5f;
            emailRegisterInputBg.color = tempCol;
            allFieldsFilled = false;
        }

        if (passwordRegisterInput.text.Length <= 0)
        {
            Color tempCol = passwordRegisterInputBg.color;
            tempCol.r = 1.0f;
            tempCol.g = 0.6f;
            tempCol.b = 0.6f;
            tempCol.a = 0.5f;
            passwordRegisterInputBg.color = tempCol;
            allFieldsFilled = false;
        }

        // The request goes to MenuLoginManager only when no field is empty; that class reads its
        // own Text references, not these InputFields.
        if (allFieldsFilled)
        {
            loginManager.registerButtonPressed();
        }
    }

    public void attemptLogin()
    {
        // Same check as registration: both fields are tested so that every empty one is tinted
        // before the login is refused.
        bool allFieldsFilled = true;
        if (usernameInput.text.Length <= 0)
        {
            Color tempCol = usernameInputBg.color;
            tempCol.r = 1.0f;
            tempCol.g = 0.6f;
            tempCol.b = 0.6f;
            tempCol.a = 0.5f;
            usernameInputBg.color = tempCol;
            allFieldsFilled = false;
        }

        if (passwordInput.text.Length <= 0)
        {
            Color tempCol = passwordInputBg.color;
            tempCol.r = 1.0f;
            tempCol.g = 0.6f;
            tempCol.b = 0.6f;
            tempCol.a = 0.5f;
            passwordInputBg.color = tempCol;
            allFieldsFilled = false;
        }

        if (allFieldsFilled)
        {
            loginManager.loginButtonPressed();
        }
    }

    public void showPage()
    {
        // A stored mainMenuLogin of 1 forces the login page and sets loginPage, so it takes
        // priority over the score and register flags. Both tab buttons are shown at full alpha and
        // the input tints are reset to white.
        if (PlayerPrefs.GetInt("mainMenuLogin") == 1 || loginPage)
        {
            loginPage = true;
            Color tempCol = onlineBtnImage.color;
            tempCol.a = 1.0f;
            onlineBtnImage.color = tempCol;

            tempCol = offlineBtnImage.color;
            tempCol.a = 1.0f;
            offlineBtnImage.color = tempCol;

            registerPageObj.SetActive(false);
            loginPageObj.SetActive(true);

            tempCol = usernameInputBg.color;
            tempCol.r = 1.0f;
            tempCol.g = 1.0f;
            tempCol.b = 1.0f;
            tempCol.a = 0.5f;
            usernameInputBg.color = tempCol;
            passwordInputBg.color = tempCol;
        }
        else
        {
            // The three checks are independent, so if several flags were true, the later block's
            // panel and alpha settings would win. Each pressed handler sets exactly one flag, so
            // only one block applies.
            if (offlineScores)
            {
                onlineScoresObj.SetActive(false);
                offlineScoresObj.SetActive(true);
                registerPageObj.SetActive(false);
                loginPageObj.SetActive(false);
                Color tempCol = offlineBtnImage.color;
                tempCol.a = 1.0f;
                offlineBtnImage.color = tempCol;

                tempCol = onlineBtnImage.color;
                tempCol.a = 0.5f;
                onlineBtnImage.color = tempCol;
            }

            if (onlineScores)
            {
                onlineScoresObj.SetActive(true);
                offlineScoresObj.SetActive(false);
                registerPageObj.SetActive(false);
                loginPageObj.SetActive(false);
                Color tempCol = onlineBtnImage.color;
                tempCol.a = 1.0f;
                onlineBtnImage.color = tempCol;

                tempCol = offlineBtnImage.color;
                tempCol.a = 0.5f;
                offlineBtnImage.color = tempCol;
            }

            // This branch dims both tabs and shows only the register panel. It leaves the score
            // panels as they were, and registerPressed does not hide them either.
            if (registerPage)
            {
                Color tempCol = onlineBtnImage.color;
                tempCol.a = 0.5f;
                onlineBtnImage.color = tempCol;

                tempCol = offlineBtnImage.color;
                tempCol.a = 0.5f;
                offlineBtnImage.color = tempCol;

                loginPageObj.SetActive(false);
                registerPageObj.SetActive(true);
            }
        }
    }

    /// <summary>
    /// mainMenuLogin must be cleared first, or showPage would keep returning to the login page. The
    /// alpha settings after showPage repeat what its offline branch has already set.
    /// </summary>
    public void offlinePressed()
    {
        onlineScoresObj.SetActive(false);
        offlineScoresObj.SetActive(true);
        PlayerPrefs.SetInt("mainMenuLogin", 0);
        onlineScores = false;
        offlineScores = true;
        loginPage = false;
        registerPage = false;
        showPage();
        Color tempCol = onlineBtnImage.color;
        tempCol.a = 0.5f;
        onlineBtnImage.color = tempCol;

        tempCol = offlineBtnImage.color;
        tempCol.a = 1.0f;
        offlineBtnImage.color = tempCol;
    }

    /// <summary>
    /// Mirror of offlinePressed for the online tab; loginSuccess also lands here after a successful
    /// login.
    /// </summary>
    public void onlinePressed()
    {
        onlineScoresObj.SetActive(true);
        offlineScoresObj.SetActive(false);
        PlayerPrefs.SetInt("mainMenuLogin", 0);
        onlineScores = true;
        offlineScores = false;
        loginPage = false;
        registerPage = false;
        showPage();
        Color tempCol = offlineBtnImage.color;
        tempCol.a = 0.5f;
        offlineBtnImage.color = tempCol;

        tempCol = onlineBtnImage.color;
        tempCol.a = 1.0f;
        onlineBtnImage.color = tempCol;
    }

    /// <summary>
    /// Both score panels are hidden first. With loggedIn 0 the login page opens; with 1 the logout
    /// popup is activated and starts fading in; any other stored value leaves the panels hidden
    /// with nothing shown. LogoutPopupAnimations shows the hidden panel again if that popup is
    /// cancelled.
    /// </summary>
    public void loginPressed()
    {
        offlineScoresObj.SetActive(false);
        onlineScoresObj.SetActive(false);
        if (PlayerPrefs.GetInt("loggedIn") == 0)
        {
            onlineScores = false;
            offlineScores = false;
            loginPage = true;
            registerPage = false;
            showPage();
        } else if (PlayerPrefs.GetInt("loggedIn") == 1)
        {
            loginManager.menuManager.logoutPopupObject.SetActive(true);
            loginManager.menuManager.logoutPopupAnimator.fadeIn = true;
        }
    }

    /// <summary>
    /// Unlike loginPressed, this does not check loggedIn and does not hide the score panels.
    /// </summary>
    public void registerPressed()
    {
        PlayerPrefs.SetInt("mainMenuLogin", 0);
        onlineScores = false;
        offlineScores = false;
        loginPage = false;
        registerPage = true;
        showPage();
    }

    // Update is called once per frame
    void Update () {
		
	}
}
