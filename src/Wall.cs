using UnityEngine;

/// <summary>
/// Part of the old block map (Block); nothing else uses it.
/// </summary>
public class Wall : MonoBehaviour
{
}
