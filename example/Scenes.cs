// The example host's three scenes: the objects each holds, the tags the scripts look for and the joins
// they rely on. Pages, lists and popups start inactive. Every other field is filled when the scene loads.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public const string Menu = "01 - Main Menu";
    public const string Game = "02 - Game Scene";
    public const string GameOver = "03 - Game Over Page";

    /// <summary>
    /// Each name is what Engine.Load and SceneManager.LoadScene take. Load runs the builder with
    /// Awake held back, then fills every component's still-empty fields, then wakes the root
    /// objects.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene(Menu, BuildMenu);
        Engine.RegisterScene(Game, BuildGame);
        Engine.RegisterScene(GameOver, BuildGameOver);
    }

    /// <summary>
    /// While a builder runs, neither SetActive nor AddComponent triggers Awake, so objects made
    /// here wake only when the load finishes.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.SetActive(active);
        return go;
    }

    static T Make<T>(string name, GameObject parent = null, bool active = true) where T : Component
    {
        return Make(name, parent, active).AddComponent<T>();
    }

    static void Under(GameObject parent, params Component[] parts)
    {
        foreach (var part in parts) part.transform.parent = parent.transform;
    }

    static List<GameObject> Rows(string name, GameObject list)
    {
        // This makes ten ScoreItem rows under list, named name1 to name10 in order.
        return Enumerable.Range(1, 10).Select(i => Make<ScoreItem>(name + i, list).gameObject).ToList();
    }

    static void BuildMenu()
    {
        var animator = Make<MenuAnimations>("MenuAnimations");
        var menu = Make("Menu");
        var highScores = Make<HighScoreAnimations>("HighScores", null, false);
        var options = Make<OptionsAnimations>("Options", null, false);
        var help = Make<HelpAnimations>("Help", null, false);
        var logoutPopup = Make<LogoutPopupAnimations>("LogoutPopup", null, false);
        var page = highScores.gameObject;
        // The overlay is set before Fill, which skips fields that are not null. Its name follows
        // the Type.field pattern that Fill gives its placeholders.
        animator.overlayImage = Make<Image>("MenuAnimations.overlayObject", animator.gameObject);
        animator.overlayObject = animator.overlayImage.gameObject;
        // Passing menu puts the animator's placeholders under Menu. A field naming a game
        // component that does not exist yet stays empty until Load's closing pass fills it.
        Engine.Fill(animator, menu);
        // Both score lists sit inside the inactive high-scores page and also start hidden
        // themselves.
        var offline = Make<HighScoreTest>("OfflineScores", page, false);
        var online = Make<OnlineHighScores>("OnlineScores", page, false);
        offline.scoreItems = Rows("OfflineScores.row", offline.gameObject);
        online.scoreItems = Rows("OnlineScores.row", online.gameObject);

        var manager = Make<MenuManager>("MenuManager");
        Make<ThemeManager>("ThemeManager");
        Make<HighScoreManager>("HighScoreManager");
        var scores = Make<HighScoresManager>("HighScoresManager");
        var login = Make<MenuLoginManager>("MenuLoginManager");
        var facebook = Make<FacebookManager>("FacebookManager");
        Make<VolumeButton>("VolumeButton");
        Make<FBLike>("FBLike");

        manager.menuObject = menu;
        manager.highScoresObject = page;
        manager.optionsObject = options.gameObject;
        manager.helpObject = help.gameObject;
        manager.logoutPopupObject = logoutPopup.gameObject;
        manager.scrollingBgObj = Make<Renderer>("ScrollingBackground").gameObject;
        // The chained assignment gives one RawImage to both MenuManager and FacebookManager, so a
        // picture set through either shows in both.
        manager.mainMenuProfileImage = facebook.mainMenuProfileImage = Make<RawImage>("MainMenuProfileImage", menu);
        manager.highScoreProfileImage = facebook.highScoreProfileImage = Make<RawImage>("HighScoreProfileImage", page);
        manager.mainMenuProfileImageObj = manager.mainMenuProfileImage.gameObject;
        manager.highScoreProfileImageObj = manager.highScoreProfileImage.gameObject;
        scores.bottomButtonObj = Make("HighScoresManager.bottomButtonObj", page);
        // One Text serves as three fields at once, so a write through any of them changes the same
        // label.
        manager.loginButtonBottomText = scores.bottomButtonText = highScores.footerBtnText = Make<Text>("HighScoresManager.bottomButtonText", scores.bottomButtonObj);
        // This Fill must come before the next line, which writes to loginButtonText, a field that
        // only Fill creates.
        Engine.Fill(manager, menu);
        manager.loginButtonText.text = manager.loginButtonBottomText.text = "(not logged in)";

        scores.offlineScoresObj = offline.gameObject;
        scores.onlineScoresObj = online.gameObject;
        Engine.Fill(scores, page);
        // Fill made the inputs under the page. Under moves them into the login and register pages,
        // so hiding those pages next hides their inputs too.
        Under(scores.loginPageObj, scores.usernameInput, scores.passwordInput, scores.usernameInputBg, scores.passwordInputBg);
        Under(scores.registerPageObj, scores.usernameRegisterInput, scores.emailRegisterInput, scores.passwordRegisterInput,
            scores.usernameRegisterInputBg, scores.emailRegisterInputBg, scores.passwordRegisterInputBg);
        scores.loginPageObj.SetActive(false);
        scores.registerPageObj.SetActive(false);
        // The login manager holds the Text that each InputField's textComponent returns, not the
        // InputField itself.
        login.usernameInput = scores.usernameInput.textComponent;
        login.passwordInput = scores.passwordInput.textComponent;
        login.registerUsernameInput = scores.usernameRegisterInput.textComponent;
        login.registerEmailInput = scores.emailRegisterInput.textComponent;
        login.registerPasswordInput = scores.passwordRegisterInput.textComponent;

        // Options is filled under its own object. Its two popups are then hidden, so opening
        // options shows neither.
        Engine.Fill(options);
        options.previewPopup.SetActive(false);
        options.buyPopup.SetActive(false);
    }

    static void BuildGame()
    {
        var board = Make("GameController");
        // The scripts find these objects by tag, and FindGameObjectWithTag returns only active
        // objects, which all of these are.
        board.tag = "game_controller";
        var controller = board.AddComponent<GameController>();
        board.AddComponent<GameThemeManager>();
        var animations = board.AddComponent<GameAnimations>();
        board.AddComponent<WordList>();

        var onsetTop = Tagged<OnsetTop>("OnsetTop", "onset_top");
        // Tagged adds the Image before the component, so GetComponent finds it here.
        onsetTop.onsetImage = onsetTop.GetComponent<Image>();
        var rimeTop = Tagged<RimeTop>("RimeTop", "rime_top");
        rimeTop.rimeImage = rimeTop.GetComponent<Image>();
        controller.onsetTopObj = onsetTop.gameObject;
        controller.rimeTopObj = rimeTop.gameObject;
        controller.scoreTextObj = Tagged<Text>("Score", "score_text").gameObject;
        controller.timeTextObj = Tagged<Text>("Time", "time_text").gameObject;
        controller.levelTextObj = Tagged<Text>("Level", "level_text").gameObject;
        // This makes six onset tiles and six rime tiles, Onset0 to Onset5 and Rime0 to Rime5.
        for (int i = 0; i < 6; i++)
        {
            var onset = Tagged<OnsetObject>("Onset" + i, "onset");
            onset.onsetImage = onset.GetComponent<Image>();
            onset.onsetButton = onset.GetComponent<Button>();
            var rime = Tagged<RimeObject>("Rime" + i, "rime");
            rime.rimeImage = rime.GetComponent<Image>();
            rime.rimeButton = rime.GetComponent<Button>();
            // The ?? keeps the first value, so these four fields all end on the Onset0 and Rime0
            // tiles.
            animations.onsetObject = animations.onsetObject ?? onset.gameObject;
            animations.rimeObject = animations.rimeObject ?? rime.gameObject;
            controller.curOnsetImage = controller.curOnsetImage ?? onset.onsetImage;
            controller.curRimeImage = controller.curRimeImage ?? rime.rimeImage;
        }

        controller.introText = Make<Text>("IntroText");
        controller.introText.text = "ready";
        controller.introTextObj = controller.introText.gameObject;
        controller.introImage = Make<Image>("IntroImage");
        controller.introImageObj = controller.introImage.gameObject;
        controller.volumeButton = Make<Button>("GameController.volumeButton", board);
        controller.volumeButtonImage = controller.volumeButton.image;
    }

    /// <summary>An object with the tag, an Image (and a Button for a tile) and the component.</summary>
    static T Tagged<T>(string name, string tag) where T : Component
    {
        var go = Make(name);
        go.tag = tag;
        // A Text object gets no Image, and onset and rime tiles also get a Button. T is added
        // last.
        if (typeof(T) != typeof(Text)) go.AddComponent<Image>();
        if (tag == "onset" || tag == "rime") go.AddComponent<Button>();
        return go.AddComponent<T>();
    }

    static void BuildGameOver()
    {
        var page = Make("GameOver");
        // Four managers share the GameOver object. This scene's HighScoreManager wakes along with
        // it when the load ends.
        var manager = page.AddComponent<GameOverManager>();
        var login = page.AddComponent<GameOverLoginManager>();
        page.AddComponent<GameOverThemeManager>();
        page.AddComponent<HighScoreManager>();

        // The logout popup is a hidden root object, shared with the login manager below.
        manager.logoutPopupObj = Make<LogoutGameOverPopupAnimations>("LogoutPopup", null, false).gameObject;
        manager.nameInput = Make<InputField>("GameOverManager.nameInput", page);
        manager.nameInputText = manager.nameInput.textComponent;
        manager.overlayImage = Make<Image>("Overlay");
        manager.overlayObj = manager.overlayImage.gameObject;
        manager.gameOverProfileImage = Make<RawImage>("ProfileImage", page);
        manager.gameOverProfileImageObj = manager.gameOverProfileImage.gameObject;
        manager.bgScrollObj = Make<Renderer>("ScrollingBackground").gameObject;
        // Fill creates the popups and the title texts that the next two lines hide and write.
        Engine.Fill(manager);
        foreach (var popup in new[] { manager.needLoginPopup, manager.needNamePopup, manager.offlineScorePopup, manager.onlineScorePopup }) popup.SetActive(false);
        manager.titleText.text = manager.titleShadowText.text = "game over";

        // The login popup is set before Fill, so Fill keeps it. The popup fields are copied from
        // the game-over manager, so both refer to the same objects. Fill then places the login
        // manager's remaining placeholders inside this hidden popup.
        login.loginPopupObj = Make("GameOverLoginManager.loginPopupObj", page, false);
        login.logoutPopupObj = manager.logoutPopupObj;
        login.needLoginPopup = manager.needLoginPopup;
        login.needNamePopup = manager.needNamePopup;
        Engine.Fill(login, login.loginPopupObj);
    }
}
