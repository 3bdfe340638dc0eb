/*
 * Lets the player pick a room in the office scene with the mouse, then shows that room's data
 * panel and highlight. It also defines a tooltip data type that lists the room's active effects.
 * Start caches the current office level's room list, wires the panel to this controller and
 * registers the furniture-edit canvas. Update then raycasts for rooms: a hit on a new room turns
 * off the old highlight, finds the matching Room and opens the panel, while a miss outside edit
 * mode closes it. current_room_obj and current_room hold the selection that these methods share.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class RoomDataPanelTooltipData : TooltipData
{ 
    public RoomData room_data_ref;
    public List<string> Effects = new List<string>();
    /// <summary>
    /// Builds two parallel columns, labels in left_t and values in right_t, adding one line to each
    /// for every effect that differs from neutral (0 for added scores, 1 for multipliers);
    /// room_data_ref must be set first. Multipliers show as a percent change: 1.15 gives
    /// 1.15*100-100 = 15, printed "15.0%".
    /// </summary>
    public override void create_data_text()
    {
        string left_t = "";
        string right_t = "";
        if (room_data_ref.get_face_score_add_from_brightness() != 0)
        {
            left_t = left_t + MultiLanguageTable.GetText("face_score_brought_by_brightness") + "\n";
            right_t = right_t + room_data_ref.get_face_score_add_from_brightness().ToString("F0") + "\n";
        }
        if (room_data_ref.get_room_tired_recover_effect() != 1f)
        {
            left_t = left_t + MultiLanguageTable.GetText("tired_decrease_brought_by_comfort") + "\n";
            // Adds two lines, for the tired decrease and recover multipliers, each with one label
            // and one value so the columns stay aligned.
            right_t = right_t + ((room_data_ref.get_room_tired_decrease_effect() * 100f) - 100f).ToString("F1") + "%\n";
            left_t = left_t + MultiLanguageTable.GetText("tired_increase_brought_by_comfort") + "\n";
            right_t = right_t + ((room_data_ref.get_room_tired_recover_effect() * 100f) - 100f).ToString("F1") + "%\n";
        }
        if (room_data_ref.get_room_fans_increase_effect() != 1f)
        {
            left_t = left_t + MultiLanguageTable.GetText("fan_increase_brought_by_beauty") + "\n";
            right_t = right_t + ((room_data_ref.get_room_fans_increase_effect() * 100f) - 100f).ToString("F1") + "%\n";
        }
        if (room_data_ref.get_fitness_from_room() != 1f)
        {
            left_t = left_t + MultiLanguageTable.GetText("fitness_effectd_by_furniture") + "\n";
            // The format "+#;-#;0" signs the value and drops decimals: a multiplier of 1.2 shows
            // as "+20%", 0.9 as "-10%".
            right_t = right_t + ((room_data_ref.get_fitness_from_room() * 100f) - 100f).ToString("+#;-#;0") + "%\n";
        }
		if(room_data_ref.get_face_score_add_from_FaceScoreFurniture() != 0)
		{
			left_t = left_t + MultiLanguageTable.GetText ("face_score_added_by_furniture_and_suits") + "\n";
			right_t = right_t + room_data_ref.get_face_score_add_from_FaceScoreFurniture().ToString("+#;-#;0") + "\n";
		}
		// With no effect lines the left column gets a single message and the right column stays
		// empty.
		if(left_t == "")
		{
			left_t += MultiLanguageTable.GetText("no_effect_in_this_room");
		}
        // Every added line ends in a newline, so each split result ends with an empty entry;
        // "a\nb\n" gives ["a","b",""].
        left_texts = System.Text.RegularExpressions.Regex.Split(left_t, "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        right_texts = System.Text.RegularExpressions.Regex.Split(right_t, "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
    }
    public override void update_data()
    {
        base.update_data();
    }

}

public class RoomDataPanelMouseController : MonoBehaviour {

	public FurEditWindow edit_Window;
	public RoomDataPanel data_panel_ref;
    private RaycastHit hit;

    [HideInInspector]
    public GameObject current_room_obj;

    [HideInInspector]
    public Room current_room;

    //room UI stuff
    [HideInInspector]
    public List<Room> room_list_ref;
    public Canvas fureditsystem_canvas;

	// Use this for initialization
	void Start () {
        room_list_ref = Globals.office_scene.office_list[Globals.self.office_level].rooms;
        Globals.office_scene.room_data_panel = this.data_panel_ref;
        data_panel_ref.controller_ref = this;
        data_panel_ref.init_panel();

        Globals.LevelController.AddCanvas(fureditsystem_canvas);
        Globals.office_scene.fureditsystem_canvas = fureditsystem_canvas;
	}
	
	// Update is called once per frame
	void Update () {
        // While the edit window is open, rooms are picked by hover every frame and no click is
        // needed.
        if (edit_Window.gameObject.activeSelf)
        {
            RaycastFindRoom();
            return;
        }
        if (Input.GetMouseButtonDown(0))
        {
            RaycastFindRoom();
        }
	}

    void RaycastFindRoom()
    {
        // Picking is skipped while the menu is open or the pointer is over a UI canvas, so clicks
        // on UI do not change the selected room.
        if (Globals.office_scene.menu.IsOpen() || Globals.input.GetFingerByID(0).IsPositionOnCanvas(Input.mousePosition)) return;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        Debug.DrawRay(ray.origin, ray.direction * 10000f, Color.green, 3f);

        // Only colliders on the RoomDataPanelCtrl layer within 2000 units count as rooms.
        if (Physics.Raycast(ray, out hit, 2000f, (1 << LayerMask.NameToLayer("RoomDataPanelCtrl"))))
        {
            // A highlighted girl blocks room selection and leaves the panel as it is.
            if (Globals.office_scene.high_lighted_girl != null)
            {
                return;
            }
           
            if (pointer_check()) return; 
            // Hitting the already selected room again does nothing, so hovering over it in edit
            // mode does not reopen the panel each frame.
            if (current_room_obj == hit.collider.gameObject)
            {
                return;
            }
            // If the previously selected object has no Highlighter component, the names of it and
            // its two parents are logged and the selection stays unchanged.
            if (current_room_obj != null)
            {
                if (current_room_obj.GetComponent<HighlightingSystem.Highlighter>() == null)
                {
                    Debug.LogError(current_room_obj.name + "," + current_room_obj.transform.parent.gameObject.name + "," + current_room_obj.transform.parent.parent.gameObject.name);
                    return;
                }
            }
            if (current_room != null)
            {
                HighlightOff();
            }
            // Stored before OpenDataPanelForThisRoom, which does nothing while current_room_obj is
            // null.
            current_room_obj = hit.collider.gameObject;
            OpenDataPanelForThisRoom();
            return;
        }
        // A miss closes the panel only outside edit mode; in edit mode the last room stays
        // selected while the pointer wanders.
        if (!edit_Window.gameObject.activeSelf)
        {
            CloseDataPanel();
        }
    }

    /// <summary>
    /// Finds the Room whose room_in_office is the object from the last raycast hit (the hit field,
    /// not current_room_obj), makes it current, hands it to the panel, opens the panel and
    /// highlights the room. If no room matches, the object's name and its two parents' names are
    /// logged and current_room keeps its old value.
    /// </summary>
    public void OpenDataPanelForThisRoom()
    {
        if (current_room_obj != null)
        {
            foreach (Room room in room_list_ref)
            {
                if (room.room_in_office == hit.collider.gameObject)
                {
                    current_room = room;
                    data_panel_ref.current_room_ref = room;
                    data_panel_ref.Open();
                    HighlightOn();
                    return;
                }
            }
            Debug.LogError(current_room_obj.name + "," + current_room_obj.transform.parent.gameObject.name + "," + current_room_obj.transform.parent.parent.gameObject.name);
        }
    }

    /// <summary>
    /// Fades out the current room's highlight, closes the panel and clears current_room_obj, so the
    /// next hit on any room, even the same one, opens the panel again.
    /// </summary>
    public void CloseDataPanel()
    {
        HighlightOff();
        data_panel_ref.Close();
        current_room_obj = null;
    }

    /// <summary>
    /// Shows a constant highlight at once with see-through turned off; current_room must be
    /// non-null.
    /// </summary>
    public void HighlightOn()
    {
        current_room.room_highlighter.SeeThroughOff();
        current_room.room_highlighter.ConstantOnImmediate();
    }

    /// <summary>
    /// Fades the highlight off over 0.25 seconds; with no current room it does nothing.
    /// </summary>
    public void HighlightOff()
    {
        if (current_room != null)
        {
            if (current_room.room_highlighter == null)
            {
                Debug.LogError(current_room.gameObject.name);
            }
            current_room.room_highlighter.ConstantOff(0.25f);
        }
    }

    /// <summary>
    /// Raycasts the UI under the mouse through the current EventSystem and returns true only when
    /// the first result has a Button, so a click on a button over a room is not also a room pick;
    /// other UI or no UI gives false.
    /// </summary>
    public bool pointer_check()
    {
        PointerEventData pointer_data = new PointerEventData(EventSystem.current);
        pointer_data.position = Input.mousePosition;

        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(pointer_data, results);
        if (results.Count > 0)
        {
            if (results[0].gameObject.GetComponent<UnityEngine.UI.Button>() != null)
            {
                return true;
            }
            else return false;
        }
        return false;
    }

}
