using UnityEngine;

public class EnemySpwaner : MonoBehaviour
{
    public GameObject EnemyObject;

    public GameObject Spwanpoints;

    // Use this for initialization
    void Start()
    {

        // The first spawn comes after 1 s, then one every 50 s with no limit. This follows scaled
        // time, so spawning stalls while time scale is 0.
        InvokeRepeating("Spwan", 1, 50);
    }

    // Update is called once per frame
    void Update()
    {
    }

    void Spwan()
    {

        GameObject.Instantiate(EnemyObject, Spwanpoints.transform.position, Spwanpoints.transform.rotation);

    }
}
