// Stand-in for UnityStandardAssets.ImageEffects (Unity standard assets): camera effects holding the values src tweens.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class Bloom : MonoBehaviour
	{
		public float bloomIntensity;
	}

	public class BlurOptimized : MonoBehaviour
	{
		public int blurIterations;
		public float blurSize;
	}

	public class VignetteAndChromaticAberration : MonoBehaviour
	{
		public float intensity;
		public float blur;
	}

	public class ScreenOverlay : MonoBehaviour
	{
		public float intensity;
	}
}
