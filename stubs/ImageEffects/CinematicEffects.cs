// Stand-in for UnityStandardAssets.CinematicEffects (Unity cinematic effects): components that src only enables and disables.
using UnityEngine;

namespace UnityStandardAssets.CinematicEffects
{
	public class Bloom : MonoBehaviour
	{
	}

	public class TonemappingColorGrading : MonoBehaviour
	{
	}
}
