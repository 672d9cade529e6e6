/*
 * Fades a panel (one image and two texts) in and out by setting the same alpha on all three
 * graphics each frame, driven by flags on the shared GameController. When rimePressed turns true,
 * shouldShow starts a fade-in of 0.1 per frame until visible is set. When rimePressed is false and
 * footerTime is negative, the panel is marked hidden and its alpha snaps to zero. A gradual
 * fade-out runs only while shouldHide is true, which this class clears but never sets.
 */
using UnityEngine;
using UnityEngine.UI;

public class RimeTop : MonoBehaviour
{
    public Image rimeImage;
    public Text rimeText;
    public Text valueText;
    public bool visible = false;
    public bool shouldShow = false;
    public bool shouldHide = false;
    public float alpha = 0.0f;
    public GameController gameController;

    // Start is called before the first frame update
    void Start()
    {
        // Needs an object tagged game_controller that carries a GameController; without one, every
        // Update call would throw on the null reference.
        gameController = GameObject.FindGameObjectWithTag("game_controller").GetComponent<GameController>();
        // Applies the starting alpha (0 by default) to all three graphics so the panel begins
        // transparent.
        Color newColor = rimeImage.color;
        newColor.a = alpha;
        rimeImage.color = newColor;
        newColor = rimeText.color;
        newColor.a = alpha;
        rimeText.color = newColor;
        newColor = valueText.color;
        newColor.a = alpha;
        valueText.color = newColor;
    }

    // Update is called once per frame
    void Update()
    {
        // Hides instantly rather than fading: with no fade pending, visible turns false here, and
        // the idle block at the end then forces alpha to 0 in the same frame.
        if (gameController.rimePressed == false && shouldShow == false && shouldHide == false && gameController.footerTime < 0)
        {
            visible = false;
        }

        if (gameController.rimePressed == true && visible == false)
        {
            shouldShow = true;
            shouldHide = false;
        }
        
        // Each frame adds 0.1, so going from 0 to opaque takes roughly ten frames; the duration
        // depends on frame rate.
        if(alpha < 1.0f && shouldShow && visible == false)
        {
            alpha += 0.1f;
            Color newColor = rimeImage.color;
            newColor.a = alpha;
            rimeImage.color = newColor;
            newColor = rimeText.color;
            newColor.a = alpha;
            rimeText.color = newColor;
            newColor = valueText.color;
            newColor.a = alpha;
            valueText.color = newColor;
        }
        else if(alpha >= 1.0f && shouldShow && visible == false)
        {
            visible = true;
            shouldShow = false;
        }

        // The fade-out needs shouldHide set to true by other code and the panel already marked
        // visible.
        if(alpha > 0 && shouldHide && visible == true)
        {
            alpha -= 0.1f;
            Color newColor = rimeImage.color;
            newColor.a = alpha;
            rimeImage.color = newColor;
            newColor = rimeText.color;
            newColor.a = alpha;
            rimeText.color = newColor;
            newColor = valueText.color;
            newColor.a = alpha;
            valueText.color = newColor;
        }
        else if(alpha <= 0 && shouldHide && visible == true)
        {
            visible = false;
            shouldHide = false;
        }
        
        // Resets the alpha to 0 every frame in the idle state, so a hidden panel stays transparent
        // even if alpha was left partway.
        if (visible == false && shouldHide == false && shouldShow == false)
        {
            alpha = 0;
            Color newColor = rimeImage.color;
            newColor.a = alpha;
            rimeImage.color = newColor;
            newColor = rimeText.color;
            newColor.a = alpha;
            rimeText.color = newColor;
            newColor = valueText.color;
            newColor.a = alpha;
            valueText.color = newColor;
        }
    }
}
