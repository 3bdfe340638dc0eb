/*
 * Destroys this object, or its whole root hierarchy when destroyRoot is set, deadTime seconds
 * after it wakes.
 */
using UnityEngine;

public class DeadTime : MonoBehaviour
{
    // Use this for initialization
    void Awake()
    {
        Destroy(destroyRoot ? transform.root.gameObject : gameObject, deadTime);
    }

    public float deadTime = 1.5f;
    public bool destroyRoot = false;
}
