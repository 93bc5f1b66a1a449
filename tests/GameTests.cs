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
}
