/*
 * Checks animal selection (scene 1), level selection (scene 2), the loading scene 3 and the way
 * into gameplay (scene 4). Picking an animal saves its EnemyName, its progress key decides which
 * Lock objects show, and an open level saves LevelNumber and EnemyNumber before going through
 * scene 3 to scene 4. HomeButton on animal selection goes through scene 3 with GoingHome at 1 and
 * reaches scene 0 with it back at 0.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SelectionTests
{
    [Fact]
    public void EachAnimalSavesItsNameAndHomeGoesThroughLoadingToTheMainMenu()
    {
        // Each saved name matches its button's prefix, spelling included.
        foreach (var (button, name) in new[] { ("lionButton", "Lion"), ("boreButton", "Bore"), ("stageButton", "Stage"), ("rihnoButton", "Rihno"), ("wolfButton", "Wolf") })
        {
            Game.LevelSelection(button);
            Assert.Equal(2, Application.loadedLevel);
            Assert.Equal(name, PlayerPrefs.GetString("EnemyName"));
        }

        Game.Start();
        Game.Do("click playButton", "wait 0.1", "click HomeButton", "wait 0.02");
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(1, PlayerPrefs.GetInt("GoingHome"));
        Game.Do("wait 0.2");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(0, PlayerPrefs.GetInt("GoingHome"));
    }

    [Fact]
    public void AnOpenLevelSavesItsNumbersAndLoadsGameplay()
    {
        // Progress 3 hides Lock1 to Lock3 but shows Lock4, and fourButton saves LevelNumber 4 and
        // EnemyNumber 3, then loads scene 4 after scene 3.
        Game.LevelSelection("lionButton", "LevelLion", 3);
        Assert.False(Game.Shown("Lock1") || Game.Shown("Lock2") || Game.Shown("Lock3"));
        Assert.True(Game.Shown("Lock4"));

        Game.Do("click fourButton", "wait 0.02");
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(4, PlayerPrefs.GetInt("LevelNumber"));
        Assert.Equal(3, PlayerPrefs.GetInt("EnemyNumber"));
        Game.Do("wait 0.2");
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void ALockedLevelDoesNothingAndHomeOpensAnimalSelection()
    {
        Game.LevelSelection("lionButton", "LevelLion", 3);
        // Progress 3 leaves fiveButton shut: the scene stays 2 and LevelNumber is not written.
        Game.Do("click fiveButton", "wait 0.1");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(0, PlayerPrefs.GetInt("LevelNumber"));

        Game.Do("click homeButton", "wait 0.1");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void ProgressOfNineOrMoreOpensEveryLevel()
    {
        // Progress 12 is over nine, so all nine locks are hidden, and tenButton saves LevelNumber
        // 10.
        Game.LevelSelection("rihnoButton", "LevelRihno", 12);
        Assert.DoesNotContain(Enumerable.Range(1, 9), i => Game.Shown("Lock" + i));
        Game.Do("click tenButton", "wait 0.02");
        Assert.Equal(10, PlayerPrefs.GetInt("LevelNumber"));
    }

    [Fact]
    public void LocksFollowTheChosenAnimalOnly()
    {
        // Lion progress 5 hides Lock5 and shows Lock6; switching to the wolf shows all nine locks,
        // so the lion's progress is not reused.
        Game.LevelSelection("lionButton", "LevelLion", 5);
        Assert.True(!Game.Shown("Lock5") && Game.Shown("Lock6"));

        Game.Do("click homeButton", "wait 0.1", "click wolfButton", "wait 0.1");
        Assert.All(Enumerable.Range(1, 9), i => Assert.True(Game.Shown("Lock" + i)));
        Assert.Equal(0, PlayerPrefs.GetInt("Level2"));
    }

    [Fact]
    public void LoadingSliderFollowsTheLoadIntoGameplay()
    {
        // The slider is sampled every 0.02 s while scene 3 is loaded, at most 50 times; it must
        // start at 0 and rise at every sample before scene 4 arrives.
        Game.LevelSelection("lionButton");
        Game.Do("click oneButton", "wait 0.02");
        UISlider slider = GameObject.Find("Slider").GetComponent<UISlider>();
        List<float> seen = new List<float>();
        while (Application.loadedLevel == 3 && seen.Count < 50)
        {
            Game.Do("wait 0.02");
            seen.Add(slider.sliderValue);
        }
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal(0, seen[0]);
        Assert.True(seen.Zip(seen.Skip(1), (before, after) => before < after).All(rising => rising));
    }

    [Fact]
    public void LoadingScreenIsOneKeptInstanceShownUntilNoLevelIsLoading()
    {
        // The LoadingScreen from scene 0 is checked by identity: show() during the scene 3 load
        // enables its GUITexture, and in scene 0 it is disabled and still the only instance.
        Game.Start();
        GameObject screen = GameObject.Find("LoadingScreen");
        Game.Do("click playButton", "wait 0.1", "click HomeButton", "wait 0.02");
        LoadingScreen.show();
        Game.Do("wait 0.04");
        Assert.True(screen.GetComponent<GUITexture>().enabled);

        Game.Do("wait 0.2");
        Assert.Equal(0, Application.loadedLevel);
        Assert.False(screen.GetComponent<GUITexture>().enabled);
        Assert.Same(screen, Engine.Shown().Single(o => o.name == "LoadingScreen"));
    }
}
