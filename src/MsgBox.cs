using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// The title scene's message box: a message, an OK button and an optional cancel button. Either
/// button hides the box; OK also runs the caller's action.
/// </summary>
public class MsgBox : MonoBehaviour
{
    public Text msg_text;
    public Button ok_btn;
    public Button cancel_btn;

    public void Show(string msg, UnityAction on_ok, bool show_cancel)
    {
        msg_text.text = msg;
        ok_btn.onClick.RemoveAllListeners();
        ok_btn.onClick.AddListener(() =>
        {
            on_ok?.Invoke();
            gameObject.SetActive(false);
        });
        cancel_btn.onClick.RemoveAllListeners();
        cancel_btn.onClick.AddListener(() => gameObject.SetActive(false));
        cancel_btn.gameObject.SetActive(show_cancel);
        gameObject.SetActive(true);
    }
}
