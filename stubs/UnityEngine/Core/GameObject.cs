// Stand-in for UnityEngine.GameObject (Unity engine): name, tag, layer, active state, components, and the static finders.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		// asset: a prefab template or loaded resource, outside the scene. placeholder: stands for layout nobody wrote.
		// keep: a root kept by DontDestroyOnLoad.
		internal bool asset, placeholder, keep;
		bool active = true;
		readonly Transform tf;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, Engine.assetBuild > 0, false) { }
		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type t in components)
				AddComponent(t);
		}
		internal GameObject(string name, bool asset, bool placeholder)
		{
			this.name = name;
			this.asset = asset;
			this.placeholder = placeholder;
			// Every object gets a RectTransform here, unlike Unity, where a new GameObject gets a
			// plain Transform.
			tf = new RectTransform();
			tf.go = this;
			components.Add(tf);
			if (!asset)
				Engine.objects.Add(this);
		}

		public Transform transform { get { return tf; } }
		public GameObject gameObject { get { return this; } }
		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return !asset && active && (tf.parentTf == null || tf.parentTf.go.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value)
				return;
			bool was = activeInHierarchy;
			active = value;
			Engine.ActiveChanged(this, was);
		}

		public bool CompareTag(string tag) { return this.tag == tag; }

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		// On a placeholder the missing component is made (see Scenery).
		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					return c;
			return placeholder ? Scenery.Supply(this, type) : null;
		}

		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			foreach (Component c in Walk(includeInactive))
				if (c is T t)
					return t;
			return placeholder ? (T)(object)Scenery.Supply(this, typeof(T)) : default(T);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return Walk(includeInactive).OfType<T>().ToArray(); }

		public T GetComponentInParent<T>()
		{
			for (Transform t = tf; t != null; t = t.parentTf)
				foreach (Component c in t.go.components)
					if (c is T r)
						return r;
			return default(T);
		}

		// This object's components, then its children's depth first (inactive children only when asked).
		internal IEnumerable<Component> Walk(bool includeInactive)
		{
			foreach (Component c in components.ToArray())
				yield return c;
			foreach (Transform child in tf.children.ToArray())
				if (includeInactive || child.go.active)
					foreach (Component c in child.go.Walk(includeInactive))
						yield return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type componentType) { return Add(componentType, -1, true); }

		// fillDepth >= 0 gives the new component's empty serialized fields placeholders (see Scenery).
		internal Component Add(Type type, int fillDepth, bool require)
		{
			if (typeof(Transform).IsAssignableFrom(type))
				return tf;
			if (require)
				foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
					if (r.m_Type0 != null && !components.Any(c => r.m_Type0.IsInstanceOfType(c)))
						Add(r.m_Type0, fillDepth, true);
			Component comp = (Component)Activator.CreateInstance(type, true);
			comp.go = this;
			components.Add(comp);
			if (comp is MonoBehaviour mb)
				Engine.Register(mb);
			if (fillDepth >= 0)
				Scenery.Fill(comp, comp, fillDepth);
			Engine.Added(comp);
			return comp;
		}

		// Active objects only; "a/b" matches an object b whose parent is named a.
		public static GameObject Find(string name)
		{
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject go in Engine.Live())
			{
				if (!go.activeInHierarchy || go.name != parts[parts.Length - 1])
					continue;
				Transform t = go.tf;
				int i = parts.Length - 1;
				while (i > 0 && t.parentTf != null && t.parentTf.name == parts[i - 1])
				{
					t = t.parentTf;
					i--;
				}
				if (i == 0 && (!name.StartsWith("/") || t.parentTf == null))
					return go;
			}
			return null;
		}

		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
		/// <summary>
		/// An undefined tag gives an empty array here, unlike Unity, which throws for a tag that is
		/// not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.Live().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			// Only a MeshRenderer is added here, while Unity's primitives also get a MeshFilter
			// holding the shape's mesh and a collider.
			GameObject go = new GameObject(type.ToString());
			go.AddComponent<MeshRenderer>();
			return go;
		}
	}
}
