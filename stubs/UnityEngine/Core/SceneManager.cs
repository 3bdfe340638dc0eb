// Stand-in for UnityEngine.SceneManagement (Unity engine): LoadScene takes effect at the end of the frame; scenes are
// built by the host's registered builders (EngineHost.RegisterScene).
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }
		public static Scene GetActiveScene() { return new Scene { name = Engine.activeScene }; }
	}
}
