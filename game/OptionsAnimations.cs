/*
 * Runs the options page: picking a theme or sound, showing the theme preview and buy popups, and
 * fading the whole page in and out. Start loads the saved theme and sound from PlayerPrefs,
 * writing "classic" for any that is missing. Update then moves the shared curAlpha toward 1 or 0
 * while fadeIn or fadeOut is set, and updateColor copies it onto every image and text. When a
 * fade-in ends, the chosen theme and sound icons are marked at alpha 0.5. When a fade-out started
 * by backToMenu ends, control goes back to the menu through menuAnimator.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class OptionsAnimations : MonoBehaviour
{
	/// <summary>
	/// Every public reference below is assigned in the Inspector and used directly, so one left
	/// unassigned throws the first time a method reaches it.
	/// </summary>
	public Image logoImage;
	public Image pageContainerImage;
	public Text titleText;
	public Text titleShadowText;
	public Text skinsText;
	public Text skinsShadowText;
	public Image classicThemeImg;
	public Image technoThemeImg;
	public Image bambooThemeImg;
	public Image nightThemeImg;
	public Image candyThemeImg;
	public Image pastelThemeImg;
	public Text soundsText;
	public Text soundsShadowText;
	public Image classicSoundImg;
	public Image technoSoundImg;
	public Image bambooSoundImg;
	public Image nightSoundImg;
	public Image candySoundImg;
	public Image pastelSoundImg;

	public Button classicSoundBtn;
	public Button technoSoundBtn;
	public Button bambooSoundBtn;
	public Button nightSoundBtn;
	public Button candySoundBtn;
	public Button pastelSoundBtn;

	public Image mainMenuBtnImage;
	public Image newGameBtnImage;
	public Image volumeBtnImage;

	/// <summary>
	/// menuManager gets each new theme and sound string and is told to apply it. menuAnimator only
	/// gets the returnToMenu call at the end of a back fade.
	/// </summary>
	public MenuAnimations menuAnimator;
	public MenuManager menuManager;

	public AudioClip sndClassic;
	public AudioClip sndTechno;
	public AudioClip sndBamboo;
	public AudioClip sndNight;
	public AudioClip sndCandy;
	public AudioClip sndPastel;
	/// <summary>
	/// One AudioSource plays every sample: each sound setter swaps its clip and then calls Play.
	/// </summary>
	public AudioSource sndOptions;

	public bool fadeIn = false;
	public bool fadeOut = false;
	public bool nextPage = false;
	/// <summary>
	/// The single alpha shared by the whole page. The fade in Update steps it by 0.1 per frame, so
	/// its value can pass slightly beyond 0 or 1 before the fade stops.
	/// </summary>
	public float curAlpha = 0;
	/// <summary>
	/// Set only by backToMenu. It makes the end of the next fade-out hand control back to the menu.
	/// </summary>
	public bool goBack = false;
	/// <summary>
	/// Mirrors PlayerPrefs "cur_theme". The marking code reads PlayerPrefs itself, so any change
	/// must update both.
	/// </summary>
	public string current_theme = "classic";
	public string current_sound = "classic";

	//new themes
	//reset settings
	public Button resetSettingsButton;
	public Image resetSettingsImage;
	public Text resetSettingsText;

	//restore purchases
	public Button restorePurchasesButton;
	public Image restorePurchasesImage;
	public Text restorePurchasesText;

	//buy themes
	public GameObject buyThemesObj;
	public Button buyThemesButton;
	public Image buyThemesImage;
	public Text buyThemesText;

	//preview themes
	public GameObject themePreviewObj;
	public Button themePreviewButton;
	public Image themePreviewImage;
	public Text themePreviewText;

	//popups
	public GameObject previewPopup;
	public GameObject buyPopup;

	// Use this for initialization
	void Start()
	{
		// GetInt returns 0 for a missing key, so a never-written free_mode or pro_themes counts as
		// off.
		if (PlayerPrefs.GetInt("free_mode") == 1)
		{
			restorePurchasesText.text = "Restore Purchases";
		}
		else
		{
			restorePurchasesText.text = "Restore Purchases";
		}
		// With pro_themes set to 1, the buy and preview entries are hidden. With any other value,
		// including a missing key, both are shown.
		if (PlayerPrefs.GetInt("pro_themes") == 1)
		{
			buyThemesObj.SetActive(false);
			themePreviewObj.SetActive(false);
		}
		else
		{
			buyThemesObj.SetActive(true);
			themePreviewObj.SetActive(true);
		}
		// Writing the default here means later GetString("cur_theme") calls in this class find a
		// stored value.
		if (PlayerPrefs.HasKey("cur_theme"))
		{
			current_theme = PlayerPrefs.GetString("cur_theme");
		}
		else
		{
			PlayerPrefs.SetString("cur_theme", "classic");
			current_theme = "classic";
		}
		if (PlayerPrefs.HasKey("cur_sound"))
		{
			current_sound = PlayerPrefs.GetString("cur_sound");
		}
		else
		{
			PlayerPrefs.SetString("cur_sound", "classic");
			current_sound = "classic";
		}


		// Applies the starting curAlpha, 0 from the field initializer unless the Inspector sets
		// it, so the page starts hidden until a fade-in runs.
		updateColor();
		int volumeOn = PlayerPrefs.GetInt("volume_on");
		if (volumeOn == 0)
		{

		}

	}

	//new game popups
	public void previewPopupGo()
	{
		// preview_mode is stored before newGamePressed runs, so it is already saved when the new
		// game starts.
		PlayerPrefs.SetInt("preview_mode", 1);
		previewPopup.SetActive(false);
		menuManager.newGamePressed();
	}
	public void cancelPreviewPopup()
	{
		previewPopup.SetActive(false);
	}

	//buy popup
	public void cancelBuyPopup()
	{
		buyPopup.SetActive(false);
	}

	public void buyBuyPopup()
	{
		// Only closes the popup; no purchase happens in this method.
		buyPopup.SetActive(false);
	}



	//themes popup
	public void optionsThemePreviewPressed()
	{
		//make sure free mode
		if (PlayerPrefs.GetInt("free_mode") == 1)
		{
			//make sure current theme is classic
			if (PlayerPrefs.GetString("cur_theme") == "classic")
			{
			}
			else
			{
				// The preview popup opens only in free mode with a non-classic theme. Otherwise
				// the press does nothing.
				previewPopup.SetActive(true);
			}
		}
	}

	/// <summary>
	/// A new game starts straight away unless free mode is on and the saved theme is not classic.
	/// In that case the buy popup opens instead and no game starts.
	/// </summary>
	public void optionsNewGamePressed()
	{
		if (PlayerPrefs.GetInt("free_mode") == 1)
		{
			if (PlayerPrefs.GetString("cur_theme") == "classic")
			{
				menuManager.newGamePressed();
			}
			else
			{
				buyPopup.SetActive(true);
			}
		}
		else
		{
			menuManager.newGamePressed();
		}
	}

	// Update is called once per frame
	void Update()
	{
		//volume_on
		int volumeOn = PlayerPrefs.GetInt("volume_on");
		// This runs every frame, before the fade step. During a fade, updateColor then overwrites
		// these alphas in the same frame. Once the fade stops, muting leaves every sound image at
		// half the page's alpha with its button disabled. PlayerPrefs.GetInt returns 0 for a
		// missing key, so a never-written volume_on counts as muted.
		if (volumeOn == 0)
		{
			classicSoundImg.color = new Color(1, 1, 1, 0.5f * curAlpha);
			technoSoundImg.color = new Color(1, 1, 1, 0.5f * curAlpha);
			bambooSoundImg.color = new Color(1, 1, 1, 0.5f * curAlpha);
			nightSoundImg.color = new Color(1, 1, 1, 0.5f * curAlpha);
			candySoundImg.color = new Color(1, 1, 1, 0.5f * curAlpha);
			pastelSoundImg.color = new Color(1, 1, 1, 0.5f * curAlpha);

			classicSoundBtn.enabled = false;
			technoSoundBtn.enabled = false;
			bambooSoundBtn.enabled = false;
			nightSoundBtn.enabled = false;
			candySoundBtn.enabled = false;
			pastelSoundBtn.enabled = false;
		}
		else
		{
			// When sound is on, only the images that are not selected go back to the page's alpha.
			// The selected one is left as it is, so it keeps its 0.5 mark.
			if (PlayerPrefs.GetString("cur_sound") != "classic") classicSoundImg.color = new Color(1, 1, 1, curAlpha);
			if (PlayerPrefs.GetString("cur_sound") != "techno") technoSoundImg.color = new Color(1, 1, 1, curAlpha);
			if (PlayerPrefs.GetString("cur_sound") != "bamboo") bambooSoundImg.color = new Color(1, 1, 1, curAlpha);
			if (PlayerPrefs.GetString("cur_sound") != "night") nightSoundImg.color = new Color(1, 1, 1, curAlpha);
			if (PlayerPrefs.GetString("cur_sound") != "candy") candySoundImg.color = new Color(1, 1, 1, curAlpha);
			if (PlayerPrefs.GetString("cur_sound") != "pastel") pastelSoundImg.color = new Color(1, 1, 1, curAlpha);

			classicSoundBtn.enabled = true;
			technoSoundBtn.enabled = true;
			bambooSoundBtn.enabled = true;
			nightSoundBtn.enabled = true;
			candySoundBtn.enabled = true;
			pastelSoundBtn.enabled = true;
		}

		//fade in/out
		if (fadeIn && curAlpha < 1)
		{
			// The fade is tied to frames, not time: from 0 it needs about ten frames to reach 1,
			// so its speed follows the frame rate.
			curAlpha += 0.1f;
			updateColor();
		}
		else if (fadeOut && curAlpha > 0)
		{
			curAlpha -= 0.1f;
			updateColor();
		}
		else if (fadeOut && !(curAlpha > 0))
		{
			// A fade-out reaching 0 always clears fadeOut. Only when goBack is set does it also
			// return to the menu and reset all fade state, so the next visit starts hidden at 0.
			fadeOut = false;
			if (goBack)
			{
				menuAnimator.returnToMenu();
				goBack = false;
				curAlpha = 0;
				fadeIn = false;
				fadeOut = false;
			}
		}
		else if (fadeIn && !(curAlpha < 1))
		{
			// updateColor has just set every icon to full alpha, so the selected theme and sound
			// are marked again at 0.5 once the page is fully shown.
			fadeIn = false;
			setThemeButton(current_theme);
			setSoundButton(current_sound);
		}
	}

	//THEMES

	public void setClassicTheme()
	{
		// The value is written to PlayerPrefs before setThemeButton, because that method reads the
		// selection from PlayerPrefs and not from its argument. The same order holds for all six
		// theme setters.
		PlayerPrefs.SetString("cur_theme", "classic");
		current_theme = "classic";
		menuManager.current_theme = "classic";

		setThemeButton(current_theme);
		// menuManager gets the new string first, then is told to apply it.
		menuManager.setCurrentTheme();
	}

	public void setTechnoTheme()
	{
		PlayerPrefs.SetString("cur_theme", "techno");
		current_theme = "techno";
		menuManager.current_theme = "techno";

		setThemeButton(current_theme);
		menuManager.setCurrentTheme();
	}

	public void setBambooTheme()
	{
		PlayerPrefs.SetString("cur_theme", "bamboo");
		current_theme = "bamboo";
		menuManager.current_theme = "bamboo";

		setThemeButton(current_theme);
		menuManager.setCurrentTheme();
	}

	public void setNightTheme()
	{
		PlayerPrefs.SetString("cur_theme", "night");
		current_theme = "night";
		menuManager.current_theme = "night";

		setThemeButton(current_theme);
		menuManager.setCurrentTheme();
	}

	public void setCandyTheme()
	{
		PlayerPrefs.SetString("cur_theme", "candy");
		current_theme = "candy";
		menuManager.current_theme = "candy";

		setThemeButton(current_theme);
		menuManager.setCurrentTheme();
	}

	public void setPastelTheme()
	{
		PlayerPrefs.SetString("cur_theme", "pastel");
		current_theme = "pastel";
		menuManager.current_theme = "pastel";

		setThemeButton(current_theme);
		menuManager.setCurrentTheme();
	}

	//SOUND

	public void setClassicSound()
	{
		// Every sound setter does nothing unless volume_on is exactly 1. A muted or missing
		// setting leaves the stored sound unchanged and plays nothing.
		int volumeOn = PlayerPrefs.GetInt("volume_on");
		if (volumeOn == 1)
		{
			PlayerPrefs.SetString("cur_sound", "classic");
			current_sound = "classic";
			menuManager.current_sound = "classic";

			setSoundButton(current_sound);
			// The sound setters call menuManager.setCurrentTheme after storing the sound, the same
			// call the theme setters use.
			menuManager.setCurrentTheme();
			// Playing the chosen clip on the shared source cuts off any sample that is still
			// playing.
			sndOptions.clip = sndClassic;
			sndOptions.Play();

		}

	}

	public void setTechnoSound()
	{

		int volumeOn = PlayerPrefs.GetInt("volume_on");
		if (volumeOn == 1)
		{
			PlayerPrefs.SetString("cur_sound", "techno");
			current_sound = "techno";
			menuManager.current_sound = "techno";

			setSoundButton(current_sound);
			menuManager.setCurrentTheme();
			sndOptions.clip = sndTechno;
			sndOptions.Play();

		}

	}

	public void setBambooSound()
	{
		int volumeOn = PlayerPrefs.GetInt("volume_on");

		if (volumeOn == 1)
		{
			PlayerPrefs.SetString("cur_sound", "bamboo");
			current_sound = "bamboo";
			menuManager.current_sound = "bamboo";

			setSoundButton(current_sound);
			menuManager.setCurrentTheme();
			sndOptions.clip = sndBamboo;
			sndOptions.Play();

		}

	}

	public void setNightSound()
	{
		int volumeOn = PlayerPrefs.GetInt("volume_on");
		if (volumeOn == 1)
		{
			PlayerPrefs.SetString("cur_sound", "night");
			current_sound = "night";
			menuManager.current_sound = "night";

			setSoundButton(current_sound);
			menuManager.setCurrentTheme();
			sndOptions.clip = sndNight;
			sndOptions.Play();

		}

	}

	public void setCandySound()
	{
		int volumeOn = PlayerPrefs.GetInt("volume_on");
		if (volumeOn == 1)
		{
			PlayerPrefs.SetString("cur_sound", "candy");
			current_sound = "candy";
			menuManager.current_sound = "candy";

			setSoundButton(current_sound);
			menuManager.setCurrentTheme();
			sndOptions.clip = sndCandy;
			sndOptions.Play();

		}

	}

	public void setPastelSound()
	{
		int volumeOn = PlayerPrefs.GetInt("volume_on");
		if (volumeOn == 1)
		{
			PlayerPrefs.SetString("cur_sound", "pastel");
			current_sound = "pastel";
			menuManager.current_sound = "pastel";

			setSoundButton(current_sound);
			menuManager.setCurrentTheme();
			sndOptions.clip = sndPastel;
			sndOptions.Play();

		}

	}

	//reset

	public void resetThemeButtons()
	{
		// Only the alpha changes; each image keeps its RGB tint. Full alpha here means the icon is
		// not selected.
		Color tempAlpha = classicThemeImg.color;
		tempAlpha.a = 1f;
		classicThemeImg.color = tempAlpha;

		tempAlpha = technoThemeImg.color;
		tempAlpha.a = 1f;
		technoThemeImg.color = tempAlpha;

		tempAlpha = bambooThemeImg.color;
		tempAlpha.a = 1f;
		bambooThemeImg.color = tempAlpha;

		tempAlpha = nightThemeImg.color;
		tempAlpha.a = 1f;
		nightThemeImg.color = tempAlpha;

		tempAlpha = candyThemeImg.color;
		tempAlpha.a = 1f;
		candyThemeImg.color = tempAlpha;

		tempAlpha = pastelThemeImg.color;
		tempAlpha.a = 1f;
		pastelThemeImg.color = tempAlpha;
	}

	public void resetSoundButtons()
	{
		Color tempAlpha = classicSoundImg.color;
		tempAlpha.a = 1f;
		classicSoundImg.color = tempAlpha;

		tempAlpha = technoSoundImg.color;
		tempAlpha.a = 1f;
		technoSoundImg.color = tempAlpha;

		tempAlpha = bambooSoundImg.color;
		tempAlpha.a = 1f;
		bambooSoundImg.color = tempAlpha;

		tempAlpha = nightSoundImg.color;
		tempAlpha.a = 1f;
		nightSoundImg.color = tempAlpha;

		tempAlpha = candySoundImg.color;
		tempAlpha.a = 1f;
		candySoundImg.color = tempAlpha;

		tempAlpha = pastelSoundImg.color;
		tempAlpha.a = 1f;
		pastelSoundImg.color = tempAlpha;
	}

	/// <summary>
	/// After clearing every mark, the icon matching PlayerPrefs "cur_theme" is set to 0.5. Example:
	/// "night" dims nightThemeImg and leaves the other five at 1. A stored value outside the six
	/// names leaves no icon marked.
	/// </summary>
	public void setThemeButton(string themeName)
	{
		resetThemeButtons();

		Color tempAlpha;

		//set themes
		if (PlayerPrefs.GetString("cur_theme").Equals("classic"))
		{
			tempAlpha = classicThemeImg.color;
			tempAlpha.a = 0.5f;
			classicThemeImg.color = tempAlpha;
		}
		else if (PlayerPrefs.GetString("cur_theme").Equals("techno"))
		{
			tempAlpha = technoThemeImg.color;
			tempAlpha.a = 0.5f;
			technoThemeImg.color = tempAlpha;
		}
		else if (PlayerPrefs.GetString("cur_theme").Equals("bamboo"))
		{
			tempAlpha = bambooThemeImg.color;
			tempAlpha.a = 0.5f;
			bambooThemeImg.color = tempAlpha;
		}
		else if (PlayerPrefs.GetString("cur_theme").Equals("night"))
		{
			tempAlpha = nightThemeImg.color;
			tempAlpha.a = 0.5f;
			nightThemeImg.color = tempAlpha;
		}
		else if (PlayerPrefs.GetString("cur_theme").Equals("candy"))
		{
			tempAlpha = candyThemeImg.color;
			tempAlpha.a = 0.5f;
			candyThemeImg.color = tempAlpha;
		}
		else if (PlayerPrefs.GetString("cur_theme").Equals("pastel"))
		{
			tempAlpha = pastelThemeImg.color;
			tempAlpha.a = 0.5f;
			pastelThemeImg.color = tempAlpha;
		}
	}

	/// <summary>
	/// Works like setThemeButton for the sound icons, keyed on PlayerPrefs "cur_sound". An unknown
	/// value leaves every icon at full alpha.
	/// </summary>
	public void setSoundButton(string soundName)
	{
		resetSoundButtons();

		Color tempAlpha;

		//set sounds
		if (PlayerPrefs.GetString("cur_sound").Equals("classic"))
		{
			tempAlpha = classicSoundImg.color;
			tempAlpha.a = 0.5f;
			classicSoundImg.color = tempAlpha;
		}
		else if (PlayerPrefs.GetString("cur_sound").Equals("techno"))
		{
			tempAlpha = technoSoundImg.color;
			tempAlpha.a = 0.5f;
			technoSoundImg.color = tempAlpha;
		}
		else if (PlayerPrefs.GetString("cur_sound").Equals("bamboo"))
		{
			tempAlpha = bambooSoundImg.color;
			tempAlpha.a = 0.5f;
			bambooSoundImg.color = tempAlpha;
		}
		else if (PlayerPrefs.GetString("cur_sound").Equals("night"))
		{
			tempAlpha = nightSoundImg.color;
			tempAlpha.a = 0.5f;
			nightSoundImg.color = tempAlpha;
		}
		else if (PlayerPrefs.GetString("cur_sound").Equals("candy"))
		{
			tempAlpha = candySoundImg.color;
			tempAlpha.a = 0.5f;
			candySoundImg.color = tempAlpha;
		}
		else if (PlayerPrefs.GetString("cur_sound").Equals("pastel"))
		{
			tempAlpha = pastelSoundImg.color;
			tempAlpha.a = 0.5f;
			pastelSoundImg.color = tempAlpha;
		}
	}

	/// <summary>
	/// Free mode reverts the theme to classic on leaving. Without pro_themes, the sound also
	/// reverts to classic, but only when volume_on is 1, as setClassicSound requires.
	/// </summary>
	public void backToMenu()
	{
		if (PlayerPrefs.GetInt("free_mode") == 1)
		{
			setClassicTheme();
		}
		else
		{
		}
		if (PlayerPrefs.GetInt("pro_themes") == 1)
		{
		}
		else
		{
			setClassicSound();
		}

		//fade out everythign here
		menuManager.menuObject.SetActive(true);
		fadeIn = false;
		// fadeIn is cleared so the fade-out branch in Update runs. goBack makes its end call
		// returnToMenu.
		fadeOut = true;
		goBack = true;
	}

	/// <summary>
	/// Copies curAlpha onto every page element, keeping each colour's RGB. This also clears the 0.5
	/// selection marks, so setThemeButton and setSoundButton must run again after a fade finishes.
	/// </summary>
	public void updateColor()
	{
		Color tempAlpha = logoImage.color;
		tempAlpha.a = curAlpha;
		logoImage.color = tempAlpha;

		tempAlpha = pageContainerImage.color;
		tempAlpha.a = curAlpha;
		pageContainerImage.color = tempAlpha;

		tempAlpha = titleText.color;
		tempAlpha.a = curAlpha;
		titleText.color = tempAlpha;

		tempAlpha = titleShadowText.color;
		tempAlpha.a = curAlpha;
		titleShadowText.color = tempAlpha;



		tempAlpha = mainMenuBtnImage.color;
		tempAlpha.a = curAlpha;
		mainMenuBtnImage.color = tempAlpha;

		tempAlpha = newGameBtnImage.color;
		tempAlpha.a = curAlpha;
		newGameBtnImage.color = tempAlpha;

		tempAlpha = skinsText.color;
		tempAlpha.a = curAlpha;
		skinsText.color = tempAlpha;
		tempAlpha = skinsShadowText.color;
		tempAlpha.a = curAlpha;
		skinsShadowText.color = tempAlpha;

		tempAlpha = classicThemeImg.color;
		tempAlpha.a = curAlpha;
		classicThemeImg.color = tempAlpha;

		tempAlpha = technoThemeImg.color;
		tempAlpha.a = curAlpha;
		technoThemeImg.color = tempAlpha;

		tempAlpha = bambooThemeImg.color;
		tempAlpha.a = curAlpha;
		bambooThemeImg.color = tempAlpha;

		tempAlpha = nightThemeImg.color;
		tempAlpha.a = curAlpha;
		nightThemeImg.color = tempAlpha;

		tempAlpha = candyThemeImg.color;
		tempAlpha.a = curAlpha;
		candyThemeImg.color = tempAlpha;

		tempAlpha = pastelThemeImg.color;
		tempAlpha.a = curAlpha;
		pastelThemeImg.color = tempAlpha;



		tempAlpha = soundsText.color;
		tempAlpha.a = curAlpha;
		soundsText.color = tempAlpha;
		tempAlpha = soundsShadowText.color;
		tempAlpha.a = curAlpha;
		soundsShadowText.color = tempAlpha;

		tempAlpha = classicSoundImg.color;
		tempAlpha.a = curAlpha;
		classicSoundImg.color = tempAlpha;

		tempAlpha = technoSoundImg.color;
		tempAlpha.a = curAlpha;
		technoSoundImg.color = tempAlpha;

		tempAlpha = bambooSoundImg.color;
		tempAlpha.a = curAlpha;
		bambooSoundImg.color = tempAlpha;

		tempAlpha = nightSoundImg.color;
		tempAlpha.a = curAlpha;
		nightSoundImg.color = tempAlpha;

		tempAlpha = candySoundImg.color;
		tempAlpha.a = curAlpha;
		candySoundImg.color = tempAlpha;

		tempAlpha = pastelSoundImg.color;
		tempAlpha.a = curAlpha;
		pastelSoundImg.color = tempAlpha;

		tempAlpha = volumeBtnImage.color;
		tempAlpha.a = curAlpha;
		volumeBtnImage.color = tempAlpha;

		//new stuff
		//reset settings
		tempAlpha = resetSettingsImage.color;
		// Each secondary button's background stays at one eighth of the page alpha while its text
		// follows it fully. At curAlpha 1 the image is at 0.125; at 0.4 it is at 0.05.
		tempAlpha.a = curAlpha / 8f;
		resetSettingsImage.color = tempAlpha;
		tempAlpha = resetSettingsText.color;
		tempAlpha.a = curAlpha;
		resetSettingsText.color = tempAlpha;

		//restore purchas
		tempAlpha = restorePurchasesImage.color;
		tempAlpha.a = curAlpha / 8f;
		restorePurchasesImage.color = tempAlpha;
		tempAlpha = restorePurchasesText.color;
		tempAlpha.a = curAlpha;
		restorePurchasesText.color = tempAlpha;

		//buy themes
		tempAlpha = buyThemesImage.color;
		tempAlpha.a = curAlpha / 8f;
		buyThemesImage.color = tempAlpha;
		tempAlpha = buyThemesText.color;
		tempAlpha.a = curAlpha;
		buyThemesText.color = tempAlpha;

		//theme preview
		tempAlpha = themePreviewImage.color;
		tempAlpha.a = curAlpha / 8f;
		themePreviewImage.color = tempAlpha;
		tempAlpha = themePreviewText.color;
		tempAlpha.a = curAlpha;
		themePreviewText.color = tempAlpha;
	}

	/// <summary>
	/// The theme always goes back to classic. The sound reverts only when volume_on is 1, because
	/// setClassicSound checks it.
	/// </summary>
	public void resetSettings()
	{
		setClassicTheme();
		setClassicSound();
	}

	public void restorePurchases()
	{
	}

	/// <summary>
	/// Applies the current curAlpha to one image, keeping its RGB, the same step updateColor
	/// repeats for each element.
	/// </summary>
	public void changeImageColor(Image tempImage)
	{
		Color tempAlpha = tempImage.color;
		tempAlpha.a = curAlpha;
		tempImage.color = tempAlpha;
	}

	/// <summary>
	/// Text version of changeImageColor: only the alpha changes, to curAlpha.
	/// </summary>
	public void changeTextColor(Text tempText)
	{
		Color tempAlpha = tempText.color;
		tempAlpha.a = curAlpha;
		tempText.color = tempAlpha;
	}
}
