using UnityEngine;

/// <summary>
/// Sits on each enemy, where BoarAnimator looks it up.
/// </summary>
public class Status : MonoBehaviour
{
}
