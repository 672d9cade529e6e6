/*
 * Tests play the word game scene. The constructor loads the main menu first, so the theme and
 * sound it saves are in place when a test loads the game. Pair scans the 6 onset and 6 rime tiles
 * for a pair whose joined text is or isn't in the word list. Select clicks that pair and runs one
 * frame, and Board reads the text under a tag. The clock starts only after the ready, set, go
 * intro, so most tests wait 3.5 seconds before playing.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : HostTest
{
    const string Game = "load 02 - Game Scene";

    /// <summary>A player reaches the game through the menu, which saves the theme and sound.</summary>
    public GameTests()
    {
        Run("load 01 - Main Menu");
    }

    /// <summary>Tiles n (onset) and m (rime) on the board that make a word, or that don't.</summary>
    static Tuple<int, int> Pair(bool word)
    {
        // Tries onsets 0 to 5 against rimes 0 to 5 and returns the first pair that fits; if onset
        // 0 fails with rimes 0 and 1 but fits rime 2, the answer is (0, 2).
        var words = Get<WordList>().fullWordList;
        for (int o = 0; o < 6; o++)
            for (int r = 0; r < 6; r++)
                if (words.Contains(Get<OnsetObject>(o).onsetText.text + Get<RimeObject>(r).rimeText.text) == word) return Tuple.Create(o, r);
        // A board with no such pair fails the test here, not at a later assertion.
        throw new InvalidOperationException("no such pair on the board");
    }

    static string Select(Tuple<int, int> pair)
    {
        // The onset is selected before the rime, and one frame lets the game judge the pair.
        return Run("call OnsetObject#" + pair.Item1 + ".onsetSelected", "call RimeObject#" + pair.Item2 + ".rimeSelected", "frames 1");
    }

    static string Board(string tag) { return GameObject.FindGameObjectWithTag(tag).GetComponent<Text>().text; }

    [Fact]
    public void GameStart_CountsInFillsTheTilesAndStartsTheClockAfterTheIntro()
    {
        Run(Game, "frames 1");
        var game = Get<GameController>();
        Assert.Equal("ready", game.introText.text);
        Assert.Equal("GameThemeManager.onsetImgClassic", Get<OnsetObject>(5).GetComponent<Image>().sprite.name);
        var list = Get<WordList>();
        // The test accepts either list: an onset tile showing value 1 takes its text from
        // onsetList1, any other from onsetList2.
        Assert.Contains(Get<OnsetObject>(0).onsetText.text, Get<OnsetObject>(0).valueText.text == "1" ? list.onsetList1 : list.onsetList2);
        Assert.Contains(Get<RimeObject>(0).valueText.text, new[] { "1", "2" });

        Run("wait 1");
        Assert.Equal("set!", game.introText.text);
        Run("wait 1");
        Assert.Equal("go!", game.introText.text);
        // "ready" shows at the start, "set!" after 1 second and "go!" after 2. The clock shows
        // 1:00 by 3.4 seconds and 0:59 one second later.
        Run("wait 1.4");
        Assert.Equal("1:00", Board("time_text"));
        Assert.False(game.introTextObj.activeSelf);
        Run("wait 1");
        Assert.Equal("0:59", Board("time_text"));
    }

    [Fact]
    public void AWordScoresBothTileValuesAndTurnsTheTiles_AWrongPairCostsTwo()
    {
        PlayerPrefs.SetInt("volume_on", 1);
        Run(Game, "wait 3.5");
        var game = Get<GameController>();
        var pair = Pair(true);
        string word = Get<OnsetObject>(pair.Item1).onsetText.text + Get<RimeObject>(pair.Item2).rimeText.text;
        // A word scores the sum of its two tile values, for example 1 + 2 gives 3.
        int value = int.Parse(Get<OnsetObject>(pair.Item1).valueText.text) + int.Parse(Get<RimeObject>(pair.Item2).valueText.text);
        var tile = Get<OnsetObject>(pair.Item1).transform;

        string output = Select(pair);

        Assert.Equal(value, game.score);
        Assert.Equal(value.ToString(), Board("score_text"));
        Assert.Equal(word + " +" + value, game.wordMadeFooter.text);
        Assert.Equal(", " + word, game.wordsMade);
        Assert.Contains("play GameThemeManager.dingGoodClassic", output);
        // The onset tile has turned to 90 degrees after 2 frames and is back at 0 after 8.
        Run("frames 2");
        Assert.Equal(90f, tile.eulerAngles.y);
        Run("frames 6");
        Assert.Equal(0f, tile.eulerAngles.y);
        Assert.True(game.gameAnimations.finishedRotation);

        output = Select(Pair(false));
        // A wrong pair takes 2 off the score the word left.
        Assert.Equal(value - 2, game.score);
        Assert.Equal("-2", game.wordMadeFooter.text);
        Assert.Contains("play GameThemeManager.dingBadClassic", output);
    }

    [Fact]
    public void FiftyPoints_LevelUpWithThirtyMoreSecondsAndItsSound()
    {
        PlayerPrefs.SetInt("volume_on", 1);
        Run(Game, "wait 3.5");
        var game = Get<GameController>();
        string output = "";
        int timeLeft = 0;
        // Plays listed words until the score reaches 50, recording the time left before the last
        // word. Nine frames let each tile turn finish before the next pair.
        while (game.score < 50)
        {
            timeLeft = game.timeLeft;
            output = Select(Pair(true)) + Run("frames 9");
        }

        Assert.Equal(2, game.level);
        Assert.Equal("2", Board("level_text"));
        // Level 2 adds 30 seconds; the range allows for one second ticking away during the last
        // word.
        Assert.InRange(game.timeLeft, timeLeft + 29, timeLeft + 30);
        Assert.Contains("play GameThemeManager.levelUpClassic", output);
        Run("wait 1");
        Assert.Matches("^1:[0-5][0-9]$", Board("time_text"));
    }

    [Fact]
    public void EveryRimeMakesAListedWordWithSomeOnset()
    {
        Run(Game, "frames 1");
        var list = Get<WordList>();
        // Every rime in the six rime lists must join some onset from the seven onset lists into a
        // listed word; a failure names the rime.
        var onsets = new[] { list.onsetList1, list.onsetList2, list.onsetList3, list.onsetList4, list.onsetList5, list.onsetList6, list.onsetList7 }.SelectMany(o => o);
        foreach (var rime in new[] { list.rimeList1, list.rimeList2, list.rimeList3, list.rimeList4, list.rimeList5, list.rimeList6 }.SelectMany(r => r))
            Assert.True(onsets.Any(onset => list.fullWordList.Contains(onset + rime)), rime);
    }

    [Fact]
    public void ClockCountsDownFiveToOne_ThenAScorelessGameGoesBackToTheMenu()
    {
        PlayerPrefs.SetInt("volume_on", 1);
        // 3.4 seconds of intro plus 55 seconds of play leave 5 on the clock, when the countdown
        // text and its sound start.
        string output = Run(Game, "wait 58.5");
        var countdown = Get<GameController>().countdownText;
        Assert.Equal("5", countdown.text);
        Assert.Contains("play GameController.countdownAudio", output);
        foreach (var second in new[] { "4", "3", "2", "1" })
        {
            Run("wait 1");
            Assert.Equal(second, countdown.text);
        }
        // With no score, the end of the clock goes back to the main menu instead of the game over
        // page.
        Assert.Contains("scene 01 - Main Menu", Run("wait 1"));
    }

    [Fact]
    public void AGameWithAScore_EndsOnTheGameOverPageWithTheScoreAndWords()
    {
        Run(Game, "wait 3.5");
        var pair = Pair(true);
        string word = Get<OnsetObject>(pair.Item1).onsetText.text + Get<RimeObject>(pair.Item2).rimeText.text;
        Select(pair);
        int score = Get<GameController>().score;

        // 61 seconds use up the rest of the minute. The page then shows the score, and the word
        // with its leading comma removed.
        Assert.Contains("scene 03 - Game Over Page", Run("wait 61"));
        Assert.Equal(score.ToString(), Get<GameOverManager>().scoreText.text);
        Assert.Equal(" " + word, Get<GameOverManager>().wordsMadeText.text);
    }

    [Fact]
    public void VolumeButton_FlipsTheSettingAndTheThemesIcon()
    {
        PlayerPrefs.SetInt("volume_on", 1);
        // Pastel is a theme whose volume icons are the black ones.
        PlayerPrefs.SetString("cur_theme", "pastel");
        Run(Game, "frames 1");
        var game = Get<GameController>();
        Assert.Equal("GameController.volumeImageBlackOn", game.volumeButtonImage.sprite.name);

        Run("call GameController.volumeButtonPressed");
        Assert.Equal(0, PlayerPrefs.GetInt("volume_on"));
        Assert.Equal("GameController.volumeImageBlackOff", game.volumeButtonImage.sprite.name);
    }

    [Fact]
    public void EndGame_GoesBackToTheMenu()
    {
        // endGame reaches the menu within one frame.
        Assert.Contains("scene 01 - Main Menu", Run(Game, "frames 1", "call GameController.endGame", "frames 1"));
    }
}
