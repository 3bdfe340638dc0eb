// Stand-in for bl_Input (settings-menu asset, global namespace): named keys read from the engine's key state ("Pause" is Escape or P).
using UnityEngine;

public static class bl_Input
{
	public static bool GetKeyDown(string keyName)
	{
		switch (keyName)
		{
			case "Pause": return Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.P);
		}
		return false;
	}
}
