/*
 * Deals hit damage on trigger contact: a collider tagged Enemy or Stage gets the blood prefab
 * spawned at its pose and loses _perShootDamge health through its EnemyHealth, if it has one.
 */
using UnityEngine;

public class Damage : AS_BulletHiter
{
    public int _perShootDamge = 100;

    EnemyHealth _EnemyHealth;

    public GameObject bloodParticals;

    public GameObject shield;

    void Awake()
    {

        _EnemyHealth = GetComponent<EnemyHealth>();
        // The Shield object is looked up by tag once on Awake, and the result is null if no active
        // object has that tag.
        shield = GameObject.FindGameObjectWithTag("Shield");
    }

    void Start()
    {


    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.collider.tag == "Enemy" || other.collider.tag == "Stage")
        {

            GameObject.Instantiate(bloodParticals, other.gameObject.transform.position, other.gameObject.transform.rotation);

            if (other.gameObject.GetComponent<EnemyHealth>())
            {
                other.gameObject.GetComponent<EnemyHealth>().TakeDamage(_perShootDamge);

            }
        }
    }
}
