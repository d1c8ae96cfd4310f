using UnityEngine;
using Xunit;

public class LevelSelectionTests
{
    [Fact]
    public void LionProgressThreeOpensLevelsTwoToFourOnly()
    {
        LevelGUI levels = null;
        Engine.Reset();
        Engine.Scenes[2] = () =>
        {
            levels = new GameObject("LevelGUI").AddComponent<LevelGUI>();
            foreach (System.Reflection.FieldInfo field in typeof(LevelGUI).GetFields())
                if (field.FieldType == typeof(GameObject))
                {
                    GameObject made = new GameObject(field.Name);
                    made.AddComponent<BoxCollider>();
                    field.SetValue(levels, made);
                }
        };
        PlayerPrefs.SetString("EnemyName", "Lion");
        PlayerPrefs.SetInt("LevelLion", 3);
        Engine.Load(2);
        Engine.Run(0.1f);

        Assert.False(levels.Lock1.activeSelf || levels.Lock2.activeSelf || levels.Lock3.activeSelf);
        Assert.True(levels.Lock4.activeSelf);
        levels.fiveButton.SendMessage("OnClick");
        Engine.Run(0.1f);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(0, PlayerPrefs.GetInt("LevelNumber"));
    }
}
