// Stand-in for Spine.Slot (Spine runtime): holds the slot's current attachment.
namespace Spine
{
	public class Slot
	{
		public Attachment Attachment { get; set; }
	}
}
