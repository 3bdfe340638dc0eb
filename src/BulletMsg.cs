/*
 * A scrolling message for the shooter window. init_pos places it just past the right edge at a
 * random height and moves it off the left edge over 8–12 s. A bad message then restarts from the
 * right; any other asks the window for a new message and is destroyed. Clicks are forwarded with
 * the pointer position, and quickly_move clears queued actions and sends the message off screen in
 * 2 s.
 */
using UnityEngine;

using UnityEngine.UI;

using UnityEngine.EventSystems;

public class BulletMsg : Actor
{
    public Button btn;
    public BadPublicOpinionShooterWnd wnd;
    public MultiLanguageUIText msg_text;
    public bool is_bad_msg;
    public void init_pos()
    {
        transform.localScale = Vector3.one;
        transform.localRotation = Quaternion.identity;
        // The height is random from 0 up to half the screen height minus 80. The move below reads
        // it back, so the message travels horizontally.
        transform.localPosition = new Vector3(Screen.width*0.5f+50,UnityEngine.Random.Range(0,Screen.height*0.5f  - 80));

        Sequence seq;
        if (is_bad_msg) {
            seq = new Sequence(
                    new MoveTo(transform,new Vector3(-Screen.width*0.7f,transform.localPosition.y),UnityEngine.Random.Range(8f,12f),true,0,true,true),
                    new FunctionCall(delegate {
                        init_pos();
                    })
                    );
            AddAction(seq);
        } else {
            seq = new Sequence(
                    new MoveTo(transform, new Vector3(-Screen.width * 0.7f, transform.localPosition.y), UnityEngine.Random.Range(8f, 12f), true, 0, true, true),
                    new FunctionCall(delegate {
                        wnd.create_msg();
                    }),
                    new FunctionCall(delegate {
                        wnd.destroy_msg(this);
                    })
                    );
            AddAction(seq);
        }
        
    }

    public void hitted(BaseEventData data) {
        PointerEventData ptr = data as PointerEventData;
        wnd.msg_hitted(this, ptr.position);
    }

    public void quickly_move() {
        ClearAllActions();
        Sequence seq = new Sequence(AddAction(new MoveTo(transform,new Vector3(-Screen.width,transform.localPosition.y),2,true,0,true,true)),
            new FunctionCall(delegate {
                wnd.destroy_msg(this);
            })
            );
        AddAction(seq);
    }
}
