using UnityEngine;
using Xunit;

public class LevelSelectionTests
{
    [Fact]
    public void LionProgressThreeOpensLevelsTwoToFourOnly()
    {
        Host.Start();
        PlayerPrefs.SetInt("LevelLion", 3);
        foreach (string command in new[] { "click playButton", "wait 0.1", "click lionButton", "wait 0.1", "click fiveButton", "wait 0.1" })
            Host.Command(command);

        Assert.False(GameObject.Find("Lock1") || GameObject.Find("Lock2") || GameObject.Find("Lock3"));
        Assert.True(GameObject.Find("Lock4"));
        Assert.Equal(2, Application.loadedLevel);
    }
}
