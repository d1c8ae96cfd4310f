using UnityEngine;

/// <summary>
/// The non-stag enemies (Lion, Boar, Rhino, Wolf): a near miss makes them escape, and once their
/// EnemyHealth is dead they play the death animation and are removed, as StagEnemy does.
/// </summary>
public class Enemy : MonoBehaviour
{
    public static bool Timout;

    EnemyHealth _EnemyHealth;

    Animation Anim;

    void Awake()
    {
        _EnemyHealth = GetComponent<EnemyHealth>();
        Anim = GetComponent<Animation>();
    }

    void Update()
    {
        if (_EnemyHealth._Isdead)
        {
            Anim.Play("death");
            Destroy(gameObject, 2.3f);
        }
    }

    /// <summary>
    /// Sent by Shield when a bullet passes through the enemy's shield.
    /// </summary>
    void EsccapeAnimation()
    {
        Shield._Escape = true;
        Anim.Play("run");
    }
}
