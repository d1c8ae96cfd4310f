/*
 * Caches the Animation, Enemy, Status and EnemyHealth components from its own GameObject at start;
 * its per-frame update does nothing.
 */
using UnityEngine;

public class BoarAnimator : MonoBehaviour
{
    Animation Anim;

    Enemy _EnemyScript;

    Status _StatusScript;

    public int Enemy_Count;

    public bool Chase_Palyer;
    public bool _defaultAnimataion;

    EnemyHealth _enemyHealth;

    void Start()
    {

        Anim = GetComponent<Animation>();
        _EnemyScript = GetComponent<Enemy>();
        _StatusScript = GetComponent<Status>();
        _enemyHealth = GetComponent<EnemyHealth>();
    }

    void Update()
    {
    }
}
