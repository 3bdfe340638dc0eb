// Stand-in for bl_SelectableText (settings-menu asset, global namespace): an entry told when the pointer enters or leaves its menu.
using UnityEngine;

public class bl_SelectableText : MonoBehaviour
{
	public bool entered;

	public void OnEnter()
	{
		entered = true;
	}

	public void OnExit()
	{
		entered = false;
	}
}
