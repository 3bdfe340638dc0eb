// Stand-in for Tooltip (tooltip asset, global namespace): a component holding the text lines to show and their default look.
using System.Collections.Generic;
using UnityEngine;

public class Tooltip : MonoBehaviour
{
	public List<TooltipProperties> leftSideText = new List<TooltipProperties>();
	public List<TooltipRightSideProperties> rightSideText = new List<TooltipRightSideProperties>();
	public Font font;
	public FontStyle fontStyle;
	public Color color = Color.white;
}
