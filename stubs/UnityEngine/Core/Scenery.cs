// Stand-in for Unity's scene and prefab contents (Unity engine): blank placeholders for the serialized fields nobody set,
// prefab templates, and Instantiate's copy of a hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Scenery
	{
		const int MaxDepth = 7;
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		// The engine's own bases hold no game data; their state is copied explicitly.
		static bool IsCore(Type t)
		{
			return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)
				|| t == typeof(GameObject) || typeof(Transform).IsAssignableFrom(t);
		}

		static readonly Dictionary<Type, FieldInfo[]> fields = new Dictionary<Type, FieldInfo[]>();

		static FieldInfo[] FieldsOf(Type type)
		{
			if (fields.TryGetValue(type, out FieldInfo[] found))
				return found;
			List<FieldInfo> list = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(object) && !IsCore(t); t = t.BaseType)
				list.AddRange(t.GetFields(Declared));
			return fields[type] = list.ToArray();
		}

		static bool Creatable(Type t)
		{
			return typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour);
		}

		static bool PlainSerializable(Type t)
		{
			return t.IsClass && !t.IsAbstract && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t)
				&& !typeof(Object).IsAssignableFrom(t) && !(t.Namespace ?? "").StartsWith("System") && t.GetConstructor(Type.EmptyTypes) != null;
		}

		internal static GameObject Child(Transform parent, string name)
		{
			GameObject go = new GameObject(name, parent.go.asset, true);
			go.transform.SetParent(parent, false);
			return go;
		}

		// GetComponent on a placeholder: the missing component, its fields filled.
		internal static Component Supply(GameObject go, Type type)
		{
			return Creatable(type) ? go.Add(type, 0, true) : null;
		}

		// Gives each empty serialized field of target (a component, or a plain serializable object inside one) a blank value.
		internal static void Fill(object target, Component owner, int depth)
		{
			foreach (FieldInfo f in FieldsOf(target.GetType()))
			{
				if (f.IsInitOnly || f.IsLiteral || f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)))
					continue;
				if (f.GetValue(target) != null)
					continue;
				object v = Blank(f.FieldType, f.Name, owner, depth, f.IsDefined(typeof(HideInInspector), false));
				if (v != null)
					f.SetValue(target, v);
			}
		}

		// Hidden fields get no object: nobody could have set them in a scene, and the game keeps its state in them.
		static object Blank(Type t, string name, Component owner, int depth, bool hidden)
		{
			if (t == typeof(string))
				return "";
			if (t.IsArray)
				return Array.CreateInstance(t.GetElementType(), 0);
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
				return Activator.CreateInstance(t);
			if (typeof(Object).IsAssignableFrom(t))
			{
				if (hidden || depth >= MaxDepth)
					return null;
				if (t == typeof(GameObject))
					return Child(owner.transform, name);
				if (typeof(Transform).IsAssignableFrom(t))
					return Child(owner.transform, name).transform;
				if (typeof(Component).IsAssignableFrom(t))
				{
					if (t.Assembly != typeof(Object).Assembly && !typeof(UI.Graphic).IsAssignableFrom(t) && !typeof(UI.Selectable).IsAssignableFrom(t))
					{
						// A game class (not a UI element): the scene's one object of that type. Where the scene holds several
						// (or only the owner itself), the field is state the game sets, and stays null. Placeholders are
						// layout and never shared, and so is a game component on a UI element (a tooltip on a text).
						// A part of a window or prefab points at the one it sits in.
						for (Transform up = owner.transform.parentTf; up != null; up = up.parentTf)
						{
							Component around = up.go.components.FirstOrDefault(t.IsInstanceOfType);
							if (around != null)
								return around;
						}
						Component[] held = Pool(owner, t).Where(c => !c.gameObject.placeholder && !OnUIElement(c)).Take(2).ToArray();
						if (held.Length > 0)
							return held.Length == 1 && !ReferenceEquals(held[0], owner) ? held[0] : null;
					}
					return Creatable(t) ? Child(owner.transform, name).Add(t, depth + 1, true) : null;
				}
				if (t.IsAbstract || t.GetConstructor(Type.EmptyTypes) == null)
					return null;
				Object asset = (Object)Activator.CreateInstance(t);
				asset.name = name;
				return asset;
			}
			if (PlainSerializable(t) && depth < MaxDepth)
			{
				object o = Activator.CreateInstance(t);
				Fill(o, owner, depth + 1);
				return o;
			}
			return null;
		}

		static bool OnUIElement(Component c)
		{
			return c.gameObject.components.Any(x => x is UI.Graphic || x is UI.Selectable);
		}

		// The components of that type a field may point at: the running scenes', and for a template its own hierarchy's too.
		static IEnumerable<Component> Pool(Component owner, Type t)
		{
			if (owner.go.asset)
				return owner.transform.root.go.Walk(true).Where(t.IsInstanceOfType).Concat(Engine.GameComponents(t));
			return Engine.GameComponents(t);
		}

		internal static GameObject Template(Func<GameObject> build)
		{
			Engine.assetBuild++;
			Engine.suspend++;
			try
			{
				GameObject root = build();
				foreach (Component c in root.Walk(true).ToArray())
					Fill(c, c, 0);
				return root;
			}
			finally
			{
				Engine.assetBuild--;
				Engine.suspend--;
			}
		}

		// Clones the hierarchy into the running scene; references into it point into the clone. Then Awake/OnEnable run.
		internal static Object Instantiate(Object original, Transform parent)
		{
			if (original == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			if (src == null)
			{
				Object copy = original.Copy();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject root;
			Engine.suspend++;
			try
			{
				root = Dup(src, map);
				root.name = src.name + "(Clone)";
				foreach (var pair in map.ToArray())
					if (pair.Key is Component c && !(c is Transform))
						CopyFields(c, pair.Value, map, 0);
				root.transform.SetParent(parent, false);
			}
			finally
			{
				Engine.suspend--;
			}
			if (root.activeInHierarchy)
				Engine.Activate(root);
			return map[original];
		}

		static GameObject Dup(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.name, false, src.placeholder) { tag = src.tag, layer = src.layer };
			go.SetActive(src.activeSelf);
			go.transform.CopyFrom(src.transform);
			map[src] = go;
			map[src.transform] = go.transform;
			foreach (Component c in src.components)
			{
				if (c is Transform)
					continue;
				Component n = go.Add(c.GetType(), -1, false);
				if (c is Behaviour b)
					((Behaviour)n).enabled = b.enabled;
				map[c] = n;
			}
			foreach (Transform t in src.transform.children)
				Dup(t.go, map).transform.SetParent(go.transform, false);
			return go;
		}

		static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth)
		{
			foreach (FieldInfo f in FieldsOf(src.GetType()))
				if (!f.IsLiteral)
					f.SetValue(dst, CloneValue(f.GetValue(src), f.GetValue(dst), map, depth));
		}

		// Values are copied; objects of the cloned hierarchy are remapped; lists and arrays are copied; plain serializable
		// objects are copied field by field. Delegates and other objects the clone's constructor made stay the clone's own.
		static object CloneValue(object v, object fresh, Dictionary<Object, Object> map, int depth)
		{
			switch (v)
			{
				case null:
					return null;
				case Object o:
					return map.TryGetValue(o, out Object m) ? m : o;
				case Delegate _:
					return fresh;
				case string _:
				case ValueType _:
					return v;
				case Array a:
					Array arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
					for (int i = 0; i < a.Length; i++)
						arr.SetValue(CloneValue(a.GetValue(i), null, map, depth), i);
					return arr;
			}
			Type t = v.GetType();
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)v)
					if (!(e is Delegate))
						list.Add(CloneValue(e, null, map, depth));
				return list;
			}
			if (PlainSerializable(t) && depth < MaxDepth)
			{
				object n = Activator.CreateInstance(t);
				CopyFields(v, n, map, depth + 1);
				return n;
			}
			return fresh ?? v;
		}
	}
}
