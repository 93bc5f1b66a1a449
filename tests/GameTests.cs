/*
 * Drives the game through the example's scenes and typed commands and checks the results in
 * objects, prefs and files. Each test loads a scene with Engine.Start, plays commands that each
 * end with a frame, then asserts on active objects, sprite names, loaded level and saved prefs.
 * PlayerPrefs and screenshots live in files in the working directory and the controllers keep
 * static flags, so each test first resets that state. Simulated time advances only through frames,
 * 0.1 seconds each.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts keep static state and share the prefs file, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// Runs before every test: deletes the prefs file, registers the scene builders again and
    /// clears each controller's static ordercompleted flag.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        Scenes.Register();
        GameControllercomp.ordercompleted = GameControllercomp1.ordercompleted = GameControllercomp2.ordercompleted =
            GameControllercomp3.ordercompleted = GameControllercomp4.ordercompleted = false;
    }

    static void Play(params string[] commands)
    {
        foreach (var command in commands)
            Commands.Run(command);
    }

    /// <summary>
    /// Only active objects are found, so Assert.Null here means hidden or absent.
    /// </summary>
    static GameObject Find(string name) => GameObject.Find(name);

    [Fact]
    public void MenuMusicFlipsAndIsSaved()
    {
        Engine.Start(0);
        Assert.True(Find("Menu").GetComponent<AudioSource>().isPlaying);
        Play("click Music");
        Assert.False(Find("Menu").GetComponent<AudioSource>().isPlaying);
        Assert.Equal("VolOff", Find("Music").GetComponent<Image>().sprite.name);
        // Loading the menu again must read the saved choice back from the prefs file.
        Engine.Start(0);
        Assert.False(Find("Menu").GetComponent<AudioSource>().isPlaying);
    }

    // Each game scene's steps take these seconds; the fourth loads the next scene.
    [Theory]
    [InlineData(2, "4 1 1 3", 3)]
    [InlineData(3, "3 3 2 1", 4)]
    [InlineData(4, "3 1 2 3", 5)]
    [InlineData(5, "3 1 2 1", 1)]
    [InlineData(6, "3 3 4 3", 1)]
    public void ItemsInOrderRunEachStepThenLoadTheNextScene(int scene, string seconds, int next)
    {
        Engine.Start(scene);
        var waits = seconds.Split(' ');
        // Arrow{step} must be active before the matching drop and hidden after it, and the wait
        // lets that step finish before the next drop.
        for (var step = 0; step < 4; step++)
        {
            Assert.NotNull(Find("Arrow" + step));
            Play($"drag object{step + 1} Place{step + 1}");
            Assert.Null(Find("Arrow" + step));
            Play("wait " + waits[step]);
        }
        Assert.Equal(next, Application.loadedLevel);
    }

    [Fact]
    public void EveryThirdAcceptedDropWinsASavedHeart()
    {
        Engine.Start(2);
        // Two accepted drops with their waits win no heart yet; the third shows one.
        Play("drag object1 Place1", "wait 4", "drag object2 Place2", "wait 1");
        Assert.Null(Find("Heart"));
        Play("drag object3 Place3");
        Assert.NotNull(Find("Heart"));
        Assert.Equal("1", Find("Hearts").GetComponent<Text>().text);
        Play("wait 1");
        Assert.Null(Find("Heart"));
        // The heart count must come back from prefs after a fresh load.
        Engine.Start(2);
        Assert.Equal("1", Find("Hearts").GetComponent<Text>().text);
    }

    [Fact]
    public void SnapAfterADropSavesTheNextNumberedScreenshot()
    {
        // With the counter preset to 4, the shot is written as Screenshot4.png and the counter
        // becomes 5.
        PlayerPrefs.SetInt("shotno", 4);
        File.Delete("Screenshot4.png");
        Engine.Start(3);
        Play("drag object1 Place1", "click Snap");
        Assert.True(File.Exists("Screenshot4.png"));
        Assert.Equal(5, PlayerPrefs.GetInt("shotno"));
        Assert.Null(Find("Saved"));
        // The Saved notice appears only after a 1.5 second wait and is hidden after another 1.5.
        Play("wait 1.5");
        Assert.NotNull(Find("Saved"));
        Play("wait 1.5");
        Assert.Null(Find("Saved"));
    }

    [Fact]
    public void PlayOpensTheLevelSelect()
    {
        Engine.Start(0);
        Play("click Play");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void LevelSelectMusicFollowsTheSavedChoiceAndGameSoundPlays()
    {
        Engine.Start(1);
        Assert.True(Find("Music").GetComponent<AudioSource>().isPlaying);
        PlayerPrefs.SetInt("VolumeCheck", 1);
        Engine.Start(1);
        Assert.False(Find("Music").GetComponent<AudioSource>().isPlaying);
        Engine.Start(4);
        Assert.True(Find("Sound").GetComponent<AudioSource>().isPlaying);
    }

    [Theory]
    [InlineData(9, 0, 0)]
    [InlineData(30, 3, 1)]
    [InlineData(80, 8, 2)]
    public void SavedHeartsOpenLevelsAndChangeTheBulb(int hearts, int open, int bulb)
    {
        // Expected pairs from the data: 9 hearts open no level and show Bulb0, 30 open three
        // levels and show Bulb1, 80 open all eight and show Bulb2.
        PlayerPrefs.SetInt("heart", hearts);
        Engine.Start(1);
        for (var i = 0; i < 8; i++)
            Assert.Equal(i < open ? "Open" + i : "Locked", Find("Level" + i).GetComponent<Image>().sprite.name);
        for (var i = 0; i < 3; i++)
            Assert.Equal(i == bulb, Find("Bulb" + i) != null);
    }

    [Fact]
    public void OnlyAnOpenLevelOrAllLevelsLoadsTheFirstGameScene()
    {
        PlayerPrefs.SetInt("heart", 10);
        Engine.Start(1);
        // With 10 hearts Level1 stays locked and loads nothing, while Level0 loads scene 2.
        Play("click Level1");
        Assert.Equal(1, Application.loadedLevel);
        Play("click Level0");
        Assert.Equal(2, Application.loadedLevel);
        PlayerPrefs.DeleteAll();
        Engine.Start(1);
        Play("click AllLevels");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void ATabShowsItsPanelAlone()
    {
        Engine.Start(1);
        Play("click Tab1");
        Assert.Null(Find("Panel0"));
        Assert.NotNull(Find("Panel1"));
    }

    [Fact]
    public void HomeGoesBackToTheMenu()
    {
        Engine.Start(5);
        Play("click Home");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void ADraggedItemFollowsThePointerAndGoesBack()
    {
        Engine.Start(2);
        var item = Find("object1");
        var drag = item.GetComponent<DragHandler>();
        // Null event data is passed because the game's handler reads only the pointer position;
        // after the end of the drag the item returns to its start at x = 100.
        drag.OnBeginDrag(null);
        Input.mousePosition = new Vector3(7, 8, 0);
        drag.OnDrag(null);
        Assert.Equal(7, item.transform.position.x);
        drag.OnEndDrag(null);
        Assert.Equal(100, item.transform.position.x);
    }

    [Fact]
    public void AWrongPlaceOrAnItemOutOfTurnChangesNothing()
    {
        Engine.Start(2);
        // A wrong place, even three times, counts toward no heart and leaves the order unchanged.
        Play("drag object2 Place1", "drag object2 Place1", "drag object2 Place1");
        Assert.Null(Find("Heart"));
        Play("drag object2 Place2", "wait 4");
        Assert.NotNull(Find("Arrow0"));
        Assert.NotNull(Find("Text0"));
        Assert.Null(Find("Big1"));
        // The second drop of object1 is out of turn, so only Arrow0 and Arrow1 should be gone, and
        // Arrow2 hidden only after the order moves on.
        Play("drag object1 Place1", "drag object1 Place1", "wait 4");
        Assert.Null(Find("Arrow2"));
    }

    [Fact]
    public void StepsAnimateMoveTheHintAndSwitchTheCanvas()
    {
        Engine.Start(2);
        Play("drag object1 Place1");
        Assert.Equal("bpchecker", Find("Girl").GetComponent<Animator>().lastTrigger);
        Play("wait 4");
        Assert.Null(Find("Text0"));
        Assert.NotNull(Find("Text1"));
        Engine.Start(3);
        Play("drag object1 Place1");
        Assert.Equal(RenderMode.WorldSpace, Find("Canvas").GetComponent<Canvas>().renderMode);
        Assert.NotNull(Find("Particles"));
        Play("wait 3");
        Assert.Equal(RenderMode.ScreenSpaceOverlay, Find("Canvas").GetComponent<Canvas>().renderMode);
    }

    [Theory]
    [InlineData(19, "Badge0")]
    [InlineData(20, "Badge1")]
    [InlineData(50, "Badge2")]
    public void TheBadgeFollowsTheHeartCount(int hearts, string badge)
    {
        PlayerPrefs.SetInt("heart", hearts);
        Engine.Start(2);
        // One frame lets Update pick the badge: 19 hearts give Badge0, 20 give Badge1, 50 give
        // Badge2.
        Play("wait 0.1");
        Assert.Equal(badge, Find("Level").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void TheTwentiethHeartFlashesTheLevelCompleteBanner()
    {
        // 19 saved hearts plus the one won on the third drop make the 20th.
        PlayerPrefs.SetInt("heart", 19);
        Engine.Start(6);
        Play("drag object1 Place1", "drag object2 Place2", "drag object3 Place3");
        Assert.NotNull(Find("LevelComplete"));
        Play("wait 1");
        Assert.Null(Find("LevelComplete"));
    }

    [Fact]
    public void SnapBeforeAnyDropShowsNotSavedAndWritesNothing()
    {
        File.Delete("Screenshot0.png");
        Engine.Start(2);
        Play("click Snap");
        Assert.NotNull(Find("NotSaved"));
        Assert.False(File.Exists("Screenshot0.png"));
        Play("wait 1.5");
        Assert.Null(Find("NotSaved"));
    }

    [Fact]
    public void TheMenuShowsAnAdEveryFifteenSeconds()
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        Engine.Start(0);
        // 148 + 1 frames give 14.9 seconds, just short of the first ad; the next wait adds 156
        // frames, 30.5 seconds in all, which passes two 15-second marks.
        Play("wait 14.8");
        var before = output.ToString();
        Play("wait 15.5");
        Console.SetOut(console);
        Assert.DoesNotContain("ad shown", before);
        // Splitting on the phrase yields one more piece than it has matches, so two ads give three
        // pieces.
        Assert.Equal(2, output.ToString().Split("ad shown").Length - 1);
    }
}
