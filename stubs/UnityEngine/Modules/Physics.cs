// Stand-in for UnityEngine physics (Unity engine): Physics, Ray, RaycastHit, LayerMask, Collider, BoxCollider, CharacterController. There is no physics: a raycast hits nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = -5)
		{
			hitInfo = default(RaycastHit);
			return false;
		}

		public static bool GetIgnoreLayerCollision(int layer1, int layer2) { return false; }
	}

	public struct Ray
	{
		public Vector3 origin { get; set; }
		public Vector3 direction { get; set; }

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; set; }
		public Vector3 point { get; set; }
	}

	public struct LayerMask
	{
		// Unity's built-in layers, and the game's own layers on fixed free numbers.
		static readonly Dictionary<string, int> layers = new Dictionary<string, int>
		{
			{ "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 },
			{ "RoomDataPanelCtrl", 12 }, { "Floor", 13 },
		};

		public static int NameToLayer(string layerName) { return layers.TryGetValue(layerName, out int l) ? l : -1; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;

		// Centred on the object; only a box collider has a size.
		public Bounds bounds { get { return new Bounds(transform.position, Size()); } }

		protected virtual Vector3 Size() { return Vector3.zero; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = Vector3.one;

		protected override Vector3 Size() { return Vector3.Scale(size, transform.lossyScale); }
	}

	public class CharacterController : Collider
	{
		public float radius { get; set; } = 0.5f;
		public Vector3 center { get; set; }
	}
}
