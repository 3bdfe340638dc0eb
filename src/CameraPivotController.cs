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

    // Whether the walls between the camera and the rooms are hidden (hide_wall_btn).
    public bool walls_hidden = false;

    void Update()
    {
        // Q/E turn the view a quarter round the pivot, as the office's key hint says.
        if (Input.GetKeyDown(KeyCode.Q))
        {
            turn(-90f);
        }
        if (Input.GetKeyDown(KeyCode.E))
        {
            turn(90f);
        }
        transform.position = pos_cache;
    }

    void turn(float degrees)
    {
        // Hidden walls follow the view: the old side's come back, the new side's go.
        bool hidden = walls_hidden;
        if (hidden)
        {
            hide_walls();
        }
        transform.rotation = Quaternion.Euler(0f, transform.eulerAngles.y + degrees, 0f);
        if (hidden)
        {
            hide_walls();
        }
    }

    /// <summary>
    /// hide_wall_btn: hides the office's walls on the camera's side (0, 90, 180 or 270 degrees) and
    /// shows their low versions, or brings them back.
    /// </summary>
    public void hide_walls()
    {
        walls_hidden = !walls_hidden;
        int angle_idx = Mathf.RoundToInt(transform.eulerAngles.y / 90f) % 4;
        OfficeModels office = Globals.office_scene.office_list[Globals.self.office_level];
        foreach (GameObject wall in office.walls_closed_when_hide_list[angle_idx])
        {
            wall.SetActive(!walls_hidden);
        }
        foreach (GameObject wall in office.walls_open_when_hide_list[angle_idx])
        {
            wall.SetActive(walls_hidden);
        }
    }

    public void LookAtGirl(Girl girl)
    {
        Vector3 pos = girl.transform.position;
        pos.y = pos_cache.y;
        pos_cache = pos;
    }
}
