/*
 * Scrolls a line of text horizontally in a loop when it is wider than its own RectTransform, and
 * otherwise shows it still. Two copies of the text run one after the other. suit_size_to_text
 * lines them up and sizes the origin and destination markers. ScrollAction then queues a
 * ScrollTextAction followed by a call to itself, so the scroll repeats until ClearAllActions.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ScrollText : Actor {
	public List<MultiLanguageUIText> texts;
	public float move_speed;
	public RectTransform origin;
	public RectTransform dest;
	[HideInInspector]
	Vector2 follow_distance_cache;

	/// <summary>
	/// +X: Add distance to right, -X: Add distance to left, +Y: Add distance to upper, -Y: Add distance to downward
	/// </summary>
	public Vector2 gap_between_texts;

	public override void Start ()
	{
		base.Start ();
		if (suit_size_to_text ())
						ScrollAction ();
				else
						set_static_pos ();
    }
    public override void FrameFunc()
    {
        base.FrameFunc();
    }

	public void ScrollAction()
	{
		Sequence seq = new Sequence (
			new ScrollTextAction(texts[0].rectTransform, texts[1].rectTransform, dest, move_speed),
			new FunctionCall(()=>
			{
				ScrollAction();
			}));
		AddAction (seq);
	}
	
	public void set_static_pos()
	{
		texts [0].rectTransform.anchoredPosition = new Vector2 (0f, 0f);
	}
	
	/// <summary>
	/// Copies the first text into the second, places the second after the first by the first's
	/// preferred width plus gap_between_texts, and puts dest one text width to the left. Returns
	/// true when the text is at least as wide as this object, as with 300 against 250.
	/// </summary>
	public bool suit_size_to_text()
	{
		texts [1].text = texts [0].text;
		
		texts [0].rectTransform.anchoredPosition = origin.anchoredPosition;
		texts [1].rectTransform.anchoredPosition = texts [0].rectTransform.anchoredPosition + new Vector2 (LayoutUtility.GetPreferredWidth (texts [0].rectTransform), 0f) + gap_between_texts;
		origin.sizeDelta = new Vector2 (LayoutUtility.GetPreferredWidth (texts [0].rectTransform), texts [0].rectTransform.sizeDelta.y);
		dest.pivot = new Vector2 (1f, 0.5f);
		dest.sizeDelta = new Vector2 (LayoutUtility.GetPreferredWidth (texts [0].rectTransform), texts [0].rectTransform.sizeDelta.y);
		dest.pivot = new Vector2 (0f, 0.5f);
		dest.anchoredPosition = new Vector2 (-LayoutUtility.GetPreferredWidth (texts [0].rectTransform), 0f);
		return LayoutUtility.GetPreferredWidth (texts [0].rectTransform) >= GetComponent<RectTransform> ().sizeDelta.x;
	}

	/// <summary>
	/// Call after changing the text: stops the running loop and measures again.
	/// </summary>
	public void ResetScroll()
	{
		ClearAllActions ();
		
		if(suit_size_to_text ())
			ScrollAction ();
		else
			set_static_pos ();
	}
}
