/*
 * Builds a sprite animation from the sprites list on the spriteSheet once, under anim_name, and
 * plays it.
 */
using System.Collections.Generic;
using UnityEngine;



public class AnimationActor : Actor
{
    public List<Sprite > sprites;
    public string anim_name;
    public double speed = 1;

    public void play()
    {
        // A name already registered is reused, so a later change to sprites or speed is ignored.
        if (!spriteSheet._animationList.ContainsKey(anim_name))
        {
            spriteSheet.CreateAnimationBySprites(sprites, anim_name, speed,false);
        }            
        spriteSheet.Play(anim_name);
    }

    public void stop()
    {
        spriteSheet.Stop();
    }
}
