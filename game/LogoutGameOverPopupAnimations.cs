/*
 * Fades a logout confirmation popup on the game-over screen in and out by stepping one shared
 * alpha by 0.1 per frame and writing it to every popup image and text. Another script sets fadeIn
 * to start the fade. cancelPressed and logoutPressed both start the fade-out, and logout also
 * clears the saved login keys and the manager's score and login texts. Once alpha reaches 0, the
 * popup object is deactivated.
 */
using UnityEngine;
using UnityEngine.UI;

public class LogoutGameOverPopupAnimations : MonoBehaviour {
    public GameOverManager menuManager;

    public Image popupBGImage;
    public Image cancelBtnImage;
    public Image logoutBtnImage;

    public Text popupTitle;
    public Text popupTitleShadow;
    public Text popupWarning;
    public Text popupWarningShadow;

    public float popupAlpha = 0.0f;

    public bool fadeIn = false;
    public bool fadeOut = false;
    public bool visible = false;

	// Use this for initialization
	void Start () {
		
	}

    public void cancelPressed()
    {
        fadeIn = false;
        fadeOut = true;
    }

    public void logoutPressed()
    {
        fadeIn = false;
        fadeOut = true;
        menuManager.prevScoreText.text = "";
        menuManager.loggedInText.text = "(not logged in)";
        PlayerPrefs.SetInt("loggedIn", 0);
        PlayerPrefs.SetString("tempUsername", "");
        PlayerPrefs.SetString("tempPassword", "");
    }

    /// <summary>
    /// Only alpha changes, so each element keeps its own RGB and all of them fade together.
    /// </summary>
    public void changeColors()
    {
        Color tempCol = popupBGImage.color;
        tempCol.a = popupAlpha;
        popupBGImage.color = tempCol;

        tempCol = cancelBtnImage.color;
        tempCol.a = popupAlpha;
        cancelBtnImage.color = tempCol;

        tempCol = logoutBtnImage.color;
        tempCol.a = popupAlpha;
        logoutBtnImage.color = tempCol;

        tempCol = popupTitle.color;
        tempCol.a = popupAlpha;
        popupTitle.color = tempCol;

        tempCol = popupTitleShadow.color;
        tempCol.a = popupAlpha;
        popupTitleShadow.color = tempCol;

        tempCol = popupWarning.color;
        tempCol.a = popupAlpha;
        popupWarning.color = tempCol;

        tempCol = popupWarningShadow.color;
        tempCol.a = popupAlpha;
        popupWarningShadow.color = tempCol;
    }

    // Update is called once per frame
    void Update () {
        // Only one branch runs per frame. After about ten steps, float rounding may leave alpha
        // slightly above 1; the next frame clamps it to exactly 1 and marks the popup visible, and
        // the fade-out ends the same way at 0.
        if (fadeIn && popupAlpha < 1.0f)
        {
            popupAlpha += 0.1f;
            changeColors();
        } else if (fadeIn && !(popupAlpha < 1.0f))
        {
            popupAlpha = 1.0f;
            changeColors();
            fadeIn = false;
            visible = true;
        }
        else if (fadeOut && popupAlpha > 0.0f)
        {
            popupAlpha -= 0.1f;
            changeColors();
        }
        else if (fadeOut && !(popupAlpha > 0.0f))
        {
            popupAlpha = 0.0f;
            changeColors();
            fadeOut = false;
            visible = false;
            menuManager.logoutPopupObj.SetActive(false);
        }
    }
}
