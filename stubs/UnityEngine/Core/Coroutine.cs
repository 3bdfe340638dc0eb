// Stand-in for UnityEngine.Coroutine and the yield instructions (Unity engine): yield null, WaitForSeconds (game time),
// WaitForSecondsRealtime, WaitForEndOfFrame, WaitUntil/WaitWhile, nested IEnumerators and Coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	// Runs as a nested IEnumerator: waits a frame at a time while keepWaiting.
	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public virtual void Reset() { }
	}

	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		readonly double until;
		public WaitForSecondsRealtime(float time) { until = Time.real + time; }
		public override bool keepWaiting { get { return Time.real < until; } }
	}

	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> predicate;
		public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
		public override bool keepWaiting { get { return !predicate(); } }
	}

	public sealed class WaitWhile : CustomYieldInstruction
	{
		readonly Func<bool> predicate;
		public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
		public override bool keepWaiting { get { return predicate(); } }
	}

	public sealed class Coroutine : YieldInstruction
	{
		MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		// What it waits for: a frame number, a game time, another coroutine, or the end of the frame.
		bool endOfFrame;
		int frame;
		double until;
		Coroutine waitFor;

		Coroutine() { }

		// Runs at once up to the first yield, as Unity does.
		internal static Coroutine Start(MonoBehaviour mb, IEnumerator routine)
		{
			if (!mb.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { owner = mb };
			c.stack.Push(routine);
			Engine.coroutines.Add(c);
			c.Step();
			return c;
		}

		internal static void StopAll(MonoBehaviour mb)
		{
			foreach (Coroutine c in Engine.coroutines)
				if (ReferenceEquals(c.owner, mb))
					c.done = true;
		}

		void Step()
		{
			while (stack.Count > 0)
			{
				IEnumerator e = stack.Peek();
				object y;
				try
				{
					if (!e.MoveNext())
					{
						stack.Pop();
						continue;
					}
					y = e.Current;
				}
				catch (Exception ex)
				{
					Debug.LogException(ex);
					break;
				}
				if (y is IEnumerator nested)
				{
					stack.Push(nested);
					continue;
				}
				frame = Time.frameCount + 1;
				until = y is WaitForSeconds w ? Time.now + w.seconds : 0;
				waitFor = y as Coroutine;
				endOfFrame = y is WaitForEndOfFrame;
				return;
			}
			done = true;
		}

		// Called after Update (endOfFrame false) and after LateUpdate (true).
		internal static void Resume(bool atEndOfFrame)
		{
			foreach (Coroutine c in Engine.coroutines.ToArray())
			{
				if (c.done || c.owner.destroyed || c.endOfFrame != atEndOfFrame)
					continue;
				if (!atEndOfFrame && (Time.frameCount < c.frame || Time.now < c.until || (c.waitFor != null && !c.waitFor.done)))
					continue;
				c.Step();
			}
			Engine.coroutines.RemoveAll(c => c.done || c.owner.destroyed);
		}
	}
}
