/*
 * Drives the info window for the girl chosen in the office scene: her portrait, stats, current
 * live arrangement, report state, facility icons and gift controls. Open takes the chosen girl
 * into girl_ref and then rebuilds each section. FrameFunc refreshes text and tooltips every frame,
 * FixedFrameFunc refreshes exposure and the report countdown, and UpdateUI refreshes the
 * arrangement, gift and button state on demand. The Talk loop reschedules itself from Awake onward
 * to show speech bubbles. The button handlers mostly open other windows. The Spine helpers near
 * the end either repoint setup-pose slot attachments for a few girls or build a mesh attachment
 * that draws a standalone texture.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using Spine;

public class GirlInfo : Window {
    public MultiLanguageUIText name_text;

    public MultiLanguageUIText fans;
    public MultiLanguageUIText traffic_girl_get;

    public MultiLanguageUIText satisfaction_number;
    public MultiLanguageUIText vitality_number;

    public GameObject promote_button;

    public Image vitality_circle;
    public TooltipController tired_tool_tip;
    public Image satisfaction_circle;
    public TooltipController satisfaction_tool_tip;
    private List<Image> low_gifts_pop_up = new List<Image>();

    public MultiLanguageUIText exposure_time_number;
    public Image exposure_time_circle;
    public TooltipController exposure_tool_tip;

    public MultiLanguageUIText bad_public_opinion;
    public Image bad_public_opinion_circle;

    public ScrollRect gift_send_msgs_rect;

    public GiftsList gifts_list;

    public Button collect_gifts_btn;

    public MultiLanguageUIText talk;
    public ContentSizeFitter talk_size_fitter;
    public ContentSizeFitter talk_text_size_fitter;

    public Button make_news_btn;
    public Button transfigure_btn;

    public ArrangeLiveProgram arrange_live_program_wnd;
    public Button salary_btn;
    public Button rest_days_btn;
    public Button arrange_live_btn;
    public Button live_room_mgr_btn;
    public Button bad_public_opinion_shooter_btn;
    public Button fire_girl_btn;
    public VerticalLayoutGroup program_options_layout;
    public Image program_icon;
    public MultiLanguageUIText program_name;
    public TooltipController program_tool_tip;
    public Image voice_icon;
    public MultiLanguageUIText voice_name;
    public TooltipController voice_tool_tip;
    public Image clothes_icon;
    public MultiLanguageUIText clothes_name;
    public TooltipController clothes_tool_tip;

    public MultiLanguageUIText overall_result;
    public GameObject facility_icon_prefab;
    /// <summary>
    /// Icons that update_facility_icons creates; the window owns them and destroys them all before
    /// each rebuild.
    /// </summary>
    private List<GameObject> facility_icons = new List<GameObject>();
    public MultiLanguageUIText wait_for_report_time_count;
    /// <summary>
    /// Extra text rows added by add_one_detail_text; Open and update_report_ui destroy and clear
    /// them so rows never pile up across openings.
    /// </summary>
    public List<GameObject> detail_text_list = new List<GameObject>();
    public GameObject detail_text_prefab;
    /// <summary>
    /// Confirmation panel shown when the player tries to rearrange a girl who is waiting for a
    /// report; while it is visible, scene time is paused.
    /// </summary>
    public GameObject arrange_change_when_waiting_report;
    public TypeWriterText arrange_change_when_waiting_report_text;
    public MultiLanguageUIText girl_stage_name_text;

    public AssistantCollectDataAnimation assistant_collect_data_animation;
    /// <summary>
    /// Indexed by live level plus one in update_result; at most one entry plays at a time.
    /// </summary>
    public AnimationActor[] result_animations;

    public LiveRoomMgrWnd room_mgrs_wnd;
    public MultiLanguageUIText room_mgr_count;
    public FireGirl fire_girl_wnd;
    public Button fans_meeting_ui_btn;

    public override void Awake()
    {
        base.Awake();
        // Hides the speech bubble so it only appears when Talk shows it.
        talk.transform.parent.gameObject.SetActive(false);
        // Starts the self-rescheduling talk loop; the integer Random.Range gives a first delay of
        // 3 to 6 seconds.
        SleepThenCallFunction(Random.Range(3, 7), () => { Talk(); });

        // The prefabs stay in the scene as inactive templates; clones are activated one by one, so
        // the templates themselves never show.
        detail_text_prefab.SetActive(false);
        facility_icon_prefab.SetActive(false);
    }

    public override void Open()
    {
        base.Open();
        // girl_ref must be set first, because every update below reads it rather than the scene's
        // chosen girl.
        girl_ref = Globals.office_scene.choosen_girl;
        Globals.office_scene.PlayGirlVoice(girl_ref, girl_ref.greeting_voices);

        // Snaps the gift message list to its bottom before the content is refreshed.
        AutoScroll();
        UpdateUI();
        gifts_list.update_gifts_list();

        //变装spine
        if (girl_ref.girl_data.portrait_skeleton != null)
        {
            // Assigning a new data asset needs Initialize(true) to rebuild the skeleton before it
            // is shown.
            this.portrait_skeleton_graphic.skeletonDataAsset = girl_ref.girl_data.portrait_skeleton;
            this.portrait_skeleton_graphic.Initialize(true);
            this.portrait_skeleton_graphic.gameObject.SetActive(true);


            //当前骨架和动画
            Spine.Skeleton skeleton = this.portrait_skeleton_graphic.Skeleton;
            var info = this.GetComponent<SkeletonRenderer>();



            // Only these three girl object names get the extra slot reset; refresh_skin takes the
            // name parsed as an int to choose which slots to change.
            if (girl_ref.gameObject.name == "1" || girl_ref.gameObject.name == "5" || girl_ref.gameObject.name == "8")
            {
                //不知道为什么这个角色(girl ID = 1)的初始的苹果颜色怪怪的，明明皮肤1和下装1和这个差不多
                //但是不调用这一句就会出现初始像素错误的问题
                //PortraitSkeletonGraphic就是调用了initialize(true)
                //quick build会出这个问题，原因未知
                //console有个确认的警告
                refresh_skin(int.Parse(girl_ref.gameObject.name));
            }


        }
        else
        {
            // Girls without portrait skeleton data show no animated portrait.
            this.portrait_skeleton_graphic.gameObject.SetActive(false);
        }

        // Clears detail rows left from the previously shown girl before the report UI is rebuilt.
        foreach (var go in detail_text_list)
        {
            GameObject.DestroyObject(go.gameObject);
        }
        detail_text_list.Clear();

        update_report_ui();
        update_facility_icons();


        // The arrange window needs girl_ref before update_all_option_list, because the options are
        // built for that girl.
        arrange_live_program_wnd.girl_ref = girl_ref;
        arrange_live_program_wnd.update_all_option_list();
        arrange_live_program_wnd.close_right_panel();
    }

    /// <summary>
    /// Picks between the data-collecting animation and the result view. The animation plays while a
    /// report is pending or while the current arrangement's history entry is not yet in the
    /// player's arrange history; otherwise the score result is shown.
    /// </summary>
    public void update_report_ui()
    {
        if (girl_ref.girl_data.is_wait_for_report() ||
                !PlayerInfo.ArrangeHistoryList.is_arrange_contained(girl_ref.girl_data.generate_history()))
        {
            // All result animations are stopped and hidden so only the collecting animation plays.
            assistant_collect_data_animation.gameObject.SetActive(true);
            assistant_collect_data_animation.play();
            foreach (var animation in result_animations)
            {
                animation.stop();
                animation.gameObject.SetActive(false);
            }
            overall_result.gameObject.SetActive(false);
        }
        else
        {
            assistant_collect_data_animation.gameObject.SetActive(false);
            assistant_collect_data_animation.stop();

            // Detail rows are cleared here too, so switching to the result view starts with an
            // empty list.
            foreach (var go in detail_text_list)
            {
                GameObject.DestroyObject(go.gameObject);
            }
            detail_text_list.Clear();

            overall_result.gameObject.SetActive(true);
            update_result();
        }
    }

    /// <summary>
    /// Writes the localized result line and shows the matching result animation. The text key is
    /// the live level name plus "_arrange", and the score is passed as a parameter with no
    /// decimals.
    /// </summary>
    public void update_result()
    {
        Globals.languageTable.SetText(overall_result,
            girl_ref.girl_data.live_data.get_live_level().ToString() +
                "_arrange",
            new string[] { girl_ref.girl_data.live_data.live_score.ToString("F0") });
        var level = girl_ref.girl_data.live_data.get_live_level();
        // Shows only the entry at index level+1; for a level whose enum value is 0, index 1 plays
        // and every other entry is stopped and hidden. If level+1 falls outside the array, no
        // animation shows.
        for (int i = 0; i < result_animations.Length; i++)
        {
            if (i == (int)level + 1)
            {
                result_animations[i].play();
                result_animations[i].gameObject.SetActive(true);
            }
            else
            {
                result_animations[i].stop();
                result_animations[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Rebuilds the facility tooltip icons from the room's facility options. One icon is made for
    /// each facility above level 0, and one shoes icon is always added last.
    /// </summary>
    public void update_facility_icons()
    {

        //delete old ones
        foreach (var go in facility_icons)
        {
            GameObject.DestroyObject(go);
        }
        facility_icons.Clear();

        //update icons
        int k = 11;
        // k is the sibling index for each new icon, starting at 11, so icons keep the facility
        // list order among their siblings.
        foreach (FacilityData f in girl_ref.room.room_data_ref.facilities.options)
        {
            // Facilities at level 0 get no icon.
            if (f.level > 0)
            {
                var obj = GameObject.Instantiate(facility_icon_prefab);
                obj.SetActive(true);
                obj.transform.SetParent(facility_icon_prefab.transform.parent);
                // Setting the parent before the index, and then resetting the local transform,
                // keeps each clone aligned in the layout regardless of the prefab's world
                // transform.
                obj.transform.SetSiblingIndex(k);
                obj.transform.localRotation = Quaternion.identity;
                obj.transform.localScale = Vector3.one;
                obj.transform.localPosition = Vector3.zero;
                obj.GetComponentInChildren<Image>().sprite = f.icon;
                string desc_str = "";
                // The background board takes its name from the room's current board option, not
                // from the facility entry.
                if (f.type == FacilityData.Facility.background_board)
                {
                    desc_str += MultiLanguageTable.GetText(girl_ref.girl_data.room_data_ref.bg_board_datas.get_current_option_data().style.ToString()) + "\n";
                }
                else
                {
                    desc_str += MultiLanguageTable.GetText(f.name.ToString()) + "\n";
                }
                // Each effect line is indented with two full-width spaces under the facility name.
                foreach (string tip in girl_ref.girl_data.facilities_tooltip_data.get_facility_effect_str(f))
                {
                    desc_str += "\u3000\u3000" + tip + "\n";
                }
                // Drops the final newline. The name line always ends with one, so the string is
                // never empty here.
                desc_str = desc_str.Substring(0, desc_str.Length - 1);
                obj.GetComponentInChildren<TooltipController>().left_str = desc_str;
                // The board icon is replaced by the current board option's icon after the facility
                // icon was first assigned.
                if (f.type == FacilityData.Facility.background_board)
                {
                    obj.GetComponentInChildren<Image>().sprite = girl_ref.girl_data.room_data_ref.bg_board_datas.get_current_option_data().icon;
                }
                facility_icons.Add(obj);
                k++;
            }
        }

        //add 鞋子
        var shoes_obj = GameObject.Instantiate(facility_icon_prefab);
        // The shoes entry is built the same way as a facility icon, using the girl's current shoes
        // option for its icon, its name and the height bonus line.
        shoes_obj.SetActive(true);
        shoes_obj.transform.SetParent(facility_icon_prefab.transform.parent);
        shoes_obj.transform.SetSiblingIndex(k);
        shoes_obj.transform.localRotation = Quaternion.identity;
        shoes_obj.transform.localScale = Vector3.one;
        shoes_obj.transform.localPosition = Vector3.zero;
        shoes_obj.GetComponentInChildren<Image>().sprite = girl_ref.girl_data.shoes_datas.get_current_option_data().icon;
        string shoes_desc_str = "";
        shoes_desc_str += MultiLanguageTable.GetText(girl_ref.girl_data.shoes_datas.get_current_option_data().style.ToString()) + "\n";
        // height_add is turned into a string and passed as the only parameter of the height
        // tooltip text.
        shoes_desc_str += "\u3000\u3000" + MultiLanguageTable.GetText("height_add_in_tooltip", new string[] { "" + girl_ref.girl_data.shoes_datas.get_current_option_data().height_add });
        shoes_obj.GetComponentInChildren<TooltipController>().left_str = shoes_desc_str;
        facility_icons.Add(shoes_obj);
        k++;

        // Forces the layout to recompute now so the new icons are placed in this frame.
        Canvas.ForceUpdateCanvases();
    }

    /// <summary>
    /// Appends one text row under program_options_layout and records it in detail_text_list so it
    /// can be destroyed later.
    /// </summary>
    public void add_one_detail_text(string str)
    {
        var obj = GameObject.Instantiate(detail_text_prefab);
        obj.SetActive(true);
        obj.GetComponent<MultiLanguageUIText>().text = str;
        obj.transform.SetParent(program_options_layout.transform);
        obj.transform.localScale = Vector3.one;
        obj.transform.localRotation = Quaternion.identity;
        obj.transform.localPosition = Vector3.zero;
        // Overflow lets long rows grow vertically instead of being clipped.
        obj.GetComponent<MultiLanguageUIText>().verticalOverflow = VerticalWrapMode.Overflow;
        detail_text_list.Add(obj);
        Canvas.ForceUpdateCanvases();
    }

    /// <summary>
    /// Refreshes the girl's stats and tooltips every frame while the window is open and a girl is
    /// chosen.
    /// </summary>
    public override void FrameFunc()
    {
        base.FrameFunc();
        if (IsOpen() && Globals.office_scene.choosen_girl != null)
        {
            // The fan count text comes straight from fans_data; no formatting is done here.
            fans.text = Globals.office_scene.choosen_girl.girl_data.fans_data.show_fans_count();
            
            // The name block has four lines: stage name, a description with the current age, the
            // birthday and the monthly salary. Age adds the years passed since
            // Globals.date_at_first, so age 18 after two in-game years shows 20.
            name_text.text =
                Globals.office_scene.choosen_girl.girl_data.stage_name + "\n" +
                MultiLanguageTable.GetText(
                    Globals.office_scene.choosen_girl.girl_data.description,
                    new string[] { (Globals.office_scene.choosen_girl.girl_data.age + (Globals.self.date.Year - Globals.date_at_first.Year)).ToString() }) + "\n" +
                MultiLanguageTable.GetText(
                    "birthday_date",
                    new string[] {
                        Globals.office_scene.choosen_girl.girl_data.birthday[0].ToString(),
                        Globals.office_scene.choosen_girl.girl_data.birthday[1].ToString() }) + "\n" +
                MultiLanguageTable.GetText(
                    "salary_monthly",
                    new string[] { Globals.office_scene.choosen_girl.girl_data.salary.ToString("F0") });
            // The sex line uses the "male" label only for index_id 12 when steam_launch is set;
            // every other case shows "female".
            if (girl_ref.girl_data.index_id == 12 && Globals.steam_launch)
            {//田野，展示男主，仅在steam包
                name_text.text +=
                "\n" + MultiLanguageTable.GetText(
                    "girl_info_sex",
                    new string[] { MultiLanguageTable.GetText("male") });
            }
            else
            {
                name_text.text +=
                "\n" + MultiLanguageTable.GetText(
                    "girl_info_sex",
                    new string[] { MultiLanguageTable.GetText("female") });
            }
            // Both tooltip sides are reset each frame and then rebuilt; right_str only gets
            // newlines so its line count follows left_str.
            tired_tool_tip.left_str = "";
            tired_tool_tip.right_str = "";
            tired_tool_tip.left_str += MultiLanguageTable.GetText("tired_increase_by_program_in_tooltip",
                                                                    new string[] {
                                                                    MultiLanguageTable.GetText(Globals.office_scene.choosen_girl.girl_data.get_current_program().program.ToString()),
                                                                    (Globals.office_scene.choosen_girl.girl_data.get_tired_decrease_when_live_programe() * 100).ToString("F1") }) + "\n";
            tired_tool_tip.right_str += "\n";
            // The boss manage line is added only when that ability is above level 0. The "+#;-#;0"
            // format adds a plus sign, so an effect of 0.15 shows "+15".
            if (Globals.self.boss_data.manage.ability_level > 0)
            {
                tired_tool_tip.left_str += MultiLanguageTable.GetText("boss_manage_ability_effect_tired_increase",
                                                                    new string[] {
                                                                    MultiLanguageTable.GetText(Globals.self.boss_data.manage.name + "_" + Globals.self.boss_data.manage.ability_level),
                                                                    (Globals.self.boss_data.manage.get_current_effect_to_show_by_type(BossAbilityData.EffectType.decrease_girls_tired_increase) * 100).ToString("+#;-#;0") }) + "\n";
            }
            if (Globals.office_scene.choosen_girl.girl_data.room_data_ref.comfort > 0)
            {
                // The comfort line converts the recovery factor into a percent change with its
                // sign flipped, so a factor of 0.8 gives -(80-100) = 20 and shows "+20".
                tired_tool_tip.left_str += MultiLanguageTable.GetText("room_comfort_effect_tired_increase",
                                                                    new string[] {
                                                                    Globals.office_scene.choosen_girl.girl_data.room_data_ref.comfort.ToString(),
                                                                    (-(Globals.office_scene.choosen_girl.girl_data.room_data_ref.get_room_tired_recover_effect() * 100 - 100)).ToString("+#;-#;0") }) + "\n";
            }
            // A blank line separates the modifiers from the tip for the current tired work band.
            tired_tool_tip.left_str += "\n";
            tired_tool_tip.left_str += MultiLanguageTable.GetText(Globals.office_scene.choosen_girl.girl_data.GetTiredWorkCoef().tired_tip);

            // Vitality is the inverse of tired; tired 0.25 shows "75%" and fills three quarters of
            // the circle.
            vitality_number.text = ((1 - Globals.office_scene.choosen_girl.girl_data.tired) * 100).ToString("0") + "%";
            vitality_circle.fillAmount = 1 - Globals.office_scene.choosen_girl.girl_data.tired;

            satisfaction_tool_tip.left_str = "";
            satisfaction_tool_tip.right_str = "";
            satisfaction_tool_tip.left_str += MultiLanguageTable.GetText(Globals.office_scene.choosen_girl.girl_data.get_satisfaction_effect_str());

            // right_str was set to "" just above, so this coalesce never changes it here.
            satisfaction_tool_tip.right_str = satisfaction_tool_tip.right_str ?? "";
            // The too-tired block is shown only when tired is above one half.
            if (Globals.office_scene.choosen_girl.girl_data.tired > 0.5f)
            {
                satisfaction_tool_tip.left_str += "\n\n";
                satisfaction_tool_tip.right_str += "\n\n";
                satisfaction_tool_tip.left_str += MultiLanguageTable.GetText("too_tired_to_decrease_satisfaction",
                                                                            new string[] { (Globals.office_scene.choosen_girl.girl_data.get_satisfaction_decrease_when_too_tired() * 100).ToString("F1") }) + "\n";
                satisfaction_tool_tip.right_str += "\n";
                if (Globals.office_scene.choosen_girl.girl_data.room_data_ref.comfort > 0)
                {
                    // With "-#;+#;0" a positive increase prints with a minus sign, so a factor of
                    // 1.2 gives 20 and shows "-20".
                    satisfaction_tool_tip.left_str += MultiLanguageTable.GetText("room_comfort_effect_satisfaction_decrease",
                                                                            new string[] {
                                                                            Globals.office_scene.choosen_girl.girl_data.room_data_ref.comfort.ToString(),
                                                                            ((Globals.office_scene.choosen_girl.girl_data.room_data_ref.get_room_satisfaction_increase_effect() - 1) * 100).ToString("-#;+#;0") }) + "\n";
                }
            }
            // Satisfaction and bad public opinion are fractions from 0 to 1, used directly as fill
            // amounts and multiplied by 100 for the percent text.
            satisfaction_number.text = (Globals.office_scene.choosen_girl.girl_data.satisfaction * 100).ToString("0") + "%";
            satisfaction_circle.fillAmount = Globals.office_scene.choosen_girl.girl_data.satisfaction;

            bad_public_opinion.text = (Globals.office_scene.choosen_girl.girl_data.bad_public_opinion_data.index * 100).ToString("0") + "%";
            bad_public_opinion_circle.fillAmount = Globals.office_scene.choosen_girl.girl_data.bad_public_opinion_data.index;

            if (Globals.self.platform_signed != null && Globals.self.platform_signed.is_platform_need_program(girl_ref.girl_data.get_current_program()))
            {
                Globals.self.platform_signed.get_traffic_to_program(girl_ref.girl_data.get_current_program());
            }
            // Traffic is shown in units of ten thousand with two decimals, so 123456 shows
            // "12.35W".
            traffic_girl_get.text = (girl_ref.girl_data.traffic_data.get_total_traffic() / 10000f).ToString("F2") + "W";
        }
    }

    /// <summary>
    /// Refreshes the exposure state and report countdown on the fixed-step update, then forces a
    /// layout pass.
    /// </summary>
    public override void FixedFrameFunc()
    {
        base.FixedFrameFunc();
        // Epsilon is the cutoff, so any positive exposure counts as exposing.
        if (Globals.office_scene.choosen_girl.girl_data.exposure > Mathf.Epsilon)
        {
            float low_ratio = Globals.office_scene.choosen_girl.girl_data.GetRedExposureRatio();
            // Higher red ratio lowers green and blue evenly; a ratio of 0.4 gives (1, 0.6, 0.6).
            Color color = new Color(1, 1 - low_ratio, 1 - low_ratio);
            string can_live_str_color = ColorUtility.ToHtmlStringRGBA(color);

            exposure_tool_tip.left_str = "";
            exposure_tool_tip.left_str += MultiLanguageTable.GetText("exposuring_in_tooltip",
                                                                new string[] { (Globals.office_scene.choosen_girl.girl_data.exposure * 100).ToString("F0") }
                                                                );
            // The text shows how much exposure time is left, and the circle shows the remaining
            // share of the exposure duration.
            exposure_time_number.text = Globals.GetTimeLastStr(
                Globals.office_scene.choosen_girl.girl_data.GetExposureTimeLast(), true);
            exposure_time_circle.fillAmount = Globals.office_scene.choosen_girl.girl_data.GetExposureDurationRatio();
        }
        else
        {
            exposure_tool_tip.left_str = "";
            exposure_tool_tip.left_str += MultiLanguageTable.GetText("girl_is_not_exposuring");
            exposure_time_number.text = "0H";
            exposure_time_circle.fillAmount = 0;
        }


        // While a report is pending, the countdown is shown; once it ends, update_result is called
        // on each fixed step so the result stays current.
        if (girl_ref.girl_data.is_wait_for_report())
        {
            wait_for_report_time_count.gameObject.SetActive(true);
            string time_str = Globals.GetTimeLastStr(girl_ref.girl_data.wait_for_report_last_time, true);
            Globals.languageTable.SetText(wait_for_report_time_count, "wait_for_report_time_count", new string[] { time_str });
        }
        else
        {
            wait_for_report_time_count.gameObject.SetActive(false);
            update_result();
        }

        Canvas.ForceUpdateCanvases();
    }

    /// <summary>
    /// Refreshes the arrangement, tooltip, gift and button state; it does nothing unless the window
    /// is open and a girl is chosen.
    /// </summary>
    public void UpdateUI()
    {
        if (IsOpen() && Globals.office_scene.choosen_girl != null)
        {
            // Auto-scrolls only if the view is already near the bottom (normalized y of 0.1 or
            // less), so a player reading older messages is not pulled down.
            if (gift_send_msgs_rect.normalizedPosition.y <= 0.1f)
            {
                AutoScroll();
            }
            Globals.languageTable.SetText(girl_stage_name_text, "girl_stage_name", new string[] { girl_ref.girl_data.stage_name });

            program_icon.sprite = girl_ref.girl_data.live_programs.get_current_option_data().icon;
            Globals.languageTable.SetText(program_name,
                girl_ref.girl_data.live_programs.current.ToString());
            // Appends the option level in full-width parentheses after the localized program name;
            // voices do the same, clothes do not.
            program_name.text += "（" + girl_ref.girl_data.live_programs.get_current_option_data().level.ToString() + "）";

            voice_icon.sprite = girl_ref.girl_data.voices.get_current_option_data().icon;
            Globals.languageTable.SetText(voice_name,
                girl_ref.girl_data.voices.current.ToString());
            voice_name.text += "（" + girl_ref.girl_data.voices.get_current_option_data().level.ToString() + "）";

            clothes_icon.sprite = girl_ref.girl_data.clothes.get_current_option_data().icon;
            Globals.languageTable.SetText(clothes_name,
                girl_ref.girl_data.clothes.current.ToString());


            // Match tooltips are hidden while the girl waits for a report, and shown with the
            // current match results otherwise.
            if (!Globals.self.wait_for_report_girls.Contains(girl_ref.girl_data))
            {
                program_tool_tip.gameObject.SetActive(true);
                voice_tool_tip.gameObject.SetActive(true);
                clothes_tool_tip.gameObject.SetActive(true);

                program_tool_tip.left_str = MultiLanguageTable.GetText(
                    girl_ref.girl_data.get_current_program().trend + "_desc"
                    );
                voice_tool_tip.left_str = MultiLanguageTable.GetText(
                    girl_ref.girl_data.get_current_voice_match_result_str()
                    );
                clothes_tool_tip.left_str = MultiLanguageTable.GetText(
                    girl_ref.girl_data.get_current_cloth_match_result_str()
                    );
            }
            else
            {
                program_tool_tip.gameObject.SetActive(false);
                voice_tool_tip.gameObject.SetActive(false);
                clothes_tool_tip.gameObject.SetActive(false);
            }

            // The button ends up interactable if any gain has a positive count, and
            // non-interactable if every gain is zero. With an empty list, its previous state
            // stays.
            foreach (GiftGain gain in girl_ref.girl_data.gift_gain_list)
            {
                if (gain.count > 0)
                {
                    collect_gifts_btn.interactable = true;
                    break;
                }
                collect_gifts_btn.interactable = false;
            }

            // Same countdown logic as FixedFrameFunc, repeated so the text is right as soon as
            // UpdateUI runs.
            if (girl_ref.girl_data.is_wait_for_report())
            {
                wait_for_report_time_count.gameObject.SetActive(true);
                string time_str = Globals.GetTimeLastStr(girl_ref.girl_data.wait_for_report_last_time, true);
                Globals.languageTable.SetText(wait_for_report_time_count, "wait_for_report_time_count", new string[] { time_str });
            }
            else
            {
                wait_for_report_time_count.gameObject.SetActive(false);
            }

            // Shows how many live room managers the girl has.
            Globals.languageTable.SetText(room_mgr_count, "room_mgr_count", new string[] { girl_ref.girl_data.live_room_mgrs.Count.ToString() });

            //粉丝见面会测试用
            if (Globals.test_fans_meeting)
            {
                // The test flag enables the fans meeting button and its tooltip trigger, then
                // returns early, skipping the office level check.
                fans_meeting_ui_btn.interactable = true;
                fans_meeting_ui_btn.gameObject.GetComponent<TooltipMouseTrigger>().is_enabled = true;
                return;
            }
            // Below office level 1 the button is disabled, but its tooltip trigger stays on.
            if (Globals.self.office_level < 1)
            {
                fans_meeting_ui_btn.interactable = false;
                fans_meeting_ui_btn.gameObject.GetComponent<TooltipMouseTrigger>().is_enabled = true;
                return;
            }
            // From office level 1 the button works and its tooltip trigger is turned off.
            fans_meeting_ui_btn.interactable = true;
            fans_meeting_ui_btn.gameObject.GetComponent<TooltipMouseTrigger>().is_enabled = false;
        }
    }

    #region girl_action
    /// <summary>
    /// Grants one unit of the first gift for the tutorial. If no girl has been chosen yet, it picks
    /// the first hired girl and opens this window so girl_ref is set.
    /// </summary>
    public void PopGiftInTutorial()
    {
        //当还没在office界面打开过girlInfo，手动设置index0女主为0
        if (Globals.office_scene.choosen_girl == null) {
            Globals.office_scene.choosen_girl = Globals.self.GetHiredGirl().girl_ref;
            Globals.office_scene.girl_info.Open();
        }
        // The gift is added after 0.1 seconds, after Open has run. UpdateUI then makes the collect
        // button interactable.
        SleepThenCallFunction(0.1f, delegate ()
        {
            // Assumes the first gift gain lines up with the first entry of the player's gifts
            // list.
            girl_ref.girl_data.gift_gain_list[0].count++;
            gifts_list.add_gifts(Globals.self.gifts_list[0], 1);
            UpdateUI();
        });

        
    }

    public void OpenWechatBtn()
    {
        Globals.office_scene.OpenWechat(Globals.office_scene.choosen_girl);
    }


    public void OpenClearBadMsg()
    {
        Globals.office_scene.bad_public_opinion_shooter_wnd.Open();
    }

    /// <summary>
    /// Shows one speech bubble line if a girl is chosen and not on the sleep program, then always
    /// schedules the next call.
    /// </summary>
    public void Talk()
    {
        if (Globals.office_scene.choosen_girl != null)
        {
            if (Globals.office_scene.choosen_girl.girl_data.get_current_program().program != LiveProgramData.LiveProgram.sleep)
            {
                string[] tired_lines = new string[] { "tired-1", "tired-2", "tired-3" };
                string[] not_satisfied_lines = new string[] { "not_satisfied-1", "not_satisfied-2" };

                // The bubble is shown at once and hidden again after 2 or 3 seconds, since the
                // integer range excludes 4.
                talk.transform.parent.gameObject.SetActive(true);
                SleepThenCallFunction(Random.Range(2, 4), () => { talk.transform.parent.gameObject.SetActive(false); });

                // Low satisfaction (below 0.5) takes priority over tiredness when choosing a line.
                if (Globals.office_scene.choosen_girl.girl_data.satisfaction < 0.5f)
                {//满意度低下时
                    Globals.languageTable.SetText(talk, not_satisfied_lines[Random.Range(0, not_satisfied_lines.Length)]);
                }
                else if (Globals.office_scene.choosen_girl.girl_data.tired > 0.5f)
                {//极度疲劳时
                    // Picks one of the three tired keys at random; the integer Random.Range never
                    // reaches the array length.
                    Globals.languageTable.SetText(talk, tired_lines[Random.Range(0, tired_lines.Length)]);
                }
                else if (Globals.office_scene.choosen_girl.girl_data.tired < 0.5f)
                {//不是那么累时
                    GirlData girl = girl_ref.girl_data;
                    string str = "";
                    if (girl.live_programs.current == LiveProgramData.LiveProgram.dota ||
                        girl.live_programs.current == LiveProgramData.LiveProgram.lol ||
                        girl.live_programs.current == LiveProgramData.LiveProgram.wang_zhe_rong_yao)
                    {
                        // Random.Range with ints excludes the upper bound, so keys go from 0 to
                        // 105. Missing keys fall back to the general lines below.
                        str = "moba_lines_" + Random.Range(0, 106);
                    }
                    else if (girl.live_programs.current == LiveProgramData.LiveProgram.guang_bo_ti_cao)
                    {
                        // Gymnastics lines are used in order; the index is clamped at 16, so after
                        // it reaches 16 the same key repeats.
                        str = "guang_bo_ti_cao_lines_" + girl_ref.guang_bo_ti_cao_lines_idx;
                        girl_ref.guang_bo_ti_cao_lines_idx++;
                        if (girl_ref.guang_bo_ti_cao_lines_idx > 16)
                        {
                            girl_ref.guang_bo_ti_cao_lines_idx = 16;
                        }
                    }
                    else
                    {
                        // Other programs use "<program>_lines_" with a random number from 0 to 99.
                        str = girl.live_programs.current + "_lines_" + Random.Range(0, 100);
                    }

                    // Any chosen key missing from the language table falls back to one of
                    // general_lines_0 to general_lines_11.
                    if (!MultiLanguageTable.table.ContainsKey(str))
                    {
                        str = "general_lines_" + Random.Range(0, 12);
                    }
                    Globals.languageTable.SetText(talk, str);
                }
                // Forces both size fitters and the canvas to update so the bubble fits the new
                // text at once.
                talk_size_fitter.SetLayoutHorizontal();
                talk_text_size_fitter.SetLayoutHorizontal();
                Canvas.ForceUpdateCanvases();
            }
        }


        // The loop restarts every 5 to 9 seconds, even when no girl is chosen or she is asleep.
        SleepThenCallFunction(Random.Range(5, 10), () => { Talk(); });
    }

    /// <summary>
    /// Forces a canvas update first so the content size is current, then moves the scroll rect to
    /// its bottom.
    /// </summary>
    private void AutoScroll()
    {
        Canvas.ForceUpdateCanvases();
        // For a ScrollRect, a normalized y of 0 is the bottom of the content.
        gift_send_msgs_rect.normalizedPosition = new Vector2(0f, 0f);
    }


    #endregion

    #region call_other_wnd
    public void CollectGift()
    {
        SmallCommonWnd.open_collect_gifts_UI_in_girl_info(girl_ref);
    }

    public void AdjustSalary()
    {
        SmallCommonWnd.open_raise_salary_UI(Globals.office_scene.choosen_girl, false);
    }

    /// <summary>
    /// Making news needs a signed platform; otherwise a tip appears at the promote button and no
    /// window opens.
    /// </summary>
    public void MakeNewsClicked()
    {
        if (Globals.self.platform_signed == null)
        {
            Globals.tipDisplay.Msg("no_platform_signed", 0.25f, promote_button.transform);
            return;
        }
        SmallCommonWnd.open_make_news_UI();
    }

    public void RestClicked()
    {
        SmallCommonWnd.open_rest_days_UI(Globals.office_scene.choosen_girl);
    }


    /// <summary>
    /// Girls in wait_for_report_girls go through a confirmation step before the arrange window
    /// opens.
    /// </summary>
    public void ArrangeLiveProgramBtnClicked()
    {
        if (!Globals.self.wait_for_report_girls.Contains(Globals.office_scene.choosen_girl.girl_data))
        {
            arrange_live_program_wnd.girl_ref = Globals.office_scene.choosen_girl;
            arrange_live_program_wnd.Open();
        }
        else
        {
            arrange_change_when_waiting_report_tip();
        }
    }

    /// <summary>
    /// Pauses scene time while the confirmation panel types out its text.
    /// </summary>
    public void arrange_change_when_waiting_report_tip()
    {
        Globals.office_scene.PauseTime(true);
        arrange_change_when_waiting_report.SetActive(true);
        arrange_change_when_waiting_report_text.Begin();
    }

    public void yes_arrange_change_when_waiting_report()
    {
        arrange_change_when_waiting_report.SetActive(false);
        // The flag tells the arrange window that this change is made while a report is pending.
        arrange_live_program_wnd.want_to_change_arrange_when_waiting_report = true;
        arrange_live_program_wnd.Open();
        // Resetting line_idx to 0 makes the typewriter text start from its first line next time.
        arrange_change_when_waiting_report_text.line_idx = 0;
        // Both answers unpause time, matching the pause done when the panel opened.
        Globals.office_scene.PauseTime(false);
    }

    public void no_arrange_change_when_waiting_report()
    {
        arrange_change_when_waiting_report.SetActive(false);
        arrange_change_when_waiting_report_text.line_idx = 0;
        Globals.office_scene.PauseTime(false);
    }

    public void rename_stage_name()
    {
        SmallCommonWnd.open_rename_girl_stage_name_UI(girl_ref);
    }

    public void live_room_mgr_btn_clicked()
    {
        room_mgrs_wnd.Open();
    }

    public void fire_girl_btn_clicked()
    {
        fire_girl_wnd.Open();
    }
    #endregion

    /// <summary>
    /// Closing with the confirmation panel still open counts as answering no, so scene time does
    /// not stay paused.
    /// </summary>
    public override void Close()
    {
        base.Close();
        if (arrange_change_when_waiting_report.activeSelf) {
            no_arrange_change_when_waiting_report();
        }
    }

    /// <summary>
    /// Loads every sprite at that resource path and returns the one named "11_1", or null if none
    /// matches.
    /// </summary>
    public Sprite get_alter_sprite() {
        foreach (Sprite face in Resources.LoadAll<Sprite>("Animation/1_hx/Girl_1_hx"))
        {//一次性全加载
            if (face.name == "11_1")
            {
                return face;

            }
        }
        return null;
    }

    /// <summary>
    /// Copies the alter sprite's pixels into a new texture of the sprite's size. GetPixels needs
    /// the source texture to be readable. It returns null when the sprite is not found.
    /// </summary>
    public Texture2D get_alter_tex() {
        
        Sprite s = get_alter_sprite();
        if (s != null)
        {
            Texture2D map = new Texture2D((int)s.rect.width, (int)s.rect.height);
            // Reading from textureRect takes only this sprite's area out of its shared texture.
            Color[] pixels = s.texture.GetPixels((int)s.textureRect.x,
                                                    (int)s.textureRect.y,
                                                    (int)s.textureRect.width,
                                                    (int)s.textureRect.height
                                                    );

            map.SetPixels(pixels);
            map.Apply();

            return map;
        }
        return null;
    }

    /// <summary>
    /// Builds an atlas region that covers a whole texture as its own single page, so UVs refer to
    /// that texture alone instead of a shared atlas page.
    /// </summary>
    private Spine.AtlasRegion CreateRegion(Texture2D texture)
    {
        Spine.AtlasRegion region = new Spine.AtlasRegion();
        //原本的region是采样的atlas的png，会跨图
        //所以这个新的region就“当前texture作为底图”，贴图re-mapping
        region.width = texture.width;
        region.height = texture.height;
        region.originalWidth = texture.width;
        region.originalHeight = texture.height;
        region.rotate = false;
        // The page gets the texture's name and size, no rotation and clamped wrapping, so sampling
        // does not repeat past the edges.
        region.page = new Spine.AtlasPage();
        region.page.name = texture.name;
        region.page.width = texture.width;
        region.page.height = texture.height;
        region.page.uWrap = Spine.TextureWrap.ClampToEdge;
        region.page.vWrap = Spine.TextureWrap.ClampToEdge;

        return region;
    }

    /// <summary>
    /// Replaces the slot's mesh attachment with a copy that draws the given texture, keeping the
    /// original mesh geometry and weights. It returns the new material, or null if the slot is
    /// null, its attachment is not a mesh, or the texture is null.
    /// </summary>
    private Material CreateMeshAttachmentByTexture(Spine.Slot slot, Texture2D texture)
    {
        if (slot == null)
        {
            return null;
        }
        Spine.MeshAttachment meshAttachment = slot.Attachment as Spine.MeshAttachment;
        if (meshAttachment == null || texture == null)
        {
            return null;
        }
        // Bones, vertices, triangles, edges and hull are shared from the original, so only the
        // region and UVs differ.
        MeshAttachment newMesh = new Spine.MeshAttachment(meshAttachment.Name);
        newMesh.RendererObject = CreateRegion(texture);
        newMesh.Path = meshAttachment.Path;
        newMesh.Bones = meshAttachment.Bones;
        newMesh.Edges = meshAttachment.Edges;
        newMesh.Triangles = meshAttachment.triangles;
        newMesh.Vertices = meshAttachment.Vertices;
        newMesh.WorldVerticesLength = meshAttachment.WorldVerticesLength;
        newMesh.HullLength = meshAttachment.HullLength;
        newMesh.RegionRotate = false;

        // The region spans the full texture (U 0 to 1, V from 1 to 0), so UpdateUVs maps the
        // original RegionUVs onto the whole new texture.
        newMesh.RegionU = 0;
        newMesh.RegionV = 1;
        newMesh.RegionU2 = 1;
        newMesh.RegionV2 = 0;
        newMesh.RegionUVs = meshAttachment.RegionUVs;
        newMesh.UpdateUVs();

        // A Sprites/Default material carrying the texture becomes the page's renderer object,
        // which the Spine renderer draws the mesh with.
        Material mat = new Material(Shader.Find("Sprites/Default"));
        mat.mainTexture = texture;
        (newMesh.RendererObject as Spine.AtlasRegion).page.rendererObject = mat;
        // Assigning to the live slot changes only this skeleton instance, not the shared skeleton
        // data.
        slot.Attachment = newMesh;

        return mat;
    }

    /// <summary>
    /// Changes the setup-pose attachment names of specific slots in the skeleton data for girls 1,
    /// 5 and 8, then resets the live slots so the change shows.
    /// </summary>
    public void refresh_skin(int girl_id) {

        //变装皮肤
        Skeleton skeleton = this.portrait_skeleton_graphic.Skeleton;
        // The edits go into the shared SkeletonData slot entries, so they affect every skeleton
        // built from this data until changed again.
        SkeletonData skeletonData = skeleton.data;

        // When steam_launch is off, girls 5 and 8 use the suffixed attachment names; when it is
        // on, they use the plain slot names.
        if (!Globals.steam_launch)
        {
            if (girl_id == 1) //只有亚米是air，和steam冲突。。。
            {
                var slot = skeletonData.FindSlot("11");//亚米
                slot.AttachmentName = "11";//皮肤1
            }
            else if (girl_id == 5) { 
                var slot = skeletonData.FindSlot("7");//莉娅丽，头饰外观1的脸
                slot.AttachmentName = "7_hx";
            }
            else if (girl_id == 8)
            {
                var slot_face = skeletonData.FindSlot("8");//7H
                var slot_hair = skeletonData.FindSlot("2");
                slot_face.AttachmentName = "8_hx";
                slot_hair.AttachmentName = "2_hx";
            }
        }
        else
        {
            //删掉air了之后AttachmentName不加前缀了
            if (girl_id == 1) //只有亚米是air，和steam冲突。。。
            {
                // Girl 1 gets the same attachment name in both branches.
                var slot = skeletonData.FindSlot("11");//亚米
                slot.AttachmentName = "11";//皮肤1
            }
            else if (girl_id == 5)
            {
                var slot = skeletonData.FindSlot("7");//莉娅丽，头饰外观1的脸
                slot.AttachmentName = "7";
            }
            else if (girl_id == 8)
            {
                var slot_face = skeletonData.FindSlot("8");//7H
                var slot_hair = skeletonData.FindSlot("2");
                slot_face.AttachmentName = "8";
                slot_hair.AttachmentName = "2";
            }
        }

        // Applies the edited setup attachments to the live slots; any other id changes no slot
        // data but still resets all slots to setup pose.
        portrait_skeleton_graphic.Skeleton.SetSlotsToSetupPose(); //更改数据后的设置有生效顺序，实验得出重新设置姿态放在前面比较好
    }


}
