/*
 * Tests drive the main menu scene and its options and help panels through host commands, setting
 * PlayerPrefs first as an earlier session would have. Most tests run 15 frames after loading
 * before pressing a button, and more frames let the slide and fade animations finish before the
 * panels are checked. The theme, sound and volume picked here are read back from PlayerPrefs and
 * from the next scene loaded, since every scene reads the same PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class MenuTests : HostTest
{
    const string Menu = "load 01 - Main Menu";

    [Fact]
    public void MenuStart_AppliesClassicWhenUnset_ShowsTheLoginLine_PlaysTheJingle_AndSlidesTheButtonsIn()
    {
        // The login line is built from loggedIn and tempUsername.
        PlayerPrefs.SetInt("loggedIn", 1);
        PlayerPrefs.SetString("tempUsername", "Ann");
        PlayerPrefs.SetInt("volume_on", 1);

        // After 60 frames the buttons have finished sliding in, and "show" prints the values of
        // the shown components.
        string output = Run(Menu, "frames 60", "show");

        // With no theme or sound saved, the menu's start writes classic for both.
        Assert.Equal("classic", PlayerPrefs.GetString("cur_theme"));
        Assert.Equal("classic", PlayerPrefs.GetString("cur_sound"));
        Assert.Contains("play ThemeManager.jingleClassic", output);
        Assert.Contains("MenuManager.loginButtonText: Logged in as: Ann (not you?)", output);
        Assert.Contains("MenuAnimations.logoImage = ThemeManager.logoImgClassic", output);
        var menu = Get<MenuAnimations>();
        // Slide 5, with the help image back at its starting x, means the slide-in has finished.
        Assert.Equal(5, menu.curSlide);
        Assert.Equal(menu.origHelp.x, menu.helpImage.transform.position.x);
    }

    [Fact]
    public void VolumeToggle_IsKeptAndSilencesTheNextStart()
    {
        // A first start saves the volume as on.
        Run(Menu, "frames 2");
        Assert.Equal(1, PlayerPrefs.GetInt("volume_on"));

        Run("call VolumeButton.toggleVolume");
        Assert.Equal(0, PlayerPrefs.GetInt("volume_on"));
        Assert.Equal("VolumeButton.volumeOffImg", Get<VolumeButton>().volumeImg.sprite.name);

        // On the next start the saved 0 keeps the jingle silent, so no "play" line is printed.
        string output = Run(Menu, "frames 2");
        Assert.DoesNotContain("play", output);
        Assert.False(Get<VolumeButton>().volume_on);
    }

    [Fact]
    public void PickingATheme_ChangesMenuAndPages_AndIsKeptForTheNextScenes()
    {
        // Pastel changes the logo, the page container, the background material and the title
        // colour in this scene. A new menu and the game scene then load it from PlayerPrefs.
        Run(Menu, "frames 2", "call OptionsAnimations.setPastelTheme");

        var options = Get<OptionsAnimations>();
        Assert.Equal("ThemeManager.logoImgPastel", Get<MenuAnimations>().logoImage.sprite.name);
        Assert.Equal("ThemeManager.containerImgPastel", Get<HelpAnimations>().pageContainerImage.sprite.name);
        Assert.Equal("ThemeManager.bgMatPastel", Get<MenuManager>().scrollingBgObj.GetComponent<Renderer>().material.name);
        Assert.Equal(0f, options.titleText.color.r);
        Assert.Equal("pastel", PlayerPrefs.GetString("cur_theme"));

        Run(Menu);
        Assert.Equal("ThemeManager.logoImgPastel", Get<MenuAnimations>().logoImage.sprite.name);
        Run("load 02 - Game Scene", "frames 1");
        Assert.Equal("GameThemeManager.topBgImgPastel", Get<GameController>().topBgImage.sprite.name);
    }

    [Fact]
    public void PickingASound_ChangesTheJingleAndPlaysIt_ButIsRefusedWhileVolumeIsOff()
    {
        PlayerPrefs.SetInt("volume_on", 1);
        // Picking a sound plays its sample and makes it the menu's jingle.
        string output = Run(Menu, "frames 2", "call OptionsAnimations.setTechnoSound");

        Assert.Contains("play OptionsAnimations.sndTechno", output);
        Assert.Equal("ThemeManager.jingleTechno", Get<MenuManager>().menuSound.clip.name);
        Assert.Equal("techno", PlayerPrefs.GetString("cur_sound"));

        // With the volume turned off, picking candy plays nothing and techno stays saved.
        output = Run("call VolumeButton.toggleVolume", "call OptionsAnimations.setCandySound");
        Assert.DoesNotContain("play", output);
        Assert.Equal("techno", PlayerPrefs.GetString("cur_sound"));
    }

    [Fact]
    public void ResetSettings_PutsThemeAndSoundBackToClassic()
    {
        PlayerPrefs.SetInt("volume_on", 1);
        Run(Menu, "frames 2", "call OptionsAnimations.setNightTheme", "call OptionsAnimations.setCandySound");

        Run("call OptionsAnimations.resetSettings");

        Assert.Equal("classic", PlayerPrefs.GetString("cur_theme"));
        Assert.Equal("classic", PlayerPrefs.GetString("cur_sound"));
        Assert.Equal("ThemeManager.logoImgClassic", Get<MenuAnimations>().logoImage.sprite.name);
    }

    [Fact]
    public void Options_OpensWithoutBuyEntries_GoesBackToTheMenu_AndStartsANewGame()
    {
        // Two frames into the options fade the techno image is fully transparent; 28 frames later
        // it is opaque.
        Run(Menu, "frames 15", "call MenuManager.optionsPressed", "frames 2");
        var options = Get<OptionsAnimations>();
        Assert.Equal(0f, options.technoSoundImg.color.a);
        Run("frames 28");
        Assert.InRange(options.technoSoundImg.color.a, 0.99f, 1.01f);
        Assert.True(options.gameObject.activeSelf);
        Assert.False(Get<MenuManager>().menuObject.activeSelf);
        // The entries for buying themes and the theme preview are hidden.
        Assert.False(options.buyThemesObj.activeSelf);
        Assert.False(options.themePreviewObj.activeSelf);

        // Going back from an open preview closes the popup along with the options panel.
        Run("call OptionsAnimations.optionsThemePreviewPressed", "call OptionsAnimations.backToMenu", "frames 15");
        Assert.False(options.previewPopup.activeSelf);
        Assert.False(options.gameObject.activeSelf);
        Assert.True(Get<MenuManager>().menuObject.activeSelf);

        // New game from the options panel loads the game scene within 25 frames.
        string output = Run("call MenuManager.optionsPressed", "frames 30", "call OptionsAnimations.optionsNewGamePressed", "frames 25");
        Assert.Contains("scene 02 - Game Scene", output);
    }

    [Fact]
    public void Help_StepsThroughFivePagesBothWays_AndGoesBack()
    {
        // Left on page 1 keeps the help on page 1.
        Run(Menu, "frames 15", "call MenuManager.helpPressed", "frames 40", "call HelpAnimations.helpLeftArrowPressed");
        var help = Get<HelpAnimations>();
        var page = help.helpImagesButton.GetComponent<UnityEngine.UI.Image>();
        Assert.Equal(1, help.helpPageNum);

        // Five presses of the right arrow from page 1 stop at page 5 and go no further.
        for (int i = 0; i < 5; i++) Run("call HelpAnimations.helpRightArrowPressed");
        Assert.Equal(5, help.helpPageNum);
        Assert.Equal("HelpAnimations.helpPage5", page.sprite.name);

        Run("call HelpAnimations.helpLeftArrowPressed", "call HelpAnimations.helpLeftArrowPressed");
        Assert.Equal("HelpAnimations.helpPage3", page.sprite.name);
        // Tapping the page moves forward one page, as the right arrow does.
        Run("call HelpAnimations.helpImagePressed");
        Assert.Equal("HelpAnimations.helpPage4", page.sprite.name);

        Run("call HelpAnimations.backToMenu", "frames 30");
        Assert.False(help.gameObject.activeSelf);
        Assert.True(Get<MenuManager>().menuObject.activeSelf);
    }

    [Fact]
    public void LikeButton_OpensThePage()
    {
        // The like button prints an "open" line with the page's link.
        Assert.Contains("open https://www.facebook.com/", Run(Menu, "call FBLike.likeGo"));
    }

    [Fact]
    public void NewGame_FadesTheOverlayThenLoadsTheGame()
    {
        // After 10 frames the overlay is still fading; the game scene is loaded by frame 25.
        string output = Run(Menu, "frames 15", "call MenuManager.newGamePressed", "frames 10");
        Assert.DoesNotContain("scene 02", output);
        Assert.Contains("scene 02 - Game Scene", Run("frames 15"));
    }

    [Fact]
    public void LoginWithTheServerDown_LogsTheNetworkErrorAndTheMenuGoesOn()
    {
        // GAME_SERVER still points at HostTest's closed loopback port, so login fails with
        // "Connection refused" and loggedIn stays 0.
        string output = Run(Menu, "frames 15", "call MenuManager.mainMenuLoginPressed", "frames 30",
            "set HighScoresManager.usernameInput Cy", "set HighScoresManager.passwordInput pw", "call HighScoresManager.attemptLogin", "frames 2");
        Assert.Contains("Connection refused", output);
        Assert.Equal(0, PlayerPrefs.GetInt("loggedIn"));
    }
}
