using UnityEngine;

/// <summary>
/// Holds the main menu's assets, one per theme for each slot: Classic, Techno, Bamboo, Night, Candy and
/// Pastel. MenuManager.setCurrentTheme reads them. A new theme needs a field added to every row below.
/// </summary>
public class ThemeManager : MonoBehaviour
{
    public AudioClip jingleClassic, jingleTechno, jingleBamboo, jingleNight, jingleCandy, jinglePastel;
    public Sprite logoImgClassic, logoImgTechno, logoImgBamboo, logoImgNight, logoImgCandy, logoImgPastel;
    public Sprite newGameImgClassic, newGameImgTechno, newGameImgBamboo, newGameImgNight, newGameImgCandy, newGameImgPastel;
    public Sprite highScoresImgClassic, highScoresImgTechno, highScoresImgBamboo, highScoresImgNight, highScoresImgCandy, highScoresImgPastel;
    public Sprite optionsImgClassic, optionsImgTechno, optionsImgBamboo, optionsImgNight, optionsImgCandy, optionsImgPastel;
    public Sprite helpImgClassic, helpImgTechno, helpImgBamboo, helpImgNight, helpImgCandy, helpImgPastel;
    public Sprite containerImgClassic, containerImgTechno, containerImgBamboo, containerImgNight, containerImgCandy, containerImgPastel;
    public Sprite mainMenuImgClassic, mainMenuImgTechno, mainMenuImgBamboo, mainMenuImgNight, mainMenuImgCandy, mainMenuImgPastel;
    public Sprite newGameBtnImgClassic, newGameBtnImgTechno, newGameBtnImgBamboo, newGameBtnImgNight, newGameBtnImgCandy, newGameBtnImgPastel;
    public Material bgMatClassic, bgMatTechno, bgMatBamboo, bgMatNight, bgMatCandy, bgMatPastel;

    // The volume icon is white on every theme but pastel, which has a light background.
    public Sprite volOnWhite, volOffWhite, volOnBlack, volOffBlack;
}
