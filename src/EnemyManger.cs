/*
 * Spawns the enemy picked on an earlier screen: at start, the EnemyName preference selects a
 * prefab from EnemyArray, and EnemyNumber decides how many copies to place, one on each of the
 * first SpwanPoint transforms in order.
 */
using UnityEngine;

public class EnemyManger : MonoBehaviour
{
    public int Enemyindex;
    public GameObject[] EnemyArray;
    public GameObject Enemy;

    public Transform[] SpwanPoint;

    // Use this for initialization
    void Start()
    {
        // EnemyArray must hold Lion, Stage, Bore, Rihno and Wolf prefabs at indices 0 to 4. Any
        // other name leaves Enemy as set in the Inspector.
        if (PlayerPrefs.GetString("EnemyName") == "Lion")
        {
            Enemy = EnemyArray[0];
        }
        else if (PlayerPrefs.GetString("EnemyName") == "Stage")
        {
            Enemy = EnemyArray[1];
        }
        else if (PlayerPrefs.GetString("EnemyName") == "Bore")
        {
            Enemy = EnemyArray[2];
        }
        else if (PlayerPrefs.GetString("EnemyName") == "Rihno")
        {
            Enemy = EnemyArray[3];
        }
        else if (PlayerPrefs.GetString("EnemyName") == "Wolf")
        {
            Enemy = EnemyArray[4];
        }

        // Only values 1 to 5 spawn anything, and the value must not exceed the number of
        // SpwanPoint entries. For example, 3 fills points 0, 1 and 2, while 0, which is the
        // default for a missing key, spawns none.
        if (PlayerPrefs.GetInt("EnemyNumber") == 1)
        {
            spwan(0);
        }
        else if (PlayerPrefs.GetInt("EnemyNumber") == 2)
        {
            spwan(0);
            spwan(1);
        }
        else if (PlayerPrefs.GetInt("EnemyNumber") == 3)
        {
            spwan(0);
            spwan(1);
            spwan(2);
        }
        else if (PlayerPrefs.GetInt("EnemyNumber") == 4)
        {
            spwan(0);
            spwan(1);
            spwan(2);
            spwan(3);
        }
        else if (PlayerPrefs.GetInt("EnemyNumber") == 5)
        {
            spwan(0);
            spwan(1);
            spwan(2);
            spwan(3);
            spwan(4);

        }
    }
    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Places one copy of the selected prefab at the position and rotation of SpwanPoint[index].
    /// </summary>
    void spwan(int index)
    {
        Instantiate(Enemy, SpwanPoint[index].position, SpwanPoint[index].rotation);
    }

 
}
