/// <summary>
/// Plays its actions in order like a Sequence and, after the last, starts them all again. It
/// never completes; the owner removes it.
/// </summary>
public class RepeatForever : Sequence
{
	public RepeatForever(Cocos2dAction[] list) : base(list)
	{
	}

	public override void Update()
	{
		base.Update();
		if (completed)
		{
			// Every action is reset so that the next round initializes it afresh.
			foreach (Cocos2dAction a in actions)
			{
				a.completed = false;
				a.initialized = false;
			}
			completed = false;
			Init();
		}
	}
}
