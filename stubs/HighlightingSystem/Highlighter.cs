// Stand-in for HighlightingSystem.Highlighter (Highlighting System asset): holds the highlight state src sets.
using UnityEngine;

namespace HighlightingSystem
{
	public class Highlighter : MonoBehaviour
	{
		public bool seeThrough = true;
		public bool constant;
		public Color constantColor;
		public float fadeTime;

		public void SeeThroughOff()
		{
			seeThrough = false;
		}

		public void ConstantOnImmediate()
		{
			constant = true;
			fadeTime = 0f;
		}

		public void ConstantOnImmediate(Color color)
		{
			constantColor = color;
			ConstantOnImmediate();
		}

		// Turns the constant highlight off, fading over the given seconds.
		public void ConstantOff(float time)
		{
			constant = false;
			fadeTime = time;
		}
	}
}
