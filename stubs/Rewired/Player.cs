// Stand-in for Rewired.Player (Rewired input asset): actions read the engine's key state, Up/Down/Left/Right -> arrow keys.
using UnityEngine;

namespace Rewired
{
	public class Player
	{
		public readonly int id;

		public Player(int id)
		{
			this.id = id;
		}

		public bool GetButton(string actionName)
		{
			KeyCode key;
			return KeyFor(actionName, out key) && Input.GetKey(key);
		}

		public bool GetButtonDown(string actionName)
		{
			KeyCode key;
			return KeyFor(actionName, out key) && Input.GetKeyDown(key);
		}

		public bool GetButtonUp(string actionName)
		{
			KeyCode key;
			return KeyFor(actionName, out key) && Input.GetKeyUp(key);
		}

		// An action with no mapping is never pressed.
		static bool KeyFor(string actionName, out KeyCode key)
		{
			switch (actionName)
			{
				case "Up": key = KeyCode.UpArrow; return true;
				case "Down": key = KeyCode.DownArrow; return true;
				case "Left": key = KeyCode.LeftArrow; return true;
				case "Right": key = KeyCode.RightArrow; return true;
			}
			key = KeyCode.None;
			return false;
		}
	}
}
