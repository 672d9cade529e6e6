/*
 * Runs the main menu scene. On wake it reads the stored theme, sound, volume and login
 * preferences, restyles every page through setCurrentTheme, and loads the high score list. The
 * high scores, options and help buttons activate their target page, start the menu fade-out and
 * record the destination in moveNextPage and nextPage. Update then waits for the menu animator to
 * raise its nextPage flag. On that frame it hides the menu and starts the chosen page's fade-in,
 * so a page switch spans the press frame and at least one later frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using System.Collections.Generic;
using System.IO;

public class MenuManager : MonoBehaviour
{

	/// <summary>
	/// Root objects of the four pages and the logout popup. The handlers below show and hide these
	/// with SetActive, while the paired animators run the fades.
	/// </summary>
	public GameObject menuObject;
	public GameObject highScoresObject;
	public GameObject optionsObject;
	public GameObject helpObject;
	public GameObject logoutPopupObject;

	/// <summary>
	/// The handlers set the fadeIn and fadeOut flags on these animators. setCurrentTheme also
	/// reaches into them to swap sprites and text colors on each page.
	/// </summary>
	public MenuAnimations menuAnimator;
	public HighScoreAnimations highScoreAnimator;
	public OptionsAnimations optionsAnimator;
	public HelpAnimations helpAnimator;
	public LogoutPopupAnimations logoutPopupAnimator;

	public HighScoreManager highScoreManager;

	public AudioSource menuSound;
	/// <summary>
	/// These copy the cur_theme and cur_sound preferences as read in Awake. setCurrentTheme reads
	/// the preferences directly, not these fields, so changing only these fields restyles nothing.
	/// </summary>
	public string current_theme;
	public string current_sound;

	public ThemeManager themeManager;

	public GameObject scrollingBgObj;

	public Text loginButtonText;
	public Text loginButtonBottomText;
	public GameObject mainMenuProfileImageObj;
	public GameObject highScoreProfileImageObj;

	/// <summary>
	/// Replaced in Awake by the list from highScoreManager.GetHighScore, so the empty initial list
	/// is only seen before Awake runs.
	/// </summary>
	public List<Scores> highScoreList = new List<Scores>();

	public RawImage mainMenuProfileImage;
	public RawImage highScoreProfileImage;

	public GameObject loginButtonObj;
	public GameObject buyProButtonObj;
	/// <summary>
	/// A page button sets moveNextPage, and Update clears it after switching pages. nextPage is one
	/// of highScores, options or help, and Update matches it by exact string comparison.
	/// </summary>
	public bool moveNextPage = false;
	public string nextPage = "";
	public bool freeMode = false;
	/// <summary>
	/// Runs once before the scene starts and must finish before setCurrentTheme can find stored
	/// cur_theme and cur_sound values. It decides which of the login and buy buttons is visible,
	/// and it sets up the profile images from the stored login.
	/// </summary>
	private void Awake ()
	{

		// free_mode and pro_themes are written on every wake, before the theme and login state
		// below are read.
		freeMode = false;
		PlayerPrefs.SetInt ("free_mode", 0);
		PlayerPrefs.SetInt ("pro_themes", 1);
		// In free mode the theme is pinned to classic, the login is cleared and the buy button
		// replaces the login button. Otherwise only the login button shows.
		if (freeMode) {
			PlayerPrefs.SetString ("cur_theme", "classic");
			PlayerPrefs.SetInt ("loggedIn", 0);
			PlayerPrefs.SetString ("cur_theme", "classic");
			loginButtonObj.SetActive (false);
			buyProButtonObj.SetActive (true);
		} else {
			loginButtonObj.SetActive (true);
			buyProButtonObj.SetActive (false);
		}






		// The menu page is made active and its fade-in is requested before theming, so
		// setCurrentTheme restyles a page that is already visible.
		menuObject.SetActive (true);
		menuAnimator.fadeIn = true;

		// A missing theme or sound preference defaults to classic and is written back.
		// setCurrentTheme reads the stored strings, not the fields, so it needs these keys to
		// exist.
		if (PlayerPrefs.HasKey ("cur_theme")) {
			current_theme = PlayerPrefs.GetString ("cur_theme");
		} else {
			PlayerPrefs.SetString ("cur_theme", "classic");
			current_theme = "classic";
		}

		if (PlayerPrefs.HasKey ("cur_sound")) {
			current_sound = PlayerPrefs.GetString ("cur_sound");
		} else {
			PlayerPrefs.SetString ("cur_sound", "classic");
			current_sound = "classic";
		}


		// This call also chooses menuSound.clip, so it must run before the jingle is played below.
		setCurrentTheme ();

		// GetInt returns 0 when volume_on was never stored, so on a first launch the jingle stays
		// silent until the volume is switched on.
		int volOn = PlayerPrefs.GetInt ("volume_on");

		if (volOn == 1)
			menuSound.Play ();

		// When loggedIn is 1, both login labels show the stored username. Any other value,
		// including a missing key read as 0, takes the logged-out branch, which hides both profile
		// images.
		if (PlayerPrefs.GetInt ("loggedIn") == 1) {
			loginButtonText.text = "Logged in as: " + PlayerPrefs.GetString ("tempUsername") + " (not you?)";
			loginButtonBottomText.text = "logged in as: " + PlayerPrefs.GetString ("tempUsername") + " (not you?)";

			if (PlayerPrefs.GetString ("login_type") == "fb") {
				// For a fb login, the picture saved under persistentDataPath as fbprofile.png is
				// decoded once and shared by the main menu and high score profile images.
				string path = Application.persistentDataPath + "/fbprofile.png";
				byte[] bytes = File.ReadAllBytes (path);
				// LoadImage replaces the texture's size and pixels with the decoded image, so the
				// initial 1x1 size has no effect on the result.
				Texture2D texture = new Texture2D (1, 1);
				texture.LoadImage (bytes);

				mainMenuProfileImage.texture = texture;
				highScoreProfileImage.texture = texture;

				// Only the main menu image is visible at start. highScoresPressed swaps visibility
				// to the high score image when that page opens.
				mainMenuProfileImageObj.SetActive (true);
				highScoreProfileImageObj.SetActive (false);
			} else {
				mainMenuProfileImageObj.SetActive (false);
				highScoreProfileImageObj.SetActive (false);
			}

		} else {
			mainMenuProfileImageObj.SetActive (false);
			highScoreProfileImageObj.SetActive (false);
		}

		highScoreList = highScoreManager.GetHighScore ();

		Debug.Log ("high scores: " + highScoreList.ToString ());
	}

	/// <summary>
	/// Applies the stored sound and theme to every page. The sound checks are separate ifs, so a
	/// cur_sound that matches none of the six names leaves menuSound.clip unchanged. The theme
	/// checks form one else-if chain, so an unmatched cur_theme leaves all sprites, colors and the
	/// background material as they were.
	/// </summary>
	public void setCurrentTheme ()
	{

		Debug.Log ("cur_theme: " + PlayerPrefs.GetString ("cur_theme"));

		if (PlayerPrefs.GetString ("cur_sound").Equals ("classic")) {
			menuSound.clip = themeManager.jingleClassic;
		}
		if (PlayerPrefs.GetString ("cur_sound").Equals ("techno")) {
			menuSound.clip = themeManager.jingleTechno;
		}
		if (PlayerPrefs.GetString ("cur_sound").Equals ("bamboo")) {
			menuSound.clip = themeManager.jingleBamboo;
		}
		if (PlayerPrefs.GetString ("cur_sound").Equals ("night")) {
			menuSound.clip = themeManager.jingleNight;
		}
		if (PlayerPrefs.GetString ("cur_sound").Equals ("candy")) {
			menuSound.clip = themeManager.jingleCandy;
		}
		if (PlayerPrefs.GetString ("cur_sound").Equals ("pastel")) {
			menuSound.clip = themeManager.jinglePastel;
		}




		// Every theme branch sets the same targets. These are the menu page sprites, the volume
		// icon chosen from volume_on, and the container, main menu, new game and logo sprites on
		// the three sub-pages. Each branch also sets the scrolling background material and the
		// title, skins and sounds text colors.
		if (PlayerPrefs.GetString ("cur_theme").Equals ("classic")) {
			Debug.Log ("classic");

			menuAnimator.logoImage.sprite = themeManager.logoImgClassic;
			menuAnimator.newGameImage.sprite = themeManager.newGameImgClassic;
			menuAnimator.highScoresImage.sprite = themeManager.highScoresImgClassic;
			menuAnimator.optionsImage.sprite = themeManager.optionsImgClassic;
			menuAnimator.helpImage.sprite = themeManager.helpImgClassic;

			// The volume icon shows volume_on as it was when theming ran. Classic, techno, bamboo,
			// night and candy all use the white icons, with white text over black shadows.
			if (PlayerPrefs.GetInt ("volume_on") == 1) {
				menuAnimator.volumeImage.sprite = themeManager.volOnWhite;
			} else {
				menuAnimator.volumeImage.sprite = themeManager.volOffWhite;
			}

			highScoreAnimator.pageContainerImage.sprite = themeManager.containerImgClassic;
			optionsAnimator.pageContainerImage.sprite = themeManager.containerImgClassic;
			helpAnimator.pageContainerImage.sprite = themeManager.containerImgClassic;

			highScoreAnimator.mainMenuBtnImage.sprite = themeManager.mainMenuImgClassic;
			optionsAnimator.mainMenuBtnImage.sprite = themeManager.mainMenuImgClassic;
			helpAnimator.mainMenuBtnImage.sprite = themeManager.mainMenuImgClassic;

			highScoreAnimator.newGameBtnImage.sprite = themeManager.newGameBtnImgClassic;
			optionsAnimator.newGameBtnImage.sprite = themeManager.newGameBtnImgClassic;
			helpAnimator.newGameBtnImage.sprite = themeManager.newGameBtnImgClassic;

			highScoreAnimator.logoImage.sprite = themeManager.logoImgClassic;
			optionsAnimator.logoImage.sprite = themeManager.logoImgClassic;
			helpAnimator.logoImage.sprite = themeManager.logoImgClassic;

			// GetComponent runs each time a theme is applied, so the background object needs a
			// Renderer for the material swap to take effect.
			scrollingBgObj.GetComponent<Renderer> ().material = themeManager.bgMatClassic;

			highScoreAnimator.titleText.color = Color.white;
			highScoreAnimator.titleShadowText.color = Color.black;

			optionsAnimator.titleText.color = Color.white;
			optionsAnimator.titleShadowText.color = Color.black;
			optionsAnimator.skinsText.color = Color.white;
			optionsAnimator.skinsShadowText.color = Color.black;
			optionsAnimator.soundsText.color = Color.white;
			optionsAnimator.soundsShadowText.color = Color.black;

			helpAnimator.titleText.color = Color.white;
			helpAnimator.titleShadowText.color = Color.black;
		} else if (PlayerPrefs.GetString ("cur_theme").Equals ("techno")) {
			Debug.Log ("techno");

			menuAnimator.logoImage.sprite = themeManager.logoImgTechno;
			menuAnimator.newGameImage.sprite = themeManager.newGameImgTechno;
			menuAnimator.highScoresImage.sprite = themeManager.highScoresImgTechno;
			menuAnimator.optionsImage.sprite = themeManager.optionsImgTechno;
			menuAnimator.helpImage.sprite = themeManager.helpImgTechno;
			if (PlayerPrefs.GetInt ("volume_on") == 1) {
				menuAnimator.volumeImage.sprite = themeManager.volOnWhite;
			} else {
				menuAnimator.volumeImage.sprite = themeManager.volOffWhite;
			}

			highScoreAnimator.pageContainerImage.sprite = themeManager.containerImgTechno;
			optionsAnimator.pageContainerImage.sprite = themeManager.containerImgTechno;
			helpAnimator.pageContainerImage.sprite = themeManager.containerImgTechno;

			highScoreAnimator.mainMenuBtnImage.sprite = themeManager.mainMenuImgTechno;
			optionsAnimator.mainMenuBtnImage.sprite = themeManager.mainMenuImgTechno;
			helpAnimator.mainMenuBtnImage.sprite = themeManager.mainMenuImgTechno;

			highScoreAnimator.newGameBtnImage.sprite = themeManager.newGameBtnImgTechno;
			optionsAnimator.newGameBtnImage.sprite = themeManager.newGameBtnImgTechno;
			helpAnimator.newGameBtnImage.sprite = themeManager.newGameBtnImgTechno;

			highScoreAnimator.logoImage.sprite = themeManager.logoImgTechno;
			optionsAnimator.logoImage.sprite = themeManager.logoImgTechno;
			helpAnimator.logoImage.sprite = themeManager.logoImgTechno;

			scrollingBgObj.GetComponent<Renderer> ().material = themeManager.bgMatTechno;

			highScoreAnimator.titleText.color = Color.white;
			highScoreAnimator.titleShadowText.color = Color.black;

			optionsAnimator.titleText.color = Color.white;
			optionsAnimator.titleShadowText.color = Color.black;
			optionsAnimator.skinsText.color = Color.white;
			optionsAnimator.skinsShadowText.color = Color.black;
			optionsAnimator.soundsText.color = Color.white;
			optionsAnimator.soundsShadowText.color = Color.black;

			helpAnimator.titleText.color = Color.white;
			helpAnimator.titleShadowText.color = Color.black;
		} else if (PlayerPrefs.GetString ("cur_theme").Equals ("bamboo")) {
			Debug.Log ("bamboo");

			menuAnimator.logoImage.sprite = themeManager.logoImgBamboo;
			menuAnimator.newGameImage.sprite = themeManager.newGameImgBamboo;
			menuAnimator.highScoresImage.sprite = themeManager.highScoresImgBamboo;
			menuAnimator.optionsImage.sprite = themeManager.optionsImgBamboo;
			menuAnimator.helpImage.sprite = themeManager.helpImgBamboo;
			if (PlayerPrefs.GetInt ("volume_on") == 1) {
				menuAnimator.volumeImage.sprite = themeManager.volOnWhite;
			} else {
				menuAnimator.volumeImage.sprite = themeManager.volOffWhite;
			}

			highScoreAnimator.pageContainerImage.sprite = themeManager.containerImgBamboo;
			optionsAnimator.pageContainerImage.sprite = themeManager.containerImgBamboo;
			helpAnimator.pageContainerImage.sprite = themeManager.containerImgBamboo;

			highScoreAnimator.mainMenuBtnImage.sprite = themeManager.mainMenuImgBamboo;
			optionsAnimator.mainMenuBtnImage.sprite = themeManager.mainMenuImgBamboo;
			helpAnimator.mainMenuBtnImage.sprite = themeManager.mainMenuImgBamboo;

			highScoreAnimator.newGameBtnImage.sprite = themeManager.newGameBtnImgBamboo;
			optionsAnimator.newGameBtnImage.sprite = themeManager.newGameBtnImgBamboo;
			helpAnimator.newGameBtnImage.sprite = themeManager.newGameBtnImgBamboo;

			highScoreAnimator.logoImage.sprite = themeManager.logoImgBamboo;
			optionsAnimator.logoImage.sprite = themeManager.logoImgBamboo;
			helpAnimator.logoImage.sprite = themeManager.logoImgBamboo;

			scrollingBgObj.GetComponent<Renderer> ().material = themeManager.bgMatBamboo;

			highScoreAnimator.titleText.color = Color.white;
			highScoreAnimator.titleShadowText.color = Color.black;

			optionsAnimator.titleText.color = Color.white;
			optionsAnimator.titleShadowText.color = Color.black;
			optionsAnimator.skinsText.color = Color.white;
			optionsAnimator.skinsShadowText.color = Color.black;
			optionsAnimator.soundsText.color = Color.white;
			optionsAnimator.soundsShadowText.color = Color.black;

			helpAnimator.titleText.color = Color.white;
			helpAnimator.titleShadowText.color = Color.black;
		} else if (PlayerPrefs.GetString ("cur_theme").Equals ("night")) {
			Debug.Log ("night");

			menuAnimator.logoImage.sprite = themeManager.logoImgNight;
			menuAnimator.newGameImage.sprite = themeManager.newGameImgNight;
			menuAnimator.highScoresImage.sprite = themeManager.highScoresImgNight;
			menuAnimator.optionsImage.sprite = themeManager.optionsImgNight;
			menuAnimator.helpImage.sprite = themeManager.helpImgNight;
			if (PlayerPrefs.GetInt ("volume_on") == 1) {
				menuAnimator.volumeImage.sprite = themeManager.volOnWhite;
			} else {
				menuAnimator.volumeImage.sprite = themeManager.volOffWhite;
			}

			highScoreAnimator.pageContainerImage.sprite = themeManager.containerImgNight;
			optionsAnimator.pageContainerImage.sprite = themeManager.containerImgNight;
			helpAnimator.pageContainerImage.sprite = themeManager.containerImgNight;

			highScoreAnimator.mainMenuBtnImage.sprite = themeManager.mainMenuImgNight;
			optionsAnimator.mainMenuBtnImage.sprite = themeManager.mainMenuImgNight;
			helpAnimator.mainMenuBtnImage.sprite = themeManager.mainMenuImgNight;

			highScoreAnimator.newGameBtnImage.sprite = themeManager.newGameBtnImgNight;
			optionsAnimator.newGameBtnImage.sprite = themeManager.newGameBtnImgNight;
			helpAnimator.newGameBtnImage.sprite = themeManager.newGameBtnImgNight;

			highScoreAnimator.logoImage.sprite = themeManager.logoImgNight;
			optionsAnimator.logoImage.sprite = themeManager.logoImgNight;
			helpAnimator.logoImage.sprite = themeManager.logoImgNight;

			scrollingBgObj.GetComponent<Renderer> ().material = themeManager.bgMatNight;

			highScoreAnimator.titleText.color = Color.white;
			highScoreAnimator.titleShadowText.color = Color.black;

			optionsAnimator.titleText.color = Color.white;
			optionsAnimator.titleShadowText.color = Color.black;
			optionsAnimator.skinsText.color = Color.white;
			optionsAnimator.skinsShadowText.color = Color.black;
			optionsAnimator.soundsText.color = Color.white;
			optionsAnimator.soundsShadowText.color = Color.black;

			helpAnimator.titleText.color = Color.white;
			helpAnimator.titleShadowText.color = Color.black;
		} else if (PlayerPrefs.GetString ("cur_theme").Equals ("candy")) {
			Debug.Log ("candy");

			menuAnimator.logoImage.sprite = themeManager.logoImgCandy;
			menuAnimator.newGameImage.sprite = themeManager.newGameImgCandy;
			menuAnimator.highScoresImage.sprite = themeManager.highScoresImgCandy;
			menuAnimator.optionsImage.sprite = themeManager.optionsImgCandy;
			menuAnimator.helpImage.sprite = themeManager.helpImgCandy;
			if (PlayerPrefs.GetInt ("volume_on") == 1) {
				menuAnimator.volumeImage.sprite = themeManager.volOnWhite;
			} else {
				menuAnimator.volumeImage.sprite = themeManager.volOffWhite;
			}

			highScoreAnimator.pageContainerImage.sprite = themeManager.containerImgCandy;
			optionsAnimator.pageContainerImage.sprite = themeManager.containerImgCandy;
			helpAnimator.pageContainerImage.sprite = themeManager.containerImgCandy;

			highScoreAnimator.mainMenuBtnImage.sprite = themeManager.mainMenuImgCandy;
			optionsAnimator.mainMenuBtnImage.sprite = themeManager.mainMenuImgCandy;
			helpAnimator.mainMenuBtnImage.sprite = themeManager.mainMenuImgCandy;

			highScoreAnimator.newGameBtnImage.sprite = themeManager.newGameBtnImgCandy;
			optionsAnimator.newGameBtnImage.sprite = themeManager.newGameBtnImgCandy;
			helpAnimator.newGameBtnImage.sprite = themeManager.newGameBtnImgCandy;

			highScoreAnimator.logoImage.sprite = themeManager.logoImgCandy;
			optionsAnimator.logoImage.sprite = themeManager.logoImgCandy;
			helpAnimator.logoImage.sprite = themeManager.logoImgCandy;

			scrollingBgObj.GetComponent<Renderer> ().material = themeManager.bgMatCandy;

			highScoreAnimator.titleText.color = Color.white;
			highScoreAnimator.titleShadowText.color = Color.black;

			optionsAnimator.titleText.color = Color.white;
			optionsAnimator.titleShadowText.color = Color.black;
			optionsAnimator.skinsText.color = Color.white;
			optionsAnimator.skinsShadowText.color = Color.black;
			optionsAnimator.soundsText.color = Color.white;
			optionsAnimator.soundsShadowText.color = Color.black;

			helpAnimator.titleText.color = Color.white;
			helpAnimator.titleShadowText.color = Color.black;
		} else if (PlayerPrefs.GetString ("cur_theme").Equals ("pastel")) {
			Debug.Log ("pastel");

			menuAnimator.logoImage.sprite = themeManager.logoImgPastel;
			menuAnimator.newGameImage.sprite = themeManager.newGameImgPastel;
			menuAnimator.highScoresImage.sprite = themeManager.highScoresImgPastel;
			menuAnimator.optionsImage.sprite = themeManager.optionsImgPastel;
			menuAnimator.helpImage.sprite = themeManager.helpImgPastel;
			if (PlayerPrefs.GetInt ("volume_on") == 1) {
				menuAnimator.volumeImage.sprite = themeManager.volOnBlack;
			} else {
				menuAnimator.volumeImage.sprite = themeManager.volOffBlack;
			}

			highScoreAnimator.pageContainerImage.sprite = themeManager.containerImgPastel;
			optionsAnimator.pageContainerImage.sprite = themeManager.containerImgPastel;
			helpAnimator.pageContainerImage.sprite = themeManager.containerImgPastel;

			highScoreAnimator.mainMenuBtnImage.sprite = themeManager.mainMenuImgPastel;
			optionsAnimator.mainMenuBtnImage.sprite = themeManager.mainMenuImgPastel;
			helpAnimator.mainMenuBtnImage.sprite = themeManager.mainMenuImgPastel;

			highScoreAnimator.newGameBtnImage.sprite = themeManager.newGameBtnImgPastel;
			optionsAnimator.newGameBtnImage.sprite = themeManager.newGameBtnImgPastel;
			helpAnimator.newGameBtnImage.sprite = themeManager.newGameBtnImgPastel;

			highScoreAnimator.logoImage.sprite = themeManager.logoImgPastel;
			optionsAnimator.logoImage.sprite = themeManager.logoImgPastel;
			helpAnimator.logoImage.sprite = themeManager.logoImgPastel;

			highScoreAnimator.titleText.color = Color.black;
			highScoreAnimator.titleShadowText.color = Color.white;

			optionsAnimator.titleText.color = Color.black;
			optionsAnimator.titleShadowText.color = Color.white;
			optionsAnimator.skinsText.color = Color.black;
			optionsAnimator.skinsShadowText.color = Color.white;
			optionsAnimator.soundsText.color = Color.black;
			optionsAnimator.soundsShadowText.color = Color.white;

			helpAnimator.titleText.color = Color.black;
			helpAnimator.titleShadowText.color = Color.white;
			scrollingBgObj.GetComponent<Renderer> ().material = themeManager.bgMatPastel;
		}
	}

	/// <summary>
	/// Hands off entirely to the menu animator. Unlike the other page buttons it sets no nextPage,
	/// so Update never switches pages because of it.
	/// </summary>
	public void newGamePressed ()
	{
		menuAnimator.startNewGame ();
	}

	/// <summary>
	/// mainMenuLogin is set to 0 here and to 1 in mainMenuLoginPressed, which records which of the
	/// two entry points opened the high score page.
	/// </summary>
	public void highScoresPressed ()
	{
		PlayerPrefs.SetInt ("mainMenuLogin", 0);
		// The target page is activated at once, next to the fading menu, and the other two pages
		// are hidden. Update later hides the menu and starts this page's fade-in.
		optionsObject.SetActive (false);
		helpObject.SetActive (false);
		highScoresObject.SetActive (true);

		menuAnimator.fadeIn = false;
		menuAnimator.fadeOut = true;

		moveNextPage = true;
		nextPage = "highScores";

		// For an fb login, the profile picture moves from the main menu to the high score page.
		// Every other case hides both images, so neither shows without a loaded fb picture.
		if (PlayerPrefs.GetInt ("loggedIn") == 1) {
			if (PlayerPrefs.GetString ("login_type") == "fb") {
				mainMenuProfileImageObj.SetActive (false);
				highScoreProfileImageObj.SetActive (true);
			} else {
				mainMenuProfileImageObj.SetActive (false);
				highScoreProfileImageObj.SetActive (false);
			}

		} else {
			mainMenuProfileImageObj.SetActive (false);
			highScoreProfileImageObj.SetActive (false);
		}
	}

	/// <summary>
	/// Same pattern as highScoresPressed, but the options page is the target. It leaves
	/// mainMenuLogin and the profile images untouched.
	/// </summary>
	public void optionsPressed ()
	{
		highScoresObject.SetActive (false);
		helpObject.SetActive (false);
		optionsObject.SetActive (true);

		menuAnimator.fadeIn = false;
		menuAnimator.fadeOut = true;

		moveNextPage = true;
		nextPage = "options";
	}

	/// <summary>
	/// When logged out (loggedIn is 0 or missing), this opens the high score page like
	/// highScoresPressed but sets mainMenuLogin to 1. When logged in, it only shows the logout
	/// popup and starts its fade-in, and the menu stays up.
	/// </summary>
	public void mainMenuLoginPressed ()
	{
		if (PlayerPrefs.GetInt ("loggedIn") == 0) {
			PlayerPrefs.SetInt ("mainMenuLogin", 1);
			optionsObject.SetActive (false);
			helpObject.SetActive (false);
			highScoresObject.SetActive (true);

			menuAnimator.fadeIn = false;
			menuAnimator.fadeOut = true;

			moveNextPage = true;
			nextPage = "highScores";
		} else {
			logoutPopupObject.SetActive (true);
			logoutPopupAnimator.fadeIn = true;
		}
	}

	/// <summary>
	/// Same pattern as optionsPressed, with help as the target page.
	/// </summary>
	public void helpPressed ()
	{
		highScoresObject.SetActive (false);
		optionsObject.SetActive (false);
		helpObject.SetActive (true);

		menuAnimator.fadeIn = false;
		menuAnimator.fadeOut = true;

		moveNextPage = true;
		nextPage = "help";
	}

	/// <summary>
	/// Polls every frame. A switch happens only when a button has set moveNextPage and the menu
	/// animator has set its own nextPage flag. For example, a press on frame 10 that the animator
	/// answers on frame 25 swaps pages on frame 25.
	/// </summary>
	private void Update ()
	{
		if (moveNextPage && menuAnimator.nextPage) {
			// Clearing the animator's flag consumes the signal, so a later press waits for the
			// animator to raise it again.
			menuAnimator.nextPage = false;

			if (nextPage.Equals ("highScores")) {
				menuObject.SetActive (false);
				highScoresObject.SetActive (true);
				highScoreAnimator.fadeIn = true;
			} else if (nextPage.Equals ("options")) {
				menuObject.SetActive (false);
				optionsObject.SetActive (true);
				optionsAnimator.fadeIn = true;
			} else if (nextPage.Equals ("help")) {
				menuObject.SetActive (false);
				helpObject.SetActive (true);
				helpAnimator.fadeIn = true;
			}

			// This is cleared even when nextPage matches no page. In that case the menu stays
			// visible and nothing else changes.
			moveNextPage = false;
		}
	}
}
