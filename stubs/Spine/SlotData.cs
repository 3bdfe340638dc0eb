// Stand-in for Spine.SlotData (Spine runtime): a slot's setup attachment name, reached as a field and as a property.
namespace Spine
{
	public class SlotData
	{
		public readonly string name;
		public string attachmentName;

		public SlotData(string name)
		{
			this.name = name;
		}

		public string AttachmentName
		{
			get { return attachmentName; }
			set { attachmentName = value; }
		}
	}
}
