// Stand-in for Spine.Skeleton (Spine runtime): the live skeleton over its SkeletonData.
namespace Spine
{
	public class Skeleton
	{
		public SkeletonData data;

		public Skeleton(SkeletonData data)
		{
			this.data = data;
		}

		// No live slots are kept apart from the data, so the setup pose is always what data holds.
		public void SetSlotsToSetupPose()
		{
		}
	}
}
