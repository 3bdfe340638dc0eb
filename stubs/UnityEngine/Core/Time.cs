// Stand-in for UnityEngine.Time (Unity engine): a clock the frame loop advances by 1/60 s of real time a frame.
namespace UnityEngine
{
	public static class Time
	{
		internal const float FrameTime = 1f / 60f;
		internal static double now, real;
		internal static bool inFixed;
		static float dt, udt;
		static int frames;

		public static float time { get { return (float)now; } }
		public static float deltaTime { get { return inFixed ? fixedDeltaTime : dt; } }
		public static float timeScale { get; set; } = 1f;
		public static float unscaledTime { get { return (float)real; } }
		public static float unscaledDeltaTime { get { return udt; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static int frameCount { get { return frames; } }
		public static float realtimeSinceStartup { get { return (float)real; } }

		/// <summary>
		/// Each frame counts exactly 1/60 s, whatever time really passed, unlike Unity, which
		/// measures each frame's real duration.
		/// </summary>
		internal static void Advance()
		{
			frames++;
			udt = FrameTime;
			real += 1.0 / 60.0;
			dt = FrameTime * timeScale;
			now += (double)FrameTime * timeScale;
		}

		internal static void Reset()
		{
			now = real = 0;
			dt = udt = 0f;
			frames = 0;
			inFixed = false;
			timeScale = 1f;
			fixedDeltaTime = 0.02f;
		}
	}
}
