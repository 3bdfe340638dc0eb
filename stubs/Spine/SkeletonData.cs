// Stand-in for Spine.SkeletonData (Spine runtime): the setup data; FindSlot makes a slot's data on first ask and keeps it.
using System.Collections.Generic;

namespace Spine
{
	public class SkeletonData
	{
		readonly Dictionary<string, SlotData> slots = new Dictionary<string, SlotData>();

		public SlotData FindSlot(string slotName)
		{
			SlotData slot;
			if (!slots.TryGetValue(slotName, out slot))
			{
				slot = new SlotData(slotName);
				slots[slotName] = slot;
			}
			return slot;
		}
	}
}
