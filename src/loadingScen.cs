/*
 * Declares only empty Start and Update methods, so it does nothing at runtime.
 */
using UnityEngine;

public class loadingScen : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {
    }
}
