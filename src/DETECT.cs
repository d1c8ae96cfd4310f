/*
 * Acts as a trigger zone that hurts an object named exactly "Player" when it enters: it spawns the
 * Blood prefab at that object's pose and deals 100 damage.
 */
using UnityEngine;

public class DETECT : MonoBehaviour
{
    public bool Playerfound;

    public playerHealth _playerHealth;

    public GameObject Blood;

    void Start()
    {

    }

    void Update()
    {
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Player")
        {

            GameObject.Instantiate(Blood, other.gameObject.transform.position, other.gameObject.transform.rotation);

            Debug.Log(other.collider.name);
            // The damage call needs a playerHealth component, but the blood effect above is
            // spawned either way.
            if (other.gameObject.GetComponent<playerHealth>())
            {
                other.gameObject.GetComponent<playerHealth>().TakeDamage(100);

            }
        }
    }
}
