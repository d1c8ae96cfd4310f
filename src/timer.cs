using UnityEngine;

/// <summary>
/// Level time limit on the "status-bg" object: counts down once a second on scaled time, so a
/// pause stops it, and sets levelFail at zero.
/// </summary>
public class timer : MonoBehaviour
{
    public static bool levelFail;

    public int LevelTime = 120;

    void Start()
    {
        ResumeTicking();
    }

    void Tick()
    {
        LevelTime--;
        if (LevelTime <= 0)
        {
            levelFail = true;
            CancelInvoke("Tick");
        }
    }

    /// <summary>
    /// Sent by GamePlayGUI on resume: the tick starts again, never twice.
    /// </summary>
    void ResumeTicking()
    {
        CancelInvoke("Tick");
        if (LevelTime > 0)
            InvokeRepeating("Tick", 1, 1);
    }
}
