// Stand-in for UnityEngine.Resources (Unity engine): the host's registered prefabs, and a blank placeholder of the asked type
// for every other path (a placeholder GameObject for untyped loads). The same path and type give the same object.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Resources
	{
		internal static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
		static readonly Dictionary<(string, Type), Object> cache = new Dictionary<(string, Type), Object>();

		public static Object Load(string path) { return Load(path, typeof(GameObject)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		public static Object Load(string path, Type systemTypeInstance)
		{
			Type type = systemTypeInstance == typeof(Object) ? typeof(GameObject) : systemTypeInstance;
			if (cache.TryGetValue((path, type), out Object o))
				return o;
			string name = path.Substring(path.LastIndexOf('/') + 1);
			if (type == typeof(GameObject))
				o = prefabs.TryGetValue(path, out Func<GameObject> build) ? Scenery.Template(build) : new GameObject(name, true, true);
			else
			{
				o = (Object)Activator.CreateInstance(type);
				o.name = name;
			}
			return cache[(path, type)] = o;
		}

		public static T[] LoadAll<T>(string path) where T : Object { return new T[] { Load<T>(path) }; }

		internal static void Forget() { cache.Clear(); }
	}
}
