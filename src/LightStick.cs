/*
 * Starts each light stick on a sprite animation whose color, first frame and speed come from
 * LightStickControl.
 */
using System.Collections.Generic;
using UnityEngine;

public class LightStick : Actor
{
	public LightStickControl controller;
	public double speed;

	public override void Awake() {
		base.Awake();

		var Temp = new List<Sprite>();

		int color = controller.get_random_int_color();
		int idx = controller.get_random_int_idx();

		for (int i = 0; i < size; i++)
		{
			// Frames rotate within the color's block of 24: color 2 with idx 5 plays sprites 53 to
			// 71, then 48 to 52.
			Temp.Add(controller._sprites[color * 24 + (idx + i) % size]);
		}
		speed = controller.get_random_double();
		spriteSheet.CreateAnimationBySprites(Temp, "ceremony_LightStick_anim", speed, false);
		spriteSheet.Play("ceremony_LightStick_anim");
	}

	private int size = 24;
}
