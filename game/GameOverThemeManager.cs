using UnityEngine;


public class GameOverThemeManager : MonoBehaviour {

    // Background tile materials per theme
    public Material bgTileClassic;
    public Material bgTileTechno;
    public Material bgTileBamboo;
    public Material bgTileNight;
    public Material bgTileCandy;
    public Material bgTilePastel;

    // Menu btn images per theme
    public Sprite mainMenuImgClassic;
    public Sprite mainMenuImgTechno;
    public Sprite mainMenuImgBamboo;
    public Sprite mainMenuImgNight;
    public Sprite mainMenuImgCandy;
    public Sprite mainMenuImgPastel;

    // New game btn images per theme
    public Sprite newGameBtnImgClassic;
    public Sprite newGameBtnImgTechno;
    public Sprite newGameBtnImgBamboo;
    public Sprite newGameBtnImgNight;
    public Sprite newGameBtnImgCandy;
    public Sprite newGameBtnImgPastel;

    // Menu change theme logo btn images per theme
    public Sprite logoImgClassic;
    public Sprite logoImgTechno;
    public Sprite logoImgBamboo;
    public Sprite logoImgNight;
    public Sprite logoImgCandy;
    public Sprite logoImgPastel;

    // Change theme container images per theme
    public Sprite containerClassic;
    public Sprite containerTechno;
    public Sprite containerBamboo;
    public Sprite containerNight;
    public Sprite containerCandy;
    public Sprite containerPastel;



    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    
}
