// Stand-in for the UnityEngine.Rendering, UnityEngine.Experimental.Rendering and UnityEngine.Profiling namespaces (Unity engine): src only imports them, so each holds one small type.
namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { Off, On }
}

namespace UnityEngine.Experimental.Rendering
{
	public enum GraphicsFormat { None }
}

namespace UnityEngine.Profiling
{
	public static class Profiler { }
}
