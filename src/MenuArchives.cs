/*
 * Lists archive slots for starting a new game or loading one, using
 * title_scene_controller.archieve_directory_paths. Open resets the dialogs and calls update_list,
 * which visits every slot. Slots past the end of the path list show as empty, and a directory
 * created before a fixed cutoff or holding no files is deleted along with its ".zip". Other
 * directories are described from their "ini" file. new_archive chooses the mode: in new mode a
 * click overwrites or fills a slot, otherwise a click loads the archive or opens the game-over
 * dialog, and a delete button is offered.
 */
using UnityEngine;
using System.IO;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using System.Collections.Generic;

public class MenuArchives : Window
{
    public ArchiveItem[] archive_items;

    public bool new_archive = true;
    public MultiLanguageUIText title;
    public GameObject over_write_warn;
    public GameObject load_warn;

    public GameObject company_name;
    public GameObject company_name_warn;

    public GameObject company_game_over_dialog;

    public void Open(bool new_game)
    {
        base.Open();
        new_archive = new_game;
        allow_esc_close = true;
        over_write_warn.SetActive(false);
        load_warn.SetActive(false);
        company_name.SetActive(false);
        company_name_warn.SetActive(false);
        company_game_over_dialog.SetActive(false);
        update_list();
    }

    public void update_list()
    {
        // Paths are removed after the loop because removing them during it would shift later paths
        // onto indexes already passed, skipping them.
        List<string> Need_delete_list = new List<string>();
        for (int i = 0; i < archive_items.Length; i++)
        {
            // Listeners are cleared on every refresh so reopening or deleting does not stack click
            // actions.
            archive_items[i].btn.onClick.RemoveAllListeners();
            archive_items[i].difficulty.gameObject.SetActive(false);
            if (Globals.title_scene_controller.archieve_directory_paths.Count > i)
            {
                DirectoryInfo dir_info = new DirectoryInfo(Globals.title_scene_controller.archieve_directory_paths[i]);
                // An archive is discarded when its directory predates the cutoff or contains no
                // files; its slot then shows as empty.
                if (dir_info.CreationTime < new DateTime(2019, 1, 10) || (dir_info.GetFiles().Length == 0))
                {
                    Need_delete_list.Add(Globals.title_scene_controller.archieve_directory_paths[i]);
                    dir_info.Delete(true);
                    new FileInfo(Globals.title_scene_controller.archieve_directory_paths[i] + ".zip").Delete();
                    update_when_have_no_archieve(i);
                }
                else
                {
                    update_when_have_archieve(dir_info, i);
                }
            }
            else
            {
                update_when_have_no_archieve(i);
            }
        }
        foreach (string name in Need_delete_list)
        {
            Globals.title_scene_controller.archieve_directory_paths.Remove(name);
        }
    }

    public void update_when_have_archieve(DirectoryInfo dir_info, int idx)
    {
        // The ini path is built from the directory's name only, followed by "/ini".
        IniFile ini_file = new IniFile(dir_info.Name + "/ini");
        archive_items[idx].company_name.text = dir_info.Name;
        archive_items[idx].delete_button.onClick.RemoveAllListeners();
        int temp = idx;      archive_items[idx].delete_button.onClick.AddListener(
            delegate
            {
                open_archive_delete_dialog(temp, dir_info.ToString());
            }
            );

        // Defaults to 1 when missing and is cast to the Difficulty enum. The label key is
        // "<Difficulty>_mode".
        PlayerInfo.Difficulty difficulty = (PlayerInfo.Difficulty)ini_file.get("difficulty", 1);
        Globals.languageTable.SetText(archive_items[idx].difficulty, difficulty.ToString() + "_mode");
        archive_items[idx].difficulty.gameObject.SetActive(true);

        Globals.languageTable.SetText(archive_items[idx].archive_item_idx, "archive_item_idx", (idx + 1).ToString());
        // Cash is stored as a double and shown with no decimals.
        Globals.languageTable.SetText(archive_items[idx].cashAmount, "archive_cashAmount", ((float)ini_file.get("cashAmount", 0.0d)).ToString("F0"));
        DateTime archieve_date = Convert.ToDateTime(ini_file.get("date"));
        // Elapsed time in whole years and the months left over.
        int months = (archieve_date.Year - Globals.date_at_first.Year) * 12 + archieve_date.Month - Globals.date_at_first.Month;
        // For example, a start in month 3 and a save date two years later in month 1 give 24 + 1 -
        // 3 = 22 months, shown as 1 year and 10 months.
        Globals.languageTable.SetText(archive_items[idx].game_time, "archive_game_time", (months / 12).ToString(), (months % 12).ToString());
        if (ini_file.get("is_game_over", false))
        {
            archive_items[idx].company_name.text += MultiLanguageTable.GetText("is_game_over");
        }

        // In new-game mode, clicking any filled slot overwrites it, and deleting is hidden.
        if (new_archive)
        {
            archive_items[idx].btn.onClick.AddListener(
                delegate
                {
                Globals.title_scene_controller.new_game_overwrite_archive(dir_info);
                }
            );
            archive_items[idx].delete_button.gameObject.SetActive(false);

        }
        else
        {
            archive_items[idx].delete_button.gameObject.SetActive(true);
            archive_items[idx].gameObject.SetActive(true);
            // A finished company cannot be loaded; clicking it only opens the game-over dialog.
            if (ini_file.get("is_game_over", false))
            {
                archive_items[idx].btn.onClick.AddListener(
                    delegate
                    {
                        open_company_game_over_dialog();
                    }
                );
            }
            else
            {
                archive_items[idx].btn.onClick.AddListener(
                    delegate 
                    {
                        Globals.title_scene_controller.load_archive(dir_info, difficulty); 
                    }
                );
            }
        }
    }

    /// <summary>
    /// An empty slot is shown only in new-game mode, where clicking it starts a game in a fresh
    /// archive. In load mode it is hidden.
    /// </summary>
    public void update_when_have_no_archieve(int idx)
    {
        archive_items[idx].delete_button.gameObject.SetActive(false);

        if (new_archive)
        {
            archive_items[idx].gameObject.SetActive(true);
            Globals.languageTable.SetText(archive_items[idx].archive_item_idx, "none_archive_item_idx");
            Globals.languageTable.SetText(archive_items[idx].company_name, "empty_archive");
            archive_items[idx].cashAmount.text = "";
            archive_items[idx].game_time.text = "";

            archive_items[idx].btn.onClick.AddListener(

                delegate
                {
                    Globals.title_scene_controller.new_game_empty_archive();
                }
            );
        }
        else
        {
            archive_items[idx].gameObject.SetActive(false);
        }
    }

    public override void Close()
    {
        base.Close();
        // Resets to new-game mode, so later openings default to it unless Open says otherwise.
        new_archive = true;
    }

    public void open_company_game_over_dialog()
    {
        company_game_over_dialog.SetActive(true);
    }

    public void close_company_game_over_dialog()
    {
        company_game_over_dialog.SetActive(false);
    }

    public GameObject archive_delete_dialog;
    public Button delete_confirm_button;

    public void open_archive_delete_dialog(int idx, string path)
    {
        delete_confirm_button.onClick.RemoveAllListeners();
        // Rebound on each opening, so confirming deletes the slot that opened the dialog most
        // recently.
        delete_confirm_button.onClick.AddListener(delegate { delete_archive(idx, path); });
        archive_delete_dialog.SetActive(true);
    }

    public void delete_canceled()
    {
        delete_confirm_button.onClick.RemoveAllListeners();
        archive_delete_dialog.SetActive(false);
    }

    public void delete_archive(int i, string path)
    {
        // i is the slot; path is the archive shown in it when the dialog opened.
        DirectoryInfo dir_info = new DirectoryInfo(path);
        FileInfo zip_info = new FileInfo(path + ".zip");
        // The slot is blanked first, and after deletion update_list redraws from the remaining
        // paths, so later archives move up one slot.
        update_when_have_no_archieve(i);
        dir_info.Delete(true);
        zip_info.Delete();
        Globals.title_scene_controller.archieve_directory_paths.Remove(path);

        archive_delete_dialog.SetActive(false);
        update_list();
    }
}
