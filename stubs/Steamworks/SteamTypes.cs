// Stand-in for the Steamworks.NET ids, results and callback structs that src uses.
namespace Steamworks
{
	public enum EResult
	{
		k_EResultOK = 1,
		k_EResultFail = 2
	}

	public struct AppId_t
	{
		public uint m_AppId;

		public AppId_t(uint value)
		{
			m_AppId = value;
		}
	}

	public struct CSteamID
	{
		public ulong m_SteamID;

		public static readonly CSteamID Nil = new CSteamID();
	}

	public struct CGameID
	{
		public ulong m_GameID;

		public CGameID(AppId_t appId)
		{
			m_GameID = appId.m_AppId;
		}

		public static explicit operator ulong(CGameID id) { return id.m_GameID; }
	}

	public struct UserStatsReceived_t
	{
		public ulong m_nGameID;
		public EResult m_eResult;
	}

	/// <summary>
	/// Steamworks.NET's struct carries m_nGameID and m_eResult; this one carries nothing.
	/// </summary>
	public struct UserStatsStored_t
	{
	}

	public struct UserAchievementStored_t
	{
		public ulong m_nGameID;
		public string m_rgchAchievementName;
		public uint m_nCurProgress;
		public uint m_nMaxProgress;
	}
}
