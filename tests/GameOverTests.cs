/*
 * Tests the game over page. Finish stores the score and the words string that the game leaves in
 * PlayerPrefs; the page is loaded and run for 12 frames before its values are checked. Saved
 * offline scores go through HighScoreManager. They are checked directly and also through the main
 * menu's high score list.
 */
using UnityEngine;
using Xunit;

public class GameOverTests : HostTest
{
    const string GameOver = "load 03 - Game Over Page";

    /// <summary>What the game leaves for the page when its clock runs out.</summary>
    static void Finish(string score, string words)
    {
        PlayerPrefs.SetString("tempScore", score);
        PlayerPrefs.SetString("tempWordsMade", words);
    }

    [Fact]
    public void PageStart_ShowsScoreAndWordsInTheThemeWithItsJingle()
    {
        PlayerPrefs.SetInt("volume_on", 1);
        PlayerPrefs.SetString("cur_theme", "candy");
        // Each word is stored with a leading ", ".
        Finish("12", ", cat, hat");

        string output = Run(GameOver, "frames 12");

        var page = Get<GameOverManager>();
        Assert.Equal("12", page.scoreText.text);
        // The page drops the first comma, so ", cat, hat" is shown as " cat, hat".
        Assert.Equal(" cat, hat", page.wordsMadeText.text);
        Assert.Contains("play GameOverManager.gameOverCan", output);
        Assert.Equal("GameOverThemeManager.bgTileCandy", page.bgScrollObj.GetComponent<Renderer>().material.name);
        Assert.Equal("(not logged in)", page.loggedInText.text);
        Assert.False(page.overlayObj.activeSelf);
    }

    [Fact]
    public void SaveOffline_NeedsAName_ThenTheScoreIsInTheMenusOfflineListBestFirst()
    {
        Finish("12", ", cat");
        Run(GameOver, "frames 12", "call GameOverManager.saveScoreOffline");
        var page = Get<GameOverManager>();
        // With no name typed, saving paints the input's image with zero green and stores no
        // offline score.
        Assert.Equal(0f, page.nameInput.image.color.g);
        Assert.False(PlayerPrefs.HasKey("offline_score_0"));

        Run("set GameOverManager.nameInput Zoe", "call GameOverManager.saveScoreOffline");
        Assert.True(page.offlineScorePopup.activeSelf);
        // After a successful save the popup is shown and the name can't be edited any more.
        Assert.False(page.nameInput.interactable);
        Finish("30", ", dog");
        Run(GameOver, "frames 12", "set GameOverManager.nameInput Al", "call GameOverManager.saveScoreOffline");

        // The menu's list reads the same offline scores, best first. Only two were saved, so the
        // third row is hidden.
        Run("load 01 - Main Menu", "frames 15", "call MenuManager.highScoresPressed", "frames 30");
        var rows = Get<HighScoreTest>().scoreItems;
        Assert.Equal(new[] { "1", "Al", "30" }, Row(rows[0].GetComponent<ScoreItem>()));
        Assert.Equal(new[] { "2", "Zoe", "12" }, Row(rows[1].GetComponent<ScoreItem>()));
        Assert.False(rows[2].activeSelf);
    }

    static string[] Row(ScoreItem row) { return new[] { row.rankText.text, row.nameText.text, row.scoreText.text }; }

    [Fact]
    public void OfflineScores_KeepTheTenBest_AnEqualScoreGoingBelow()
    {
        Run(GameOver);
        var scores = HighScoreManager._instance;
        // Twelve scores from 10 to 120 are saved, plus a second 50; only the ten best are kept.
        for (int i = 1; i <= 12; i++) scores.SaveHighScore("p" + i, i * 10);
        scores.SaveHighScore("tie", 50);

        var best = scores.GetHighScore();
        Assert.Equal(10, best.Count);
        Assert.Equal(new[] { 120, 110, 100, 90, 80, 70, 60, 50, 50, 40 }, best.ConvertAll(s => s.score));
        // The later 50 ranks below p5's earlier 50.
        Assert.Equal("p5", best[7].name);
        Assert.Equal("tie", best[8].name);
    }

    [Fact]
    public void NewGameLoadsTheGame_BackFadesToTheMenu()
    {
        Finish("12", ", cat");
        Assert.Contains("scene 02 - Game Scene", Run(GameOver, "frames 12", "call GameOverManager.newGamePressed", "frames 1"));

        // The back button fades first: no menu scene after 5 frames, and it is loaded by the 13th.
        string output = Run(GameOver, "frames 12", "call GameOverManager.goBack", "frames 5");
        Assert.DoesNotContain("scene 01", output);
        Assert.Contains("scene 01 - Main Menu", Run("frames 8"));
    }
}
