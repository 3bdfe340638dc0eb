// Stand-in for UnityEngine.Transform and RectTransform (Unity engine): a parent/child tree with local TRS values composed into
// world values. Every object's transform is a RectTransform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform parentTf;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent { get { return parentTf; } set { SetParent(value); } }

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.parentTf != null)
					t = t.parentTf;
				return t;
			}
		}

		public Vector3 position
		{
			get { return parentTf == null ? localPosition : parentTf.TransformPoint(localPosition); }
			set { localPosition = parentTf == null ? value : parentTf.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTf == null ? localRotation : parentTf.rotation * localRotation; }
			set { localRotation = parentTf == null ? value : Quaternion.Inverse(parentTf.rotation) * value; }
		}

		/// <summary>
		/// Multiplies axis by axis and ignores rotation, so under a rotated, non-uniformly scaled
		/// parent it differs from Unity, which reads it from the world matrix.
		/// </summary>
		public Vector3 lossyScale { get { return parentTf == null ? localScale : Vector3.Scale(parentTf.lossyScale, localScale); } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up); }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 q = localPosition + localRotation * Vector3.Scale(localScale, p);
			return parentTf == null ? q : parentTf.TransformPoint(q);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 q = parentTf == null ? p : parentTf.InverseTransformPoint(p);
			return Div(Quaternion.Inverse(localRotation) * (q - localPosition), localScale);
		}

		static Vector3 Div(Vector3 a, Vector3 b)
		{
			return new Vector3(b.x == 0f ? 0f : a.x / b.x, b.y == 0f ? 0f : a.y / b.y, b.z == 0f ? 0f : a.z / b.z);
		}

		public void SetParent(Transform p) { SetParent(p, true); }

		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (ReferenceEquals(p, parentTf))
				return;
			bool was = go.activeInHierarchy;
			Vector3 wp = position, ws = lossyScale;
			Quaternion wr = rotation;
			parentTf?.children.Remove(this);
			parentTf = p;
			p?.children.Add(this);
			if (worldPositionStays)
			{
				position = wp;
				rotation = wr;
				localScale = p == null ? ws : Div(ws, p.lossyScale);
			}
			Engine.ActiveChanged(go, was);
		}

		public int childCount { get { return children.Count; } }

		// On a placeholder, a missing child is made.
		public Transform GetChild(int index)
		{
			// For an index out of range on an object that is not a placeholder, the list throws
			// ArgumentOutOfRangeException, where Unity throws a UnityException.
			while (go.placeholder && index >= children.Count)
				Scenery.Child(this, children.Count.ToString());
			return children[index];
		}

		// Direct children by name, or a path "a/b". On a placeholder the missing children are made.
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				Transform next = t.children.FirstOrDefault(c => c.name == part);
				if (next == null)
				{
					if (!t.go.placeholder)
						return null;
					next = Scenery.Child(t, part).transform;
				}
				t = next;
			}
			return t;
		}

		public int GetSiblingIndex()
		{
			if (parentTf != null)
				return parentTf.children.IndexOf(this);
			return Math.Max(0, Engine.Live().Where(g => g.transform.parentTf == null).ToList().IndexOf(go));
		}

		public void SetSiblingIndex(int index)
		{
			// A root object keeps its place here, whereas Unity reorders root objects within the
			// scene.
			if (parentTf == null)
				return;
			List<Transform> list = parentTf.children;
			list.Remove(this);
			list.Insert(Math.Clamp(index, 0, list.Count), this);
		}

		public void SetAsFirstSibling() { SetSiblingIndex(0); }
		public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

		public void DetachChildren()
		{
			foreach (Transform c in children.ToArray())
				c.SetParent(null);
		}

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		internal void CopyFrom(Transform s)
		{
			localPosition = s.localPosition;
			localRotation = s.localRotation;
			localScale = s.localScale;
			if (this is RectTransform r && s is RectTransform q)
			{
				r.sizeDelta = q.sizeDelta;
				r.pivot = q.pivot;
			}
		}
	}

	// Plain values: the anchored position is the local position.
	public class RectTransform : Transform
	{
		public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
		public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);

		public Vector2 anchoredPosition
		{
			get { return localPosition; }
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}

		public Vector3 anchoredPosition3D { get { return localPosition; } set { localPosition = value; } }

		/// <summary>
		/// Built from sizeDelta and pivot alone, which matches Unity only when the anchors meet at
		/// one point.
		/// </summary>
		public Rect rect { get { return new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y); } }
	}
}
