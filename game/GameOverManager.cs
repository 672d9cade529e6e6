/*
 * Runs the game-over screen: on start it reads the finished run's score and word list from
 * PlayerPrefs, applies the current theme's art, colours and sound, refreshes login state and fades
 * the screen in from a full overlay. Update drives that overlay each frame, and the same fade run
 * backwards carries the player to the main menu, while the new-game button loads the game scene
 * directly. The moveScene flag is shared by both exits, so only the first scene load happens.
 * Scores can be saved through HighScoreManager or sent to a web service by coroutine; free mode
 * swaps a rotating ad in and turns online saving off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Networking;

public class GameOverManager : MonoBehaviour {

    public GameOverThemeManager themeManager;
    public GameOverLoginManager loginManager;
    public HighScoreManager highScoreManager;
    public GameObject bgScrollObj;
    public GameObject overlayObj;
    public Image overlayImage;
    public Image backBtnImage;
    public Image newGameBtnImage;
    public Image logoBtnImage;
    public Image containerImage;
    public Text titleText;
    public Text titleShadowText;
    public Text scoreSubtitleText;
    public Text scoreSubtitleShadowText;
    public Text scoreText;
    public Text scoreShadowText;
    public Text wordsMadeSubtitleText;
    public Text wordsMadeSubtitleShadowText;
    public Text wordsMadeText;
    public Text wordsMadeShadowText;

    public string tempScore;
    public string wordsMade;
    public string current_theme;

    public InputField nameInput;
    public Text nameInputText;
    public Button saveOfflineButton;
    public Button saveOnlineButton;

    public Button loggedInButton;
    public Text loggedInText;

    public GameObject logoutPopupObj;
    public GameObject needLoginPopup;
    public GameObject needNamePopup;
    public GameObject offlineScorePopup;
    public GameObject onlineScorePopup;

    public AudioSource gameOverAudio;
    public AudioClip gameOverCla;
    public AudioClip gameOverTec;
    public AudioClip gameOverBam;
    public AudioClip gameOverDar;
    public AudioClip gameOverCan;
    public AudioClip gameOverPas;

    public GameObject gameOverProfileImageObj;
    public RawImage gameOverProfileImage;

    public Text prevScoreText;
    public Text prevScoreTextShadow;

    public GameObject adObject;
    public Image adImage;
    public Sprite adImg1;
    public Sprite adImg2;
    public Sprite adImg3;
    public Sprite adImg4;
    public Sprite adImg5;
    public Sprite adImg6;


    /// <summary>
    /// Overlay opacity, changed by 0.1 per frame in checkOverlay; it starts opaque so the screen is
    /// hidden until the first fade finishes.
    /// </summary>
    public float overlayAlpha = 1f;
    /// <summary>
    /// The two fade flags are named the opposite way round: overlayFadeIn lowers alpha to reveal
    /// the screen, and overlayFadeOut raises it to cover the screen before leaving.
    /// </summary>
    public bool overlayFadeIn = false;
    public bool overlayFadeOut = false;
    /// <summary>
    /// Set by whichever exit loads a scene first, so a repeated press or a later fade end cannot
    /// start a second load.
    /// </summary>
    public bool moveScene = false;
    public bool loggedIn = false;
    /// <summary>
    /// Index of the ad sprite shown, from 1 to 6; changeAd raises it before showing, so with this
    /// start value the first sprite shown is adImg2.
    /// </summary>
    public int curAd = 1;


    // Use this for initialization
    void Start () {
        // Free-mode setup runs before checkTheme, so the cur_theme reset just below already
        // applies to this screen's visuals.
        if (PlayerPrefs.GetInt("free_mode") == 1)
        {
            // Once First run's completed, turn Game Mode back to Classic
            if (PlayerPrefs.GetInt("preview_mode") == 1)
            {
                // Preview mode lasts one run: the theme goes back to classic and the flag is
                // cleared, so the next game-over screen skips this block.
                PlayerPrefs.SetString("cur_theme", "classic");
                PlayerPrefs.SetInt("preview_mode", 0);

                saveOnlineButton.enabled = false;
                Color btnCol = saveOnlineButton.image.color;
                btnCol.a = 0.5f;
                saveOnlineButton.image.color = btnCol;
            }
            
            // First run
            if (PlayerPrefs.GetInt("freeHighScore") == 1)
            {
                titleText.text = "congratulations!";
                titleShadowText.text = "congratulations!";
                scoreSubtitleText.text = "you reached";
                scoreSubtitleShadowText.text = "you reached";

                PlayerPrefs.SetInt("freeHighScore", 0);
            }
            // Late-run
            else
            {
                titleText.text = "game over";
                titleShadowText.text = "game over";
                scoreSubtitleText.text = "your score was";
                scoreSubtitleShadowText.text = "your score was";
            }


        }

        // Hidden by default; checkLoggedIn shows it again only for a logged-in session whose
        // login_type is "fb".
        gameOverProfileImageObj.SetActive(false);

        // This order matters: checkLoggedIn sets loggedIn, which the branch below reads, and
        // fetchAndDisplayInfo fills scoreText, which CheckPreviousOnlineScore parses as an int
        // once its request returns.
        checkTheme();
        checkLoggedIn();
        fadeOutOverlay();
        fetchAndDisplayInfo();

        

        if (PlayerPrefs.GetInt("free_mode") == 1)
        {
            adObject.SetActive(true);
            StartCoroutine(changeAd());
            prevScoreText.text = "";
            prevScoreTextShadow.text = "";

            // set the online save to grayed out
            Color tmpCol = saveOnlineButton.image.color;
            tmpCol.a = 0.5f;
            saveOnlineButton.image.color = tmpCol;
            saveOnlineButton.enabled = false;

            loggedInButton.gameObject.SetActive(false);
        }
        else
        {
            adObject.SetActive(false);
            // The previous-score lookup needs a username, so it only starts for a logged-in player
            // outside free mode.
            if (loggedIn == true)
                StartCoroutine(CheckPreviousOnlineScore());

        }
        // Clearing here happens before the coroutine's request returns, so any previous-score line
        // it writes later stays on screen.
        prevScoreText.text = "";
        prevScoreTextShadow.text = "";
    }


    /// <summary>
    /// Rotates through the six ad sprites every five seconds, wrapping 6 back to 1, for example 2,
    /// 3, 4, 5, 6, 1, 2. The loop has no exit and only ends when the coroutine is stopped with its
    /// GameObject.
    /// </summary>
    public IEnumerator changeAd()
    {
        while (true)
        {
            curAd = curAd + 1;
            if (curAd == 7)
                curAd = 1;

            if (curAd == 1)
                adImage.sprite = adImg1;
            if (curAd == 2)
                adImage.sprite = adImg2;
            if (curAd == 3)
                adImage.sprite = adImg3;
            if (curAd == 4)
                adImage.sprite = adImg4;
            if (curAd == 5)
                adImage.sprite = adImg5;
            if (curAd == 6)
                adImage.sprite = adImg6;

            yield return new WaitForSeconds(5);
        }
    }
    

	// Update is called once per frame
	void Update () {

        // The overlay fade has to advance once per frame, so it is driven from here and not from a
        // coroutine.
        checkOverlay();
    }

    public void logoutConfirm()
    {
        logoutPopupObj.SetActive(false);
        // Logging out clears the stored flag and username; checkLoggedIn then reads these values
        // back and puts the UI into its logged-out state, which also hides the popup and profile
        // picture.
        PlayerPrefs.SetInt("loggedIn", 0);
        PlayerPrefs.SetString("tempUsername", "");
        checkLoggedIn();
    }

    public void logoutCancel()
    {
        logoutPopupObj.SetActive(false);
    }

    public void offlineCancel()
    {
        offlineScorePopup.SetActive(false);
    }

    public void onlineCancel()
    {
        onlineScorePopup.SetActive(false);
    }

    public void loggedInPressed()
    {
        // Reads PlayerPrefs again first, so the choice between the logout and login popups follows
        // the stored state and not a stale loggedIn value.
        checkLoggedIn();
        if (loggedIn == true)
        {
            logoutPopupObj.SetActive(true);
        }
        else
        {
            loginManager.loginPopupObj.SetActive(true);
        }
    }

    private void checkLoggedIn()
    {
        if (PlayerPrefs.GetInt("loggedIn") == 1)
        {
            // If logged in
            loggedIn = true;
            // Adds a prompt to the username so the player can press the button to log out.
            loggedInText.text = "logged in as: "+ PlayerPrefs.GetString("tempUsername") + "\n(not you?)";

            saveOnlineButton.interactable = true;

            // Writes the username straight into the input's text component, which is where
            // saveScoreOffline reads the name from.
            nameInputText.text = PlayerPrefs.GetString("tempUsername");

            // Save Offline button -> on 
            Color tmpCol = saveOfflineButton.GetComponent<Image>().color;
            tmpCol.a = 1f;
            saveOfflineButton.GetComponent<Image>().color = tmpCol;


            // For Facebook logins the profile picture is loaded from a PNG file already stored in
            // persistentDataPath, not fetched again.
            if (PlayerPrefs.GetString("login_type") == "fb")
            {
                // Try to read the previously-saved facebook profile file:
                string profilePath = Application.persistentDataPath + "/fbprofile.png";
                byte[] imageBytes = System.IO.File.ReadAllBytes(profilePath);
                // The 1x1 size is only a placeholder: LoadImage resizes the texture to the decoded
                // PNG's dimensions.
                Texture2D profileTexture = new Texture2D(1, 1);
                profileTexture.LoadImage(imageBytes);

                gameOverProfileImageObj.SetActive(true);
                gameOverProfileImage.texture = profileTexture;
            }

        }
        else
        {
            // If NOT logged in
            loggedIn = false;
            loggedInText.text = "(not logged in)";

            saveOnlineButton.interactable = false;

            nameInput.interactable = true;
            // Clears any name left over from a logged-out session so the player types one in.
            nameInputText.text = "";

            // Save Offline button -> faded
            Color tmpCol = saveOfflineButton.GetComponent<Image>().color;
            tmpCol.a = 0.5f;
            saveOfflineButton.GetComponent<Image>().color = tmpCol;

            logoutPopupObj.SetActive(false);
            gameOverProfileImageObj.SetActive(false);

            

        }
    }

    public void saveScoreOnline()
    {
        // Login state is refreshed first so a logout done on this screen stops the upload.
        checkLoggedIn();

        // If user is logged in
        if (loggedIn == true)
        {
            // Builds the query string for TrySaveScoreOnline. EscapeDataString percent-encodes
            // each value, so a name like "a b" is sent as "a%20b" and cannot add fields of its
            // own; the word list is always the fixed text "notyet".
            string urlAddon = "name=" + System.Uri.EscapeDataString(PlayerPrefs.GetString("tempUsername"));
            urlAddon = urlAddon + "&score=" + System.Uri.EscapeDataString(scoreText.text);
            urlAddon = urlAddon + "&wordlist=notyet";

            StartCoroutine(TrySaveScoreOnline(urlAddon));

            
        }
        else
        {
            needLoginPopup.SetActive(true);
        }
    }

    public void saveScoreOffline()
    {
        // An empty name is refused; the field turns red instead and the score is not saved.
        if (nameInputText.text.Length > 0)
        {
            // The score goes back through int.Parse from the displayed text, which holds the
            // tempScore string from PlayerPrefs.
            highScoreManager.SaveHighScore(nameInputText.text, int.Parse(scoreText.text));

            // disable inputfield
            nameInput.interactable = false;
            saveOfflineButton.interactable = false;
            Color tmpCol = nameInput.GetComponent<Image>().color;
            tmpCol.a = 0.5f;
            nameInput.GetComponent<Image>().color = tmpCol;

            tmpCol = saveOfflineButton.GetComponent<Image>().color;
            tmpCol.a = 0.5f;
            saveOfflineButton.GetComponent<Image>().color = tmpCol;

            // display popup
            offlineScorePopup.SetActive(true);

        }
        else
        {
            // local input field to red
            Color tmpCol = nameInput.image.color;
            // Sets the field to half-transparent pure red (1, 0, 0, 0.5) as a missing-name
            // warning; nothing restores the colour on this screen.
            tmpCol.a = 0.5f;
            tmpCol.r = 1f;
            tmpCol.g = 0f;
            tmpCol.b = 0f;
            nameInput.image.color = tmpCol;
        }
    }

    public void goBack()
    {
        // Only starts the fade to opaque; checkOverlay loads the main menu when the overlay
        // becomes fully opaque.
        fadeInOverlay();
    }

    public void newGamePressed()
    {
        // Shares moveScene with the fade exit, so once either has started a load, this press does
        // nothing.
        if (moveScene == false)
        {
            moveScene = true;
            SceneManager.LoadScene("02 - Game Scene", LoadSceneMode.Single);
        }
    }

    private void fetchAndDisplayInfo()
    {
        
        tempScore = PlayerPrefs.GetString("tempScore");
        wordsMade = PlayerPrefs.GetString("tempWordsMade");
        // Everything after this assumes the stored list starts with a comma, so the first
        // character is dropped without a check.
        wordsMade = wordsMade.Remove(0,1); // removes leading comma

        scoreText.text = tempScore;
        scoreShadowText.text = tempScore;

        // free mode: cut off all but 5 words
        if (PlayerPrefs.GetInt("free_mode") == 1)
        {
            string tempWordsMade = "";
            // Keeps at most the first five words and joins them with commas again, for example
            // "cat,dog,sun,map,ink,owl" gives "cat,dog,sun,map,ink"; a list of five or fewer comes
            // out unchanged.
            string[] allWordsArr = wordsMade.Split(',');
            int wordCount = Mathf.Min(5, allWordsArr.Length);

            for (int i = 0; i < wordCount; i++)
            {
                // The last kept word gets no trailing comma.
                if (i == wordCount - 1)
                    tempWordsMade = tempWordsMade + allWordsArr[i];
                else
                    tempWordsMade = tempWordsMade + allWordsArr[i] + ",";

            }
            wordsMade = tempWordsMade;
        }

        wordsMadeText.text = wordsMade;
        wordsMadeShadowText.text = wordsMade;


    }

    private void checkOverlay()
    {
        // Fading out (transitioning to new scene)
        if (overlayFadeIn == true && overlayAlpha > 0f)
        {
            // Reveal step: 0.1 less opacity per frame, so going from 1 to 0 takes about ten
            // frames. Float steps of 0.1 may not land exactly on 0, which is why the next branch
            // checks for <= 0 rather than equality.
            overlayAlpha = overlayAlpha - 0.1f;
            setOverlayColor();
        }
        else if (overlayFadeIn == true && overlayAlpha <= 0f)
        {
            // Once fully transparent, both flags are cleared and the overlay is switched off so it
            // no longer covers the buttons.
            overlayFadeIn = false;
            overlayFadeOut = false;
            overlayObj.SetActive(false);
        }
        // Fading in (transitioning from previous scene)
        else if (overlayFadeOut == true && overlayAlpha < 1f)
        {
            // Exit step: the overlay goes from 0 back up to opaque at 0.1 per frame before the
            // scene changes, so the switch happens behind a covered screen.
            overlayAlpha = overlayAlpha + 0.1f;
            setOverlayColor();
        }
        else if (overlayFadeOut == true && overlayAlpha >= 1f)
        {
            overlayFadeIn = false;
            overlayFadeOut = false;
            // The overlay stays on and opaque so the screen remains covered while the main menu
            // loads.
            overlayObj.SetActive(true);
           

            if (moveScene == false)
            {
                moveScene = true;
                SceneManager.LoadScene("01 - Main Menu", LoadSceneMode.Single);
            }
        }

    }

    private void fadeOutOverlay()
    {
        // Starts the reveal from fully opaque; setOverlayColor is not called here, so the image
        // keeps its scene colour until the first Update step.
        overlayObj.SetActive(true);
        overlayFadeIn = true;
        overlayFadeOut = false;
        overlayAlpha = 1f;

    }

    private void fadeInOverlay()
    {
        // Starts covering from fully transparent; checkOverlay raises the alpha and loads the menu
        // once it reaches 1.
        overlayObj.SetActive(true);
        overlayFadeIn = false;
        overlayFadeOut = true;
        overlayAlpha = 0f;
    }

    private void setOverlayColor()
    {
        // Color is a struct, so it is copied, changed and assigned back as a whole; only alpha
        // changes and the tint is kept.
        Color tmpCol = overlayImage.color;
        tmpCol.a = overlayAlpha;
        overlayImage.color = tmpCol;
    }


    public void checkTheme()
    {

        Debug.Log("theme: " + PlayerPrefs.GetString("cur_theme"));
        // Music plays only when volume_on is 1; any other value, including the 0 PlayerPrefs
        // returns for a missing key, keeps the screen silent.
        int volume_on = PlayerPrefs.GetInt("volume_on");

        // Each theme name selects its own background material, button sprites and music clip from
        // themeManager. A name that matches no branch leaves the scene's default art and plays
        // nothing.
        if (PlayerPrefs.GetString("cur_theme").Equals("classic"))
        {
            // set classic visuals
            bgScrollObj.GetComponent<Renderer>().material = themeManager.bgTileClassic;
            backBtnImage.sprite = themeManager.mainMenuImgClassic;
            newGameBtnImage.sprite = themeManager.newGameBtnImgClassic;
            logoBtnImage.sprite = themeManager.logoImgClassic;
            containerImage.sprite = themeManager.containerClassic;

            // set classic fonts - all white
            titleText.color = Color.white;
            titleShadowText.color = Color.black;
            scoreSubtitleText.color = Color.white;
            scoreSubtitleShadowText.color = Color.black;
            scoreText.color = Color.white;
            scoreShadowText.color = Color.black;
            wordsMadeSubtitleText.color = Color.white;
            wordsMadeSubtitleShadowText.color = Color.black;
            wordsMadeText.color = Color.white;
            wordsMadeShadowText.color = Color.black;

            if (volume_on == 1)
            {
                gameOverAudio.clip = gameOverCla;
                gameOverAudio.Play();
            }
        }
        else if (PlayerPrefs.GetString("cur_theme").Equals("techno"))
        {
            // set techno visuals
            bgScrollObj.GetComponent<Renderer>().material = themeManager.bgTileTechno;
            backBtnImage.sprite = themeManager.mainMenuImgTechno;
            newGameBtnImage.sprite = themeManager.newGameBtnImgTechno;
            logoBtnImage.sprite = themeManager.logoImgTechno;
            containerImage.sprite = themeManager.containerTechno;
            // set fonts - all white
            titleText.color = Color.white;
            titleShadowText.color = Color.black;
            scoreSubtitleText.color = Color.white;
            scoreSubtitleShadowText.color = Color.black;
            scoreText.color = Color.white;
            scoreShadowText.color = Color.black;
            wordsMadeSubtitleText.color = Color.white;
            wordsMadeSubtitleShadowText.color = Color.black;
            wordsMadeText.color = Color.white;
            wordsMadeShadowText.color = Color.black;

            if (volume_on == 1)
            {
                gameOverAudio.clip = gameOverTec;
                gameOverAudio.Play();
            }
        }
        else if (PlayerPrefs.GetString("cur_theme").Equals("bamboo"))
        {
            // set bamboo visuals
            bgScrollObj.GetComponent<Renderer>().material = themeManager.bgTileBamboo;
            backBtnImage.sprite = themeManager.mainMenuImgBamboo;
            newGameBtnImage.sprite = themeManager.newGameBtnImgBamboo;
            logoBtnImage.sprite = themeManager.logoImgBamboo;
            containerImage.sprite = themeManager.containerBamboo;
            // set fonts - all white
            titleText.color = Color.white;
            titleShadowText.color = Color.black;
            scoreSubtitleText.color = Color.white;
            scoreSubtitleShadowText.color = Color.black;
            scoreText.color = Color.white;
            scoreShadowText.color = Color.black;
            wordsMadeSubtitleText.color = Color.white;
            wordsMadeSubtitleShadowText.color = Color.black;
            wordsMadeText.color = Color.white;
            wordsMadeShadowText.color = Color.black;

            if (volume_on == 1)
            {
                gameOverAudio.clip = gameOverBam;
                gameOverAudio.Play();
            }
        }
        else if (PlayerPrefs.GetString("cur_theme").Equals("night"))
        {
            // set night visuals
            bgScrollObj.GetComponent<Renderer>().material = themeManager.bgTileNight;
            backBtnImage.sprite = themeManager.mainMenuImgNight;
            newGameBtnImage.sprite = themeManager.newGameBtnImgNight;
            logoBtnImage.sprite = themeManager.logoImgNight;
            containerImage.sprite = themeManager.containerNight;
            // set fonts - all white
            titleText.color = Color.white;
            titleShadowText.color = Color.black;
            scoreSubtitleText.color = Color.white;
            scoreSubtitleShadowText.color = Color.black;
            scoreText.color = Color.white;
            scoreShadowText.color = Color.black;
            wordsMadeSubtitleText.color = Color.white;
            wordsMadeSubtitleShadowText.color = Color.black;
            wordsMadeText.color = Color.white;
            wordsMadeShadowText.color = Color.black;

            if (volume_on == 1)
            {
                gameOverAudio.clip = gameOverDar;
                gameOverAudio.Play();
            }

        }
        else if (PlayerPrefs.GetString("cur_theme").Equals("candy"))
        {
            // set candy visuals
            bgScrollObj.GetComponent<Renderer>().material = themeManager.bgTileCandy;
            backBtnImage.sprite = themeManager.mainMenuImgCandy;
            newGameBtnImage.sprite = themeManager.newGameBtnImgCandy;
            logoBtnImage.sprite = themeManager.logoImgCandy;
            containerImage.sprite = themeManager.containerCandy;
            // set fonts - all white
            titleText.color = Color.white;
            titleShadowText.color = Color.black;
            scoreSubtitleText.color = Color.white;
            scoreSubtitleShadowText.color = Color.black;
            scoreText.color = Color.white;
            scoreShadowText.color = Color.black;
            wordsMadeSubtitleText.color = Color.white;
            wordsMadeSubtitleShadowText.color = Color.black;
            wordsMadeText.color = Color.white;
            wordsMadeShadowText.color = Color.black;

            if (volume_on == 1)
            {
                gameOverAudio.clip = gameOverCan;
                gameOverAudio.Play();
            }
        }
        else if (PlayerPrefs.GetString("cur_theme").Equals("pastel"))
        {
            // set pastel visuals
            bgScrollObj.GetComponent<Renderer>().material = themeManager.bgTilePastel;
            backBtnImage.sprite = themeManager.mainMenuImgPastel;
            newGameBtnImage.sprite = themeManager.newGameBtnImgPastel;
            logoBtnImage.sprite = themeManager.logoImgPastel;
            containerImage.sprite = themeManager.containerPastel;
            // set fonts - all black
            titleText.color = Color.black;
            titleShadowText.color = Color.white;
            scoreSubtitleText.color = Color.black;
            scoreSubtitleShadowText.color = Color.white;
            scoreText.color = Color.black;
            scoreShadowText.color = Color.white;
            wordsMadeSubtitleText.color = Color.black;
            wordsMadeSubtitleShadowText.color = Color.white;
            wordsMadeText.color = Color.black;
            wordsMadeShadowText.color = Color.white;
            prevScoreText.color = Color.black;
            prevScoreTextShadow.color = Color.white;

            if (volume_on == 1)
            {
                gameOverAudio.clip = gameOverPas;
                gameOverAudio.Play();
            }
        }

    }

    /// <summary>
    /// Asks the score service for the player's stored online score. On a network or HTTP error it
    /// only logs, so the title and online button stay as Start left them.
    /// </summary>
    private IEnumerator CheckPreviousOnlineScore()
    {
        string tempUrl = "https://scores.example/checkChallengerScore.php?username=" + System.Uri.EscapeDataString(PlayerPrefs.GetString("tempUsername"));

        UnityWebRequest www = UnityWebRequest.Get(tempUrl);
        yield return www.Send();

        if (www.isNetworkError || www.isHttpError)
        {
            Debug.Log(www.error);
        }
        else
        {
            Debug.Log(www.downloadHandler.text);

            string resultString = www.downloadHandler.text;
            int prevScore;
            // If the response is not a number, TryParse leaves prevScore at 0, so any positive
            // score then counts as a new best.
            int.TryParse(resultString, out prevScore);

            // The previous-score line appears only for responses longer than one character, so a
            // one-digit reply such as "0" is not shown.
            if (resultString.Length > 1)
            {
                prevScoreText.text = "your previous online score was: " + resultString;
                prevScoreTextShadow.text = "your previous online score was: " + resultString;
            }
            
            // If new score is higher than previous save, say new highscore
            if (prevScore < int.Parse(scoreText.text))
            {
                titleText.text = "congratulations!";
                titleShadowText.text = "congratulations!";
            }
            else
            {
                titleText.text = "game over";
                titleShadowText.text = "game over";

                saveOnlineButton.enabled = false;
                Color tmpCol = saveOnlineButton.image.color;
                tmpCol.a = 0.5f;
                saveOnlineButton.image.color = tmpCol;
            }
        }
        // The request is disposed on both the error and success paths to free its resources.
        www.Dispose();
    }

    /// <summary>
    /// Sends the score to the service as a GET request. The online button is disabled only after a
    /// successful reply, so after a failure the player can press it again and retry.
    /// </summary>
    private IEnumerator TrySaveScoreOnline(string urlAddon)
    {
        string tempUrl = "https://scores.example/AddScoreNew.php?" + urlAddon;

        Debug.Log("tempUrl: " + tempUrl);

        UnityWebRequest www = UnityWebRequest.Get(tempUrl);
        yield return www.Send();

        if (www.isNetworkError || www.isHttpError)
        {
            Debug.Log(www.error);
        }
        else
        {
            Debug.Log(www.downloadHandler.text);

            // disable save online button
            saveOnlineButton.enabled = false;
            Color tmpCol = saveOnlineButton.image.color;
            tmpCol.a = 0.5f;
            saveOnlineButton.image.color = tmpCol;

            onlineScorePopup.SetActive(true);
        }
        www.Dispose();
    }

}
