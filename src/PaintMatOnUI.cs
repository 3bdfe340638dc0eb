/*
 * On wake, links this item to the office scene's fur edit window, stores its material's name, and
 * makes that material the edit controller's current chosen shared material.
 */
using UnityEngine;

public class PaintMatOnUI : MonoBehaviour
{
	[HideInInspector]
	public FurEditWindow edit_window;
	public Material material_to_choose;
	[HideInInspector]
	public string material_name;

	public void Awake()
	{
		init_item ();
		edit_window.controller.current_choosen_shared_material = material_to_choose;
	}

	public void init_item()
	{
		if (edit_window == null) {
			edit_window = Globals.office_scene.edit_window;
			material_name = material_to_choose.name;
		}
	}
}
