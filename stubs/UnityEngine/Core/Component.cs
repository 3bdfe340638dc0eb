// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour (Unity engine). Messages (Awake, Start, Update...) are
// declared by the game's classes and called by Engine through reflection, so none is declared here.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public bool CompareTag(string tag) { return go.CompareTag(tag); }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return go.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }
		public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }
	}

	public class Behaviour : Component
	{
		bool on = true;
		// OnEnable was sent and OnDisable not since: the behaviour takes part in the frame.
		internal bool live;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value)
					return;
				on = value;
				Engine.EnabledChanged(this);
			}
		}

		public bool isActiveAndEnabled { get { return on && go.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal MethodInfo update, lateUpdate, fixedUpdate;

		// Calls the named method after time seconds of game time.
		public void Invoke(string methodName, float time) { Engine.invokes.Add((this, methodName, Time.now + time)); }
		public void CancelInvoke() { Engine.invokes.RemoveAll(i => ReferenceEquals(i.mb, this)); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Coroutine.Start(this, routine); }
		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null)
				routine.done = true;
		}
		public void StopAllCoroutines() { Coroutine.StopAll(this); }
	}
}
