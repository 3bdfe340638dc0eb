/*
 * Keeps named frame animations and advances the current one from elapsed time. Play resets the
 * clock and shows frame 0. Update turns accumulated, speed-scaled time into a frame index and
 * shows a frame only when that index changes. Animations from CreateAnimationBySprites carry
 * sprites that are set on the owner's Image; those from AddAnim carry only a frame count.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Frame animations of an actor, by name. A sprite animation shows its frames on the actor's
/// Image; speed 1 plays frame_rate frames a second. Animations loop unless clampForever, which
/// stops on the last frame.
/// </summary>
public class SpriteSheet
{
    public class Anim
    {
        public List<Sprite> sprites;
        public int frames;
        public float speed;
        public bool clampForever;
    }

    public const float frame_rate = 24f;

    public Dictionary<string, Anim> _animationList = new Dictionary<string, Anim>();
    public Anim current;
    public int current_frame;
    public bool playing;

    Actor owner;
    float time;

    public SpriteSheet(Actor owner)
    {
        this.owner = owner;
    }

    public void CreateAnimationBySprites(List<Sprite> sprites, string name, double speed, bool clampForever)
    {
        Anim a = new Anim();
        a.sprites = new List<Sprite>(sprites);
        a.frames = sprites.Count;
        a.speed = (float)speed;
        a.clampForever = clampForever;
        _animationList[name] = a;
    }

    // An animation of frames cells of the actor's own sheet.
    public void AddAnim(string name, int frames, float speed, bool clampForever)
    {
        Anim a = new Anim();
        a.frames = frames;
        a.speed = speed;
        a.clampForever = clampForever;
        _animationList[name] = a;
    }

    public void Play(string name)
    {
        // An unregistered name throws KeyNotFoundException from the dictionary indexer.
        current = _animationList[name];
        current_frame = 0;
        time = 0;
        playing = true;
        ShowFrame();
    }

    public void Stop()
    {
        playing = false;
    }

    public float GetAnimationLengthWithSpeed(string name)
    {
        Anim a = _animationList[name];
        // Length in seconds, e.g. 12 frames at speed 0.5 gives 12 / (24 * 0.5) = 1.
        return a.frames / (frame_rate * a.speed);
    }

    public void Update(float delta_time)
    {
        if (!playing || current == null || current.frames == 0) return;
        time += delta_time * current.speed;
        // With speed 1 and time 0.6 s, frame is 14; for 10 frames a loop shows 4 and clampForever
        // shows 9.
        int frame = (int)(time * frame_rate);
        if (frame >= current.frames)
        {
            frame = current.clampForever ? current.frames - 1 : frame % current.frames;
        }
        if (frame != current_frame)
        {
            current_frame = frame;
            ShowFrame();
        }
    }

    void ShowFrame()
    {
        // AddAnim animations have no sprite list, so their frame index advances but no sprite is
        // set.
        if (current.sprites == null || current.frames == 0 || owner == null) return;
        Image image = owner.GetComponent<Image>();
        if (image != null) image.sprite = current.sprites[current_frame];
    }
}
