/*
 * Loops a UIMover animation that slides moving_image 106 units left over 1.5 seconds, snaps it
 * back to its start and repeats. move_image starts one cycle and schedules the next. The loop
 * stops if this object is inactive when a cycle begins.
 */
using UnityEngine;

public class ShiningArrow : Actor {

    public GameObject moving_image;
    public GameObject moving_image_to;

    public override void Start()
    {
        base.Start();
    }

    public void move_image()
    {
        moving_image.GetComponent<UIMover>().originPosition = moving_image.transform.position;
        moving_image.GetComponent<UIMover>().to = moving_image.transform.position + new Vector3(-106, 0, 0);

        if (this.gameObject.activeSelf)
        {
            moving_image.GetComponent<UIMover>().BeginMove(1.5f, true);
            this.SleepThenCallFunction(1.5f, () =>
            {
                moving_image.transform.position = moving_image.GetComponent<UIMover>().originPosition;
                move_image();
            }, true);
        }
    }
}
