/*
 * Checks the game's account and online-score flows against a local server that each test instance
 * starts in its constructor. Each test drives scenes through Run command lists, reads component
 * state with Get, and seeds or checks server data directly with Ask. PlayerPrefs are preset
 * through LoggedIn and Finish to put a scene into a logged-in or after-game state before it loads.
 * The tests cover register and login from the menu and from the Game Over page, logout confirm and
 * cancel, the online list, and sending a score.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OnlineTests : HostTest
{
    /// <summary>
    /// Scene-load commands, passed as the first step to Run so each test starts from a freshly
    /// loaded scene.
    /// </summary>
    const string Menu = "load 01 - Main Menu";
    const string GameOver = "load 03 - Game Over Page";

    /// <summary>
    /// xUnit builds a new instance for every fact, so every test starts the server again here.
    /// </summary>
    public OnlineTests()
    {
        StartServer();
    }

    /// <summary>
    /// A field counts as red when its green channel is below full, so a white background (g = 1) is
    /// not red, while a tint of (1, 0.4, 0.4) is, because 0.4 &lt; 1.
    /// </summary>
    static bool Red(Image field) { return field.color.g < 1f; }

    /// <summary>
    /// Writes the same two preference keys that the tests read back after a real login, so a scene
    /// loaded next starts as logged in without any server call.
    /// </summary>
    static void LoggedIn(string name)
    {
        PlayerPrefs.SetInt("loggedIn", 1);
        PlayerPrefs.SetString("tempUsername", name);
    }

    /// <summary>The password is in no address the game asked for (the server prints each one) nor in the saved preferences.</summary>
    void PasswordKeptOut(string output, string password)
    {
        // Fails if any address the game asked for carried a password query parameter.
        Assert.DoesNotContain("password=", output);
        // Reads the raw preferences file under the test's data directory, so a password stored
        // under any key would be found.
        Assert.DoesNotContain(password, File.ReadAllText(Path.Combine(data, "playerprefs.json")));
    }

    /// <summary>
    /// Stores a finished game's score and word list as strings; every test that calls this loads
    /// the Game Over scene next.
    /// </summary>
    static void Finish(string score)
    {
        PlayerPrefs.SetString("tempScore", score);
        PlayerPrefs.SetString("tempWordsMade", ", cat");
    }

    [Fact]
    public void Register_NeedsAllFields_ThenLogsInANewName_AndRefusesATakenOne()
    {
        Run(Menu, "frames 15", "call MenuManager.mainMenuLoginPressed", "frames 30");
        var scores = Get<HighScoresManager>();
        Assert.True(scores.loginPageObj.activeSelf);
        Run("call HighScoresManager.registerPressed");
        Assert.True(scores.registerPageObj.activeSelf);
        Assert.False(scores.loginPageObj.activeSelf);

        // With all three fields empty, the attempt must mark each red and its output must not
        // mention tempLoginString.
        string output = Run("call HighScoresManager.attemptRegister", "frames 2");
        Assert.True(Red(scores.usernameRegisterInputBg) && Red(scores.emailRegisterInputBg) && Red(scores.passwordRegisterInputBg));
        Assert.DoesNotContain("tempLoginString", output);

        output = Run("set HighScoresManager.usernameRegisterInput Bea", "set HighScoresManager.emailRegisterInput bea@mail.test",
            "set HighScoresManager.passwordRegisterInput secret", "call HighScoresManager.attemptRegister", "frames 2");
        Assert.Contains("emailsuccess", output);
        PasswordKeptOut(output, "secret");
        Assert.Equal(1, PlayerPrefs.GetInt("loggedIn"));
        Assert.Equal("Logged in as: Bea (not you?)", Get<MenuManager>().loginButtonText.text);
        Assert.Equal("logged in as: Bea (not you?)", scores.bottomButtonText.text);
        // Asks the server directly, apart from the game, to confirm the account now exists with
        // that password.
        Assert.Equal("loggedin", Ask("/login_mobile.php?username=Bea&password=secret"));

        // Registering again with the same, still-filled fields must come back as taken and turn
        // the login page's username and password backgrounds red.
        Assert.Contains("taken", Run("call HighScoresManager.attemptRegister", "frames 2"));
        Assert.True(Red(scores.usernameInputBg) && Red(scores.passwordInputBg));

        // From the logged-in state, loginPressed leads to the logout popup, whose logout must
        // clear the bottom line.
        Run("call HighScoresManager.loginPressed", "frames 12", "call LogoutPopupAnimations.logoutPressed", "frames 12");
        Assert.Equal("(not logged in)", scores.bottomButtonText.text);
    }

    [Fact]
    public void LoginFromTheMenu_NeedsBothFields_RefusesAWrongPassword_AndLogsIn()
    {
        // Creates the account straight on the server, so this test needs no register step in the
        // game.
        Ask("/acct_register_ios_email.php?username=Cy&email=cy@mail.test&password=cypass");
        Run(Menu, "frames 15", "call MenuManager.mainMenuLoginPressed", "frames 30");
        var scores = Get<HighScoresManager>();
        Assert.True(scores.loginPageObj.activeSelf);

        Assert.DoesNotContain("tempLoginString", Run("call HighScoresManager.attemptLogin"));
        Assert.True(Red(scores.usernameInputBg) && Red(scores.passwordInputBg));

        // Resetting the username colour after the empty attempt means any red checked next comes
        // from the failed login and not from the earlier empty fields.
        Run("set HighScoresManager.usernameInput Cy", "set HighScoresManager.passwordInput nope", "call HighScoresManager.resetUsernameInputColor");
        Assert.Contains("failed", Run("call HighScoresManager.attemptLogin", "frames 2"));
        Assert.True(Red(scores.usernameInputBg));
        Assert.Equal(0, PlayerPrefs.GetInt("loggedIn"));

        string output = Run("set HighScoresManager.passwordInput cypass", "call HighScoresManager.attemptLogin", "frames 2");
        Assert.Contains("loggedin", output);
        PasswordKeptOut(output, "cypass");
        Assert.Equal("Logged in as: Cy (not you?)", Get<MenuManager>().loginButtonText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("loggedIn"));
        Assert.True(scores.onlineScoresObj.activeSelf);
    }

    [Fact]
    public void LogoutFromTheMenu_CancelKeepsThePlayer_LogoutClearsTheLine()
    {
        // Preset as logged in, so pressing login on the menu opens the logout popup instead of the
        // login page.
        LoggedIn("Cy");
        Run(Menu, "frames 15", "call MenuManager.mainMenuLoginPressed", "frames 12");
        var popup = Get<LogoutPopupAnimations>();
        Assert.True(popup.visible);

        Run("call LogoutPopupAnimations.cancelPressed", "frames 12");
        Assert.False(popup.gameObject.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("loggedIn"));

        Run("call MenuManager.mainMenuLoginPressed", "frames 12", "call LogoutPopupAnimations.logoutPressed", "frames 12");
        Assert.False(popup.gameObject.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("loggedIn"));
        // Logout leaves tempUsername as an empty string, not missing.
        Assert.Equal("", PlayerPrefs.GetString("tempUsername"));
        Assert.Equal("(not logged in)", Get<MenuManager>().loginButtonText.text);
    }

    [Fact]
    public void OnlineList_ShowsTheServersTenBestWithRanks()
    {
        // Dana posts twice; the list must show her once with 40, her higher score, under Eliot's
        // 75, and leave the third row hidden, so only two rows are filled.
        Ask("/AddScoreNew.php?name=Dana&score=40&wordlist=notyet");
        Ask("/AddScoreNew.php?name=Eliot&score=75&wordlist=notyet");
        Ask("/AddScoreNew.php?name=Dana&score=20&wordlist=notyet");

        Run(Menu, "frames 15", "call MenuManager.highScoresPressed", "frames 30", "call HighScoresManager.onlinePressed", "frames 2");

        var rows = Get<OnlineHighScores>().scoreItems;
        var first = rows[0].GetComponent<ScoreItem>();
        var second = rows[1].GetComponent<ScoreItem>();
        Assert.Equal(new[] { "1", "Eliot", "75" }, new[] { first.rankText.text, first.nameText.text, first.scoreText.text });
        Assert.Equal(new[] { "2", "Dana", "40" }, new[] { second.rankText.text, second.nameText.text, second.scoreText.text });
        Assert.False(rows[2].activeSelf);
    }

    [Fact]
    public void SaveOnline_AsksALoggedOutPlayerToLogIn_AndSendsALoggedInPlayersScore()
    {
        Finish("40");
        Run(GameOver, "frames 12", "call GameOverManager.saveScoreOnline");
        // No loggedIn flag is set yet, so saving must ask the player to log in.
        Assert.True(Get<GameOverManager>().needLoginPopup.activeSelf);

        // The Game Over scene is loaded again after the flag is set, so the page starts in the
        // logged-in state.
        LoggedIn("Dee");
        Run(GameOver, "frames 12", "call GameOverManager.saveScoreOnline", "frames 2");
        var page = Get<GameOverManager>();
        Assert.True(page.onlineScorePopup.activeSelf);
        Assert.False(page.saveOnlineButton.enabled);
        // The server now returns the sent score of 40 for Dee, which shows the score reached it.
        Assert.Equal("40", Ask("/checkChallengerScore.php?username=Dee"));
    }

    [Fact]
    public void PageStart_ComparesWithThePlayersPreviousOnlineScore()
    {
        // The server holds 40 for Dee; a score of 55 is above it and must give congratulations
        // with saving enabled, while 20 is below it and must give game over with saving disabled.
        Ask("/AddScoreNew.php?name=Dee&score=40&wordlist=notyet");
        LoggedIn("Dee");
        Finish("55");
        Run(GameOver, "frames 3");
        var page = Get<GameOverManager>();
        Assert.Equal("your previous online score was: 40", page.prevScoreText.text);
        Assert.Equal("congratulations!", page.titleText.text);
        Assert.True(page.saveOnlineButton.enabled);

        Finish("20");
        Run(GameOver, "frames 3");
        page = Get<GameOverManager>();
        Assert.Equal("game over", page.titleText.text);
        Assert.False(page.saveOnlineButton.enabled);
    }

    [Fact]
    public void LoginFromTheGameOverPage_ThroughItsPopups()
    {
        Ask("/acct_register_ios_email.php?username=Cy&email=cy@mail.test&password=cypass");
        Finish("12");
        // Saving while logged out opens the need-login popup, whose login choice opens this page's
        // own login popup.
        Run(GameOver, "frames 12", "call GameOverManager.saveScoreOnline", "call GameOverLoginManager.needLoginLogin");
        var login = Get<GameOverLoginManager>();
        Assert.True(login.loginPopupObj.activeSelf);

        Run("call GameOverLoginManager.attemptLogin");
        Assert.True(Red(login.usernameInputBg) && Red(login.passwordInputBg));

        Assert.Contains("failed", Run("set GameOverLoginManager.usernameInput Cy", "set GameOverLoginManager.passwordInput no",
            "call GameOverLoginManager.attemptLogin", "frames 2"));
        // A wrong password must leave the popup open so the player can try again.
        Assert.True(login.loginPopupObj.activeSelf);

        string output = Run("set GameOverLoginManager.passwordInput cypass", "call GameOverLoginManager.attemptLogin", "frames 2");
        Assert.False(login.loginPopupObj.activeSelf);
        PasswordKeptOut(output, "cypass");
        // This page writes the line in lower case, unlike the menu's "Logged in as".
        Assert.Equal("logged in as: Cy (not you?)", Get<GameOverManager>().loggedInText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("loggedIn"));
    }

    [Fact]
    public void LogoutFromTheGameOverPage_ConfirmOrCancel()
    {
        LoggedIn("Cy");
        Finish("12");
        // Pressing the logged-in line opens the logout popup, which the test first cancels and
        // then confirms.
        Run(GameOver, "frames 12", "call GameOverManager.loggedInPressed");
        var page = Get<GameOverManager>();
        Assert.True(page.logoutPopupObj.activeSelf);

        Run("call GameOverManager.logoutCancel");
        Assert.False(page.logoutPopupObj.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("loggedIn"));

        Run("call GameOverManager.loggedInPressed", "call GameOverManager.logoutConfirm");
        Assert.Equal(0, PlayerPrefs.GetInt("loggedIn"));
        Assert.Equal("(not logged in)", page.loggedInText.text);
    }
}
