/*
 * Keeps a sound on/off setting under the PlayerPrefs key volume_on as 1 or 0, and shows the
 * matching sprite on two images. Start reads the saved value, or writes 1 on first run, and
 * toggleVolume flips and saves it.
 */
using UnityEngine;
using UnityEngine.UI;

public class VolumeButton : MonoBehaviour
{
    public Image volumeImg;
    public Image volumeImg2;
    public Sprite volumeOnImg;
    public Sprite volumeOffImg;
    public Sprite volumeOnImgDark;
    public Sprite volumeOffImgDark;
    public bool volume_on = true;

    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.HasKey("volume_on"))
        {
            int volume_on_param = PlayerPrefs.GetInt("volume_on");
            // A stored value other than 0 or 1 matches neither branch, so volume_on keeps its
            // Inspector default and the sprites are left unchanged.
            if(volume_on_param == 0)
            {
                volumeImg.sprite = volumeOffImg;
                volumeImg2.sprite = volumeOffImg;
                volume_on = false;
            }else if (volume_on_param == 1)
            {
                volumeImg.sprite = volumeOnImg;
                volumeImg2.sprite = volumeOnImg;
                volume_on = true;
            }
        }else
        {
            PlayerPrefs.SetInt("volume_on", 1);
            volume_on = true;
            volumeImg.sprite = volumeOnImg;
            volumeImg2.sprite = volumeOnImg;
        }
    }

    /// <summary>
    /// Saves the new value right away and updates both images, so the next Start shows the same
    /// state.
    /// </summary>
    public void toggleVolume()
    {
        if (volume_on)
        {
            volume_on = false;
            PlayerPrefs.SetInt("volume_on", 0);
            volumeImg.sprite = volumeOffImg;
            volumeImg2.sprite = volumeOffImg;
        }else
        {
            volume_on = true;
            PlayerPrefs.SetInt("volume_on", 1);
            volumeImg.sprite = volumeOnImg;
            volumeImg2.sprite = volumeOnImg;

        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
