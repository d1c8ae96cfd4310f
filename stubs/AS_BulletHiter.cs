// Stand-in for the shooter kit's AS_BulletHiter, the base class of Damage, which can't be had here.
// Damage calls none of its members.
using UnityEngine;

public class AS_BulletHiter : MonoBehaviour
{
}
