// Stand-in for UnityEngine.UI.Selectable, ColorBlock and Button (Unity UI): interactable state, pointer states and click events.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[Serializable]
	public struct ColorBlock
	{
		public Color normalColor, highlightedColor, pressedColor, selectedColor, disabledColor;
		public float colorMultiplier, fadeDuration;

		public static ColorBlock defaultColorBlock => new ColorBlock
		{
			normalColor = Color.white,
			highlightedColor = new Color(0.9607843f, 0.9607843f, 0.9607843f, 1f),
			pressedColor = new Color(0.78431374f, 0.78431374f, 0.78431374f, 1f),
			selectedColor = new Color(0.9607843f, 0.9607843f, 0.9607843f, 1f),
			disabledColor = new Color(0.78431374f, 0.78431374f, 0.78431374f, 0.5019608f),
			colorMultiplier = 1f,
			fadeDuration = 0.1f,
		};
	}

	public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
	{
		protected enum SelectionState { Normal, Highlighted, Pressed, Selected, Disabled }

		bool m_Interactable = true;
		Graphic m_TargetGraphic;
		bool isPointerInside, isPointerDown;

		public ColorBlock colors { get; set; } = ColorBlock.defaultColorBlock;
		public Graphic targetGraphic { get => m_TargetGraphic; set => m_TargetGraphic = value; }
		public Image image { get => m_TargetGraphic as Image; set => m_TargetGraphic = value; }

		public bool interactable
		{
			get => m_Interactable;
			set
			{
				if (m_Interactable == value) return;
				m_Interactable = value;
				if (gameObject.activeInHierarchy) DoStateTransition(currentSelectionState, false);
			}
		}

		/// <summary>
		/// Unity also returns false when an enclosing CanvasGroup blocks interaction; here only the
		/// interactable flag counts.
		/// </summary>
		public virtual bool IsInteractable() => m_Interactable;

		/// <summary>
		/// Never yields Selected: unlike Unity, a pointer press here does not select the object
		/// through the EventSystem.
		/// </summary>
		protected SelectionState currentSelectionState =>
			!IsInteractable() ? SelectionState.Disabled :
			isPointerDown ? SelectionState.Pressed :
			isPointerInside ? SelectionState.Highlighted : SelectionState.Normal;

		// The editor fills targetGraphic with the object's own graphic; objects made here get it on Awake.
		protected override void Awake()
		{
			if (m_TargetGraphic == null) m_TargetGraphic = GetComponent<Image>();
			if (m_TargetGraphic == null) m_TargetGraphic = GetComponent<Graphic>();
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			DoStateTransition(currentSelectionState, true);
		}

		protected override void OnDisable()
		{
			isPointerInside = isPointerDown = false;
			base.OnDisable();
		}

		// Nothing is drawn, so the base transition has nothing to tint; subclasses react to the state.
		protected virtual void DoStateTransition(SelectionState state, bool instant) { }

		void Evaluate()
		{
			if (IsActive()) DoStateTransition(currentSelectionState, false);
		}

		public virtual void OnPointerDown(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left) return;
			isPointerDown = true;
			Evaluate();
		}

		public virtual void OnPointerUp(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left) return;
			isPointerDown = false;
			Evaluate();
		}

		public virtual void OnPointerEnter(PointerEventData eventData)
		{
			isPointerInside = true;
			Evaluate();
		}

		public virtual void OnPointerExit(PointerEventData eventData)
		{
			isPointerInside = false;
			Evaluate();
		}
	}

	public class Button : Selectable, IPointerClickHandler
	{
		[Serializable]
		public class ButtonClickedEvent : UnityEvent { }

		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left) return;
			if (!IsActive() || !IsInteractable()) return;
			onClick.Invoke();
		}
	}
}
