/*
 * Resizes the chat bubble background each frame after layout so that it stays 35 units wider than
 * its message text, and resets the background's anchored z to 0.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class OneChatMsg : Actor
{
	public Image head;
	public Image msg_bg;
	public MultiLanguageUIText msg;
	public Image emotion;

    public void LateUpdate() 
	{
		if (msg != null) {
			var msg_size = msg.GetComponent<RectTransform> ().sizeDelta;
			var msg_bg_size = msg_bg.GetComponent<RectTransform> ().sizeDelta;
			// For example, text 200 wide gives a background 235 wide, and the height is unchanged.
			msg_bg_size.x = msg_size.x+35f;
			msg_bg.GetComponent<RectTransform> ().sizeDelta = msg_bg_size;

			var msg_bg_pos = msg_bg.GetComponent<RectTransform> ().anchoredPosition3D;
			msg_bg_pos.z = 0;
			msg_bg.GetComponent<RectTransform> ().anchoredPosition3D = msg_bg_pos;
		}
    }
}
