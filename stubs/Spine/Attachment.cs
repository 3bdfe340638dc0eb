// Stand-in for Spine.Attachment (Spine runtime): a named attachment.
namespace Spine
{
	public class Attachment
	{
		public Attachment(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}
}
