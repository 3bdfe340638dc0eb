// Stand-in for Spine.Unity.SkeletonDataAsset (Spine runtime): an asset that makes its SkeletonData once and shares it.
namespace Spine.Unity
{
	public class SkeletonDataAsset : UnityEngine.Object
	{
		SkeletonData skeletonData;

		public SkeletonDataAsset()
		{
		}

		public SkeletonData GetSkeletonData(bool quiet)
		{
			if (skeletonData == null)
				skeletonData = new SkeletonData();
			return skeletonData;
		}
	}
}
