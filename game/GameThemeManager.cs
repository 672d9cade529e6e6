/*
 * Exposes six theme variants (Classic, Techno, Bamboo, Night, Candy, Pastel) of the top
 * background, footer, onset and rime sprites and of three sound clips as public fields to be
 * assigned in the Unity inspector; its own Start and Update do nothing.
 */
using UnityEngine;

public class GameThemeManager : MonoBehaviour
{
    public Sprite topBgImgClassic, topBgImgTechno, topBgImgBamboo, topBgImgNight, topBgImgCandy, topBgImgPastel;
    public Sprite footerImgClassic, footerImgTechno, footerImgBamboo, footerImgNight, footerImgCandy, footerImgPastel;
    public Sprite onsetImgClassic, onsetImgTechno, onsetImgBamboo, onsetImgNight, onsetImgCandy, onsetImgPastel;
    public Sprite rimeImgClassic, rimeImgTechno, rimeImgBamboo, rimeImgNight, rimeImgCandy, rimeImgPastel;
    /// <summary>
    /// The three clip sets use the same six-theme order as the sprite rows above.
    /// </summary>
    public AudioClip dingGoodClassic, dingGoodTechno, dingGoodBamboo, dingGoodNight, dingGoodCandy, dingGoodPastel;
    public AudioClip dingBadClassic, dingBadTechno, dingBadBamboo, dingBadNight, dingBadCandy, dingBadPastel;
    public AudioClip levelUpClassic, levelUpTechno, levelUpBamboo, levelUpNight, levelUpCandy, levelUpPastel;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
