// Stand-in for UnityEngine.Animator, Animation and AnimationState (Unity engine): state holders; no clip is ever played.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		public float speed { get; set; } = 1f;

		// A blank controller with no clips, so a placeholder animator can be read like a real one.
		public RuntimeAnimatorController runtimeAnimatorController { get; set; } = new RuntimeAnimatorController();

		public void Play(string stateName) { }
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState state))
					states[name] = state = new AnimationState { name = name };
				return state;
			}
		}

		public bool Play(string animation) { return true; }
	}

	public class AnimationState
	{
		public string name { get; set; }
		public float speed { get; set; } = 1f;
		public float length { get; set; }
	}
}
