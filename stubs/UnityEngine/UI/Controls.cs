// Stand-in for UnityEngine.UI.Slider, Scrollbar, ScrollRect and InputField (Unity UI): value state with change events.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Slider : Selectable
	{
		[Serializable]
		public class SliderEvent : UnityEvent<float> { }

		float m_Value, m_MinValue, m_MaxValue = 1f;
		bool m_WholeNumbers;

		public SliderEvent onValueChanged { get; set; } = new SliderEvent();
		/// <summary>
		/// Unity's Slider sends onValueChanged when a new min, max or wholeNumbers setting moves
		/// the value; this stub updates it silently.
		/// </summary>
		public float minValue { get => m_MinValue; set { m_MinValue = value; Set(m_Value, false); } }
		public float maxValue { get => m_MaxValue; set { m_MaxValue = value; Set(m_Value, false); } }
		public bool wholeNumbers { get => m_WholeNumbers; set { m_WholeNumbers = value; Set(m_Value, false); } }
		public float value { get => m_Value; set => Set(value, true); }
		public float normalizedValue
		{
			get => Mathf.Approximately(m_MinValue, m_MaxValue) ? 0f : Mathf.InverseLerp(m_MinValue, m_MaxValue, m_Value);
			set => this.value = Mathf.Lerp(m_MinValue, m_MaxValue, value);
		}

		public void SetValueWithoutNotify(float input) => Set(input, false);

		// Clamped to minValue..maxValue (rounded when wholeNumbers); listeners hear only real changes.
		void Set(float input, bool notify)
		{
			// Bounds are ordered first, so a minValue above maxValue still clamps into the range,
			// unlike Unity's plain Clamp(input, min, max).
			float v = Mathf.Clamp(input, Mathf.Min(m_MinValue, m_MaxValue), Mathf.Max(m_MinValue, m_MaxValue));
			if (m_WholeNumbers) v = Mathf.Round(v);
			if (m_Value == v) return;
			m_Value = v;
			if (notify) onValueChanged.Invoke(v);
		}
	}

	public class Scrollbar : Selectable
	{
		[Serializable]
		public class ScrollEvent : UnityEvent<float> { }

		float m_Value, m_Size = 0.2f;

		public ScrollEvent onValueChanged { get; set; } = new ScrollEvent();
		public float size { get => m_Size; set => m_Size = Mathf.Clamp01(value); }
		public float value
		{
			get => m_Value;
			set
			{
				float v = Mathf.Clamp01(value);
				if (m_Value == v) return;
				m_Value = v;
				onValueChanged.Invoke(v);
			}
		}
	}

	public class ScrollRect : UIBehaviour
	{
		public RectTransform content { get; set; }
		public Vector2 velocity { get; set; }
		// Plain state: 0 is the bottom/left end, 1 the top/right.
		public Vector2 normalizedPosition { get; set; }
		public float horizontalNormalizedPosition
		{
			get => normalizedPosition.x;
			set => normalizedPosition = new Vector2(value, normalizedPosition.y);
		}
		public float verticalNormalizedPosition
		{
			get => normalizedPosition.y;
			set => normalizedPosition = new Vector2(normalizedPosition.x, value);
		}

		public void StopMovement() => velocity = Vector2.zero;
	}

	public class InputField : Selectable
	{
		public delegate char OnValidateInput(string text, int charIndex, char addedChar);

		[Serializable]
		public class OnChangeEvent : UnityEvent<string> { }
		[Serializable]
		public class SubmitEvent : UnityEvent<string> { }

		string m_Text = "";

		public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
		public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
		public OnValidateInput onValidateInput { get; set; }

		// Setting the text tells onValueChanged, not onEndEdit.
		public string text
		{
			get => m_Text;
			set
			{
				string v = value ?? "";
				if (m_Text == v) return;
				m_Text = v;
				onValueChanged.Invoke(v);
			}
		}
	}
}
