/*
 * Checks the game end to end through the engine the player uses: each test starts again from Logo,
 * advances whole frames and acts through SendMessage, key presses or by writing DataHolder
 * counters instead of hitting birds. Assertions read label texts, found or missing objects,
 * PlayerPrefs, Time.timeScale and the captured console lines, and most timings bracket a change
 * with one check just before and one just after.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine keeps its state in statics, as Unity does, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as Player does, from the Logo level, and plays it through the engine's
/// frame step at 30 frames a second. The menu is up 4 s in; Play at 4 s starts wave 1's birds 8 s later.
/// </summary>
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance per test, so Lines sees only this test's output.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        Engine.Reset();
        // Output is redirected before Logo loads so lines printed while loading are captured.
        Console.SetOut(output);
        Levels.Register();
        Application.LoadLevel("Logo");
    }

    static void Wait(float seconds)
    {
        // Rounds to whole 1/30 s frames: 8.6 s gives 258 steps and 1.1 s gives 33. Unlike the
        // player's wait it goes on after the game quits.
        for (var n = Math.Round(seconds * 30); n > 0; n--) Engine.Step(1f / 30);
    }

    static GameObject Find(string name) => GameObject.Find(name);

    static string Text(string name) => Find(name).GetComponent<UILabel>().text;

    static void Click(string name, string method, object value = null) => Find(name).SendMessage(method, value);

    /// <summary>
    /// GameObject.Find returns null until the game level has loaded, so this works only after Play.
    /// </summary>
    static DataHolder Data => Find("ScriptsHolder").GetComponent<DataHolder>();

    string[] Lines() => output.ToString().Split(Environment.NewLine);

    static void Play()
    {
        Wait(4);
        Click("MenuScripts", "PlayButton");
    }

    static void PlayToFirstWave()
    {
        Play();
        Wait(8.6f);
    }

    /// <summary>
    /// Starts the game at a later wave: WaveAt is set while the start message is up.
    /// </summary>
    static void PlayToWave(int wave)
    {
        Play();
        Wait(2);
        // 2 s after Play the start message is still up; the remaining 6.6 s make the same 8.6 s as
        // PlayToFirstWave.
        WaveSystem.WaveAt = wave;
        Wait(6.6f);
    }

    /// <summary>
    /// Shots as the gun counts them, one a frame.
    /// </summary>
    static void Shoot(int shots)
    {
        for (var i = 0; i < shots; i++)
        {
            // The counter is raised directly, and each shot gets its own frame.
            Data.shotsFired++;
            Engine.Step(1f / 30);
        }
    }

    static void ClearWave(int birds)
    {
        // A kill count equal to the wave's birds clears the wave without shooting; 1.1 s lets the
        // cleared window open.
        Data.birdsKilledInWave = birds;
        Wait(1.1f);
    }

    [Fact]
    public void SplashLoadsTheMenuAfter3_8Seconds()
    {
        // 3.7 s is before the switch and 4.0 s after it, so the checks bracket 3.8 s.
        Wait(3.7f);
        Assert.NotNull(Find("Logo"));
        Assert.Null(Find("MenuScripts"));
        Wait(0.3f);
        Assert.Null(Find("Logo"));
        Assert.NotNull(Find("MenuScripts"));
    }

    [Fact]
    public void MenuShowsTheSavedHighScoreAndPlayLoadsTheGame()
    {
        PlayerPrefs.SetInt("highScore", 321);
        Play();
        Assert.Equal("321", Text("HighScore"));
        Assert.NotNull(Find("Loading"));
        Wait(0.1f);
        Assert.Null(Find("MenuScripts"));
        Assert.NotNull(Find("ScriptsHolder"));
    }

    [Fact]
    public void TipsWindowOpensAndCloses()
    {
        Wait(4);
        Click("MenuScripts", "TipsButton");
        Assert.NotNull(Find("TipsWindow"));
        Click("MenuScripts", "TipsClose");
        Assert.Null(Find("TipsWindow"));
    }

    [Fact]
    public void StoreButtonsOpenTheirMarketPages()
    {
        Wait(4);
        Click("MenuScripts", "LavaButton");
        Click("MenuScripts", "SoccerButton");
        // Each store button prints one OpenURL line, and the two pages must differ.
        var pages = Lines().Where(l => l.StartsWith("OpenURL market://details?id=")).ToList();
        Assert.Equal(2, pages.Count);
        Assert.NotEqual(pages[0], pages[1]);
    }

    [Fact]
    public void BloodToggleLoadsTheSavedValueAtStartAndSavesEveryToggle()
    {
        // Saved before the menu starts, so the checkbox starts checked and the value is still 1
        // after the start.
        PlayerPrefs.SetInt("showBlood", 1);
        Wait(4);
        var checkbox = Find("Checkbox").GetComponent<UIToggle>();
        Assert.True(checkbox.isChecked);
        Assert.Equal(1, PlayerPrefs.GetInt("showBlood"));
        // The argument is the checkbox's new state: false must save 0 and true save 1.
        Click("Options", "ToggleBlood", false);
        Assert.Equal(0, PlayerPrefs.GetInt("showBlood"));
        Click("Options", "ToggleBlood", true);
        Assert.True(checkbox.isChecked);
        Assert.Equal(1, PlayerPrefs.GetInt("showBlood"));
    }

    [Fact]
    public void BackKeyOrQuitButtonQuits()
    {
        Wait(4);
        Assert.False(Engine.quit);
        Engine.Press(KeyCode.Escape);
        Engine.Step(1f / 30);
        Assert.True(Engine.quit);
        // quit is static and stays set, so it is cleared before the button is checked alone.
        Engine.quit = false;
        Click("MenuScripts", "OnClick");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void MenuBirdsComeAfterFiveSecondsEachOnAMenuFlight()
    {
        // Birds are absent at 8.8 s and present by 14 s, so their arrival falls between.
        Wait(8.8f);
        Assert.Null(Find("bird1"));
        Wait(5.2f);
        foreach (var bird in new[] { Find("bird1"), Find("bird2") })
        {
            Assert.Matches("^MenuFlight0[1-9]$", bird.GetComponent<Animator>().stateName);
            Assert.Equal(4, bird.transform.Find("Model").animation["Flap"].speed);
        }
    }

    [Fact]
    public void WaveStartsWithABlinkingMessageAndACountdownThenSpawnsItsBirds()
    {
        Play();
        Wait(1.3f);
        Assert.Equal("BIRDS APPROACHING FROM THE LEFT!", Text("StartMsg"));
        var texts = new List<string>();
        // 30 frames make 1 s; a blinking message must be blank in at least one.
        for (var i = 0; i < 30; i++)
        {
            Engine.Step(1f / 30);
            texts.Add(Text("StartMsg"));
        }
        Assert.Contains("", texts);
        // By 1.3 + 1 + 3.5 = 5.8 s after Play the message is gone and the countdown is up.
        Wait(3.5f);
        Assert.Null(Find("StartMsg"));
        Assert.Equal("WAVE 1", Text("WaveTitle"));
        foreach (var count in new[] { "3", "2", "1" })
        {
            Assert.Equal(count, Text("Countdown"));
            Wait(1);
        }
        // bird1 is out once the countdown ends; 12 s later there is a bird5 but no bird6, so wave
        // 1 has five birds.
        Assert.Null(Find("WaveCountdown"));
        Assert.NotNull(Find("bird1"));
        Wait(12);
        Assert.NotNull(Find("bird5"));
        Assert.Null(Find("bird6"));
    }

    [Fact]
    public void WaveIsClearedWhenKillsAndEscapesReachItsBirds()
    {
        PlayToFirstWave();
        // 3 kills and 1 escape make 4 of wave 1's five birds, so no window; a second escape makes
        // 5 and clears it.
        Data.birdsKilledInWave = 3;
        Data.birdsEscapedInWave = 1;
        Wait(1.1f);
        Assert.Null(Find("WindowWaveOver"));
        Data.birdsEscapedInWave = 2;
        Wait(1.1f);
        Assert.Equal("WAVE 1 CLEARED!", Text("waveTextTitle"));
        Assert.Equal("10 BULLETS ADDED.", Text("waveBulletAdded"));
        // Both wave counters return to 0; the 10 bullets reach the display 1.5 s later, 20 to 30.
        Assert.Equal(0, Data.birdsKilledInWave + Data.birdsEscapedInWave);
        Assert.Equal("20", Text("bulletLeftDisplay"));
        Wait(1.5f);
        Assert.Equal("30", Text("bulletLeftDisplay"));
    }

    [Fact]
    public void ContinueButtonOrCStartsTheNextWave()
    {
        PlayToFirstWave();
        // Wave 1 clears with five birds, wave 2 with seven; the window closes at once and the next
        // title follows.
        ClearWave(5);
        Click("ScriptsHolder", "OnClick");
        Assert.Null(Find("WindowWaveOver"));
        Wait(1.1f);
        Assert.Equal("WAVE 2", Text("WaveTitle"));
        Wait(3);
        ClearWave(7);
        Engine.Press(KeyCode.C);
        Wait(1.2f);
        Assert.Equal("WAVE 3", Text("WaveTitle"));
    }

    [Fact]
    public void EachShotTakesABulletAndTheLastOpensTheWindowAndStopsTime()
    {
        PlayToFirstWave();
        // 19 shots leave 1, so wave 1 starts with 20 bullets; the 20th opens the window and sets
        // timeScale to 0.
        Shoot(19);
        Assert.Equal("1", Text("bulletLeftDisplay"));
        Assert.Null(Find("WindowNoBullets"));
        Shoot(1);
        Assert.Equal("0", Text("bulletLeftDisplay"));
        Assert.NotNull(Find("WindowNoBullets"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void BonusBulletVideoGivesTenBulletsClosesTheWindowAndLetsTimeRun()
    {
        PlayToWave(4);
        // All 20 bullets go before the kill count reaches wave 4's eight birds.
        Shoot(20);
        // The last shot kills the wave's last bird: the video comes before the cleared window.
        Data.birdsKilledInWave = 8;
        Engine.Step(1f / 30);
        Click("_Adcolony", "PlayV4VC_01");
        Wait(1.2f);
        Assert.Contains("AdColony video YOUR_VIDEO_ZONE_ID_02", Lines());
        // The video turns 0 into 10 bullets; 1.5 s later the wave's 12 are added, 10 + 12 = 22.
        Assert.Equal("10", Text("bulletLeftDisplay"));
        Assert.Null(Find("WindowNoBullets"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("WAVE 4 CLEARED!", Text("waveTextTitle"));
        Assert.Equal("12 BULLETS ADDED.", Text("waveBulletAdded"));
        Wait(1.5f);
        Assert.Equal("22", Text("bulletLeftDisplay"));
        Click("ScriptsHolder", "OnClick");
        Wait(1.1f);
        Assert.Equal("WAVE 5", Text("WaveTitle"));
    }

    [Fact]
    public void EndWaveVideoGivesTenBulletsAndStartsTheNextWave()
    {
        PlayToFirstWave();
        ClearWave(5);
        // The display has reached 30 (20 + 10); the video's 10 more make 40, and wave 2 starts
        // without Continue.
        Wait(1.5f);
        Click("_Adcolony", "PlayV4VC_02");
        Wait(1.2f);
        Assert.Contains("AdColony video YOUR_VIDEO_ZONE_ID_03", Lines());
        Assert.Equal("40", Text("bulletLeftDisplay"));
        Assert.Null(Find("WindowWaveOver"));
        Assert.Equal("WAVE 2", Text("WaveTitle"));
    }

    [Fact]
    public void AZoneWithNoVideoSaysSoAndGivesNothingAndTheInterstitialPlaysItsZone()
    {
        PlayToFirstWave();
        Shoot(20);
        // An unknown zone has no video, so the empty gun stays at 0.
        Click("_Adcolony", "PlayAVideo", "NO_SUCH_ZONE");
        Wait(0.5f);
        Assert.NotNull(Find("txtNoAds"));
        Assert.Equal("NO VIDEO AVAILABLE AT THE MOMENT.", Text("textNoBulletNoAds"));
        Assert.Equal("0", Text("bulletLeftDisplay"));
        Click("_Adcolony", "PlayInterstitial01");
        Assert.Contains("AdColony video YOUR_VIDEO_ZONE_ID_01", Lines());
    }

    [Fact]
    public void EachEscapeLightsTheNextBulbAndTheTenthEndsTheGame()
    {
        PlayToFirstWave();
        // birdsEscaped is the game's total; each step lights one more bulb and 10 opens the
        // game-over window.
        Data.birdsEscaped = 1;
        Wait(1.5f);
        Assert.NotNull(Find("bulbLit1"));
        Assert.Null(Find("bulbLit2"));
        Data.birdsEscaped = 2;
        Wait(1.5f);
        Assert.NotNull(Find("bulbLit2"));
        Assert.Null(Find("WindowGameOver"));
        Data.birdsEscaped = 10;
        Wait(1.1f);
        Assert.NotNull(Find("WindowGameOver"));
    }

    [Fact]
    public void GKeyEndsTheGameWithItsScoreAndABeatenHighScoreIsKept()
    {
        Wait(4);
        Assert.Equal("0", Text("HighScore"));
        PlayToFirstWave();
        // With bulletsLeft at 9, nine shots empty the gun.
        Find("ScriptsHolder").GetComponent<WaveSystem>().bulletsLeft = 9;
        Data.birdsKilled = 7;
        Shoot(9);
        Engine.Press(KeyCode.G);
        Engine.Step(1f / 30);
        Assert.Null(Find("WindowNoBullets"));
        Assert.Equal("7", Text("numKillsDisplay"));
        // 7 kills in 9 shots is 77.78%; the score is 7 × 10 = 70, plus 78 for the rounded
        // accuracy, plus 0 boss points: 148.
        Assert.Equal("77.78%", Text("numAccurDisplay"));
        Assert.Equal("( 70 + 78 + 0 )", Text("numFormuDisplay"));
        Assert.Equal("148", Text("numScoreDisplay"));
        Assert.Equal("NO", Text("numKillsBossDisplay"));
        Click("ScriptsHolder", "GameOverContinueButton");
        Assert.Equal(1, Time.timeScale);
        Wait(0.1f);
        Assert.Equal("148", Text("HighScore"));
    }

    [Fact]
    public void GameOverButtonKeepsAHigherSavedHighScore()
    {
        PlayerPrefs.SetInt("highScore", 500);
        PlayToFirstWave();
        // 20 kills in 20 shots give 200 + 100 + 0 = 300, below the saved 500, which stays.
        Data.birdsKilled = 20;
        Shoot(20);
        Click("ScriptsHolder", "OnClickGameOver");
        Assert.Null(Find("WindowNoBullets"));
        Assert.Equal("300", Text("numScoreDisplay"));
        Assert.Equal(500, PlayerPrefs.GetInt("highScore"));
    }

    [Fact]
    public void BossWaveShowsTheBossAndItsDeathEndsTheGameWithFiftyMorePoints()
    {
        PlayToWave(15);
        Assert.Equal("FlightBOSS", Find("birdBoss").GetComponent<Animator>().stateName);
        Assert.NotNull(Find("BossBar"));
        // A dying boss with its kill counted does not end the wave; bossDead ends the game, 0
        // shots giving 0% and the boss adding 50.
        Data.bossDying = true;
        Data.birdsKilledInWave = 1;
        Wait(1.1f);
        Assert.Null(Find("WindowWaveOver"));
        Data.bossDead = true;
        Wait(1.1f);
        Assert.Equal("YES", Text("numKillsBossDisplay"));
        Assert.Equal("0%", Text("numAccurDisplay"));
        Assert.Equal("( 0 + 0 + 50 )", Text("numFormuDisplay"));
        Assert.Equal("50", Text("numScoreDisplay"));
        Wait(1);
        // A second later the window pop sound has played exactly once.
        Assert.Single(Find("ScriptsHolder").GetComponent<AudioSource>().oneShots, clip => clip.name == "windowPopSFX");
    }

    [Fact]
    public void BossEscapeClearsTheLastWaveAndContinueEndsTheGame()
    {
        PlayToWave(15);
        // One escape is enough to clear wave 15; Continue then shows the game-over figures with NO
        // for the boss.
        Data.birdsEscapedInWave = 1;
        Wait(1.1f);
        Assert.Equal("WAVE 15 CLEARED!", Text("waveTextTitle"));
        Click("ScriptsHolder", "OnClick");
        Assert.Null(Find("WindowWaveOver"));
        Assert.Equal("NO", Text("numKillsBossDisplay"));
    }

    [Fact]
    public void BragIndicatorsShowForFiveSeconds()
    {
        Play();
        Wait(0.1f);
        Click("ScriptsHolder", "NoBulletGameOver");
        Click("BragProcessingDisplay", "BragProcessingFB");
        Click("BragProcessingDisplay", "BragProcessingTwitter");
        Assert.NotNull(Find("processingFB"));
        Assert.NotNull(Find("processingTwitter"));
        // Both indicators are still up at 4.9 s and gone by 5.1 s.
        Wait(4.9f);
        Assert.NotNull(Find("processingFB"));
        Wait(0.2f);
        Assert.Null(Find("processingFB"));
        Assert.Null(Find("processingTwitter"));
    }

    [Fact]
    public void HintHidesAfterSixSeconds()
    {
        Play();
        // Up at 5.9 s after Play, gone by 6.2 s.
        Wait(5.9f);
        Assert.NotNull(Find("Hint"));
        Wait(0.3f);
        Assert.Null(Find("Hint"));
    }

    [Fact]
    public void BragMessageBlanksAtStartAndFiveSecondsAfterEraseSoon()
    {
        Play();
        Wait(0.1f);
        Click("ScriptsHolder", "NoBulletGameOver");
        Engine.Step(1f / 30);
        // One frame after the game-over call the message is a single space, not empty.
        Assert.Equal(" ", Text("BragMessage"));
        Find("BragMessage").GetComponent<UILabel>().text = "SHARED";
        Click("BragMessage", "EraseSoon");
        Wait(4.9f);
        Assert.Equal("SHARED", Text("BragMessage"));
        Wait(0.2f);
        Assert.Equal(" ", Text("BragMessage"));
    }

    [Fact]
    public void RayAndRifleTurnAtTheirRates()
    {
        Wait(4);
        float ray = Find("Ray").transform.eulerAngles.z, rifle = Find("Rifle").transform.eulerAngles.z;
        Wait(3);
        // Over 3 s the ray turns −20° and the rifle +60°, about −6.67° and 20° a second, checked
        // to two decimals.
        Assert.Equal(-20, Find("Ray").transform.eulerAngles.z - ray, 2);
        Assert.Equal(60, Find("Rifle").transform.eulerAngles.z - rifle, 2);
    }

    [Fact]
    public void ViewportCameraFitsItsRectAndSizeToItsCorners()
    {
        Wait(4.1f);
        var camera = Find("ViewportCamera").GetComponent<Camera>();
        Assert.Equal(new Rect(0.125f, 0.5f, 0.375f, 0.5f), camera.rect);
        Assert.Equal(0.5f, camera.orthographicSize);
    }
}
