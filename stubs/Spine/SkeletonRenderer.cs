// Stand-in for Spine.Unity.SkeletonRenderer (Spine runtime): a component that src only looks up.
using UnityEngine;

namespace Spine.Unity
{
	public class SkeletonRenderer : MonoBehaviour
	{
	}
}
