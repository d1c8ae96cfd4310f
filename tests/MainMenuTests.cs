/*
 * Checks the main menu after Game.Start: play opens scene 1, the music and sound toggles save
 * "off" in PlayerPrefs and swap which button shows, and startup prints a screenshot request.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests
{
    [Fact]
    public void PlayOpensAnimalSelection()
    {
        Game.Start();
        Game.Do("click playButton", "wait 0.1");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void MusicToggleSwitchesTheOneKeptMusicSource()
    {
        Game.Start();
        // The bgmusic object survives the trip to scene 1 and back: exactly one exists afterwards,
        // it is the same object, and musicoffButton has enabled it again.
        GameObject music = GameObject.FindGameObjectWithTag("bgmusic");
        Game.Do("click musiconButon");
        Assert.False(music.GetComponent<AudioSource>().enabled);
        Assert.Equal("off", PlayerPrefs.GetString("MusicButton"));
        Assert.True(Game.Shown("musicoffButton") && !Game.Shown("musiconButon"));

        Game.Do("click musicoffButton", "click playButton", "wait 0.1", "click HomeButton", "wait 0.3");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Same(music, GameObject.FindGameObjectsWithTag("bgmusic").Single());
        Assert.True(music.GetComponent<AudioSource>().enabled);
        // Calling SoundOnOff on forever._forver disables the source without a button click.
        forever._forver.SoundOnOff();
        Assert.False(music.GetComponent<AudioSource>().enabled);
    }

    [Fact]
    public void SoundToggleMutesAndIsShownFromWhatWasSavedWhenTheMenuOpensAgain()
    {
        Game.Start();
        Game.Do("click soundOnBtton");
        // Muting disables the camera's AudioListener, sets the global volume to 0 and saves "off".
        Assert.False(GameObject.Find("Main Camera").GetComponent<AudioListener>().enabled);
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal("off", PlayerPrefs.GetString("sound"));

        // As on a later launch, the volume is back at 1 when the menu opens with sound saved off.
        AudioListener.volume = 1;
        Game.Do("click playButton", "wait 0.1", "click HomeButton", "wait 0.3");
        // On return to scene 0 the button shown and the volume of 0 come from the saved "off", not
        // from the volume of 1 set before.
        Assert.True(Game.Shown("soundOffButton") && !Game.Shown("soundOnBtton"));
        Assert.Equal("off", PlayerPrefs.GetString("sound"));
        Assert.Equal(0, AudioListener.volume);
        Game.Do("click soundOffButton");
        Assert.True(GameObject.Find("Main Camera").GetComponent<AudioListener>().enabled);
        Assert.Equal(1, AudioListener.volume);
        Assert.True(Game.Shown("soundOnBtton") && !Game.Shown("soundOffButton"));
    }

    [Fact]
    public void ScreenshotIsAskedForAtScaleTwo()
    {
        // Game.Start returns what startup printed, and that includes the screenshot request.
        Assert.Contains("Screenshot.png at scale 2", Game.Start());
    }
}
