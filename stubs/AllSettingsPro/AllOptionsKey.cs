// Stand-in for AllOptionsKey (settings-menu asset, global namespace): the int/bool form of a saved switch (1 is on).
public static class AllOptionsKey
{
	public static bool IntToBool(int value)
	{
		return value == 1;
	}

	public static int BoolToInt(bool value)
	{
		return value ? 1 : 0;
	}
}
