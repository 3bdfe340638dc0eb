// Stand-in for the Unity engine's player loop (Unity engine): the live objects, message order, frames, destroys and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<(MonoBehaviour mb, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly List<(Object obj, double due)> timedDoom = new List<(Object, double)>();
		// The game's components in the running scenes by class, for Scenery's lookups.
		static readonly Dictionary<Type, List<Component>> gameComponents = new Dictionary<Type, List<Component>>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		// suspend > 0: objects are being built (scene, prefab, clone) and get no messages yet; assetBuild > 0: a prefab template.
		internal static int suspend, assetBuild;
		internal static string activeScene = "", pendingScene;
		internal static bool quit;
		static double fixedAcc;

		internal static IEnumerable<GameObject> Live() { return objects.Where(g => !g.destroyed); }

		// The most derived parameterless instance method of that name, of any visibility.
		internal static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo m))
				return m;
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethod(name, flags, null, Type.EmptyTypes, null);
			return methods[(type, name)] = m;
		}

		// Exceptions from game code are logged and the loop goes on.
		internal static void Call(MonoBehaviour mb, MethodInfo m)
		{
			if (m == null)
				return;
			try
			{
				if (m.Invoke(mb, null) is IEnumerator routine)
					mb.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}

		static void Send(Component c, string message)
		{
			if (c is MonoBehaviour mb)
				Call(mb, Method(mb.GetType(), message));
		}

		internal static IEnumerable<Component> GameComponents(Type type)
		{
			return gameComponents.Where(p => type.IsAssignableFrom(p.Key)).SelectMany(p => p.Value).Where(c => !c.destroyed);
		}

		internal static void Register(MonoBehaviour mb)
		{
			Type t = mb.GetType();
			mb.update = Method(t, "Update");
			mb.lateUpdate = Method(t, "LateUpdate");
			mb.fixedUpdate = Method(t, "FixedUpdate");
			if (mb.go.asset)
				return;
			behaviours.Add(mb);
			if (t.Assembly != typeof(Object).Assembly)
			{
				if (!gameComponents.TryGetValue(t, out List<Component> list))
					gameComponents[t] = list = new List<Component>();
				list.Add(mb);
			}
		}

		internal static void Added(Component c)
		{
			if (suspend == 0 && c.go.activeInHierarchy)
				Wake(c);
		}

		// Awake once, when first on an active object; then OnEnable if enabled.
		static void Wake(Component c)
		{
			if (c is MonoBehaviour mb && !mb.awoken)
			{
				mb.awoken = true;
				Send(mb, "Awake");
			}
			if (c is Behaviour b && b.enabled && !b.live && !b.destroyed && b.go.activeInHierarchy)
			{
				b.live = true;
				Send(b, "OnEnable");
			}
		}

		// OnDisable if it was enabled; coroutines stop with their object.
		static void Sleep(Component c)
		{
			if (c is Behaviour b && b.live)
			{
				b.live = false;
				Send(b, "OnDisable");
			}
			if (c is MonoBehaviour mb)
				Coroutine.StopAll(mb);
		}

		internal static void Activate(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (!go.activeInHierarchy)
					return;
				Wake(c);
			}
			foreach (Transform t in go.transform.children.ToArray())
				if (t.go.activeInHierarchy)
					Activate(t.go);
		}

		static void Deactivate(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				Sleep(c);
			foreach (Transform t in go.transform.children.ToArray())
				Deactivate(t.go);
		}

		internal static void ActiveChanged(GameObject go, bool was)
		{
			if (suspend > 0)
				return;
			bool now = go.activeInHierarchy;
			if (now && !was)
				Activate(go);
			else if (was && !now)
				Deactivate(go);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (suspend > 0 || !b.go.activeInHierarchy)
				return;
			if (b.enabled)
				Wake(b);
			else if (b.live)
			{
				b.live = false;
				Send(b, "OnDisable");
			}
		}

		internal static void Destroy(Object obj, float t)
		{
			if (obj == null)
				return;
			if (t > 0f)
				timedDoom.Add((obj, Time.now + t));
			else if (!doomed.Contains(obj))
				doomed.Add(obj);
		}

		internal static void DestroyNow(Object o)
		{
			if (ReferenceEquals(o, null) || o.destroyed)
				return;
			if (o is GameObject go)
			{
				Deactivate(go);
				Bury(go);
				go.transform.parentTf?.children.RemoveAll(t => ReferenceEquals(t, go.transform));
			}
			else if (o is Component c)
			{
				// Destroying a Transform does nothing and logs nothing in this stub, unlike Unity,
				// which refuses and logs an error telling the caller to destroy the GameObject
				// instead.
				if (c is Transform)
					return;
				Sleep(c);
				if (c is MonoBehaviour mb && mb.awoken)
					Send(mb, "OnDestroy");
				c.go.components.Remove(c);
				c.destroyed = true;
			}
			else
				o.destroyed = true;
		}

		// OnDestroy for the components that woke, parent before children; then all count as null.
		static void Bury(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && mb.awoken)
					Send(mb, "OnDestroy");
			foreach (Transform t in go.transform.children.ToArray())
				Bury(t.go);
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
		}

		static void Reap()
		{
			foreach (var d in timedDoom)
				if (d.due <= Time.now)
					doomed.Add(d.obj);
			timedDoom.RemoveAll(d => d.due <= Time.now);
			if (doomed.Count == 0)
				return;
			while (doomed.Count > 0)
			{
				Object o = doomed[0];
				doomed.RemoveAt(0);
				DestroyNow(o);
			}
			Sweep();
		}

		static void Sweep()
		{
			objects.RemoveAll(g => g.destroyed);
			behaviours.RemoveAll(b => b.destroyed);
			foreach (List<Component> list in gameComponents.Values)
				list.RemoveAll(c => c.destroyed);
		}

		// Unloads the scene's objects (not those kept by DontDestroyOnLoad), builds the new one, fills its placeholders,
		// then wakes it. Start comes before each behaviour's first Update.
		internal static void LoadScene(string name)
		{
			if (!scenes.TryGetValue(name, out Action build))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been registered.");
				return;
			}
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parentTf == null && !go.keep)
					DestroyNow(go);
			Sweep();
			activeScene = name;
			int first = objects.Count;
			suspend++;
			try
			{
				build();
				foreach (Component c in objects.Skip(first).SelectMany(g => g.components).ToArray())
					Scenery.Fill(c, c, 0);
			}
			finally
			{
				suspend--;
			}
			foreach (GameObject go in objects.Skip(first).ToArray())
				if (go.transform.parentTf == null && go.activeInHierarchy)
					Activate(go);
		}

		static void RunStarts()
		{
			for (int i = 0; i < behaviours.Count; i++)
			{
				MonoBehaviour mb = behaviours[i];
				if (!mb.started && mb.live && !mb.destroyed)
				{
					mb.started = true;
					Send(mb, "Start");
				}
			}
		}

		static void Tick(Func<MonoBehaviour, MethodInfo> pick)
		{
			for (int i = 0, n = behaviours.Count; i < n; i++)
			{
				MonoBehaviour mb = behaviours[i];
				MethodInfo m = pick(mb);
				if (m != null && mb.started && mb.live && !mb.destroyed)
					Call(mb, m);
			}
		}

		static void RunInvokes()
		{
			var due = invokes.Where(i => i.due <= Time.now).ToList();
			invokes.RemoveAll(i => i.due <= Time.now);
			foreach (var i in due)
			{
				if (i.mb.destroyed)
					continue;
				MethodInfo m = Method(i.mb.GetType(), i.method);
				if (m == null)
					Debug.LogError("Trying to Invoke method: " + i.mb.GetType().Name + "." + i.method + " couldn't be called.");
				Call(i.mb, m);
			}
		}

		internal static void Frame()
		{
			Input.BeginFrame();
			Time.Advance();
			RunStarts();
			fixedAcc += Time.deltaTime;
			while (fixedAcc >= Time.fixedDeltaTime)
			{
				fixedAcc -= Time.fixedDeltaTime;
				Time.inFixed = true;
				Tick(mb => mb.fixedUpdate);
				Time.inFixed = false;
			}
			RunStarts();
			Tick(mb => mb.update);
			RunInvokes();
			Coroutine.Resume(false);
			Tick(mb => mb.lateUpdate);
			Coroutine.Resume(true);
			Reap();
			if (pendingScene != null)
			{
				string s = pendingScene;
				pendingScene = null;
				LoadScene(s);
			}
			Input.EndFrame();
		}

		// OnApplicationQuit to the behaviours of active objects, once.
		internal static void Quit()
		{
			if (quit)
				return;
			quit = true;
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (!mb.destroyed && mb.go.activeInHierarchy)
					Send(mb, "OnApplicationQuit");
		}

		internal static void Reset()
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components)
					c.destroyed = true;
			}
			objects.Clear();
			behaviours.Clear();
			gameComponents.Clear();
			invokes.Clear();
			coroutines.Clear();
			doomed.Clear();
			timedDoom.Clear();
			suspend = assetBuild = 0;
			activeScene = "";
			pendingScene = null;
			quit = false;
			fixedAcc = 0;
			Time.Reset();
			Input.Reset();
			PlayerPrefs.Forget();
			Resources.Forget();
			EngineHost.LastException = null;
		}
	}

	// What the host (host/ and tests/) uses to run the engine stand-in.
	public static class EngineHost
	{
		// The last exception logged (game code failing inside the loop, or Debug.LogException).
		public static Exception LastException;

		public static void RegisterScene(string name, Action build) { Engine.scenes[name] = build; }
		public static void RegisterPrefab(string path, Func<GameObject> build) { Resources.prefabs[path] = build; }

		// Forgets all objects, scene state, time, input, the PlayerPrefs cache and the quit flag; keeps registrations.
		public static void Reset() { Engine.Reset(); }

		// Builds the scene now; Awake/OnEnable run, Start comes with the first Frame.
		public static void LoadFirstScene(string name) { Engine.LoadScene(name); }

		public static void Frame() { Engine.Frame(); }

		public static void RunSeconds(float seconds)
		{
			int frames = (int)Math.Ceiling(seconds * 60.0 - 1e-6);
			for (int i = 0; i < frames && !Engine.quit; i++)
				Engine.Frame();
		}

		public static bool QuitRequested { get { return Engine.quit; } }

		public static void SetKey(KeyCode key, bool held) { Input.Set(key, held); }
		public static void PressKey(KeyCode key) { Input.Press(key); }
		public static void SetMouseButton(int button, bool held) { Input.Set(KeyCode.Mouse0 + button, held); }
		public static Vector3 MousePosition { get { return Input.mousePosition; } set { Input.mouse = value; } }

		// Live objects of the running scenes (with those kept by DontDestroyOnLoad), in creation order.
		public static IEnumerable<GameObject> AllObjects { get { return Engine.Live().ToArray(); } }
	}
}
