using System.Collections.Generic;

/// <summary>
/// Runs its actions one after another and completes after the last. Each action is initialized
/// when its turn comes; one that completes in Init (FunctionCall) lets the next start at once.
/// </summary>
public class Sequence : Cocos2dAction
{
	public List<Cocos2dAction> actions = new List<Cocos2dAction>();
	protected int _idx;

	public Sequence()
	{
	}

	public Sequence(params Cocos2dAction[] list)
	{
		actions.AddRange(list);
	}

	public override void Init()
	{
		_idx = 0;
		initialized = true;
		Advance();
	}

	public override void Update()
	{
		if (!completed && _idx < actions.Count)
		{
			actions[_idx].Update();
			Advance();
		}
	}

	// Starts the current action if it has not started, and moves past every completed one.
	// An action already started elsewhere (e.g. also added to an actor) is not started again.
	protected void Advance()
	{
		while (_idx < actions.Count)
		{
			Cocos2dAction a = actions[_idx];
			if (!a.initialized)
			{
				a.Init();
			}
			if (!a.completed)
			{
				return;
			}
			_idx++;
		}
		EndAction();
	}
}
