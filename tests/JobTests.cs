/*
 * Plays the example's scenes through the Play base: each test opens a scene or starts a game with
 * a level, input mode and adder, runs timed steps, then checks scenes, shown objects, texts,
 * colours, positions, prefs, save files and the printed service lines. Prefs and save files a test
 * needs are written before Open or Game so the scene reads them at start; Time.timeScale and
 * Advertisement.showResult are static and outlive a scene load.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of shared/JOBS.md, in its order, played through the example's scenes.</summary>
public class JobTests : Play
{
    [Fact]
    public void MainMenuButtonsFadeOutAndOpenTheirScreens()
    {
        foreach (var (button, scene) in new[] { ("Play", "Levels"), ("Settings", "Settings"), ("HowToPlay", "HowToPlay"), ("HighScores", "HighScores") })
        {
            Open("MainMenu_2");
            // The scene is still MainMenu_2 0.5 s after the press, with the fade over half opaque,
            // and changed by 0.9 s.
            Do("wait 1", "press " + button, "wait 0.5");
            Assert.Equal("MainMenu_2", Host.SceneName);
            Assert.True(Find("Fade").GetComponent<Image>().color.a > 0.5f);
            Do("wait 0.4");
            Assert.Equal(scene, Host.SceneName);
        }
    }

    [Fact]
    public void SignInAndOutTurnTheLabel()
    {
        Open("MainMenu_2");
        Assert.Equal("Signed Out", Text("SignIn Label"));
        // Each press toggles sign-in; the label and the Status pref follow it, and signing out
        // prints through PlayGamesPlatform.SignOut.
        Do("press SignIn");
        Assert.Equal("Signed In", Text("SignIn Label"));
        Assert.Equal(1, PlayerPrefs.GetInt("Status"));
        Do("press SignIn");
        Assert.Equal("Signed Out", Text("SignIn Label"));
        Assert.Equal(0, PlayerPrefs.GetInt("Status"));
        Assert.Contains("Social: local user signed out", Log);
    }

    [Fact]
    public void LevelsScreenCyclesItsLabelColours()
    {
        Open("Levels");
        var labels = new[] { "Difflvl", "Level1 Label", "Level2 Label", "Level3 Label" };
        // Colours are copied before the wait, so each label must change within 0.3 s.
        var before = labels.Select(l => Find(l).GetComponent<Text>().color).ToList();
        Do("wait 0.3");
        for (int i = 0; i < labels.Length; i++) Assert.NotEqual(before[i], Find(labels[i]).GetComponent<Text>().color);
    }

    [Fact]
    public void ChosenLevelIsStoredAndTheGameOpens()
    {
        Open("Levels");
        Do("press Level2", "wait 1");
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.Equal("Game", Host.SceneName);
        Assert.True(Shown("BackMain2"));
    }

    [Fact]
    public void LevelThreeShowsItsThemeAndPaintsTheTexts()
    {
        Game(3);
        // Level 3 uses the white player and bound and its own buttons; the level 1 and 2 versions
        // and the black ones stay hidden.
        foreach (var shown in new[] { "BackMain3", "PauseB3", "ScoreB3", "PlayerWhite", "StartingBoundWhite" }) Assert.True(Shown(shown));
        foreach (var hidden in new[] { "BackMain1", "BackMain2", "PauseB1", "ScoreB2", "PlayerBlack", "StartingBoundBlack" }) Assert.False(Shown(hidden));
        Do("press PauseB3");
        Assert.True(Shown("BackPause3"));
        Assert.False(Shown("BackPause1"));
        Assert.Equal(new Color(1f, 1f, 1f), Find("Pause").GetComponent<Text>().color);
        Assert.Equal(new Color(0.5f, 0.9f, 1f, 1f), Find("Resume Label").GetComponent<Text>().color);
        // The level 3 resume button is drawn as an outline with no filled centre.
        Assert.False(Find("Resume").GetComponent<Image>().fillCenter);
    }

    [Fact]
    public void RoadMovesDownFasterAsTheSpeedRises()
    {
        Game(1);
        Do("wait 1.1");
        var mark = Host.Objects.Last(g => g.name.StartsWith("boundry_") && g.activeInHierarchy);
        var enemy = Host.Objects.Last(g => g.name == "Enemy" && g.activeInHierarchy);
        float y = mark.transform.position.y;
        Do("wait 0.1");
        Assert.True(mark.transform.position.y < y);
        // At a speed reading of 1.02, mark and enemy share one downward velocity, -4.1, to three
        // decimal places.
        Assert.Equal("1.02", Text("Speed"));
        Assert.Equal(-4.1f, mark.GetComponent<Rigidbody>().velocity.y, 3);
        Assert.Equal(-4.1f, enemy.GetComponent<Rigidbody>().velocity.y, 3);
    }

    [Fact]
    public void EachControlModeMovesThePlayerBetweenLanes()
    {
        Game(1, input: 1);
        Assert.False(Shown("ControlHolder2") || Shown("ControlHolder3"));
        // Lanes sit at x = -2.7, 0 and 2.7, starting in the middle: swipe left gives -2.7, two
        // rights give 2.7, and a swipe up leaves it there.
        Do("swipe left");
        Assert.Equal(-2.7f, Position("Player").x, 3);
        Do("swipe right", "swipe right", "swipe up");
        Assert.Equal(2.7f, Position("Player").x, 3);

        Game(1, input: 2);
        Assert.True(Shown("ControlHolder2") && !Shown("ControlHolder3"));
        Do("press LaneRight");
        Assert.Equal(2.7f, Position("Player").x, 3);
        // Lane touch goes straight to the pressed lane: from 2.7, LaneLeft lands at -2.7, skipping
        // 0.
        Do("press LaneLeft");
        Assert.Equal(-2.7f, Position("Player").x, 3);

        Game(1, input: 3);
        Assert.True(Shown("ControlHolder3") && !Shown("ControlHolder2"));
        // On-screen buttons step one lane a press and stop at the edge: two Lefts from 0 end at
        // -2.7.
        Do("press Left", "press Left");
        Assert.Equal(-2.7f, Position("Player").x, 3);
        Do("press Right");
        Assert.Equal(0f, Position("Player").x, 3);
    }

    [Fact]
    public void PassedEnemyAndContinueBonusAddToTheScore()
    {
        Game(1, adder: 4);
        // The adder pref starts the score at 5 a unit (4 gives 20) and is reset to 0 once read.
        Assert.Equal("20", Text("Score"));
        Assert.Equal(0, PlayerPrefs.GetInt("adder"));
        var enemy = Host.Objects.Last(g => g.name == "Enemy" && g.activeInHierarchy);
        // The player moves to a lane clear of the newest enemy, so it passes and adds 10 within 5
        // s.
        Do(enemy.transform.position.x < 1 ? "press Right" : "press Left");
        Do("wait 5");
        Assert.Equal("30", Text("Score"));
    }

    [Fact]
    public void PauseStopsTimeAndItsMenuDoesWhatItSays()
    {
        Game(1);
        Do("press PauseB1");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Shown("PauseMenu"));
        Assert.False(Shown("Score"));
        var enemy = Host.Objects.Last(g => g.name == "Enemy" && g.activeInHierarchy);
        float y = enemy.transform.position.y;
        // Time is frozen, so the enemy's y must not change over this wait.
        Do("wait 0.5");
        Assert.Equal(y, enemy.transform.position.y);
        Do("press Resume");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Shown("Score") && !Shown("PauseMenu"));
        Do("key escape");
        Assert.True(Shown("PauseMenu"));
        Do("key escape");
        Assert.False(Shown("PauseMenu"));

        Do("wait 1", "press PauseB1", "press PauseRestart", "wait 0.1");
        // Restart must put timeScale back to 1, since the static value outlives the scene load.
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("Game", Host.SceneName);
        Assert.Equal("0.00", Text("Speed"));
        Do("press PauseB1", "press PauseLevels", "wait 1");
        Assert.Equal("Levels", Host.SceneName);
        Game(1);
        Do("press PauseB1", "press PauseMainMenu", "wait 1");
        Assert.Equal("MainMenu_2", Host.SceneName);
    }

    [Fact]
    public void CrashEndsTheGame()
    {
        // Set before Game so the crash reads them: the crash sound plays at 0.5 and the phone
        // vibrates.
        PlayerPrefs.SetInt("Vib", 1);
        PlayerPrefs.SetFloat("SFXVol", 0.5f);
        Game(1);
        Crash();
        Assert.False(Shown("Score") || Shown("PauseB1"));
        var sound = Find("GameManager").GetComponent<AudioSource>();
        Assert.True(sound.isPlaying);
        Assert.Equal(0.5f, sound.volume);
        Assert.Contains("Handheld: vibrate", Log);
        Assert.True(Shown("Player"));
        Do("wait 0.2");
        Assert.False(Shown("Player"));
    }

    [Fact]
    public void FinalScoreCountsUpAndIsReported()
    {
        Game(1, adder: 40);
        Crash();
        Do("wait 0.1");
        // "Score : " is 8 characters, so Substring(8) leaves the number, still counting towards
        // the 200 that adder 40 gives.
        Assert.True(int.Parse(Text("FinalScore").Substring(8)) < 200);
        Do("wait 0.5");
        Assert.Equal("Score : 200", Text("FinalScore"));
        Assert.Contains("Social: ReportProgress YOUR_ACHIEVEMENT_ID_BEGINNER_1 100", Log);
        Assert.Contains("Social: ReportScore YOUR_LEADERBOARD_ID_LEVEL_1 200", Log);
    }

    [Fact]
    public void NewBestEntersTheTableWithTheTypedName()
    {
        Game(2, adder: 20);
        Crash();
        Do("wait 0.1");
        // Adder 20 on level 2 scores 100, a new best; the typed name goes to HS_21 and the score
        // to HSL21 in the level's save file.
        Assert.True(Shown("NwHighScr") && Shown("PlayerName"));
        Assert.Equal("High Score : 100", Text("HighScore"));
        Do("type PlayerName Ann");
        Assert.Equal("Ann", PlayerPrefs.GetString("HS_21"));
        Assert.Contains("\"HSL21\":100,", File.ReadAllText(Path.Combine(data, "Lv2.banana")));
    }

    [Fact]
    public void ContinueAfterTheAdRestartsWithHalfTheScore()
    {
        Game(1, adder: 10);
        Crash();
        Do("wait 0.1");
        // Adder 10 gives 50, so continuing offers half, 25; a finished ad restarts with that
        // score.
        Assert.Equal("Continue With 25", Text("Continue Label"));
        Do("press Continue", "wait 0.1");
        Assert.Contains("Ads: showing rewardedVideo", Log);
        Assert.Equal("25", Text("Score"));
        Crash();
        Do("wait 0.1");
        // A second crash offers only Restart, which also sets the vert pref to 1.
        Assert.Equal("Restart", Text("Continue Label"));
        Do("press Restart", "wait 0.1");
        Assert.True(Shown("Score"));
        Assert.Equal(1, PlayerPrefs.GetInt("vert"));
        Crash();
        Do("wait 0.1");
        // A skipped ad earns nothing: the game-over menu stays and Continue hides.
        Advertisement.showResult = ShowResult.Skipped;
        Do("press Continue", "wait 0.1");
        Assert.True(Shown("GameOverMenu") && !Shown("Continue"));
    }

    [Fact]
    public void ControlHintFlashesTheButtonsGreenAndFades()
    {
        PlayerPrefs.SetInt("sampleshow", 1);
        Game(1, input: 2);
        // With sampleshow = 1 and lane touch, LaneCenter starts green at 0.8 alpha and the buttons
        // fade out within 7 s.
        Assert.Equal(new Color(0f, 1f, 0f, 0.8f), Find("LaneCenter").GetComponent<Image>().color);
        Do("wait 7");
        Assert.True(Find("LaneLeft").GetComponent<Image>().color.a < 0.01f);
    }

    [Fact]
    public void BlueLightsSitBelowTheHighScoreText()
    {
        Game(1);
        // The expected y is -1.1; 9.6 is the offset Camera.ScreenToWorldPoint subtracts from y /
        // 100.
        Assert.Equal(13f - 9.6f - 4.5f, Position("BlueLights").y, 3);
    }

    [Fact]
    public void MusicPlaysAtTheVolumeFromSettings()
    {
        Open("Settings");
        // The music volume, 0.3, must survive the way through MainMenu_2 and Levels into the game.
        Do("slide Music 0.3", "press Back", "wait 1", "press Play", "wait 1", "press Level1", "wait 1");
        var music = Find("Music").GetComponent<AudioSource>();
        Assert.True(music.isPlaying);
        Assert.Equal(0.3f, music.volume);
    }

    [Fact]
    public void SettingsAreSavedAndTheModeDemoShows()
    {
        PlayerPrefs.SetInt("Input", 2);
        Open("Settings");
        Assert.Equal("Lane Touch", Text("Mode"));
        // Turning vibration on vibrates at once; one SampleShow press leaves the showcase OFF and
        // its pref 0.
        Do("press Vibrate", "slide SFX 0.4", "press SampleShow");
        Assert.Equal("Vibrations Enabled", Text("VibText"));
        Assert.Equal(1, PlayerPrefs.GetInt("Vib"));
        Assert.Contains("Handheld: vibrate", Log);
        Assert.Equal(0.4f, PlayerPrefs.GetFloat("SFXVol"));
        Assert.Equal("Sample Showcase : OFF", Text("SampleShow Label"));
        Assert.Equal(0, PlayerPrefs.GetInt("sampleshow"));
        // ButtonRight steps the mode from 2 to 3 and starts a demo whose images are gone within
        // 2.6 s.
        Do("press ButtonRight");
        Assert.Equal("On-Screen Buttons", Text("Mode"));
        Assert.Equal(3, PlayerPrefs.GetInt("Input"));
        Assert.True(Shown("FButtonCont3") && Shown("BlackImg") && Shown("Info"));
        Do("wait 2.6");
        Assert.False(Shown("FButtonCont3") || Shown("BlackImg"));
        Do("press Back", "wait 1");
        Assert.Equal("MainMenu_2", Host.SceneName);
    }

    [Fact]
    public void HowToPlayPagesStepByAQuarter()
    {
        Open("HowToPlay");
        Do("wait 0.6");
        // Each page adds 25% and a turn takes under 0.6 s; Backward hides on page 1, Forward on
        // page 4, and stepping back from page 4 gives Layout.
        Assert.Equal("25%", Text("Per"));
        Assert.Equal("OBJECTIVE", Text("Subtitle"));
        Assert.False(Shown("Backward"));
        Do("press Forward", "wait 0.6");
        Assert.Equal("50%", Text("Per"));
        Assert.Equal("MOVEMENT", Text("Subtitle"));
        Assert.False(Shown("Menu"));
        Do("press Forward", "wait 0.6", "press Forward", "wait 0.6");
        Assert.Equal("100%", Text("Per"));
        Assert.False(Shown("Forward"));
        Do("press Backward", "wait 0.6");
        Assert.Equal("Layout", Text("Subtitle"));
        Do("press Forward", "wait 0.6", "press Menu", "wait 1");
        Assert.Equal("MainMenu_2", Host.SceneName);
    }

    [Fact]
    public void HighScoresScreenShowsEachLevelsTable()
    {
        File.WriteAllText(Path.Combine(data, "Lv2.banana"), "{\"HSL21\":300,\"HSL22\":200,\"HSL23\":100}");
        PlayerPrefs.SetString("HS_21", "Ann");
        Open("HighScores");
        // Level 1 has no scores and shows 0; a rank with no stored name shows ---.
        Assert.Equal(new[] { "0", "300", "200", "100", "Ann", "---" }, new[] { "s11", "s21", "s22", "s23", "n21", "n22" }.Select(Text));
        Do("press Back", "wait 1");
        Assert.Equal("MainMenu_2", Host.SceneName);
    }
}
