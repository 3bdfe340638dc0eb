using UnityEngine;

/// <summary>
/// The office camera's pivot. The pivot stays at pos_cache, so moving the view means setting
/// pos_cache (CameraCachePos tweens it).
/// </summary>
public class CameraPivotController : MonoBehaviour
{
    public Camera cam_component;

    // The office level's camera limit, set on entering the office and on level-up.
    public Vector3 Restriction_min;

    public Vector3 pos_cache;

    // The camera's orthographic size when zoomed out the most.
    public static float orthographicSize_max = 20f;

    void Awake()
    {
        pos_cache = transform.position;
    }

    void Update()
    {
        transform.position = pos_cache;
    }

    public void LookAtGirl(Girl girl)
    {
        Vector3 pos = girl.transform.position;
        pos.y = pos_cache.y;
        pos_cache = pos;
    }
}
