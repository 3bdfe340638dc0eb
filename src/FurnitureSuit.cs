/*
 * Describes a furniture suit: a set of furniture types that must all appear in one room to grant
 * bonus stats. The constructor fills the element list and the stat values according to the
 * SuitType. unlock_check scans a RoomData's furniture and marks which elements are present. On a
 * full match it sets unlocked, refreshes the layout view, records the live-table flag for the
 * TableChair suit and, under a Steam launch, unlocks achievements. provide_desc_string turns the
 * nonzero stats into localized text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

public class FurnitureSuit
{
    /// <summary>
    /// May be null; when it is set, it is refreshed only when the suit first becomes unlocked.
    /// </summary>
    public SuitLayout layout_view;
    public SuitType type;
    public List<FurnitureType> suit_elements = new List<FurnitureType>();
    public bool unlocked;
    public bool player_has_checked;
    /// <summary>
    /// One flag per entry of suit_elements, in the same order; every call to unlock_check rebuilds
    /// it.
    /// </summary>
    public bool[] suit_elements_found;
    /// <summary>
    /// These stat fields stay zero unless the constructor branch for the type sets them.
    /// </summary>
    public int comfort;
    public int fit;
    public int beauty;
    public int satisfaction_add;
    public int face_score_add;
    public int live_score_add;

    public FurnitureSuit (SuitType type_input)
    {
        type = type_input;
        // A type that no branch matches gets an empty element list and zero stats; unlock_check
        // then finds nothing missing and reports it unlocked.
        if (type == SuitType.Comfort)
        {
            suit_elements.Add(FurnitureType.椅子);
            suit_elements.Add(FurnitureType.凳子);
            suit_elements.Add(FurnitureType.沙发);
            suit_elements.Add(FurnitureType.床);
            comfort = 60;
            // Because fit is negative here, provide_desc_string uses the FitDec text for this
            // suit.
            fit = -10;
        }
        else if (type == SuitType.Bedroom)
        {
            suit_elements.Add(FurnitureType.床);
            suit_elements.Add(FurnitureType.床头柜);
            suit_elements.Add(FurnitureType.立灯);
            comfort = 20;
        }
        else if (type == SuitType.Rest)
        {
            suit_elements.Add(FurnitureType.茶几);
            suit_elements.Add(FurnitureType.沙发);
            suit_elements.Add(FurnitureType.盆栽);
            suit_elements.Add(FurnitureType.海报壁画);
            comfort = 20;
            beauty = 20;
        }
        else if (type == SuitType.TableChair)
        {
            suit_elements.Add(FurnitureType.桌子);
            suit_elements.Add(FurnitureType.椅子);
            suit_elements.Add(FurnitureType.壁架);
            beauty = 20;
            live_score_add = 10;
        }
        else if (type == SuitType.VideoAudio)
        {
            suit_elements.Add(FurnitureType.电视);
            suit_elements.Add(FurnitureType.音响);
            suit_elements.Add(FurnitureType.盆栽);
            beauty = 20;
            satisfaction_add = 20;
        }
        else if (type == SuitType.Entertainment)
        {
            suit_elements.Add(FurnitureType.书架);
            suit_elements.Add(FurnitureType.健身器材);
            suit_elements.Add(FurnitureType.玩偶);
            fit = 30;
            satisfaction_add = 30;
        }
        else if (type == SuitType.Dresser)
        {
            suit_elements.Add(FurnitureType.梳妆柜);
            suit_elements.Add(FurnitureType.凳子);
            suit_elements.Add(FurnitureType.壁镜);
            face_score_add = 40;
        }
    }

    /// <summary>
    /// The outer loop runs over the suit elements and the inner loop over every piece of furniture
    /// in the room, so each piece is tested against each element. Returns false as soon as any
    /// element is still unmarked.
    /// </summary>
    public bool unlock_check (RoomData room_data)
    {
        bool has_desk = false;
        suit_elements_found = new bool[suit_elements.Count];
        suit_elements.ForEach((FurnitureType obj) =>
        {
                room_data.fur_datas.ForEach((FurData c) =>
            {
                if (c.type == obj)
                {
                    // IndexOf returns the first index, which is correct because no constructor
                    // lists a type twice in one suit.
                    suit_elements_found[suit_elements.IndexOf(obj)] = true;
                }
                    //挂饰也给海报墙一些
                    if (c.type == FurnitureType.挂饰 && obj == FurnitureType.海报壁画)
                {
                    suit_elements_found[suit_elements.IndexOf(obj)] = true;
                }
                // For TableChair, a FurnitureType.直播用桌 piece marks both of the first two elements
                // (桌子 and 椅子) at once. The test ignores obj, so it runs again for every element
                // but sets the same flags.
                if (c.type == FurnitureType.直播用桌 && type == SuitType.TableChair)
                {
                    suit_elements_found[0] = true;
                    suit_elements_found[1] = true;
                    has_desk = true;
                }
            });
        });
        // For TableChair, a failed check also clears the room's
        // table_desk_suit_unlocked_with_livetable flag.
        foreach (var item in suit_elements_found)
        {
            if (!item)
            {
                if (type == SuitType.TableChair)
                {
                    has_desk = false;
                    room_data.table_desk_suit_unlocked_with_livetable = false;
                }
                return false;
            }
        }
        // Only the first successful check sets unlocked and refreshes the layout. The achievement
        // calls below still run on every success.
        if (!unlocked)
        {
            unlocked = true;
            if (layout_view != null)
            {
                layout_view.update_layout();
            }
        }
        // Written on every successful TableChair check, so the flag follows whether the desk was
        // part of this match.
        if (type == SuitType.TableChair)
        {
            room_data.table_desk_suit_unlocked_with_livetable = has_desk;
        }

        // unlocked is already true by this point, so this suit counts as unlocked in
        // all_suit_unlocked_check.
        if (Globals.steam_launch)
        {
            Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.first_suit_found);

            if (all_suit_unlocked_check())
            {
                Globals.achievements.UnlockAchievement(SteamStatsAndAchievements.Achievement.all_suit_found);
            }
        }
        return true;
    }
    /// <summary>
    /// Scans Globals.self.furniture_suit_list and returns false at the first locked suit; an empty
    /// list gives true.
    /// </summary>
    public bool all_suit_unlocked_check()
    {
        foreach (var item in Globals.self.furniture_suit_list)
        {
            if (!item.unlocked)
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Returns player_has_checked as it stands.
    /// </summary>
    public bool has_player_checked()
    {
        if (player_has_checked)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Appends one localized line per nonzero stat, each followed by two spaces. Comfort, beauty
    /// and fit choose an Inc or Dec key by sign, while satisfaction_add and face_score_add have
    /// only one key each. Example: the Comfort suit (comfort 60, fit -10) gives the ComfortInc text
    /// with "60", then the FitDec text with "-10". A suit whose stats are all zero gives an empty
    /// result.
    /// </summary>
    public string provide_desc_string()
    {
        string s = "";
        if (comfort != 0)
        {
            if (comfort > 0)
            {
                s += MultiLanguageTable.GetText("ComfortInc", new string[] { comfort.ToString() }) + "  ";
            }
            else
            {
                s += MultiLanguageTable.GetText("ComfortDec", new string[] { comfort.ToString() }) + "  ";
            }
        }
        if (beauty != 0)
        {
            if (beauty > 0)
            {
                s += MultiLanguageTable.GetText("BeautyInc", new string[] { beauty.ToString() }) + "  ";
            }
            else
            {
                s += MultiLanguageTable.GetText("BeautyDec", new string[] { beauty.ToString() }) + "  ";
            }
        }
        if (fit != 0)
        {
            if (fit > 0)
            {
                s += MultiLanguageTable.GetText("FitInc", new string[] { fit.ToString() }) + "  ";
            }
            else
            {
                s += MultiLanguageTable.GetText("FitDec", new string[] { fit.ToString() }) + "  ";
            }
        }
        if (satisfaction_add != 0)
        {
            s += MultiLanguageTable.GetText("satisfaction_buffed", new string[] { satisfaction_add.ToString() }) + "  ";
        }
        if (face_score_add != 0)
        {
            s += MultiLanguageTable.GetText("FaceScoreInc", new string[] { face_score_add.ToString() }) + "  ";
        }
        return s;
    }
}
