// Stand-in for the Assets.Scripts.Enums namespace (Countly SDK): the state of the recorded session.
namespace Assets.Scripts.Enums
{
	public enum SessionState
	{
		None,
		Begun,
		Ended
	}
}
