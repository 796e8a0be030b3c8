/*
 * Runs whole scenes through Play: each test seeds prefs or the score file, opens a level or menu,
 * crashes or presses through it, then checks files, prefs, log and screen. The short waits after
 * Crash let the end-of-game steps finish before anything is read.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : Play
{
    /// <summary>
    /// The table starts at 500,300,100 under A,B,C. Each expected score is five times the raw
    /// bonus: 120 gives 600 and takes rank one, 100 gives 500 and ties in above the old 500, and 10
    /// gives 50, which stays out. Only rank one shows the banner.
    /// </summary>
    [Theory]
    [InlineData(120, "600,500,300", "Me,A,B", true)]
    [InlineData(100, "500,500,300", "Me,A,B", true)]
    [InlineData(80, "500,400,300", "A,Me,B", false)]
    [InlineData(40, "500,300,200", "A,B,Me", false)]
    [InlineData(10, "500,300,100", "A,B,C", false)]
    public void ScoreTakesItsRankInTheTableAndShiftsTheNames(int raw, string scores, string names, bool banner)
    {
        File.WriteAllText(Path.Combine(data, "Lv1.banana"), "{\"HSL11\":500,\"HSL12\":300,\"HSL13\":100}");
        PlayerPrefs.SetString("HS_11", "A");
        PlayerPrefs.SetString("HS_12", "B");
        PlayerPrefs.SetString("HS_13", "C");
        PlayerPrefs.SetString("playName", "Me");
        Game(1, adder: raw);
        Crash();
        Do("wait 0.1");
        var s = scores.Split(',');
        Assert.Equal("{\"HSL11\":" + s[0] + ",\"HSL12\":" + s[1] + ",\"HSL13\":" + s[2] + "}", File.ReadAllText(Path.Combine(data, "Lv1.banana")));
        Assert.Equal(names, string.Join(",", new[] { "HS_11", "HS_12", "HS_13" }.Select(PlayerPrefs.GetString)));
        Assert.Equal(banner, Shown("NwHighScr"));
    }

    [Fact]
    public void EmptyNameEditKeepsTheStoredName()
    {
        PlayerPrefs.SetString("playName", "Old");
        Game(3, adder: 2);
        Crash();
        Do("wait 0.1", "type PlayerName");
        Assert.Contains("Main Input Empty", Log);
        // No score file exists, so 10 points top the empty level 3 table and HS_31 takes the
        // stored name; the empty edit must leave it as Old.
        Assert.Equal("Old", PlayerPrefs.GetString("HS_31"));
        Assert.Equal("Old", PlayerPrefs.GetString("playName"));
    }

    /// <summary>
    /// At level 1, a score of 1000 reaches Beginner and Proficient but not Expert. The missed
    /// column for level 3 checks that no other level's ids are reported.
    /// </summary>
    [Theory]
    [InlineData(1, 200, "BEGINNER_1,PROFICIENT_1", "EXPERT_1", "LEVEL_1 1000")]
    [InlineData(2, 40, "BEGINNER_2", "PROFICIENT_2", "LEVEL_2 200")]
    [InlineData(3, 1000, "BEGINNER_3,PROFICIENT_3,EXPERT_3", "BEGINNER_1", "LEVEL_3 5000")]
    public void FinalScoreReportsEachThresholdOfItsLevel(int level, int raw, string reached, string missed, string board)
    {
        Game(level, adder: raw);
        Crash();
        // The trailing space ends the id, so a longer id that starts with it cannot satisfy the
        // check.
        foreach (var id in reached.Split(',')) Assert.Contains("ReportProgress YOUR_ACHIEVEMENT_ID_" + id + " ", Log);
        Assert.DoesNotContain(missed, Log);
        Assert.Contains("ReportScore YOUR_LEADERBOARD_ID_" + board, Log);
    }

    [Fact]
    public void WithNoAdLoadedTheOfferIsWithdrawn()
    {
        // With no ad loaded, Continue becomes a plain restart: no ad is shown and the score starts
        // again from zero.
        Advertisement.noAdLoaded = true;
        Game(1, adder: 10);
        Crash();
        Do("wait 0.1");
        Assert.True(Shown("chIm"));
        Assert.Equal(0, PlayerPrefs.GetInt("vert"));
        Assert.Equal("Restart", Text("Continue Label"));
        Do("press Continue", "wait 0.1");
        Assert.DoesNotContain("Ads: showing", Log);
        Assert.Equal("0", Text("Score"));
        Assert.Equal(1, PlayerPrefs.GetInt("vert"));
    }

    [Fact]
    public void EscapeAfterTheCrashLeavesForTheLevels()
    {
        Game(2);
        Crash();
        Do("key escape");
        // Escape must restore normal time at once; the scene switches to Levels only after the
        // wait.
        Assert.Equal(1f, Time.timeScale);
        Do("wait 1");
        Assert.Equal("Levels", Host.SceneName);
    }

    [Fact]
    public void UnsetVolumesPlayAtFull()
    {
        Game(1);
        // No volume prefs exist, so both sources fall back to full volume.
        Assert.Equal(1f, Find("Music").GetComponent<AudioSource>().volume);
        Crash();
        Assert.Equal(1f, Find("GameManager").GetComponent<AudioSource>().volume);
    }

    [Fact]
    public void ModeArrowsStepWithinTheThreeModesAndVibrationToggles()
    {
        PlayerPrefs.SetInt("Vib", 1);
        Open("Settings");
        Assert.Equal("Vibrations Enabled", Text("VibText"));
        Assert.Equal("On-Screen Buttons", Text("Mode"));
        // Modes run Swipe, Lane Touch, On-Screen Buttons from left to right, and the arrow that
        // would leave that range is hidden. On-Screen Buttons is stored as Input 3, and the
        // 2.6-second waits keep the presses apart.
        Do("press ButtonLeft");
        Assert.Equal("Lane Touch", Text("Mode"));
        Assert.True(Shown("FButtonCont2") && !Shown("FButtonCont3"));
        Do("wait 2.6", "press ButtonLeft");
        Assert.Equal("Swipe", Text("Mode"));
        Assert.False(Shown("ButtonLeft") || Shown("BlackImg"));
        Do("press ButtonRight", "wait 2.6", "press ButtonRight");
        Assert.False(Shown("ButtonRight"));
        Assert.Equal(3, PlayerPrefs.GetInt("Input"));
        Do("press Vibrate");
        Assert.Equal("Vibrations Disabled", Text("VibText"));
        Assert.Equal(0, PlayerPrefs.GetInt("Vib"));
        Do("key escape", "wait 1");
        Assert.Equal("MainMenu_2", Host.SceneName);
    }

    [Fact]
    public void HowToPlayDropsClicksDuringItsAnimation()
    {
        Open("HowToPlay");
        // The second Forward arrives while the first page turn still animates and is dropped, so
        // only one page is turned.
        Do("wait 0.6", "press Forward", "press Forward", "wait 1");
        Assert.Equal("50%", Text("Per"));
        Assert.Equal("MOVEMENT", Text("Subtitle"));
        Do("key escape", "wait 1");
        Assert.Equal("MainMenu_2", Host.SceneName);
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    public void SecondEnemyNeverTakesTheFirstOnesLane(int level)
    {
        Game(level);
        int pairs = 0;
        for (int frame = 0; frame < 3000; frame++)
        {
            Host.Frame();
            var lanes = Host.Objects.Where(g => g.tag == "Enemy" && g.activeInHierarchy && g.transform.position.y == 12f)
                .Select(g => g.transform.position.x).ToList();
            Assert.Equal(lanes.Count, lanes.Distinct().Count());
            if (lanes.Count == 2) pairs++;
        }
        // At least one frame must hold two enemies at y 12, so the lane check has something to
        // compare.
        Assert.True(pairs > 0);
    }
}
