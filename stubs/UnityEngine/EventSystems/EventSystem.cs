// Stand-in for UnityEngine.EventSystems.EventSystem and BaseRaycaster (Unity engine): no screen, so raycasts find nothing.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public class EventSystem : UIBehaviour
	{
		static readonly List<EventSystem> enabledSystems = new List<EventSystem>();

		// The most recently enabled one.
		public static EventSystem current { get; set; }

		protected override void OnEnable()
		{
			base.OnEnable();
			enabledSystems.Remove(this);
			enabledSystems.Add(this);
			current = this;
		}

		protected override void OnDisable()
		{
			enabledSystems.Remove(this);
			if (current == this) current = enabledSystems.Count > 0 ? enabledSystems[enabledSystems.Count - 1] : null;
			base.OnDisable();
		}

		public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults) => raycastResults.Clear();

		/// <summary>
		/// Always false, where Unity reports whether the pointer is over an object a raycaster
		/// hits.
		/// </summary>
		public bool IsPointerOverGameObject() => false;
	}

	public abstract class BaseRaycaster : UIBehaviour
	{
		public abstract void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList);
	}
}
