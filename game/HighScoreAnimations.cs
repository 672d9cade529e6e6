/*
 * Fades the high-score screen, with its online/offline buttons, footer, login form and register
 * form, in and out as one group by stepping a shared alpha in Update and writing it to every
 * listed element through updateColor. When a fade-in completes, it enables the high scores
 * manager's page and calls showPage, and shows the profile image when login_type is "fb".
 * backToMenu hides both score panels and the page before starting a fade-out; once alpha reaches
 * zero, Update calls the menu animator's returnToMenu and resets the fade state.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighScoreAnimations : MonoBehaviour
{
    /// <summary>
    /// Takes over at the end of a fade-in through pageEnabled and showPage, and has its panels
    /// hidden again in backToMenu.
    /// </summary>
    public HighScoresManager highScoresManager;

    public Image logoImage, pageContainerImage;

    public Text titleText, titleShadowText;

    public Image mainMenuBtnImage, newGameBtnImage, onlineBtnImage, offlineBtnImage;
    public Text onlineBtnText, offlineBtnText;

    /// <summary>
    /// Login form elements, faded with the rest of the screen in updateColor.
    /// </summary>
    public Text loginTitleText, loginTitleShadowText;

    public Image stayLoggedInToggleBG;
    public Text stayLoggedInText, stayLoggedInTextShadow;
    public Image stayLoggedInToggleCheck;
    public Image registerButtonImage;
    public Text registerButtonText;
    public Image loginButtonImage;
    public Text loginButtonText;
    public Image usernameInputImage;
    public Text usernameInputPlaceholder;
    public Text usernameInputText;
    public Image passwordInputImage;
    public Text passwordInputPlaceholder;
    public Text passwordInputText;
    public Image facebookLoginImage;

    /// <summary>
    /// Register form elements, also faded by updateColor along with the login form.
    /// </summary>
    public Text registerTitleText, registerTitleTextShadow;

    public Image backButtonImage;
    public Text backButtonText;
    public Image registerPageButtonImage;
    public Text registerPageButtonText;
    public Image registerUsernameBG;
    public Text registerUsernamePlaceholder;
    public Text registerUsernameText;
    public Image registerEmailBG;
    public Text registerEmailPlaceholder;
    public Text registerEmailText;
    public Image registerPasswordBG;
    public Text registerPasswordPlaceholder;
    public Text registerPasswordText;

    public Image scoreBGImage, footerBtnImage;
    public Text footerBtnText;

    public MenuAnimations menuAnimator;

    public MenuManager menuManager;

    /// <summary>
    /// Fade flags; Update checks fadeIn before fadeOut, which is why backToMenu clears fadeIn when
    /// it starts a fade-out.
    /// </summary>
    public bool fadeIn = false, fadeOut = false, nextPage = false;
    /// <summary>
    /// Shared opacity from 0 (hidden) to about 1; Start applies the initial 0 to every element.
    /// </summary>
    public float curAlpha = 0f;

    public bool goBack = false;

    // Start is called before the first frame update
    void Start()
    {
        updateColor();
    }

    // Update is called once per frame
    void Update()
    {
        // A step of 0.1 per frame gives a fade of about 10 frames, twice as fast as the help
        // screen's 0.05.
        if (fadeIn && curAlpha < 1f)
        {
            curAlpha += 0.1f;
            updateColor();
        }
        else if (fadeOut && curAlpha > 0f)
        {
            curAlpha -= 0.1f;
            updateColor();
        }
        else if (fadeOut && !(curAlpha > 0f))
        {
            // Fade-out finished; the menu return runs only when backToMenu requested it through
            // goBack, and then all fade state goes back to hidden.
            fadeOut = false;
            if (goBack)
            {
                menuAnimator.returnToMenu();
                goBack = false;
                curAlpha = 0;
                fadeIn = false;
                fadeOut = false;
            }
        }
        else if (fadeIn && !(curAlpha < 1f))
        {
            // Fade-in finished: the scores page is enabled only now, so showPage runs on a fully
            // opaque screen.
            fadeIn = false;

            highScoresManager.pageEnabled = true;
            highScoresManager.showPage();

            // PlayerPrefs.GetInt returns 0 for a missing key, so with no stored loggedIn value the
            // player counts as logged out and no profile image appears.
            if (PlayerPrefs.GetInt("loggedIn") == 1)
            {
                // Only the "fb" login type turns on the high-score profile image; other types
                // leave it as it is.
                if (PlayerPrefs.GetString("login_type") == "fb")
                {
                    menuManager.highScoreProfileImageObj.SetActive(true);
                }
            }
        }
    }

    public void backToMenu()
    {
        // Both score panels and the page flag are switched off first, so the scores manager stops
        // showing content while the screen fades out.
        highScoresManager.onlineScoresObj.SetActive(false);
        highScoresManager.offlineScoresObj.SetActive(false);
        highScoresManager.pageEnabled = false;
        menuManager.menuObject.SetActive(true);
        // The main menu profile image is shown again only for "fb" logins; the high-score one is
        // hidden in both branches because this screen is being left.
        if (PlayerPrefs.GetString("login_type") == "fb")
        {
            menuManager.mainMenuProfileImageObj.SetActive(true);
            menuManager.highScoreProfileImageObj.SetActive(false);
        }
        else
        {
            menuManager.mainMenuProfileImageObj.SetActive(false);
            menuManager.highScoreProfileImageObj.SetActive(false);
        }

        fadeIn = false;
        fadeOut = true;
        goBack = true;
    }

    /// <summary>
    /// Writes curAlpha into each listed Image and Text, keeping their RGB; an element left out here
    /// would keep its old opacity during fades, and any unassigned field makes this throw partway
    /// through.
    /// </summary>
    public void updateColor()
    {
        Color tempColor = logoImage.color;
        tempColor.a = curAlpha;
        logoImage.color = tempColor;

        tempColor = pageContainerImage.color;
        tempColor.a = curAlpha;
        pageContainerImage.color = tempColor;

        tempColor = titleText.color;
        tempColor.a = curAlpha;
        titleText.color = tempColor;

        tempColor = titleShadowText.color;
        tempColor.a = curAlpha;
        titleShadowText.color = tempColor;

        tempColor = onlineBtnImage.color;
        tempColor.a = curAlpha;
        onlineBtnImage.color = tempColor;

        tempColor = offlineBtnImage.color;
        tempColor.a = curAlpha;
        offlineBtnImage.color = tempColor;

        tempColor = mainMenuBtnImage.color;
        tempColor.a = curAlpha;
        mainMenuBtnImage.color = tempColor;

        tempColor = newGameBtnImage.color;
        tempColor.a = curAlpha;
        newGameBtnImage.color = tempColor;

        tempColor = onlineBtnText.color;
        tempColor.a = curAlpha;
        onlineBtnText.color = tempColor;

        tempColor = offlineBtnText.color;
        tempColor.a = curAlpha;
        offlineBtnText.color = tempColor;

        tempColor = footerBtnImage.color;
        tempColor.a = curAlpha;
        footerBtnImage.color = tempColor;

        tempColor = footerBtnText.color;
        tempColor.a = curAlpha;
        footerBtnText.color = tempColor;

        tempColor = loginTitleText.color;
        tempColor.a = curAlpha;
        loginTitleText.color = tempColor;

        tempColor = loginTitleShadowText.color;
        tempColor.a = curAlpha;
        loginTitleShadowText.color = tempColor;

        tempColor = stayLoggedInToggleBG.color;
        tempColor.a = curAlpha;
        stayLoggedInToggleBG.color = tempColor;

        tempColor = stayLoggedInText.color;
        tempColor.a = curAlpha;
        stayLoggedInText.color = tempColor;

        tempColor = stayLoggedInTextShadow.color;
        tempColor.a = curAlpha;
        stayLoggedInTextShadow.color = tempColor;

        tempColor = stayLoggedInToggleCheck.color;
        tempColor.a = curAlpha;
        stayLoggedInToggleCheck.color = tempColor;

        tempColor = registerButtonImage.color;
        tempColor.a = curAlpha;
        registerButtonImage.color = tempColor;

        tempColor = registerButtonText.color;
        tempColor.a = curAlpha;
        registerButtonText.color = tempColor;

        tempColor = loginButtonImage.color;
        tempColor.a = curAlpha;
        loginButtonImage.color = tempColor;

        tempColor = loginButtonText.color;
        tempColor.a = curAlpha;
        loginButtonText.color = tempColor;

        tempColor = usernameInputImage.color;
        tempColor.a = curAlpha;
        usernameInputImage.color = tempColor;

        tempColor = usernameInputText.color;
        tempColor.a = curAlpha;
        usernameInputText.color = tempColor;

        tempColor = usernameInputPlaceholder.color;
        tempColor.a = curAlpha;
        usernameInputPlaceholder.color = tempColor;

        tempColor = passwordInputImage.color;
        tempColor.a = curAlpha;
        passwordInputImage.color = tempColor;

        tempColor = passwordInputText.color;
        tempColor.a = curAlpha;
        passwordInputText.color = tempColor;

        tempColor = passwordInputPlaceholder.color;
        tempColor.a = curAlpha;
        passwordInputPlaceholder.color = tempColor;

        tempColor = facebookLoginImage.color;
        tempColor.a = curAlpha;
        facebookLoginImage.color = tempColor;

        tempColor = registerTitleText.color;
        tempColor.a = curAlpha;
        registerTitleText.color = tempColor;

        tempColor = registerTitleTextShadow.color;
        tempColor.a = curAlpha;
        registerTitleTextShadow.color = tempColor;

        tempColor = backButtonText.color;
        tempColor.a = curAlpha;
        backButtonText.color = tempColor;

        tempColor = backButtonImage.color;
        tempColor.a = curAlpha;
        backButtonImage.color = tempColor;

        tempColor = registerPageButtonText.color;
        tempColor.a = curAlpha;
        registerPageButtonText.color = tempColor;

        tempColor = registerPageButtonImage.color;
        tempColor.a = curAlpha;
        registerPageButtonImage.color = tempColor;

        tempColor = registerUsernameBG.color;
        tempColor.a = curAlpha;
        registerUsernameBG.color = tempColor;

        tempColor = registerUsernameText.color;
        tempColor.a = curAlpha;
        registerUsernameText.color = tempColor;

        tempColor = registerUsernamePlaceholder.color;
        tempColor.a = curAlpha;
        registerUsernamePlaceholder.color = tempColor;

        tempColor = registerEmailBG.color;
        tempColor.a = curAlpha;
        registerEmailBG.color = tempColor;

        tempColor = registerEmailText.color;
        tempColor.a = curAlpha;
        registerEmailText.color = tempColor;

        tempColor = registerEmailPlaceholder.color;
        tempColor.a = curAlpha;
        registerEmailPlaceholder.color = tempColor;

        tempColor = registerPasswordBG.color;
        tempColor.a = curAlpha;
        registerPasswordBG.color = tempColor;

        tempColor = registerPasswordText.color;
        tempColor.a = curAlpha;
        registerPasswordText.color = tempColor;

        tempColor = registerPasswordPlaceholder.color;
        tempColor.a = curAlpha;
        registerPasswordPlaceholder.color = tempColor;
    }
}
