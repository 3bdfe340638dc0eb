// Stand-in for Steamworks.SteamUserStats, SteamUtils, SteamApps and SteamFriends (Steamworks.NET): with no Steam client every call fails or answers empty.
namespace Steamworks
{
	public static class SteamUserStats
	{
		public static bool SetAchievement(string pchName) { return false; }
		public static bool StoreStats() { return false; }

		public static bool GetAchievement(string pchName, out bool pbAchieved)
		{
			pbAchieved = false;
			return false;
		}

		public static string GetAchievementDisplayAttribute(string pchName, string pchKey) { return ""; }
	}

	public static class SteamUtils
	{
		public static AppId_t GetAppID() { return new AppId_t(0); }
	}

	public static class SteamApps
	{
		public static CSteamID GetAppOwner() { return CSteamID.Nil; }
	}

	public static class SteamFriends
	{
		public static string GetFriendPersonaName(CSteamID steamIDFriend) { return ""; }
	}
}
