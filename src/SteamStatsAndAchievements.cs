/*
 * Tracks the game's Steam achievements in a local array indexed by the Achievement enum's integer
 * values. The constructor reads the app ID and registers callbacks for stats received and
 * achievement stored. UnlockAchievement sets the local flag and pushes it to Steam. A successful
 * stats-received callback overwrites every local flag, name and description with Steam's values.
 * Both callbacks ignore events whose game ID differs from this app's.
 */
using UnityEngine;
using Steamworks;

public class SteamStatsAndAchievements
{
	/// <summary>
	/// The enum identifiers are also the Steam API names, passed through ToString. Max marks the
	/// count, 43, and is not itself an achievement.
	/// </summary>
	public enum Achievement : int
	{
		girl_fat_limit = 0,
		all_mighty_girl,
		income_awards_shortlized,
		income_awards_1st,
		attractive_awards_shortlized,
		attractive_awards_1st,
		popularity_awards_shortlized,
		popularity_awards_1st,
		first_debt,
		first_broke,
		first_fans_meeting,
		cash_100K,
		cash_1M,
		cash_10M,
		cash_8848W,
		cash_100M,
		first_place_furniture,
		first_suit_found,
		all_suit_found,
		office_lv2,
		office_lv3,
		office_lv4,
		platform_lv5,
		boss_coop_ability_max,
		boss_public_relation_ability_max,
		boss_finance_ability_max,
		boss_manage_ability_max,
		boss_business_talk_ability_max,
		boss_pua_ability_max,
		easy_mode_clear,
		normal_mode_clear,
		hard_mode_clear,
		bad_public_shooter_hit_1000,
		sympathy,
		harmony_random_event_10,
		needlewomen,
		no_vaccations,
		honest_business,
		no_special_fans_letter,
		easy_mode_broke,
		attractive_awards_1st_without_bribe,
		popularity_awards_1st_without_bribe,
		income_awards_1st_without_bribe,

		Max
	};

	/// <summary>
	/// The name starts as the enum identifier and the description as given, until Steam's display
	/// attributes replace them.
	/// </summary>
	public class Achievement_t
	{
		public Achievement m_eAchievementID;
		public string m_strName;
		public string m_strDescription;
		public bool m_bAchieved;

		public Achievement_t(Achievement achievementID, string desc)
		{
			m_eAchievementID = achievementID;
			m_strName = achievementID.ToString();
			m_strDescription = desc;
			m_bAchieved = false;
		}
	}

	/// <summary>
	/// The order must match the enum exactly, because entries are looked up by (int)achievement and
	/// not by searching.
	/// </summary>
	public Achievement_t[] m_Achievements = new Achievement_t[]
	{
		new Achievement_t(Achievement.girl_fat_limit, ""),
		new Achievement_t(Achievement.all_mighty_girl, ""),
		new Achievement_t(Achievement.income_awards_shortlized, ""),
		new Achievement_t(Achievement.income_awards_1st, ""),
		new Achievement_t(Achievement.attractive_awards_shortlized, ""),
		new Achievement_t(Achievement.attractive_awards_1st, ""),
		new Achievement_t(Achievement.popularity_awards_shortlized, ""),
		new Achievement_t(Achievement.popularity_awards_1st, ""),
		new Achievement_t(Achievement.first_debt, ""),
		new Achievement_t(Achievement.first_broke, ""),
		new Achievement_t(Achievement.first_fans_meeting, ""),
		new Achievement_t(Achievement.cash_100K, ""),
		new Achievement_t(Achievement.cash_1M, ""),
		new Achievement_t(Achievement.cash_10M, ""),
		new Achievement_t(Achievement.cash_8848W, ""),
		new Achievement_t(Achievement.cash_100M, ""),
		new Achievement_t(Achievement.first_place_furniture, ""),
		new Achievement_t(Achievement.first_suit_found, ""),
		new Achievement_t(Achievement.all_suit_found, ""),
		new Achievement_t(Achievement.office_lv2, ""),
		new Achievement_t(Achievement.office_lv3, ""),
		new Achievement_t(Achievement.office_lv4, ""),
		new Achievement_t(Achievement.platform_lv5, ""),
		new Achievement_t(Achievement.boss_coop_ability_max, ""),
		new Achievement_t(Achievement.boss_public_relation_ability_max, ""),
		new Achievement_t(Achievement.boss_finance_ability_max, ""),
		new Achievement_t(Achievement.boss_manage_ability_max, ""),
		new Achievement_t(Achievement.boss_business_talk_ability_max, ""),
		new Achievement_t(Achievement.boss_pua_ability_max, ""),
		new Achievement_t(Achievement.easy_mode_clear, ""),
		new Achievement_t(Achievement.normal_mode_clear, ""),
		new Achievement_t(Achievement.hard_mode_clear, ""),
		new Achievement_t(Achievement.bad_public_shooter_hit_1000, ""),
		new Achievement_t(Achievement.sympathy, ""),
		new Achievement_t(Achievement.harmony_random_event_10, ""),
		new Achievement_t(Achievement.needlewomen, ""),
		new Achievement_t(Achievement.no_vaccations, ""),
		new Achievement_t(Achievement.honest_business, ""),
		new Achievement_t(Achievement.no_special_fans_letter, ""),
		new Achievement_t(Achievement.easy_mode_broke, ""),
		new Achievement_t(Achievement.attractive_awards_1st_without_bribe, ""),
		new Achievement_t(Achievement.popularity_awards_1st_without_bribe, ""),
		new Achievement_t(Achievement.income_awards_1st_without_bribe, ""),
	};

	CGameID m_GameID;

	// Steam Callbacks
	protected Callback<UserStatsReceived_t> m_UserStatsReceived;
	/// <summary>
	/// These callback handles are kept in fields so the registrations stay alive for the object's
	/// lifetime.
	/// </summary>
	protected Callback<UserStatsStored_t> m_UserStatsStored;
	protected Callback<UserAchievementStored_t> m_UserAchievementStored;

	public SteamStatsAndAchievements()
	{
		// Calling SteamUtils here means the Steam API must already be initialized when this object
		// is constructed.
		m_GameID = new CGameID(SteamUtils.GetAppID());
		m_UserStatsReceived = Callback<UserStatsReceived_t>.Create(OnUserStatsReceived);
		m_UserAchievementStored = Callback<UserAchievementStored_t>.Create(OnAchievementStored);
	}

	/// <summary>
	/// Passing Max indexes one past the end of the array, so it throws.
	/// </summary>
	public void UnlockAchievement(Achievement achievement)
	{
		// An achievement already marked, either locally or from Steam's loaded state, makes no
		// further SetAchievement or StoreStats calls.
		if (m_Achievements[(int)achievement].m_bAchieved) return;

		m_Achievements[(int)achievement].m_bAchieved = true;
		Debug.Log(achievement + " unlocked");
		// StoreStats is what sends the change to Steam; SetAchievement alone only changes the
		// client-side value.
		SteamUserStats.SetAchievement(m_Achievements[(int)achievement].m_eAchievementID.ToString());
		SteamUserStats.StoreStats();
	}

	private void OnUserStatsReceived(UserStatsReceived_t pCallback)
	{
		if (!SteamManager.Initialized)
			return;

		// we may get callbacks for other games' stats arriving, ignore them
		if ((ulong)m_GameID == pCallback.m_nGameID)
		{
			if (EResult.k_EResultOK == pCallback.m_eResult)
			{
				Debug.Log("Received stats and achievements from Steam\n");

				// load achievements
				foreach (Achievement_t ach in m_Achievements)
				{
					// The out argument writes the achieved flag straight into the entry. On
					// success the display name and description replace the defaults; on failure
					// only a warning is logged.
					bool ret = SteamUserStats.GetAchievement(ach.m_eAchievementID.ToString(), out ach.m_bAchieved);
					if (ret)
					{
						ach.m_strName = SteamUserStats.GetAchievementDisplayAttribute(ach.m_eAchievementID.ToString(), "name");
						ach.m_strDescription = SteamUserStats.GetAchievementDisplayAttribute(ach.m_eAchievementID.ToString(), "desc");
					}
					else
					{
						Debug.LogWarning("SteamUserStats.GetAchievement failed for Achievement " + ach.m_eAchievementID + "\nIs it registered in the Steam Partner site?");
					}
				}
			}
			else
			{
				Debug.Log("RequestStats - failed, " + pCallback.m_eResult);
			}
		}
	}

	private void OnAchievementStored(UserAchievementStored_t pCallback)
	{
		// we may get callbacks for other games' stats arriving, ignore them
		if ((ulong)m_GameID == pCallback.m_nGameID)
		{
			// A zero maximum progress is treated as a full unlock; any other value is logged as a
			// progress update with current and maximum.
			if (0 == pCallback.m_nMaxProgress)
			{
				Debug.Log("Achievement '" + pCallback.m_rgchAchievementName + "' unlocked!");
			}
			else
			{
				Debug.Log("Achievement '" + pCallback.m_rgchAchievementName + "' progress callback, (" + pCallback.m_nCurProgress + "," + pCallback.m_nMaxProgress + ")");
			}
		}
	}

}
