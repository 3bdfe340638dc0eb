// Stand-in for Spine.Unity.SkeletonGraphic (Spine runtime): a UI portrait whose Skeleton is built from skeletonDataAsset on Initialize.
using UnityEngine;

namespace Spine.Unity
{
	public class SkeletonGraphic : MonoBehaviour
	{
		public SkeletonDataAsset skeletonDataAsset;
		Skeleton skeleton;

		public Skeleton Skeleton
		{
			get
			{
				Initialize(false);
				return skeleton;
			}
		}

		// Without a data asset the skeleton is blank.
		public void Initialize(bool overwrite)
		{
			if (skeleton != null && !overwrite)
				return;
			skeleton = new Skeleton(skeletonDataAsset != null ? skeletonDataAsset.GetSkeletonData(false) : new SkeletonData());
		}
	}
}
