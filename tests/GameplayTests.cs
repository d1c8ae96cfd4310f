/*
 * Drives gameplay levels through the Game helper and checks spawning, hits, escapes, timers,
 * pause, level-up and level-failed outcomes against scene objects, PlayerPrefs and printed output.
 * Game.Level is the usual entry: it saves the animal's progress key, passes level selection, sets
 * Startup to 2 and asserts scene 4 is loaded. Steps inside a test run in order, and each wait
 * advances the game clock, so the times in the assertions add up along the test. The assembly
 * turns off parallel runs, so the tests never share the static Host at once.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameplayTests
{
    /// <summary>
    /// Searches Engine.Shown() instead of GameObject.Find, so every object with the name counts,
    /// duplicates included; the tests use the count to see how many enemies exist.
    /// </summary>
    static GameObject[] AllNamed(string name)
    {
        return Engine.Shown().Where(o => o.name == name).ToArray();
    }

    [Fact]
    public void EnemyNumberEnemiesSpawnAtTheFirstPointsAndTheSpawnerAddsMore()
    {
        // Lion progress 2 gives two lions at load, one of them at SpwanPoint1, and the label reads
        // EnemiesTotal=2.
        Game.Level("lionButton", "threeButton", "LevelLion", 2);
        GameObject[] lions = AllNamed("LION(Clone)");
        Assert.Equal(2, lions.Length);
        Assert.Equal(GameObject.Find("SpwanPoint1").transform.position.x, lions[1].transform.position.x);
        Assert.Equal("EnemiesTotal=2", GameObject.Find("EnemiesLabel").GetComponent<UILabel>().text);

        // One second later the spawner has added a third, and 50 more seconds add only a fourth,
        // so the count goes 2, 3, 4.
        Game.Do("wait 1");
        Assert.Equal(3, AllNamed("LION(Clone)").Length);
        Game.Do("wait 50");
        Assert.Equal(4, AllNamed("LION(Clone)").Length);
    }

    [Fact]
    public void SpawnCountFollowsEnemyNumberFromOneToFiveOnly()
    {
        // Wolf progress 5 gives five wolves at load, and boar progress 0 gives one, the low end of
        // the range.
        Game.Level("wolfButton", "sixButton", "LevelWolf", 5);
        Assert.Equal(5, AllNamed("WOLF(Clone)").Length);
        Game.Level("boreButton", "oneButton", "LevelBoar");
        Assert.Single(AllNamed("BOAR(Clone)"));

        // EnemyNumber is overwritten with 6 after the level button is clicked but before the wait
        // that loads gameplay, so the spawn reads 6 and, being outside one to five, spawns no
        // lion.
        Game.LevelSelection("lionButton");
        Game.Do("click oneButton");
        PlayerPrefs.SetInt("EnemyNumber", 6);
        Game.Do("wait 0.2");
        Assert.Empty(AllNamed("LION(Clone)"));
    }

    [Fact]
    public void ShotEnemyBleedsDiesOnceAndWhenAllAreGoneTheLevelIsUp()
    {
        // Default progress 0 gives one lion; 0.02 s after the hit, blood, the death clip and the
        // death animation are all expected.
        Game.Level("lionButton", "oneButton");
        GameObject lion = GameObject.Find("LION(Clone)");
        EnemyHealth health = lion.GetComponent<EnemyHealth>();
        Game.Do("hit Bullet LION(Clone)", "wait 0.02");
        Assert.True(Game.Shown("Blood(Clone)"));
        Assert.Same(health._DeathClip, health._EnemyAudio.clip);
        Assert.True(health._EnemyAudio.isPlaying);
        Assert.True(lion.GetComponent<Animation>().IsPlaying("death"));
        // The lion is still present at 2.2 s and gone by 2.4 s, so removal falls between; Win
        // waits 2.4 s per shot for the same reason.
        Game.Do("wait 2.2");
        Assert.True(lion);
        Game.Do("wait 0.2");
        Assert.False(lion);

        // Once LevelUp shows, time is stopped and PauseButton prints that it takes no clicks, so
        // no pause menu opens over it.
        Game.Win();
        Assert.True(Game.Shown("LevelUp"));
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("PauseButton takes no clicks", Game.Do("click PauseButton"));
        Assert.False(Game.Shown("LevelPaused"));
    }

    [Fact]
    public void SecondHitsOnADeadEnemyOrPlayerChangeNothing()
    {
        // Each first hit kills its target. Clearing both clips afterwards lets the second hits
        // prove they play nothing, and both healths stay at 0.
        Game.Level("lionButton", "oneButton");
        EnemyHealth lion = GameObject.Find("LION(Clone)").GetComponent<EnemyHealth>();
        playerHealth player = GameObject.Find("Player").GetComponent<playerHealth>();
        Game.Do("hit Bullet LION(Clone)", "hit Player Detect");
        lion._EnemyAudio.clip = null;
        player.PlayerAudio.clip = null;

        Game.Do("hit Bullet LION(Clone)", "hit Player Detect");
        Assert.Null(lion._EnemyAudio.clip);
        Assert.Equal(0, lion.CurentHealth);
        Assert.Null(player.PlayerAudio.clip);
        Assert.Equal(0, player.CurrentHealth);
    }

    [Fact]
    public void NearMissMakesAnEnemyEscape()
    {
        // Hitting Shield instead of the lion counts as a near miss: the lion runs and the static
        // Shield._Escape is set.
        Game.Level("lionButton", "oneButton");
        Game.Do("hit Bullet Shield", "wait 0.02");
        Assert.True(GameObject.Find("LION(Clone)").GetComponent<Animation>().IsPlaying("run"));
        Assert.True(Shield._Escape);
    }

    [Fact]
    public void StagIdlesThenFleesAndFailsTheLevelUnlessKilledIn15Seconds()
    {
        // The stag idles until the near miss, then runs and moves from its start.
        Game.Level("stageButton", "oneButton", "LevelStag");
        GameObject stag = GameObject.Find("STAG(Clone)");
        Vector3 start = stag.transform.position;
        Assert.True(stag.GetComponent<Animation>().IsPlaying("idle1"));

        Game.Do("hit Bullet Shield", "wait 0.1");
        Assert.True(stag.GetComponent<Animation>().IsPlaying("run"));
        Assert.NotEqual(start, stag.transform.position);
        // The failure falls due 15 s after the escape: absent at 0.1 + 14.5 = 14.6 s, yet at 15.1
        // s the LevelFailed key is 1 and the menu shows.
        Game.Do("wait 14.5");
        Assert.False(Game.Shown("LevelFailed"));
        Game.Do("wait 0.5");
        Assert.Equal(1, PlayerPrefs.GetInt("LevelFailed"));
        Assert.True(Game.Shown("LevelFailed"));
    }

    [Fact]
    public void StagKilledWhileFleeingFailsNothing()
    {
        Game.Level("stageButton", "oneButton", "LevelStag");
        // Killed 2 s into its flight and given 20 s more, the stag is removed and the level never
        // fails.
        Game.Do("hit Bullet Shield", "wait 2", "hit Bullet STAG(Clone)", "wait 20");
        Assert.False(Game.Shown("STAG(Clone)"));
        Assert.Equal(0, PlayerPrefs.GetInt("LevelFailed"));
        Assert.False(Game.Shown("LevelFailed"));

        // Killed late in its flight, the stag's 15 s timer is due before it is removed.
        Game.Level("stageButton", "oneButton", "LevelStag");
        // The 13 + 5 s of waits span the 15 s mark while the dead stag is still in the scene.
        Game.Do("hit Bullet Shield", "wait 13", "hit Bullet STAG(Clone)", "wait 5");
        Assert.Equal(0, PlayerPrefs.GetInt("LevelFailed"));
    }

    [Fact]
    public void EnemyAttackKillsThePlayerAndFailsTheLevel()
    {
        // A hit on Player Detect kills the player at once: dead flag, both blood effects, the
        // playing death clip and the LevelFailed key are all in place with no wait.
        Game.Level("lionButton", "oneButton");
        playerHealth player = GameObject.Find("Player").GetComponent<playerHealth>();
        Game.Do("hit Player Detect");
        Assert.True(player.IsDiedd);
        Assert.True(Game.Shown("BloodSplash(Clone)") && Game.Shown("Blood(Clone)"));
        Assert.Same(player.DeathClip, player.PlayerAudio.clip);
        Assert.True(player.PlayerAudio.isPlaying);
        Assert.Equal(1, PlayerPrefs.GetInt("LevelFailed"));

        // The menu and the stopped time need one more frame, given by the 0.02 s wait.
        Game.Do("wait 0.02");
        Assert.True(Game.Shown("LevelFailed"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void LevelTimeRunningOutFailsTheLevel()
    {
        // LevelTime is cut to 2 after load, so the menu is absent at 1.5 s and shown by 2.1 s;
        // after that PauseButton prints that it takes no clicks.
        Game.Level("lionButton", "oneButton");
        GameObject.Find("status-bg").GetComponent<timer>().LevelTime = 2;
        Game.Do("wait 1.5");
        Assert.False(Game.Shown("LevelFailed"));
        Game.Do("wait 0.6");
        Assert.True(Game.Shown("LevelFailed"));
        Assert.Contains("PauseButton takes no clicks", Game.Do("wait 0.1", "click PauseButton"));
    }

    [Fact]
    public void PauseStopsTheLevelTimeAndResumeTicksOnOnce()
    {
        // LevelTime is read after pausing at 1.5 s; five paused seconds leave it unchanged, and
        // 2.1 s after resume it is exactly two lower, so the paused time is not made up.
        Game.Level("lionButton", "oneButton");
        timer time = GameObject.Find("status-bg").GetComponent<timer>();
        Game.Do("wait 1.5", "click PauseButton");
        int left = time.LevelTime;
        Game.Do("wait 5");
        Assert.Equal(left, time.LevelTime);

        Game.Do("click resumButton", "wait 2.1");
        Assert.Equal(left - 2, time.LevelTime);
    }

    [Fact]
    public void PauseMenuResumesReloadsAndGoesHomeWithAnInterstitial()
    {
        // Pausing shows LevelPaused, stops time and disables the player's CharacterController;
        // resume hides the menu and restores time scale 1.
        Game.Level("lionButton", "oneButton");
        Game.Do("click PauseButton");
        Assert.True(Game.Shown("LevelPaused"));
        Assert.Equal(0, Time.timeScale);
        Assert.False(GameObject.Find("Player").GetComponent<CharacterController>().enabled);
        Game.Do("click resumButton");
        Assert.False(Game.Shown("LevelPaused"));
        Assert.Equal(1, Time.timeScale);

        // Reload is checked by object identity: scene 4 loads again with a new Player and time
        // running.
        GameObject player = GameObject.Find("Player");
        Game.Do("click PauseButton", "click rloadButton", "wait 0.1");
        Assert.Equal(4, Application.loadedLevel);
        Assert.NotSame(player, GameObject.Find("Player"));
        Assert.Equal(1, Time.timeScale);

        // Home prints an interstitial request, is in scene 3 after 0.02 s and reaches scene 0
        // after another 0.2 s.
        Assert.Contains("Interstitial asked for", Game.Do("click PauseButton", "click homeButton", "wait 0.02"));
        Assert.Equal(3, Application.loadedLevel);
        Game.Do("wait 0.2");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void LevelUpNextAdvancesTheAnimalAndHomeGoesHome()
    {
        // From lion progress 0, winning level one and pressing next returns to level selection
        // with LevelLion raised to 1 and Lock1 hidden; Home1 from LevelUp reaches scene 0.
        Game.Level("lionButton", "oneButton");
        Game.Win();
        Game.Do("click nextButton", "wait 0.1");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(1, PlayerPrefs.GetInt("LevelLion"));
        Assert.False(Game.Shown("Lock1"));

        Game.Level("lionButton", "oneButton");
        Game.Win();
        Game.Do("click Home1", "wait 0.3");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void ReplayingAnEarlierLevelKeepsTheProgress()
    {
        // Rihno progress 3 on level two: winning an earlier level leaves the saved 3 as it was.
        Game.Level("rihnoButton", "twoButton", "LevelRihno", 3);
        Game.Win();
        Game.Do("click nextButton");
        Assert.Equal(3, PlayerPrefs.GetInt("LevelRihno"));
    }

    [Fact]
    public void LevelFailedReplaysOrExitsWithLevelFailedCleared()
    {
        // Replay1 reloads gameplay with LevelFailed cleared and time scale back at 1; exitButton
        // returns to level selection, clears the key too and prints an interstitial request.
        Game.Level("lionButton", "oneButton");
        Game.Do("hit Player Detect", "wait 0.1", "click Replay1", "wait 0.1");
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal(0, PlayerPrefs.GetInt("LevelFailed"));
        Assert.False(Game.Shown("LevelFailed"));
        Assert.Equal(1, Time.timeScale);

        string printed = Game.Do("hit Player Detect", "wait 0.1", "click exitButton", "wait 0.1");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(0, PlayerPrefs.GetInt("LevelFailed"));
        Assert.Contains("Interstitial asked for", printed);
    }

    [Fact]
    public void FirstLaunchSetsEveryProgressToZeroOnce()
    {
        // Startup is not set to 2 here as Game.Level would, so the first launch runs: it writes
        // Startup 2 and zeroes LevelLion and LevelWolf, which were 5. The later reload keeps
        // LevelLion at 5, so the zeroing happens once.
        Game.LevelSelection("lionButton", "LevelLion", 5);
        PlayerPrefs.SetInt("LevelWolf", 5);
        Game.Do("click oneButton", "wait 0.2");
        Assert.Equal(2, PlayerPrefs.GetInt("Startup"));
        Assert.Equal(0, PlayerPrefs.GetInt("LevelLion") + PlayerPrefs.GetInt("LevelWolf"));

        PlayerPrefs.SetInt("LevelLion", 5);
        Game.Do("click PauseButton", "click rloadButton", "wait 0.1");
        Assert.Equal(5, PlayerPrefs.GetInt("LevelLion"));
    }

    [Fact]
    public void ScoreIsLoggedEveryFrame()
    {
        Game.Level("lionButton", "oneButton");
        // The output printed during the frames after the hit includes Score0.
        Assert.Contains("Score0", Game.Do("hit Bullet LION(Clone)", "wait 0.1"));
    }
}
