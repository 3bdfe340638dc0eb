/*
 * Holds one room's furniture, facility levels and suit ownership, turns them into stat totals and
 * multipliers, and stores them in an IniFile named after the company and the room index.
 * update_suit_owning refreshes owned_suits from each suit's unlock check. update_room_data then
 * sums the owned suits and every piece in fur_datas into brightness, beauty, comfort, fitness and
 * face-score totals, and the get_ methods turn those totals into bonuses. SaveFile clears the ini,
 * writes facility levels, then hands off to save_furniture_datas, which writes furniture and suits
 * and saves the file. ReadFile restores levels and then rebuilds furniture through
 * create_new_furniture.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RoomData
{
	/// <summary>
	/// The same path string is used for the IniFile and kept in savefile_name_temp, so
	/// save_furniture_datas writes back to the file this room was built from. Room index 2 gives
	/// "&lt;company_name&gt;/Room_Data_2".
	/// </summary>
	public RoomData(int i)
	{
		this.roomdata_ini = new IniFile(Globals.self.company_name + "/Room_Data_" + i);
		this.savefile_name_temp = Globals.self.company_name + "/Room_Data_" + i;
	}

	/// <summary>
	/// Rebuilds the set of cells that accept wall decoration. Keys are the vector's ToString text,
	/// so a lookup must format its vector the same way. Vectors that print alike share a key, and a
	/// repeated key makes Dictionary.Add throw.
	/// </summary>
	public void init_editable_blocks_for_wall_deco(List<Vector3> blocksinput)
	{
		this.editable_blocks_for_wall_deco_able.Clear();
		foreach (Vector3 vector in blocksinput)
		{
			this.editable_blocks_for_wall_deco_able.Add(vector.ToString(), true);
		}
	}

	/// <summary>
	/// Rebuilds the set of editable floor cells, keyed like the wall-decoration set. A repeated
	/// vector logs the vector and room_ref first, and then the Add below still throws
	/// ArgumentException for the duplicate key.
	/// </summary>
	public void init_editable_blocks_able(List<Vector3> blocksinput)
	{
		this.editable_blocks_able.Clear();
		foreach (Vector3 vector in blocksinput)
		{
			if (this.editable_blocks_able.ContainsKey(vector.ToString()))
			{
				Debug.LogError(vector.ToString());
				Debug.LogError(this.room_ref.ToString());
			}
			this.editable_blocks_able.Add(vector.ToString(), true);
		}
	}

	/// <summary>
	/// Marks every piece as in stock. Each piece other than 直播用桌 and 背景布 goes to the global
	/// in-stock list, and fur_datas keeps only one 直播用桌 and one 背景布. If the room has several of
	/// either type, only the last one met survives, and the others end up in neither list.
	/// </summary>
	public void recycle_furnitures()
	{
		FurData furData = null;
		FurData furData2 = null;
		foreach (FurData furData3 in this.fur_datas)
		{
			furData3.inStock = true;
			if (furData3.type == FurnitureType.直播用桌)
			{
				furData = furData3;
			}
			else if (furData3.type == FurnitureType.背景布)
			{
				furData2 = furData3;
			}
			else
			{
				Globals.self.in_stock_fur_data_list.Add(furData3);
			}
		}
		// Cleared only after the loop, because fur_datas is being enumerated above, and changing
		// it inside the foreach would throw.
		this.fur_datas.Clear();
		if (furData != null)
		{
			this.fur_datas.Add(furData);
		}
		if (furData2 != null)
		{
			this.fur_datas.Add(furData2);
		}
	}

	/// <summary>
	/// Recomputes every total from scratch, so it must be re-run after furniture or suit ownership
	/// changes. It reads owned_suits as they stand, so call update_suit_owning first if unlock
	/// state may have moved. room_tired_decrease and room_fans_increase are zeroed here and not
	/// otherwise set in this class.
	/// </summary>
	public void update_room_data()
	{
		this.room_face_score_add = 0f;
		this.room_tired_decrease = 0f;
		this.room_satisfaction_increase = 0f;
		this.room_fans_increase = 0f;
		this.room_fitness = 0f;
		this.brightness = 0;
		this.beauty = 0;
		this.comfort = 0;
		this.room_live_score_for_desk_program = 0f;
		foreach (FurnitureSuit furnitureSuit in Globals.self.furniture_suit_list)
		{
			// owned_suits has 7 slots indexed by the suit type's integer value, so a SuitType
			// value of 7 or more would throw IndexOutOfRangeException.
			if (this.owned_suits[(int)furnitureSuit.type])
			{
				this.comfort += furnitureSuit.comfort;
				this.room_fitness += furnitureSuit.fit;
				this.beauty += furnitureSuit.beauty;
				this.room_satisfaction_increase += furnitureSuit.satisfaction_add;
				this.room_face_score_add += furnitureSuit.face_score_add;
				// Assigned, not added: only the TableChair suit's value counts, and only while
				// table_desk_suit_unlocked_with_livetable is set; otherwise the total stays 0.
				if (furnitureSuit.type == SuitType.TableChair && this.table_desk_suit_unlocked_with_livetable)
				{
					this.room_live_score_for_desk_program = furnitureSuit.live_score_add;
				}
			}
		}
		// Furniture effects stack on the suit bonuses above. Stock pieces are not skipped here, so
		// whatever is in fur_datas counts, including the 直播用桌 and 背景布 kept by recycle_furnitures.
		foreach (FurData furData in this.fur_datas)
		{
			this.brightness += furData.BrightnessEffect;
			this.beauty += furData.BeautyEffect;
			this.comfort += furData.ComfortEffect;
			this.room_face_score_add += furData.FaceScoreEffect;
			this.room_fitness += furData.FitEffect;
		}
		// Beauty and comfort are floored at 0 after summing, since a piece such as the 动力健身器 has a
		// negative comfort. Brightness, fitness and face score are not floored here.
		if (this.beauty < 0)
		{
			this.beauty = 0;
		}
		if (this.comfort < 0)
		{
			this.comfort = 0;
		}
	}

	/// <summary>
	/// Maps brightness to a whole-number face bonus as log base 1.065 of (brightness + 10), minus
	/// 35, clamped to ±1000 and truncated. Brightness 10 gives log(20) ≈ 47.57, so 12.57, so 12.
	/// Brightness 1 gives about 3. Zero and negative brightness return 0 directly.
	/// </summary>
	public float get_face_score_add_from_brightness()
	{
		if (this.brightness != 0)
		{
			if (this.brightness >= 0)
			{
				return (float)((int)Mathf.Clamp(Mathf.Log((float)this.brightness + 10f, 1.065f) - 35f, -1000f, 1000f));
			}
			return 0f;
		}
		else
		{
			return 0f;
		}
	}

	/// <summary>
	/// Same shape as the brightness curve, using log base 1.1 of (total + 15) minus 20, then
	/// truncated. A total of 10 gives log(25) ≈ 33.77, so 13.77, so 13. Even a tiny positive total
	/// yields about 8, while 0 and negative totals return 0.
	/// </summary>
	public float get_face_score_add_from_FaceScoreFurniture()
	{
		if (this.room_face_score_add != 0f)
		{
			if (this.room_face_score_add >= 0f)
			{
				return (float)((int)Mathf.Clamp(Mathf.Log(this.room_face_score_add + 15f, 1.1f) - 20f, -1000f, 1000f));
			}
			return 0f;
		}
		else
		{
			return 0f;
		}
	}

	/// <summary>
	/// Sum of the two truncated curves; facility face bonuses from get_facilities_face_add_total
	/// are not included.
	/// </summary>
	public float get_face_score_add_furniture_total()
	{
		return this.get_face_score_add_from_brightness() + this.get_face_score_add_from_FaceScoreFurniture();
	}

	/// <summary>
	/// Returns a multiplier centred on 1 that grows with the signed cube root of room_fitness,
	/// scaled by 5/100. Fitness 8 gives 2 × 0.05 = 0.1, so 1.1. Fitness -27 gives -0.15, so 0.85.
	/// The ±5 clamp is only reached when the root reaches 80, which is about 512000.
	/// </summary>
	public float get_fitness_from_room()
	{
		float num = 0f;
		if (this.room_fitness > 0f)
		{
			// Mathf.Pow with a fractional exponent returns NaN for a negative base, which is why
			// the negative case below takes the root of the negated value and flips the sign.
			num = Mathf.Pow(this.room_fitness, 0.33333334f) * 5f / 100f;
		}
		else if (this.room_fitness < 0f)
		{
			num = -1f * (Mathf.Pow(-this.room_fitness, 0.33333334f) * 5f / 100f);
		}
		else
		{
			num = 0f;
		}
		return Mathf.Clamp(1f + num, -5f, 5f);
	}

	/// <summary>
	/// Multiplier of 1 plus log base 1.005 of (comfort + 5), divided by 5000. Comfort 20 gives
	/// log(25) ≈ 645.4, so about 0.129, so 1.129. Zero or negative comfort gives exactly 1, meaning
	/// no effect.
	/// </summary>
	public float get_room_tired_decrease_effect()
	{
		if (this.comfort != 0)
		{
			if (this.comfort >= 0)
			{
				return Mathf.Clamp(1f + Mathf.Log((float)this.comfort + 5f, 1.005f) / 50f / 100f, -5f, 5f);
			}
			return 1f;
		}
		else
		{
			return 1f;
		}
	}

	/// <summary>
	/// Like the tired-decrease curve but with log base 1.004 of (comfort + 7.5), divided by 7000.
	/// Comfort 20 gives log(27.5) ≈ 830.2, so about 0.119, so 1.119. Zero or negative comfort gives
	/// 1.
	/// </summary>
	public float get_room_tired_recover_effect()
	{
		if (this.comfort != 0)
		{
			if (this.comfort >= 0)
			{
				return Mathf.Clamp(1f + Mathf.Log((float)this.comfort + 7.5f, 1.004f) / 70f / 100f, -5f, 5f);
			}
			return 1f;
		}
		else
		{
			return 1f;
		}
	}

	/// <summary>
	/// Uses half the comfort: log base 1.02 of (0.5·comfort + 2), divided by 1500. Comfort 20 gives
	/// log(12) ≈ 125.5, so about 0.084, so 1.084. Zero or negative comfort gives 1.
	/// </summary>
	public float get_room_satisfaction_increase_effect()
	{
		if (this.comfort != 0)
		{
			if (this.comfort >= 0)
			{
				return Mathf.Clamp(1f + Mathf.Log((float)this.comfort * 0.5f + 2f, 1.02f) / 15f / 100f, -5f, 5f);
			}
			return 1f;
		}
		else
		{
			return 1f;
		}
	}

	/// <summary>
	/// Driven by beauty rather than comfort: log base 1.02 of (0.7·beauty + 2), divided by 1700.
	/// Beauty 20 gives log(16) ≈ 140, so about 0.082, so 1.082. Zero or negative beauty gives 1.
	/// </summary>
	public float get_room_fans_increase_effect()
	{
		if (this.beauty != 0)
		{
			if (this.beauty >= 0)
			{
				return Mathf.Clamp(1f + Mathf.Log((float)this.beauty * 0.7f + 2f, 1.02f) / 17f / 100f, -5f, 5f);
			}
			return 1f;
		}
		else
		{
			return 1f;
		}
	}

	/// <summary>
	/// Brings owned_suits in line with each suit's unlock_check for this room and returns a 7-slot
	/// flag array marking only suits that became owned during this call. Suits that are lost are
	/// cleared in owned_suits but are not reported in the returned array.
	/// </summary>
	public bool[] update_suit_owning()
	{
		bool[] array = new bool[7];
		using (List<FurnitureSuit>.Enumerator enumerator = Globals.self.furniture_suit_list.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				FurnitureSuit suit = enumerator.Current;
				// Evaluated once per suit and reused for both the gain and the loss test, so the
				// two branches below can never both fire for the same suit.
				bool flag = suit.unlock_check(this);
				if (!this.owned_suits[(int)suit.type] && flag)
				{
					this.owned_suits[(int)suit.type] = true;
					array[(int)suit.type] = true;
				}
				if (this.owned_suits[(int)suit.type] && !flag)
				{
					this.owned_suits[(int)suit.type] = false;
				}
				// Refreshed for every suit on every call, whether or not its ownership changed.
				suit.player_has_checked = suit.has_player_checked();
			}
		}
		return array;
	}

	/// <summary>
	/// Walks facilities in option-list order and returns the first one whose level is above zero,
	/// or null when none is.
	/// </summary>
	public FacilityData get_next_unbought_facility_data()
	{
		using (List<FacilityData>.Enumerator enumerator = this.facilities.options.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				FacilityData facilityData = enumerator.Current;
				if (facilityData.level > 0)
				{
					return facilityData;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Each facility with a positive level adds its face_score_add times its level. For example,
	/// 2.5 at level 3 adds 7.5. The result is 0 when nothing has been bought or the list is empty.
	/// </summary>
	public float get_facilities_face_add_total()
	{
		float num = 0f;
		using (List<FacilityData>.Enumerator enumerator = this.facilities.options.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				FacilityData facilityData = enumerator.Current;
				if (facilityData.level > 0)
				{
					num += facilityData.face_score_add * (float)facilityData.level;
				}
			}
		}
		return num;
	}

	/// <summary>
	/// True unless at least one facility other than the desk has level 1 or more. An empty option
	/// list also counts as a bad environment.
	/// </summary>
	public bool is_bad_work_environment()
	{
		using (List<FacilityData>.Enumerator enumerator = this.facilities.options.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				FacilityData facilityData = enumerator.Current;
				if (facilityData.type != FacilityData.Facility.desk && facilityData.level >= 1)
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Each facility's saved level is read from the key "&lt;type&gt;_level", with its current
	/// level as the default when the key is missing. Its name, description and icon are then
	/// refreshed to match that level, and furniture is loaded afterwards.
	/// </summary>
	public void ReadFile(int idx)
	{
		using (List<FacilityData>.Enumerator enumerator = this.facilities.options.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				FacilityData facilityData = enumerator.Current;
				facilityData.level = this.roomdata_ini.get(facilityData.type.ToString() + "_level", facilityData.level);
				facilityData.update_name_desc_icon();
			}
		}
		this.read_furniture_datas();
	}

	/// <summary>
	/// Clearing first drops keys left over from an earlier save, such as furniture indices beyond
	/// the current count. The facility keys must be set before save_furniture_datas, because that
	/// call is the one that writes the file to disk.
	/// </summary>
	public void SaveFile()
	{
		this.roomdata_ini.clear();
		foreach (FacilityData facilityData in this.facilities.options)
		{
			this.roomdata_ini.set(facilityData.type + "_level", facilityData.level);
		}
		this.save_furniture_datas();
	}

	/// <summary>
	/// Furniture is written under indices 0 to Count-1 in list order, with Furniture_Count bounding
	/// what read_furniture_datas will read back. Suit flags follow, and then the file is saved.
	/// Called alone without SaveFile's clear, stale keys at higher indices stay in the file but are
	/// ignored on read.
	/// </summary>
	public void save_furniture_datas()
	{
		int num = 0;
		this.roomdata_ini.set("Furniture_Count", this.fur_datas.Count);
		foreach (FurData furData in this.fur_datas)
		{
			this.roomdata_ini.set("Fur_Sub_Type_" + num, furData.sub_type.ToString());
			this.roomdata_ini.set("Fur_Rotation_State_" + num, furData.rotate_state);
			this.roomdata_ini.set("Fur_Pos_" + num, furData.pos, "");
			this.roomdata_ini.set("Fur_In_Stock_" + num, furData.inStock);
			num++;
		}
		for (int i = 0; i < this.owned_suits.Length; i++)
		{
			this.roomdata_ini.set("owned_suits_" + i, this.owned_suits[i]);
		}
		this.roomdata_ini.save(this.savefile_name_temp, false);
	}

	public void read_furniture_datas()
	{
		// A missing Furniture_Count means nothing was saved, so the method returns early and
		// owned_suits keep their current values. A saved count of 0 still reads the suit flags.
		int num = this.roomdata_ini.get("Furniture_Count", -1);
		if (num == -1)
		{
			Debug.Log("no furniture in this room");
			return;
		}
		for (int i = 0; i < num; i++)
		{
			// The subtype is stored by its enum name, so renaming an enum member breaks loading
			// older files. An unrecognised or missing name makes Enum.Parse throw.
			string sub_type_str = this.roomdata_ini.get("Fur_Sub_Type_" + i);
			// Loaded pieces are appended to whatever fur_datas already holds. Each one is rebuilt
			// through create_new_furniture, so its stats come from the current table rather than
			// from the file.
			this.fur_datas.Add(RoomData.create_new_furniture((FurnitureSubType)Enum.Parse(typeof(FurnitureSubType), sub_type_str), this.roomdata_ini.get("Fur_Rotation_State_" + i, 0), this.roomdata_ini.getVector3("Fur_Start_Pos_" + i), this.roomdata_ini.getVector3("Fur_Pos_" + i), this.roomdata_ini.get("Fur_In_Stock_" + i, true)));
		}
		for (int j = 0; j < this.owned_suits.Length; j++)
		{
			this.owned_suits[j] = this.roomdata_ini.get("owned_suits_" + j, false);
		}
	}

	/// <summary>
	/// Places every 直播用桌 and 背景布 in fur_datas onto the grid cells of new_room_editable_list. Each
	/// placement takes the first fitting cell in list order. A piece that finds no fit keeps its
	/// old pos.
	/// </summary>
	public void auto_place_live_table_bgboard(List<Vector3> new_room_editable_list)
	{
		if (this.fur_datas != null)
		{
			List<Vector3> list = new List<Vector3>();
			foreach (FurData furData in this.fur_datas)
			{
				// The table needs a 2×2 block: the cell and its +x, +z and diagonal neighbours.
				// Cell (2,0,3) gives pos (25,0,35). The four cells it takes are recorded so the
				// backdrop avoids them.
				if (furData.type == FurnitureType.直播用桌)
				{
					using (List<Vector3>.Enumerator enumerator = new_room_editable_list.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							Vector3 cell = enumerator.Current;
							// List.Contains is a linear scan, so each search costs roughly the
							// square of the cell count.
							if (new_room_editable_list.Contains(cell + new Vector3(1f, 0f, 0f)) && new_room_editable_list.Contains(cell + new Vector3(0f, 0f, 1f)) && new_room_editable_list.Contains(cell + new Vector3(1f, 0f, 1f)))
							{
								furData.pos = cell * 10f + new Vector3(5f, 0f, 5f);
								list.Add(cell);
								list.Add(cell + new Vector3(1f, 0f, 0f));
								list.Add(cell + new Vector3(0f, 0f, 1f));
								list.Add(cell + new Vector3(1f, 0f, 1f));
								break;
							}
						}
					}
				}
				// The backdrop is reset to rotation 0 and needs two cells side by side along x,
				// neither taken by the table. Cell (2,0,3) gives pos (25,0,30). The table's cells
				// are only known here if the table comes earlier in fur_datas than the backdrop.
				if (furData.type == FurnitureType.背景布)
				{
					furData.rotate_state = 0;
					using (List<Vector3>.Enumerator enumerator = new_room_editable_list.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							Vector3 cell = enumerator.Current;
							if (new_room_editable_list.Contains(cell + new Vector3(1f, 0f, 0f)) && !list.Contains(cell) && !list.Contains(cell + new Vector3(1f, 0f, 0f)))
							{
								furData.pos = cell * 10f + new Vector3(5f, 0f, 0f);
								break;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Builds a FurData for a subtype with its fixed stats, price and unlock level, then applies
	/// the given stock flag, rotation and position. Subtypes without a case keep whatever the
	/// FurData constructor set. FitEffect and FaceScoreEffect are only assigned in the cases that
	/// use them.
	/// </summary>
	public static FurData create_new_furniture(FurnitureSubType type, int rotation_state, Vector3 start_point, Vector3 pos, bool in_stock)
	{
		FurData furData = new FurData(type);
		switch (type)
		{
		case FurnitureSubType.椅子_普通椅子:
			furData.type = FurnitureType.椅子;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 4;
			furData.BeautyEffect = 3;
			furData.Price = 100;
			furData.unlock_level = 0;
			break;
		case FurnitureSubType.椅子_居家椅:
			furData.type = FurnitureType.椅子;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 3;
			furData.BeautyEffect = 5;
			furData.Price = 150;
			furData.unlock_level = 0;
			break;
		case FurnitureSubType.椅子_红色时尚:
			furData.type = FurnitureType.椅子;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 4;
			furData.BeautyEffect = 6;
			furData.Price = 270;
			furData.unlock_level = 1;
			break;
		case FurnitureSubType.椅子_古典扶手:
			furData.type = FurnitureType.椅子;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 7;
			furData.BeautyEffect = 5;
			furData.Price = 470;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.椅子_舒适靠背椅:
			furData.type = FurnitureType.椅子;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 4;
			furData.BeautyEffect = 6;
			furData.Price = 270;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.凳子_木质凳子:
			furData.type = FurnitureType.凳子;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 1;
			furData.BeautyEffect = 1;
			furData.Price = 50;
			furData.unlock_level = 0;
			break;
		case FurnitureSubType.凳子_舒适矮凳:
			furData.type = FurnitureType.凳子;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 2;
			furData.BeautyEffect = 2;
			furData.Price = 110;
			furData.unlock_level = 1;
			break;
		case FurnitureSubType.凳子_时尚居家凳:
			furData.type = FurnitureType.凳子;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 3;
			furData.BeautyEffect = 3;
			furData.Price = 180;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.沙发_朴素沙发:
			furData.type = FurnitureType.沙发;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 4;
			furData.BeautyEffect = 2;
			furData.Price = 400;
			furData.unlock_level = 1;
			break;
		// From this sofa on, the higher-comfort sofas carry a negative FitEffect, which lowers
		// room_fitness and so pulls get_fitness_from_room below 1.
		case FurnitureSubType.沙发_精致皮革:
			furData.type = FurnitureType.沙发;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 10;
			furData.BeautyEffect = 4;
			furData.FitEffect = -3;
			furData.Price = 800;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.沙发_黑白时尚:
			furData.type = FurnitureType.沙发;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 8;
			furData.BeautyEffect = 8;
			furData.FitEffect = -3;
			furData.Price = 1000;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.沙发_典雅沙发:
			furData.type = FurnitureType.沙发;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 12;
			furData.BeautyEffect = 16;
			furData.FitEffect = -6;
			furData.Price = 1900;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.沙发_白色经典:
			furData.type = FurnitureType.沙发;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 14;
			furData.BeautyEffect = 14;
			furData.FitEffect = -6;
			furData.Price = 1900;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.沙发_英朗沙发:
			furData.type = FurnitureType.沙发;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 16;
			furData.BeautyEffect = 12;
			furData.FitEffect = -6;
			furData.Price = 1900;
			furData.unlock_level = 3;
			break;
		// Beds have the largest comfort and beauty values in the table, paired with the largest
		// fitness penalties, from -12 to -28.
		case FurnitureSubType.床_朴素木质床:
			furData.type = FurnitureType.床;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 42;
			furData.BeautyEffect = 20;
			furData.FitEffect = -12;
			furData.Price = 2000;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.床_木质弧线:
			furData.type = FurnitureType.床;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 36;
			furData.BeautyEffect = 26;
			furData.FitEffect = -12;
			furData.Price = 2300;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.床_高档舒适床:
			furData.type = FurnitureType.床;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 54;
			furData.BeautyEffect = 28;
			furData.FitEffect = -20;
			furData.Price = 3200;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.床_豪奢耀眼:
			furData.type = FurnitureType.床;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 54;
			furData.BeautyEffect = 36;
			furData.FitEffect = -28;
			furData.Price = 3200;
			furData.unlock_level = 3;
			break;
		// This is the subtype of the 直播用桌 type that recycle_furnitures keeps in the room and
		// auto_place_live_table_bgboard lays out on a 2×2 block.
		case FurnitureSubType.桌子_直播用桌:
			furData.type = FurnitureType.直播用桌;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 4;
			furData.Price = 100;
			furData.unlock_level = 0;
			break;
		case FurnitureSubType.桌子_木质桌子:
			furData.type = FurnitureType.桌子;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 6;
			furData.Price = 250;
			furData.unlock_level = 0;
			break;
		case FurnitureSubType.桌子_靓丽书桌:
			furData.type = FurnitureType.桌子;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 8;
			furData.Price = 450;
			furData.unlock_level = 1;
			break;
		case FurnitureSubType.桌子_玻璃餐桌:
			furData.type = FurnitureType.桌子;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 3;
			furData.BeautyEffect = 8;
			furData.Price = 750;
			furData.unlock_level = 1;
			break;
		case FurnitureSubType.桌子_时尚书桌:
			furData.type = FurnitureType.桌子;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 13;
			furData.Price = 1100;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.桌子_时尚水晶:
			furData.type = FurnitureType.桌子;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 16;
			furData.Price = 1700;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.茶几_木质茶几:
			furData.type = FurnitureType.茶几;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 3;
			furData.Price = 150;
			furData.unlock_level = 0;
			break;
		case FurnitureSubType.茶几_朴素玻璃茶几:
			furData.type = FurnitureType.茶几;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 3;
			furData.BeautyEffect = 4;
			furData.Price = 400;
			furData.unlock_level = 1;
			break;
		case FurnitureSubType.茶几_美观玻璃茶几:
			furData.type = FurnitureType.茶几;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 2;
			furData.BeautyEffect = 6;
			furData.Price = 450;
			furData.unlock_level = 1;
			break;
		case FurnitureSubType.茶几_红色拱门:
			furData.type = FurnitureType.茶几;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 10;
			furData.Price = 700;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.茶几_硬核咖啡桌:
			furData.type = FurnitureType.茶几;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 12;
			furData.Price = 950;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.壁架_超朴实壁架:
			furData.type = FurnitureType.壁架;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 1;
			furData.Price = 50;
			furData.unlock_level = 0;
			break;
		case FurnitureSubType.壁架_简单壁架:
			furData.type = FurnitureType.壁架;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 120;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.壁架_时尚壁架:
			furData.type = FurnitureType.壁架;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 3;
			furData.Price = 200;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.壁架_高档家居壁架:
			furData.type = FurnitureType.壁架;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 6;
			furData.Price = 420;
			furData.unlock_level = 3;
			break;
		// Bedside cabinets, standing lamps and wall lamps are the only pieces here with a nonzero
		// BrightnessEffect, the input to get_face_score_add_from_brightness.
		case FurnitureSubType.床头柜_木质床头柜:
			furData.type = FurnitureType.床头柜;
			furData.BrightnessEffect = 6;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 1;
			furData.Price = 500;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.床头柜_居家伴侣床头柜:
			furData.type = FurnitureType.床头柜;
			furData.BrightnessEffect = 4;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 4;
			furData.Price = 750;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.床头柜_晶莹剔透床头柜:
			furData.type = FurnitureType.床头柜;
			furData.BrightnessEffect = 8;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 6;
			furData.Price = 2000;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.床头柜_水晶阶梯:
			furData.type = FurnitureType.床头柜;
			furData.BrightnessEffect = 7;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 7;
			furData.Price = 2200;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.书架_木质书架:
			furData.type = FurnitureType.书架;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 250;
			furData.unlock_level = 1;
			break;
		case FurnitureSubType.书架_收藏家书架:
			furData.type = FurnitureType.书架;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 5;
			furData.Price = 750;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.书架_黑白钢骨书架:
			furData.type = FurnitureType.书架;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 6;
			furData.Price = 800;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.书架_时尚书架:
			furData.type = FurnitureType.书架;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 10;
			furData.Price = 1400;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.衣柜_木质柜子:
			furData.type = FurnitureType.衣柜;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 500;
			furData.unlock_level = 1;
			break;
		case FurnitureSubType.衣柜_黑白时尚柜:
			furData.type = FurnitureType.衣柜;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 6;
			furData.Price = 1500;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.衣柜_洁白简约柜:
			furData.type = FurnitureType.衣柜;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 10;
			furData.Price = 2500;
			furData.unlock_level = 3;
			break;
		// One of the few pieces with a FaceScoreEffect, which feeds room_face_score_add and the
		// log-base-1.1 face curve.
		case FurnitureSubType.梳妆柜:
			furData.type = FurnitureType.梳妆柜;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 10;
			furData.FaceScoreEffect = 10;
			furData.Price = 2000;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.立灯_朴素立灯:
			furData.type = FurnitureType.立灯;
			furData.BrightnessEffect = 4;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 1;
			furData.Price = 200;
			furData.unlock_level = 0;
			break;
		case FurnitureSubType.立灯_木杆立灯:
			furData.type = FurnitureType.立灯;
			furData.BrightnessEffect = 6;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 450;
			furData.unlock_level = 1;
			break;
		case FurnitureSubType.立灯_现代立灯:
			furData.type = FurnitureType.立灯;
			furData.BrightnessEffect = 7;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 3;
			furData.Price = 1000;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.立灯_时尚立灯:
			furData.type = FurnitureType.立灯;
			furData.BrightnessEffect = 8;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 4;
			furData.Price = 1800;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.壁灯_金属弧壁灯:
			furData.type = FurnitureType.壁灯;
			furData.BrightnessEffect = 4;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 4;
			furData.Price = 600;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.壁灯_双排壁灯:
			furData.type = FurnitureType.壁灯;
			furData.BrightnessEffect = 8;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 6;
			furData.Price = 1200;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.壁灯_优雅壁灯:
			furData.type = FurnitureType.壁灯;
			furData.BrightnessEffect = 6;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 8;
			furData.Price = 1200;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.电视:
			furData.type = FurnitureType.电视;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 8;
			furData.Price = 3500;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.音响:
			furData.type = FurnitureType.音响;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 10;
			furData.Price = 1200;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.空调:
			furData.type = FurnitureType.空调;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 5;
			furData.BeautyEffect = 1;
			furData.Price = 2500;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.饮水机:
			furData.type = FurnitureType.饮水机;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 3;
			furData.BeautyEffect = 0;
			furData.Price = 1000;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.玩偶_小狐狸玩偶:
			furData.type = FurnitureType.玩偶;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 1;
			furData.Price = 200;
			furData.unlock_level = 1;
			break;
		case FurnitureSubType.玩偶_兔子玩偶:
			furData.type = FurnitureType.玩偶;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 3;
			furData.Price = 500;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.玩偶_小肥独角兽:
			furData.type = FurnitureType.玩偶;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 3;
			furData.Price = 500;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.玩偶_泰迪熊A:
			furData.type = FurnitureType.玩偶;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 5;
			furData.Price = 750;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.玩偶_泰迪熊B:
			furData.type = FurnitureType.玩偶;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 5;
			furData.Price = 750;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.盆栽_竹子:
			furData.type = FurnitureType.盆栽;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 3;
			furData.Price = 750;
			furData.unlock_level = 0;
			break;
		case FurnitureSubType.盆栽_仙人掌:
			furData.type = FurnitureType.盆栽;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 500;
			furData.unlock_level = 0;
			break;
		case FurnitureSubType.盆栽_蕨类植物:
			furData.type = FurnitureType.盆栽;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 500;
			furData.unlock_level = 0;
			break;
		case FurnitureSubType.盆栽_常春藤:
			furData.type = FurnitureType.盆栽;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 500;
			furData.unlock_level = 0;
			break;
		case FurnitureSubType.盆栽_滴水观音:
			furData.type = FurnitureType.盆栽;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 500;
			furData.unlock_level = 0;
			break;
		case FurnitureSubType.盆栽_小白花:
			furData.type = FurnitureType.盆栽;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 1;
			furData.Price = 250;
			furData.unlock_level = 0;
			break;
		case FurnitureSubType.盆栽_棕榈:
			furData.type = FurnitureType.盆栽;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 3;
			furData.Price = 750;
			furData.unlock_level = 0;
			break;
		case FurnitureSubType.盆栽_尖叶植物:
			furData.type = FurnitureType.盆栽;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 500;
			furData.unlock_level = 0;
			break;
		case FurnitureSubType.盆栽_小叶植物:
			furData.type = FurnitureType.盆栽;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 500;
			furData.unlock_level = 0;
			break;
		case FurnitureSubType.盆栽_高挑植物:
			furData.type = FurnitureType.盆栽;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 3;
			furData.Price = 750;
			furData.unlock_level = 0;
			break;
		case FurnitureSubType.盆栽_热带植物:
			furData.type = FurnitureType.盆栽;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 1;
			furData.Price = 250;
			furData.unlock_level = 0;
			break;
		// Floor and wall mirrors also add FaceScoreEffect, several of them with little or no
		// beauty.
		case FurnitureSubType.落地镜_简约穿衣镜:
			furData.type = FurnitureType.落地镜;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.FaceScoreEffect = 6;
			furData.Price = 800;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.落地镜_红色时尚穿衣镜:
			furData.type = FurnitureType.落地镜;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 3;
			furData.FaceScoreEffect = 4;
			furData.Price = 800;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.壁镜_朴实壁镜:
			furData.type = FurnitureType.壁镜;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 0;
			furData.FaceScoreEffect = 6;
			furData.Price = 500;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.壁镜_爱美丽壁镜:
			furData.type = FurnitureType.壁镜;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 1;
			furData.FaceScoreEffect = 5;
			furData.Price = 500;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.壁镜_优雅化妆壁镜:
			furData.type = FurnitureType.壁镜;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 0;
			furData.FaceScoreEffect = 8;
			furData.Price = 850;
			furData.unlock_level = 3;
			break;
		// Fitness equipment gives the only positive FitEffect values here. The 动力健身器 also has
		// negative comfort, which update_room_data floors at 0 in the room total.
		case FurnitureSubType.健身器材_急速跑步机:
			furData.type = FurnitureType.健身器材;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 0;
			furData.FitEffect = 10;
			furData.Price = 1200;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.健身器材_动力健身器:
			furData.type = FurnitureType.健身器材;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = -4;
			furData.BeautyEffect = 0;
			furData.FitEffect = 14;
			furData.Price = 1200;
			furData.unlock_level = 3;
			break;
		// Every wall-hanging subtype unlocks at level 3 and adds only beauty.
		case FurnitureSubType.挂饰_几何挂饰:
			furData.type = FurnitureType.挂饰;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 1;
			furData.Price = 250;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.挂饰_海洋生物挂件:
			furData.type = FurnitureType.挂饰;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 500;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.挂饰_几何挂钟:
			furData.type = FurnitureType.挂饰;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 1;
			furData.Price = 250;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.挂饰_童心挂饰:
			furData.type = FurnitureType.挂饰;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 4;
			furData.Price = 1000;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.挂饰_猫猫挂饰:
			furData.type = FurnitureType.挂饰;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 500;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.挂饰_海洋之星:
			furData.type = FurnitureType.挂饰;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 3;
			furData.Price = 750;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.挂饰_小鱼儿:
			furData.type = FurnitureType.挂饰;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 3;
			furData.Price = 750;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.挂饰_鲨鱼挂钩:
			furData.type = FurnitureType.挂饰;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 500;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.挂饰_海浪挂钩:
			furData.type = FurnitureType.挂饰;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 500;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.挂饰_海鸥挂钩:
			furData.type = FurnitureType.挂饰;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 500;
			furData.unlock_level = 3;
			break;
		// Backdrop subtypes also set bg_board_style to the matching BackgroundBoard style. All of
		// them share the same beauty, price and unlock level.
		case FurnitureSubType.背景布_甜心公主:
			furData.type = FurnitureType.背景布;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 500;
			furData.unlock_level = 0;
			furData.bg_board_style = BackgroundBoard.BackgroundBoardStyle.背景布_甜心公主;
			break;
		case FurnitureSubType.背景布_温馨家居:
			furData.type = FurnitureType.背景布;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 500;
			furData.unlock_level = 0;
			furData.bg_board_style = BackgroundBoard.BackgroundBoardStyle.背景布_温馨家居;
			break;
		case FurnitureSubType.背景布_御宅文化:
			furData.type = FurnitureType.背景布;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 500;
			furData.unlock_level = 0;
			furData.bg_board_style = BackgroundBoard.BackgroundBoardStyle.背景布_御宅文化;
			break;
		case FurnitureSubType.背景布_大气豪奢:
			furData.type = FurnitureType.背景布;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 500;
			furData.unlock_level = 0;
			furData.bg_board_style = BackgroundBoard.BackgroundBoardStyle.背景布_大气豪奢;
			break;
		case FurnitureSubType.背景布_电子竞技:
			furData.type = FurnitureType.背景布;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 500;
			furData.unlock_level = 0;
			furData.bg_board_style = BackgroundBoard.BackgroundBoardStyle.背景布_电子竞技;
			break;
		case FurnitureSubType.背景布_风情夜店:
			furData.type = FurnitureType.背景布;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 500;
			furData.unlock_level = 0;
			furData.bg_board_style = BackgroundBoard.BackgroundBoardStyle.背景布_风情夜店;
			break;
		case FurnitureSubType.地毯_淡黄纯色地毯:
			furData.type = FurnitureType.地毯;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 1;
			furData.Price = 700;
			furData.unlock_level = 0;
			break;
		case FurnitureSubType.地毯_淡黄方纹地毯:
			furData.type = FurnitureType.地毯;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 2;
			furData.Price = 1400;
			furData.unlock_level = 0;
			break;
		case FurnitureSubType.地毯_时尚地毯:
			furData.type = FurnitureType.地毯;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 3;
			furData.Price = 2400;
			furData.unlock_level = 1;
			break;
		case FurnitureSubType.地毯_民族风地毯:
			furData.type = FurnitureType.地毯;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 1;
			furData.BeautyEffect = 2;
			furData.Price = 2400;
			furData.unlock_level = 1;
			break;
		case FurnitureSubType.地毯_深蓝地毯:
			furData.type = FurnitureType.地毯;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 4;
			furData.Price = 3400;
			furData.unlock_level = 1;
			break;
		case FurnitureSubType.地毯_星星地毯:
			furData.type = FurnitureType.地毯;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 5;
			furData.Price = 4500;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.地毯_剑背龙地毯:
			furData.type = FurnitureType.地毯;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 5;
			furData.Price = 5000;
			furData.unlock_level = 2;
			break;
		case FurnitureSubType.地毯_猫猫地毯:
			furData.type = FurnitureType.地毯;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 6;
			furData.Price = 6700;
			furData.unlock_level = 3;
			break;
		case FurnitureSubType.地毯_猫爪地毯:
			furData.type = FurnitureType.地毯;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 6;
			furData.Price = 6700;
			furData.unlock_level = 3;
			break;
		// This small rug adds no stats at all, so it changes none of the room totals.
		case FurnitureSubType.地毯_淡黄纯色小地毯:
			furData.type = FurnitureType.地毯;
			furData.BrightnessEffect = 0;
			furData.ComfortEffect = 0;
			furData.BeautyEffect = 0;
			furData.Price = 400;
			furData.unlock_level = 0;
			break;
		}
		// Applied after the switch, so every subtype, including one without a case, gets the
		// caller's stock flag, rotation and position.
		furData.inStock = in_stock;
		furData.rotate_state = rotation_state;
		furData.pos = pos;
		return furData;
	}

	public GirlData.GirlLiveOptionList<BackgroundBoard.BackgroundBoardStyle, BackgroundBoard> bg_board_datas = new GirlData.GirlLiveOptionList<BackgroundBoard.BackgroundBoardStyle, BackgroundBoard>();

	/// <summary>
	/// Facility entries whose levels are saved and read by key, and whose level values drive the
	/// face bonus and the work-environment check.
	/// </summary>
	public GirlData.GirlLiveOptionList<FacilityData.Facility, FacilityData> facilities = new GirlData.GirlLiveOptionList<FacilityData.Facility, FacilityData>();

	/// <summary>
	/// One flag per suit type, indexed by its integer value. It is written by update_suit_owning
	/// and read_furniture_datas, read by update_room_data, and saved as owned_suits_0 to
	/// owned_suits_6.
	/// </summary>
	public bool[] owned_suits = new bool[7];

	public PlayerInfo player_ref;

	/// <summary>
	/// Only used here in the duplicate-cell log of init_editable_blocks_able.
	/// </summary>
	public Room room_ref;

	public GirlData girl_data_ref;

	/// <summary>
	/// Sum of suit and furniture face-score bonuses, rebuilt by update_room_data and fed through
	/// the log-base-1.1 curve.
	/// </summary>
	public float room_face_score_add;

	public float room_tired_decrease;

	public float room_satisfaction_increase;

	public float room_fans_increase;

	/// <summary>
	/// Signed sum of suit fit and furniture FitEffect. It is not floored, and get_fitness_from_room
	/// handles its sign.
	/// </summary>
	public float room_fitness;

	/// <summary>
	/// Set from the TableChair suit only while table_desk_suit_unlocked_with_livetable is true, and
	/// otherwise left at 0 by update_room_data.
	/// </summary>
	public float room_live_score_for_desk_program;

	/// <summary>
	/// Summed from furniture only and never floored. A negative value just yields no face bonus
	/// from brightness.
	/// </summary>
	public int brightness;

	/// <summary>
	/// Floored at 0 by update_room_data, so get_room_fans_increase_effect never sees a negative
	/// value after a refresh.
	/// </summary>
	public int beauty;

	/// <summary>
	/// Also floored at 0 by update_room_data. It drives the tired-decrease, tired-recover and
	/// satisfaction multipliers.
	/// </summary>
	public int comfort;

	public bool table_desk_suit_unlocked_with_livetable;

	/// <summary>
	/// Backing store for ReadFile and SaveFile, opened on the path built in the constructor.
	/// </summary>
	public IniFile roomdata_ini;

	public string savefile_name_temp;

	/// <summary>
	/// Keyed by Vector3.ToString text and filled by init_editable_blocks_able. A duplicate cell
	/// makes that method throw.
	/// </summary>
	public Dictionary<string, bool> editable_blocks_able = new Dictionary<string, bool>();

	public Dictionary<string, bool> editable_blocks_for_wall_deco_able = new Dictionary<string, bool>();

	/// <summary>
	/// Every piece assigned to this room, whether or not it is in stock. update_room_data sums all
	/// of them, and save/read round-trip them by index.
	/// </summary>
	public List<FurData> fur_datas = new List<FurData>();
}
