/*
 * Fades a help screen's logo, title, page frame, buttons and arrows in and out together, and steps
 * through five help page images. Update moves one shared alpha value by a fixed step each frame
 * while fadeIn or fadeOut is set, and updateColor copies that alpha onto every element. backToMenu
 * starts a fade-out that ends in the menu animator's returnToMenu, so the return happens only once
 * the screen is fully transparent.
 */
using UnityEngine;
using UnityEngine.UI;

public class HelpAnimations : MonoBehaviour
{
    public Image logoImage, pageContainerImage;

    public Text titleText, titleShadowText;

    public Button helpImagesButton, helpLeftArrowButton, helpRightArrowButton;

    public Image mainMenuBtnImage, newGameBtnImage;

    public MenuAnimations menuAnimator;

    public MenuManager menuManager;

    /// <summary>
    /// Fade flags read by Update; fadeIn is tested first there, so if both were true the screen
    /// would keep fading in.
    /// </summary>
    public bool fadeIn = false, fadeOut = false, nextPage = false;
    /// <summary>
    /// Shared opacity for every element, starting at 0 so Start leaves the screen invisible until a
    /// fade-in.
    /// </summary>
    public float curAlpha = 0f;

    public bool goBack = false;

    /// <summary>
    /// Current page, kept between 1 and 5 by the handlers below; it must match the sprite shown on
    /// helpImagesButton.
    /// </summary>
    public int helpPageNum = 1;

    public Sprite helpPage1, helpPage2, helpPage3, helpPage4, helpPage5;

    // Start is called before the first frame update
    void Start()
    {
        updateColor();
    }

    /// <summary>
    /// Moves back one page and shows its sprite; on page 1, or any value outside 2 to 5, nothing
    /// changes, so the left arrow stops at the first page.
    /// </summary>
    public void helpLeftArrowPressed()
    {
        if(helpPageNum == 5)
        {
            helpPageNum = 4;
            helpImagesButton.GetComponent<Image>().sprite = helpPage4;
        }
        else if (helpPageNum == 4)
        {
            helpPageNum = 3;
            helpImagesButton.GetComponent<Image>().sprite = helpPage3;
        }
        else if (helpPageNum == 3)
        {
            helpPageNum = 2;
            helpImagesButton.GetComponent<Image>().sprite = helpPage2;
        }
        else if (helpPageNum == 2)
        {
            helpPageNum = 1;
            helpImagesButton.GetComponent<Image>().sprite = helpPage1;
        }
    }

    public void helpRightArrowPressed()
    {
        if(helpPageNum == 1)
        {
            helpPageNum = 2;
            helpImagesButton.GetComponent<Image>().sprite = helpPage2;
        }
        else if (helpPageNum == 2)
        {
            helpPageNum = 3;
            helpImagesButton.GetComponent<Image>().sprite = helpPage3;
        }
        else if (helpPageNum == 3)
        {
            helpPageNum = 4;
            helpImagesButton.GetComponent<Image>().sprite = helpPage4;
        }
        else if (helpPageNum == 4)
        {
            helpPageNum = 5;
            helpImagesButton.GetComponent<Image>().sprite = helpPage5;
        }
    }

    /// <summary>
    /// Tapping the page image advances exactly like the right arrow, stopping on page 5 without
    /// wrapping.
    /// </summary>
    public void helpImagePressed()
    {
        if (helpPageNum == 1)
        {
            helpPageNum = 2;
            helpImagesButton.GetComponent<Image>().sprite = helpPage2;
        }
        else if (helpPageNum == 2)
        {
            helpPageNum = 3;
            helpImagesButton.GetComponent<Image>().sprite = helpPage3;
        }
        else if (helpPageNum == 3)
        {
            helpPageNum = 4;
            helpImagesButton.GetComponent<Image>().sprite = helpPage4;
        }
        else if (helpPageNum == 4)
        {
            helpPageNum = 5;
            helpImagesButton.GetComponent<Image>().sprite = helpPage5;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // At 0.05 per frame a full fade takes about 20 frames; the step is per frame rather than
        // scaled by time, so the fade's duration depends on frame rate.
        if (fadeIn && curAlpha < 1f)
        {
            curAlpha += 0.05f;
            updateColor();
        }
        else if (fadeOut && curAlpha > 0f)
        {
            curAlpha -= 0.05f;
            updateColor();
        }
        else if (fadeOut && !(curAlpha > 0f))
        {
            fadeOut = false;
            // Only a fade-out started by backToMenu hands control to the menu animator; the flags
            // and alpha are then reset so the next visit starts from zero.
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
            fadeIn = false;
        }
    }

    public void backToMenu()
    {
        // The menu object is reactivated before the fade starts, so it is already active when
        // returnToMenu runs after the fade.
        menuManager.menuObject.SetActive(true);

        fadeIn = false;
        fadeOut = true;
        goBack = true;
    }

    /// <summary>
    /// Each element keeps its own RGB; only the alpha channel is replaced with curAlpha.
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

        tempColor = mainMenuBtnImage.color;
        tempColor.a = curAlpha;
        mainMenuBtnImage.color = tempColor;

        tempColor = newGameBtnImage.color;
        tempColor.a = curAlpha;
        newGameBtnImage.color = tempColor;

        tempColor = helpImagesButton.GetComponent<Image>().color;
        tempColor.a = curAlpha;
        helpImagesButton.GetComponent<Image>().color = tempColor;

        tempColor = helpLeftArrowButton.GetComponent<Image>().color;
        tempColor.a = curAlpha;
        helpLeftArrowButton.GetComponent<Image>().color = tempColor;

        tempColor = helpRightArrowButton.GetComponent<Image>().color;
        tempColor.a = curAlpha;
        helpRightArrowButton.GetComponent<Image>().color = tempColor;
    }
}
