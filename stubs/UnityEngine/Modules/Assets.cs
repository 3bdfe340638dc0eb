// Stand-in for the UnityEngine asset classes (Unity engine): Texture, Texture2D, Sprite, Material, Shader, Font, AudioClip, AnimationClip, RuntimeAnimatorController as plain holders.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		Color[] pixels = new Color[0];

		public Texture2D() { }
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
		{
			Color[] block = new Color[blockWidth * blockHeight];
			for (int j = 0; j < blockHeight; j++)
				for (int i = 0; i < blockWidth; i++)
					block[j * blockWidth + i] = pixels[(y + j) * width + x + i];
			return block;
		}

		/// <summary>
		/// Any array length is stored as given, with no check against width * height as Unity
		/// makes; a short array makes later GetPixels reads past its end throw.
		/// </summary>
		public void SetPixels(Color[] colors) { pixels = (Color[])colors.Clone(); }

		// Nothing is uploaded: the pixels are already kept.
		public void Apply() { }
	}

	public class Sprite : Object
	{
		public Rect rect { get; set; }
		public Rect textureRect { get; set; }
		public Texture2D texture { get; set; }
	}

	public class Shader : Object
	{
		/// <summary>
		/// Always returns a new shader with that name, whereas Unity returns null when no shader
		/// has the name.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public Shader shader { get; set; }
		public Texture mainTexture { get; set; }

		public Material() { }
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source)
		{
			name = source.name;
			shader = source.shader;
			mainTexture = source.mainTexture;
			floats = new Dictionary<string, float>(source.floats);
			colors = new Dictionary<string, Color>(source.colors);
		}

		public void SetFloat(string name, float value) { floats[name] = value; }
		public void SetColor(string name, Color value) { colors[name] = value; }
	}

	public class Font : Object { }

	public class AudioClip : Object
	{
		public float length { get; set; }
	}

	public class AnimationClip : Object
	{
		public float length { get; set; }
	}

	public class RuntimeAnimatorController : Object
	{
		public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
	}
}
