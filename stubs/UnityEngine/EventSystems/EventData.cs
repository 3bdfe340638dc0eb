// Stand-in for UnityEngine.EventSystems event data (Unity engine): BaseEventData, PointerEventData, RaycastResult.
namespace UnityEngine.EventSystems
{
	public class BaseEventData
	{
		protected readonly EventSystem m_EventSystem;

		public BaseEventData(EventSystem eventSystem) { m_EventSystem = eventSystem; }
	}

	/// <summary>
	/// Only three fields are kept, while Unity's PointerEventData carries many more.
	/// </summary>
	public class PointerEventData : BaseEventData
	{
		public enum InputButton { Left, Right, Middle }

		public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

		public Vector2 position { get; set; }
		public InputButton button { get; set; }
		public GameObject pointerEnter { get; set; }
	}

	public struct RaycastResult
	{
		public GameObject gameObject { get; set; }
	}
}
