/*
 * A title-scene actor that starts its idle animation loop right after the base Awake setup.
 */
using UnityEngine;

public class GirlInTitleScene : ActorInOffice
{


    public override void Awake()
    {
        base.Awake();

        Idle_anim_loop();
    }
}
