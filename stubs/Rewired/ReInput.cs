// Stand-in for Rewired.ReInput (Rewired input asset): ReInput.players.GetPlayer(id) answers one Player per id.
using System.Collections.Generic;

namespace Rewired
{
	public static class ReInput
	{
		public static readonly PlayerHelper players = new PlayerHelper();

		public sealed class PlayerHelper
		{
			readonly Dictionary<int, Player> byId = new Dictionary<int, Player>();

			public Player GetPlayer(int playerId)
			{
				Player p;
				if (!byId.TryGetValue(playerId, out p))
				{
					p = new Player(playerId);
					byId[playerId] = p;
				}
				return p;
			}
		}
	}
}
