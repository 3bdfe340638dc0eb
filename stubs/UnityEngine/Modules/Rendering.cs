// Stand-in for UnityEngine's camera and render components (Unity engine): Camera, Renderer, MeshRenderer, SkinnedMeshRenderer, SpriteRenderer, Light, ParticleSystem, RenderSettings.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public float orthographicSize { get; set; } = 5f;

		// The first enabled camera on an active object tagged "MainCamera", else any camera.
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera cam = go.GetComponent<Camera>();
					if (cam != null && cam.enabled)
						return cam;
				}
				return Object.FindObjectOfType<Camera>();
			}
		}

		// A perspective ray from the camera's position through the screen point.
		public Ray ScreenPointToRay(Vector3 pos)
		{
			float k = 2f * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float aspect = (float)Screen.width / Screen.height;
			Vector3 dir = new Vector3((pos.x / Screen.width - 0.5f) * k * aspect, (pos.y / Screen.height - 0.5f) * k, 1f);
			return new Ray(transform.position, transform.rotation * dir);
		}
	}

	public class Renderer : Component
	{
		Material[] mats = new Material[0];
		bool instanced;

		public bool enabled { get; set; } = true;

		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }

		// Reading materials gives this renderer its own copies of the shared ones, once.
		public Material[] materials
		{
			get
			{
				if (!instanced)
				{
					for (int i = 0; i < mats.Length; i++)
						if (mats[i] != null)
							mats[i] = new Material(mats[i]);
					instanced = true;
				}
				return (Material[])mats.Clone();
			}
			set { mats = (Material[])value.Clone(); instanced = true; }
		}
	}

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = Color.white;
	}

	public class Light : Behaviour
	{
		public float intensity { get; set; } = 1f;
	}

	public class ParticleSystem : Component
	{
		Burst[] bursts = new Burst[0];

		public bool isPlaying { get; private set; }

		public EmissionModule emission { get { return new EmissionModule(this); } }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }

		public struct EmissionModule
		{
			readonly ParticleSystem system;
			internal EmissionModule(ParticleSystem system) { this.system = system; }
			public void SetBursts(Burst[] bursts) { system.bursts = (Burst[])bursts.Clone(); }
		}

		public struct Burst
		{
			public float time;
			public short minCount;
			public short maxCount;
		}
	}

	public static class RenderSettings
	{
		public static Material skybox { get; set; } = new Material();
	}
}
