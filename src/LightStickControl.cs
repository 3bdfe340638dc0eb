/*
 * Supplies light sticks with color, start frame and speed draws, each made by passing the previous
 * stored value to Globals.GetNoRepeatRandomNumber.
 */
using UnityEngine;

public class LightStickControl : MonoBehaviour
{
	public int random_int_color;
	public int random_int_idx;
	public int random_double;

	public Sprite[] _sprites;

	private void Awake()
	{
		random_int_color = 0;
		random_double = 0;
	}

	public int get_random_int_color()
	{
		random_int_color = Globals.GetNoRepeatRandomNumber(ref random_int_color, 3);
		return random_int_color;
	}

	public int get_random_int_idx()
	{
		random_int_idx = Globals.GetNoRepeatRandomNumber(ref random_int_idx, 24);
		return random_int_idx;
	}

	public double get_random_double()
	{
		// The draw plus 100 is divided by 100, so a draw of 20 gives a speed of 1.2.
		random_double = Globals.GetNoRepeatRandomNumber(ref random_double, 50) + 100;
		return random_double / 100f;
	}
}
