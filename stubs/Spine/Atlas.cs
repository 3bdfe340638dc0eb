// Stand-in for Spine.AtlasRegion, Spine.AtlasPage and Spine.TextureWrap (Spine runtime): plain atlas data.
namespace Spine
{
	public enum TextureWrap
	{
		MirroredRepeat,
		ClampToEdge,
		Repeat
	}

	public class AtlasPage
	{
		public string name;
		public int width, height;
		public TextureWrap uWrap, vWrap;
		public object rendererObject;
	}

	public class AtlasRegion
	{
		public AtlasPage page;
		public int width, height;
		public int originalWidth, originalHeight;
		public bool rotate;
	}
}
