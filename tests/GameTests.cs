using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts keep static state and share the prefs file, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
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

    static GameObject Find(string name) => GameObject.Find(name);

    [Fact]
    public void MenuMusicFlipsAndIsSaved()
    {
        Engine.Start(0);
        Assert.True(Find("Menu").GetComponent<AudioSource>().isPlaying);
        Play("click Music");
        Assert.False(Find("Menu").GetComponent<AudioSource>().isPlaying);
        Assert.Equal("VolOff", Find("Music").GetComponent<Image>().sprite.name);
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
        Play("drag object1 Place1", "wait 4", "drag object2 Place2", "wait 1");
        Assert.Null(Find("Heart"));
        Play("drag object3 Place3");
        Assert.NotNull(Find("Heart"));
        Assert.Equal("1", Find("Hearts").GetComponent<Text>().text);
        Play("wait 1");
        Assert.Null(Find("Heart"));
        Engine.Start(2);
        Assert.Equal("1", Find("Hearts").GetComponent<Text>().text);
    }

    [Fact]
    public void SnapAfterADropSavesTheNextNumberedScreenshot()
    {
        PlayerPrefs.SetInt("shotno", 4);
        File.Delete("Screenshot4.png");
        Engine.Start(3);
        Play("drag object1 Place1", "click Snap");
        Assert.True(File.Exists("Screenshot4.png"));
        Assert.Equal(5, PlayerPrefs.GetInt("shotno"));
        Assert.Null(Find("Saved"));
        Play("wait 1.5");
        Assert.NotNull(Find("Saved"));
        Play("wait 1.5");
        Assert.Null(Find("Saved"));
    }
}
