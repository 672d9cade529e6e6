/*
 * Fades an image and two text labels in and out by changing their alpha, driven by the game
 * controller's onset press and footer timer. Update runs a small state machine. A press starts a
 * fade-in of 0.1 alpha per frame until the panel is marked visible. When the press is released and
 * the footer time is negative, the panel is marked not visible and its alpha snaps to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnsetTop : MonoBehaviour
{
    public bool visible = false;
    public bool shouldShow = false;
    public bool shouldHide = false;
    public float alpha = 0.0f;
    public Image onsetImage;
    public Text onsetText;
    public Text valueText;
    public GameController gameController;
    // Start is called before the first frame update
    void Start()
    {
        // Update reads onsetPressed and footerTime from this controller, so an object tagged
        // "game_controller" must exist before Start runs.
        gameController = GameObject.FindGameObjectWithTag("game_controller").GetComponent<GameController>();
        // Applies the starting alpha of 0 to all three graphics, so the panel begins hidden.
        Color tempColor = onsetImage.color;
        tempColor.a = alpha;
        onsetImage.color = tempColor;
        tempColor = onsetText.color;
        tempColor.a = alpha;
        onsetText.color = tempColor;
        tempColor = valueText.color;
        tempColor.a = alpha;
        valueText.color = tempColor;
    }

    // Update is called once per frame
    void Update()
    {
        // The panel disappears only once no press is held, no fade is running and footerTime has
        // dropped below zero.
        if (!gameController.onsetPressed && !shouldShow && !shouldHide && gameController.footerTime < 0.0f)
        {
            visible = false;
        }
        // A held press while already visible starts nothing, and clears any fade-out.
        if (gameController.onsetPressed && !visible)
        {
            shouldShow = true;
            shouldHide = false;
        }
        if (alpha < 1.0f && shouldShow && !visible)
        {
            // From 0, ten or so frames reach 1.
            alpha += 0.1f;
            Color tempColor = onsetImage.color;
            tempColor.a = alpha;
            onsetImage.color = tempColor;
            tempColor = onsetText.color;
            tempColor.a = alpha;
            onsetText.color = tempColor;
            tempColor = valueText.color;
            tempColor.a = alpha;
            valueText.color = tempColor;
        }
        else if (alpha >= 1.0f && shouldShow && !visible)
        {
            // A press released mid-fade does not stop the fade-in, because shouldShow stays set.
            visible = true;
            shouldShow = false;
        }

        if (alpha > 0.0f && shouldHide && visible)
        {
            // The fade-out is the mirror of the fade-in and runs only while shouldHide and visible
            // are both set.
            alpha -= 0.1f;
            Color tempColor = onsetImage.color;
            tempColor.a = alpha;
            onsetImage.color = tempColor;
            tempColor = onsetText.color;
            tempColor.a = alpha;
            onsetText.color = tempColor;
            tempColor = valueText.color;
            tempColor.a = alpha;
            valueText.color = tempColor;
        }
        else if (alpha <= 0.0f && shouldHide && visible)
        {
            visible = false;
            shouldHide = false;
        }

        if (!visible && !shouldHide && !shouldShow)
        {
            // When the panel is idle and not visible, alpha is forced to 0 every frame, which
            // hides it at once rather than fading.
            alpha = 0.0f;
            Color tempColor = onsetImage.color;
            tempColor.a = alpha;
            onsetImage.color = tempColor;
            tempColor = onsetText.color;
            tempColor.a = alpha;
            onsetText.color = tempColor;
            tempColor = valueText.color;
            tempColor.a = alpha;
            valueText.color = tempColor;
        }
    }
}
