// Stand-in for UnityEngine.Input and KeyCode (Unity engine): key and mouse state that the host sets between frames.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Only a subset of Unity's KeyCode members is declared, each with the same number Unity gives
	/// it.
	/// </summary>
	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Pause = 19, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Delete = 127,
		Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
		KeypadEnter = 271,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
		F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
		RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
		Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6
	}

	public static class Input
	{
		// held: as the host set it; now: held as of this frame; pulse: keys pressed for one frame only.
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), now = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(),
			up = new HashSet<KeyCode>(), pulse = new HashSet<KeyCode>();
		internal static Vector3 mouse;

		public static Vector3 mousePosition { get { return mouse; } }
		public static bool GetKey(KeyCode key) { return now.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }

		internal static void Set(KeyCode key, bool on)
		{
			if (on)
				held.Add(key);
			else
				held.Remove(key);
		}

		internal static void Press(KeyCode key) { pulse.Add(key); }

		internal static void BeginFrame()
		{
			held.UnionWith(pulse);
			down.Clear();
			down.UnionWith(held);
			down.ExceptWith(now);
			up.Clear();
			up.UnionWith(now);
			up.ExceptWith(held);
			now.Clear();
			now.UnionWith(held);
		}

		internal static void EndFrame()
		{
			held.ExceptWith(pulse);
			pulse.Clear();
		}

		internal static void Reset()
		{
			held.Clear();
			now.Clear();
			down.Clear();
			up.Clear();
			pulse.Clear();
			mouse = Vector3.zero;
		}
	}
}
