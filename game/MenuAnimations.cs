/*
 * Animates the main menu. On start, the four menu buttons slide in from the right one after
 * another. A shared alpha fades the logo and buttons in or out, and starting a game fades a
 * full-screen overlay to opaque before loading the game scene. Update drives all three each frame
 * from flags set by Start, startNewGame and returnToMenu, and a finished fade-out sets nextPage.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuAnimations : MonoBehaviour {
    public bool freeMode = false;

    public float overlayOpacity = 0.0f;

    public bool fadeIn = false;
    public bool fadeOut = false;
    public bool nextPage = false;

    public float curAlpha = 0.0f;
    public float animSpeed = 0.5f;

    public bool startGame = false;

    public Image logoImage;
    public Image newGameImage;
    public Image highScoresImage;
    public Image optionsImage;
    public Image helpImage;
    
    public Image volumeImage;
    public Image buyProImage;

    public Image overlayImage;

    public GameObject overlayObject;

    public MenuManager menuManager;

    public Vector3 origNewGame;
    public Vector3 origHighScores;
    public Vector3 origOptions;
    public Vector3 origHelp;

    public float curNewGame;
    public float curHighScores;
    public float curOptions;
    public float curHelp;

    public bool beginSlideIn = false;
    public bool endSlideIn = false;
    public int curSlide = 0;
    private float slideAmt = 5.0f;
    private float slideSpeed = 0.6f;

    // Use this for initialization
    void Start () {
        // Start sets freeMode to true but writes 0 to the free_mode key, which HighScoresManager
        // reads to decide whether to show its bottom button.
        freeMode = true;
        PlayerPrefs.SetInt("free_mode", 0);
        // slideAmt becomes 5.0 - 0.6 = 4.4, the x position every button starts its slide from.
        slideAmt -= slideSpeed;
        slideButtonsIn();
        updateColor();
        overlayObject.SetActive(false);
	}

    /// <summary>
    /// The original positions must be recorded before moving, since handleSlide slides each button
    /// back to them. The new positions set z to 0 because only x and y are passed.
    /// </summary>
    public void slideButtonsIn()
    {
        origNewGame = newGameImage.transform.position;
        origHighScores = highScoresImage.transform.position;
        origOptions = optionsImage.transform.position;
        origHelp = helpImage.transform.position;

        newGameImage.transform.position = new Vector3(slideAmt, origNewGame.y);
        highScoresImage.transform.position = new Vector3(slideAmt, origHighScores.y);
        optionsImage.transform.position = new Vector3(slideAmt, origOptions.y);
        helpImage.transform.position = new Vector3(slideAmt, origHelp.y);

        beginSlideIn = true;
        curSlide = 1;
    }

    /// <summary>
    /// Only one button moves at a time, and curSlide (1 to 4) selects it. Each frame it moves 0.6
    /// left until its x is no longer right of the target, then snaps there and the next button
    /// starts. With a target x of 0 it goes 4.4, 3.8, ... 0.2, then overshoots to -0.4 for one
    /// frame before snapping to 0. At curSlide 5 no branch matches, so sliding stops while
    /// beginSlideIn stays true.
    /// </summary>
    public void handleSlide()
    {
        if (beginSlideIn && curSlide == 1)
        {
            if (newGameImage.transform.position.x > origNewGame.x)
            {
                float newX = newGameImage.transform.position.x;
                newX -= slideSpeed;
                newGameImage.transform.position = new Vector3(newX, origNewGame.y);
            }
            else
            {
                newGameImage.transform.position = new Vector3(origNewGame.x, origNewGame.y);
                curSlide = 2;
            }
        } else if (beginSlideIn && curSlide == 2)
        {
            if (highScoresImage.transform.position.x > origHighScores.x)
            {
                float newX = highScoresImage.transform.position.x;
                newX -= slideSpeed;
                highScoresImage.transform.position = new Vector3(newX, origHighScores.y);
            } else
            {
                curSlide = 3;
                highScoresImage.transform.position = new Vector3(origHighScores.x, origHighScores.y);
            }
        } else if (beginSlideIn && curSlide == 3)
        {
            if (optionsImage.transform.position.x > origOptions.x)
            {
                float newX = optionsImage.transform.position.x;
                newX -= slideSpeed;
                optionsImage.transform.position = new Vector3(newX, origOptions.y);
            } else
            {
                optionsImage.transform.position = new Vector3(origOptions.x, origOptions.y);
                curSlide = 4;
            }
        } else if (beginSlideIn && curSlide == 4)
        {
            if (helpImage.transform.position.x > origHelp.x)
            {
                float newX = helpImage.transform.position.x;
                newX -= slideSpeed;
                helpImage.transform.position = new Vector3(newX, origHelp.y);
            } else
            {
                helpImage.transform.position = new Vector3(origHelp.x, origHelp.y);
                curSlide = 5;
            }
        }
    }

    /// <summary>
    /// The overlay is reset to transparent and enabled. Update then raises its alpha by 0.05 per
    /// frame, about twenty frames, before loading the game scene.
    /// </summary>
    public void startNewGame()
    {
        overlayOpacity = 0.0f;
        Color tempCol = overlayImage.color;
        tempCol.a = overlayOpacity;
        overlayImage.color = tempCol;
        overlayObject.SetActive(true);

        startGame = true;
    }

    // Update is called once per frame
    void Update () {
        if (beginSlideIn)
        {
            handleSlide();
        }

        if (startGame && overlayOpacity < 1.0f)
        {
            overlayOpacity += 0.05f;
            Color tempCol = overlayImage.color;
            tempCol.a = overlayOpacity;
            overlayImage.color = tempCol;
        } else if (startGame && !(overlayOpacity < 1.0f))
        {
            // startGame is cleared before LoadScene so the load is requested only once.
            startGame = false;
            SceneManager.LoadScene("02 - Game Scene", LoadSceneMode.Single);
        }

        // The step branches are tested before the limit branches, so a finished fade clears its
        // flag on the frame after its last step; a completed fade-out also sets nextPage.
        if (fadeIn && curAlpha < 1.0f)
        {
            curAlpha += 0.1f;
            updateColor();
        } else if (fadeOut && curAlpha > 0.0f)
        {
            curAlpha -= 0.1f;
            updateColor();
        } else if (fadeOut && !(curAlpha > 0.0f))
        {
            fadeOut = false;
            nextPage = true;
        } else if (fadeIn && !(curAlpha < 1.0f))
        {
            fadeIn = false;
        }
    }
    
    /// <summary>
    /// Hides the high-scores, options and help panels and restarts the menu fade from 0.
    /// updateColor is not called here, so the elements first change on the next Update, already at
    /// 0.1.
    /// </summary>
    public void returnToMenu()
    {
        curAlpha = 0.0f;
        nextPage = false;
        fadeIn = true;
        menuManager.highScoresObject.SetActive(false);
        menuManager.optionsObject.SetActive(false);
        menuManager.helpObject.SetActive(false);
    }

    public void updateColor()
    {
        Color tempCol = logoImage.color;
        tempCol.a = curAlpha;
        logoImage.color = tempCol;

        tempCol = newGameImage.color;
        tempCol.a = curAlpha;
        newGameImage.color = tempCol;

        tempCol = highScoresImage.color;
        tempCol.a = curAlpha;
        highScoresImage.color = tempCol;

        tempCol = optionsImage.color;
        tempCol.a = curAlpha;
        optionsImage.color = tempCol;

        tempCol = helpImage.color;
        tempCol.a = curAlpha;
        helpImage.color = tempCol;

        tempCol = volumeImage.color;
        tempCol.a = curAlpha;
        volumeImage.color = tempCol;

        tempCol = buyProImage.color;
        tempCol.a = curAlpha;
        buyProImage.color = tempCol;
    }
}
