/*
 * A timed action that empties an image's horizontal fill from full to zero over a set number of
 * frames counted from Init, then ends itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class Cocos2dProgress : Cocos2dAction
{
    public int _frameDuration;
    public int _start_frame;
    Image _image;
    public Cocos2dProgress(Image image, int frameDuration = 100)
    {
        _image = image;
        // Sets a filled, left-origin horizontal mode, so lowering fillAmount shrinks the bar
        // toward its left edge.
        _image.type = Image.Type.Filled;
        _image.fillMethod = Image.FillMethod.Horizontal;
        _image.fillOrigin = (int)Image.OriginHorizontal.Left;
        _frameDuration = frameDuration;
    }

    public override void Init()
    {
        _start_frame = Globals.LevelController.frameCount;

        _image.fillAmount = 1.0f;

        this.initialized = true;
    }

    public override void Update()
    {
        if (this.completed == false)
        {
            // Uses the fraction of frames elapsed: with 100 frames, 25 frames in gives a fill of
            // 0.75. Lerp clamps at 0 past the end, which then calls EndAction.
            float lerp_value = Mathf.Lerp(1.0f, 0.0f, (float)(Globals.LevelController.frameCount - _start_frame) / (float)_frameDuration);
            _image.fillAmount = lerp_value;

            if (lerp_value <= 0.0f)
            {
                EndAction();
            }
        }
    }
}
