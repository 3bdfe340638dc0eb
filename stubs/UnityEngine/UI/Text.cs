// Stand-in for UnityEngine.UI.Text (Unity UI): holds its text and style; preferred size is estimated from the characters.
using System.Text.RegularExpressions;

namespace UnityEngine.UI
{
	public class Text : MaskableGraphic
	{
		static readonly Regex richTags = new Regex("</?(b|i|size|color|material|quad)(=[^>]*)?>");

		protected string m_Text = "";

		public virtual string text { get => m_Text; set => m_Text = value ?? ""; }
		public Font font { get; set; }
		public int fontSize { get; set; } = 14;
		public FontStyle fontStyle { get; set; }
		public TextAnchor alignment { get; set; }
		public float lineSpacing { get; set; } = 1f;
		public bool supportRichText { get; set; } = true;
		public HorizontalWrapMode horizontalOverflow { get; set; }
		public VerticalWrapMode verticalOverflow { get; set; }

		// Estimate: wide (CJK, full-width) characters take fontSize, others half of it.
		float Width(string line)
		{
			float w = 0f;
			foreach (char c in line) w += c >= '\u2E80' ? fontSize : fontSize * 0.5f;
			return w;
		}

		string[] Lines() => (supportRichText ? richTags.Replace(m_Text, "") : m_Text).Split('\n');

		public virtual float preferredWidth
		{
			get
			{
				float w = 0f;
				foreach (string line in Lines()) w = Mathf.Max(w, Width(line));
				return w;
			}
		}

		// Wraps at the rect's width when horizontalOverflow is Wrap.
		public virtual float preferredHeight
		{
			get
			{
				RectTransform rt = rectTransform;
				float wrap = horizontalOverflow == HorizontalWrapMode.Wrap && rt != null ? rt.sizeDelta.x : 0f;
				int count = 0;
				foreach (string line in Lines())
					count += wrap > 0f ? Mathf.Max(1, Mathf.CeilToInt(Width(line) / wrap)) : 1;
				return count * fontSize * lineSpacing;
			}
		}
	}
}
