// Stand-in for the UnityEngine.UI layout and effect components (Unity UI): layout groups, ContentSizeFitter, LayoutUtility, GraphicRaycaster, Shadow, Outline.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	// Not abstract here, so a placeholder object can carry one.
	public class LayoutGroup : UIBehaviour { }

	public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
	{
		public float spacing { get; set; }
	}

	public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

	public class ContentSizeFitter : UIBehaviour
	{
		public enum FitMode { Unconstrained, MinSize, PreferredSize }

		public FitMode horizontalFit { get; set; }
		public FitMode verticalFit { get; set; }

		RectTransform rect => transform as RectTransform;

		public virtual void SetLayoutHorizontal()
		{
			if (horizontalFit == FitMode.Unconstrained || rect == null) return;
			rect.sizeDelta = new Vector2(LayoutUtility.GetPreferredWidth(rect), rect.sizeDelta.y);
		}

		public virtual void SetLayoutVertical()
		{
			if (verticalFit == FitMode.Unconstrained || rect == null) return;
			rect.sizeDelta = new Vector2(rect.sizeDelta.x, LayoutUtility.GetPreferredHeight(rect));
		}
	}

	// Preferred sizes: a Text's estimate, a vertical group's stacked active children, else the rect's own size.
	public static class LayoutUtility
	{
		public static float GetPreferredWidth(RectTransform rect) => Preferred(rect, 0);
		public static float GetPreferredHeight(RectTransform rect) => Preferred(rect, 1);
		// No LayoutElement sets a flexible size, so it is 0 as in Unity's default.
		public static float GetFlexibleHeight(RectTransform rect) => 0f;

		static float Preferred(RectTransform rect, int axis)
		{
			Text text = rect.GetComponent<Text>();
			if (text != null && text.enabled) return axis == 0 ? text.preferredWidth : text.preferredHeight;
			VerticalLayoutGroup group = rect.GetComponent<VerticalLayoutGroup>();
			if (group != null && group.enabled)
			{
				float size = 0f;
				int n = 0;
				for (int i = 0; i < rect.childCount; i++)
				{
					RectTransform child = rect.GetChild(i) as RectTransform;
					if (child == null || !child.gameObject.activeSelf) continue;
					float s = Preferred(child, axis);
					size = axis == 0 ? Mathf.Max(size, s) : size + s;
					n++;
				}
				return axis == 1 && n > 1 ? size + group.spacing * (n - 1) : size;
			}
			return rect.sizeDelta[axis];
		}
	}

	public class GraphicRaycaster : BaseRaycaster
	{
		// Nothing is on screen, so nothing is hit.
		public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList) { }
	}

	public class Shadow : UIBehaviour
	{
		public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 0.5f);
		public Vector2 effectDistance { get; set; } = new Vector2(1f, -1f);
	}

	public class Outline : Shadow { }
}
