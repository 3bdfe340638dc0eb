/*
 * Builds the text of a hover tooltip. pop_data_type selects where the TooltipData comes from: the
 * literal left_str and right_str, the chosen girl's data, office-scene data, the chosen platform,
 * the arrange window, or a FurnitureItemOnUI on the same object. update_tool_tip picks that
 * source, lets it refresh and split its text into lines, and copies those lines into the Tooltip.
 * Marked lines are coloured red. When need_update is set, the whole rebuild repeats every
 * FixedUpdate.
 */
using UnityEngine;
using System.Collections.Generic;
using Rewired;
using UnityEngine.UI;
using System;
using System.Text.RegularExpressions;

public class TooltipController : MonoBehaviour
{
    public Tooltip tool_tip;
    public TooltipData pop_texts_data;
    public PopDataType pop_data_type;
    /// <summary>
    /// When true, FixedUpdate rebuilds the tooltip on every physics step, not only on hover.
    /// </summary>
    public bool need_update = false;
    public string left_str;
    public string right_str;

    public enum PopDataType
    {
        Str,
        Traffic,
        Fans,
        Live,
        AttractiveAbility,
        BadNews,
        Facilities,
        Target,
        Platform_need,
        Platform_need_in_arrange,
        Furniture,
        /// <summary>
        /// RoomData has no branch in init_tool_tip, so for it pop_texts_data keeps whatever it
        /// already held.
        /// </summary>
        RoomData,
    }

    public void FixedUpdate()
    {
        if(need_update)
        {
            update_tool_tip();
        }     
    }
    

    public void change_text()
    {
        tool_tip.leftSideText.Clear();
        tool_tip.rightSideText.Clear();

        // Left lines are numbered from 1. Each line carrying the <红> marker has the marker
        // removed, is drawn red, and has its number recorded.
        var red_list = new List<int>();
        var left_num = 1;
        foreach (var x in pop_texts_data.left_texts)
        {
            if (x.Contains("<红>"))
            {
                red_list.Add(left_num);

                var str = x.Replace("<红>", "");
                                
                tool_tip.leftSideText.Add(new TooltipProperties(str, tool_tip.font, tool_tip.fontStyle, Color.red));

            }
            else
            {
                tool_tip.leftSideText.Add(new TooltipProperties(x, tool_tip.font, tool_tip.fontStyle, tool_tip.color));
            }
            left_num++;
        }

        var right_num = 1;
        foreach (var x in pop_texts_data.right_texts)
        {
            if (red_list.Contains(right_num))
            {
                tool_tip.rightSideText.Add(new TooltipRightSideProperties(x, tool_tip.font, tool_tip.fontStyle, Color.red, right_num));
            }
            else
            {
                tool_tip.rightSideText.Add(new TooltipRightSideProperties(x, tool_tip.font, tool_tip.fontStyle, tool_tip.color, right_num));
            }
            right_num++;
        }
    }

  
    public void init_tool_tip()
    {
        GirlData girl_data = null;
        // Every type except Str may read the chosen girl; girl_data stays null when no girl is
        // chosen, and update_tool_tip then skips girl-based types.
        if (pop_data_type != PopDataType.Str)   //只要可能需要用得到girl的数据，就得用girl的数据
        {
            
           if(Globals.office_scene.choosen_girl != null)
           {
                girl_data = Globals.office_scene.choosen_girl.girl_data;
           }
        }

        if (pop_data_type == PopDataType.Str)
        {
            pop_texts_data = new TooltipData(left_str, right_str);    ///直接用左右两边的str
        }
        else if (pop_data_type == PopDataType.Traffic)
        {
            // Girl-based types dereference girl_data. update_tool_tip returns early for these
            // types when no girl is chosen, which keeps this path from a null girl_data.
            pop_texts_data = girl_data.traffic_data;
        }
        else if (pop_data_type == PopDataType.Fans)
        {
            pop_texts_data = girl_data.fans_data;
        }
        else if (pop_data_type == PopDataType.Live)
        {
            pop_texts_data = girl_data.live_data;
        }
        else if (pop_data_type == PopDataType.AttractiveAbility)
        {
            pop_texts_data = girl_data.attractive_ability_data;
        }
        else if (pop_data_type == PopDataType.BadNews)
        {
            pop_texts_data = girl_data.bad_public_opinion_data;
        }
        else if (pop_data_type == PopDataType.Facilities)
        {
            pop_texts_data = girl_data.facilities_tooltip_data;
        }
        else if (pop_data_type == PopDataType.Target)
        {
            pop_texts_data = Globals.office_scene.targets_tooltip_data;
        }
        else if (pop_data_type == PopDataType.Platform_need)
        {
            pop_texts_data = Globals.office_scene.platforms_ui_panel.choosen_platform.pop_texts_data;
        }
        else if (pop_data_type == PopDataType.Platform_need_in_arrange)
        {
            pop_texts_data = Globals.office_scene.arrange_live_program_wnd.pop_texts_data;
        }
        
        else if (pop_data_type == PopDataType.Furniture)
        {
            // Requires a FurnitureItemOnUI component on this same GameObject.
            var fur_ref = gameObject.GetComponent<FurnitureItemOnUI>();
            pop_texts_data = fur_ref.fur_pop_text_data;
        }
                  
        // For Str, Target and the platform types, no girl is required, so girl_data_ref may be
        // null here.
        pop_texts_data.girl_data_ref = girl_data;

    }


    public void update_tool_tip()
    {
        // Girl-based tooltips are simply not refreshed while no girl is chosen, and the previous
        // text stays in the Tooltip.
        if (needs_girl() && Globals.office_scene.choosen_girl == null)
        {
            return;
        }
       
        init_tool_tip();

        // Order matters: update_data refreshes the source first, create_data_text then rebuilds
        // the line arrays, and change_text reads those arrays.
        pop_texts_data.update_data();
        pop_texts_data.create_data_text();
        change_text();
    }

    private bool needs_girl()
    {
        return pop_data_type == PopDataType.Traffic || pop_data_type == PopDataType.Fans
            || pop_data_type == PopDataType.Live || pop_data_type == PopDataType.AttractiveAbility
            || pop_data_type == PopDataType.BadNews || pop_data_type == PopDataType.Facilities;
    }




}

[System.Serializable]
public class TooltipData
{
    public GirlData girl_data_ref;
    /// <summary>
    /// Line arrays filled by create_data_text and read by change_text. The two arrays are matched
    /// by position.
    /// </summary>
    public string[] left_texts;
    public string[] right_texts;
    /// <summary>
    /// Set only by the two-argument constructor. Subclasses built with the parameterless
    /// constructor provide their lines by overriding create_data_text.
    /// </summary>
    string left_str;    
    string right_str;       
  

    public virtual void create_data_text()
    {
        // Translates each whole string, splits the result on "\n", then translates each line
        // again. A string like "a\nb" therefore yields two lines, each looked up on its own.
        // IgnoreCase has no effect on a newline pattern.
        string left_str_out = MultiLanguageTable.GetText(this.left_str);
        string right_str_out = MultiLanguageTable.GetText(this.right_str);
       
        left_texts = Regex.Split(left_str_out, "\n", RegexOptions.IgnoreCase);
        right_texts = Regex.Split(right_str_out, "\n", RegexOptions.IgnoreCase);        

        for (int i = 0; i < left_texts.Length; i++)
        {
            left_texts[i] = MultiLanguageTable.GetText(left_texts[i]);
        }

        for (int i = 0; i < right_texts.Length; i++)
        {
            right_texts[i] = MultiLanguageTable.GetText(right_texts[i]);
        }
    }

    /// <summary>
    /// Empty in the base class. Subclasses override it to recompute their values before the text is
    /// built.
    /// </summary>
    public virtual void update_data()
    {

    }

    public TooltipData(){}

    public TooltipData(string left_str, string right_str)
    {
        this.left_str = left_str;        
        this.right_str = right_str;        
    }
}
