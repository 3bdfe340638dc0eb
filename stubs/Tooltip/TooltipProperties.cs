// Stand-in for TooltipProperties and TooltipRightSideProperties (tooltip asset, global namespace): one line of tooltip text and its look.
using UnityEngine;

[System.Serializable]
public class TooltipProperties
{
	public string text;
	public Font font;
	public FontStyle fontStyle;
	public Color color;

	public TooltipProperties(string text, Font font, FontStyle fontStyle, Color color)
	{
		this.text = text;
		this.font = font;
		this.fontStyle = fontStyle;
		this.color = color;
	}
}

[System.Serializable]
public class TooltipRightSideProperties : TooltipProperties
{
	public int line;

	public TooltipRightSideProperties(string text, Font font, FontStyle fontStyle, Color color, int line) : base(text, font, fontStyle, color)
	{
		this.line = line;
	}
}
