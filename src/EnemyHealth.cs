/*
 * Tracks an enemy's hit points, which start at StartingHealth; the hit that brings them to zero or
 * below marks the enemy dead and plays the death clip through its AudioSource.
 */
using UnityEngine;

public class EnemyHealth : MonoBehaviour
{
    public int StartingHealth = 100;

    public int CurentHealth;

    public bool _isDamaged;

    public bool _Isdead;

    public int Score_value = 10;
    Damage _DamageScript;

    public AudioSource _EnemyAudio;

    public AudioClip _DeathClip;

    public Animation _animation;

    void Awake()
    {
        _DamageScript = GetComponent<Damage>();
        CurentHealth = StartingHealth;
        _EnemyAudio = GetComponent<AudioSource>();
        _animation = GetComponent<Animation>();
    }

    void Start()
    {

    }

    void Update()
    {


    }

    public void TakeDamage(int amount)
    {
        // Hits after death are ignored, so the death clip plays once; with 100 health and 100
        // damage the first hit kills and the second returns here.
        if (_Isdead)
        {

            return;
        }

        CurentHealth -= amount;


        Debug.Log("Place Hurting Sound Here");

        if (CurentHealth <= 0)
        {

            _Isdead = true;

            _EnemyAudio.clip = _DeathClip;

            _EnemyAudio.Play();



        }



    }



}
