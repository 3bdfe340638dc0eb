// Stand-in for Spine.MeshAttachment (Spine runtime): mesh data and its region; UpdateUVs maps RegionUVs into the region (unrotated).
namespace Spine
{
	public class MeshAttachment : Attachment
	{
		public int[] triangles;

		public MeshAttachment(string name) : base(name)
		{
		}

		public object RendererObject { get; set; }
		public string Path { get; set; }
		public int[] Bones { get; set; }
		public int[] Edges { get; set; }
		public int[] Triangles { get { return triangles; } set { triangles = value; } }
		public float[] Vertices { get; set; }
		public int WorldVerticesLength { get; set; }
		public int HullLength { get; set; }
		public bool RegionRotate { get; set; }
		public float RegionU { get; set; }
		public float RegionV { get; set; }
		public float RegionU2 { get; set; }
		public float RegionV2 { get; set; }
		public float[] RegionUVs { get; set; }
		public float[] UVs { get; private set; }

		public void UpdateUVs()
		{
			// A null RegionUVs gives empty UVs here, where the Spine runtime reads its length and
			// throws.
			float[] regionUVs = RegionUVs ?? new float[0];
			float[] uvs = new float[regionUVs.Length];
			float width = RegionU2 - RegionU, height = RegionV2 - RegionV;
			for (int i = 0; i + 1 < uvs.Length; i += 2)
			{
				uvs[i] = RegionU + regionUVs[i] * width;
				uvs[i + 1] = RegionV + regionUVs[i + 1] * height;
			}
			UVs = uvs;
		}
	}
}
