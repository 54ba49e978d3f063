using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job driven through the host's own scenes, as a player would with the host's commands.
public class Jobs
{
    static string Start(string dir = null)
    {
        dir = dir ?? Path.Combine(Path.GetTempPath(), "majas-test-" + Guid.NewGuid());
        Host.Start(dir);
        return dir;
    }

    static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    static void Do(params string[] lines)
    {
        foreach (string line in lines) Host.Do(line);
    }

    [Fact]
    public void J1_MainMenu()
    {
        string dir = Start();
        SaveLoadManager.saveScore("high", 120);
        Start(dir);
        Assert.Equal("120", Find<Text>("HighScore").text);
        Assert.True(Find<Image>("Fade").enabled);
        Do("wait 1.2");
        Assert.False(Find<Image>("Fade").enabled);
        Do("wait 5");
        Assert.Equal("bg1", Find<Image>("Background").sprite.name);
        Do("click Help");
        Assert.True(Find<Canvas>("HelpCanvas").enabled);
        Do("click Help");
        Assert.False(Find<Canvas>("HelpCanvas").enabled);
        Do("click Play");
        Assert.True(Find<Animator>("SubMenu").GetBool("isFading"));
    }

    [Fact]
    public void J2_MusicSurvivesScenesAndTurnsOff()
    {
        Start();
        GameObject music = GameObject.Find("BGM Music");
        Do("click Music");
        Assert.Equal(0, music.GetComponent<AudioSource>().volume);
        Assert.Equal(0, Find<AudioSource>("SFXManager").volume);
        Do("click Music");
        Assert.Equal(1, Find<AudioSource>("SFXManager").volume);
        Do("click Play", "click Games", "wait 2.5", "key Escape");
        Assert.Equal("Menu", Engine.scene);
        Assert.Same(music, GameObject.Find("BGM Music"));
        Assert.Single(Engine.Active(), g => g.name == "BGM Music");
        Assert.True(music.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void J3_SceneSwitchingAndQuit()
    {
        Start();
        Do("wait 1.2", "click Play", "click Games", "wait 1.9");
        Assert.Equal("Menu", Engine.scene);
        Do("wait 0.3");
        Assert.Equal("PilihanGame", Engine.scene);
        Do("key Escape");
        Assert.Equal("Menu", Engine.scene);
        Do("key Escape");
        Assert.NotNull(GameObject.Find("ExitDialog"));
        Do("click Tidak");
        Assert.Null(GameObject.Find("ExitDialog"));
        Do("key Escape", "click Ya");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void J11_OnlyCloudsVanishAtTheEdge()
    {
        Start();
        Do("collide HighScore Edge");
        Assert.NotNull(GameObject.Find("HighScore"));
        Do("collide Awan Edge");
        Assert.Null(GameObject.Find("Awan"));
    }
}
