// Stand-in for UnityEngine's display settings and helpers (Unity engine): Screen, Resolution, QualitySettings and its enums, GUIUtility, ColorUtility.
namespace UnityEngine
{
	public static class Screen
	{
		/// <summary>
		/// Fixed at 1920 by 1080 here, while Unity reports the current window size.
		/// </summary>
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }

		public static Resolution[] resolutions
		{
			get
			{
				return new Resolution[]
				{
					new Resolution(800, 600), new Resolution(1024, 768), new Resolution(1280, 720), new Resolution(1280, 800),
					new Resolution(1366, 768), new Resolution(1600, 900), new Resolution(1680, 1050), new Resolution(1920, 1080),
				};
			}
		}
	}

	public struct Resolution
	{
		public int width { get; set; }
		public int height { get; set; }

		public Resolution(int width, int height) { this.width = width; this.height = height; }
	}

	public enum AnisotropicFiltering { Disable, Enable, ForceEnable }

	public enum ShadowProjection { CloseFit, StableFit }

	public static class QualitySettings
	{
		static int level = 3;

		public static string[] names { get { return new string[] { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" }; } }
		public static AnisotropicFiltering anisotropicFiltering { get; set; } = AnisotropicFiltering.Enable;
		public static int antiAliasing { get; set; } = 2;
		public static int vSyncCount { get; set; } = 1;
		public static int masterTextureLimit { get; set; }
		public static int shadowCascades { get; set; } = 2;
		public static float shadowDistance { get; set; } = 40f;

		/// <summary>
		/// Only stores the index; Unity also applies that level's preset values, which this stub
		/// leaves unchanged.
		/// </summary>
		public static void SetQualityLevel(int index) { level = index; }
	}

	public static class GUIUtility
	{
		// The clipboard, kept in memory.
		public static string systemCopyBuffer { get; set; } = "";
	}

	public static class ColorUtility
	{
		public static string ToHtmlStringRGBA(Color color)
		{
			return Hex(color.r) + Hex(color.g) + Hex(color.b) + Hex(color.a);
		}

		static string Hex(float v) { return ((int)System.Math.Round(Mathf.Clamp01(v) * 255f)).ToString("X2"); }
	}
}
