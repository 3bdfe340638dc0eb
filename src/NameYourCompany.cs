/*
 * Runs the new-company naming panel: it filters typed characters, checks the name on confirm, then
 * creates the save and moves to the office. Open clears the field and resets difficulty to easy,
 * and the difficulty buttons set the private field that NameComplete passes on. NameComplete
 * reports empty names, names containing a harmony string, and names matching an existing archive
 * folder through one shared error dialog.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Rewired;
using Debug = UnityEngine.Debug;
using UnityEngine.Profiling;
using Firebase.Messaging;

public class NameYourCompany : Actor
{
    public TitleSceneController title_scene_controler_ref;
    public InputField msg;
    public MultiLanguageUIText enter_company_name;
    public MultiLanguageUIText wrong_text;
    public GameObject company_name_wrong_dialog;
    public bool is_overwrite = false;

    private PlayerInfo.Difficulty difficulty;

    public void Open(){
        gameObject.SetActive (true);
        enter_company_name.gameObject.SetActive(true);
        msg.text = "";
        easy_difficulty();
    }

    public override void Awake()
    {
        base.Awake();
        // Every typed character goes through OnValidateInput from here on.
        msg.onValidateInput = OnValidateInput;
    }

    public char OnValidateInput( string text , int charIndex , char addedChar ){
        // The prompt is hidden on any keystroke, even one that is then rejected.
        enter_company_name.gameObject.SetActive(false);
        // Returning '\0' drops the character; charIndex >= 7 caps the name at seven characters, so
        // an eighth at index 7 is refused.
        if (addedChar == '_' || addedChar == '+' || addedChar == '&' || addedChar == ' ' || addedChar == '\\' || addedChar == '/' || addedChar == ':' || addedChar == '*' || addedChar == '"' || addedChar == '<' || addedChar == '>' || addedChar == '|' || addedChar == '?' || addedChar == '.' || charIndex >= 7)
            return '\0';
        return addedChar;
    }



    public void NameComplete(){
        if(msg.text == ""){
            Globals.languageTable.SetText(wrong_text, "company_name_cannot_be_null");
            company_name_wrong_dialog.SetActive(true);
            return;
        }

        foreach(string str in MultiLanguageTable.harmony_strings){
            if (msg.text.Contains(str)) {
                Globals.languageTable.SetText(wrong_text, "harmony_needed");
                company_name_wrong_dialog.SetActive(true);
                return;
            }
        }

        foreach(string adp in title_scene_controler_ref.archieve_directory_paths){
            DirectoryInfo dir_info = new DirectoryInfo(adp);
            // When overwriting, a name clashes only with a folder other than the one being
            // replaced: overwriting "ABC" with "ABC" passes, while a name equal to another folder
            // is reported.
            if (is_overwrite && title_scene_controler_ref.overwrite_dir_cache != null) {
                if (msg.text != dir_info.Name) continue;
                if (msg.text == title_scene_controler_ref.overwrite_dir_cache.Name) continue;
            }
            if (msg.text == dir_info.Name) {
                Globals.languageTable.SetText(wrong_text, "company_name_cannot_be_same");
                company_name_wrong_dialog.SetActive(true);
                return;
            }
        }

        int encodedbyte_num = System.Text.Encoding.Default.GetBytes(msg.text).Length;

        title_scene_controler_ref.menu_archives.allow_esc_close = false;

        if (is_overwrite) {
            // The old folder is deleted recursively, along with the zip at its path plus ".zip",
            // before the new archive is created.
            title_scene_controler_ref.overwrite_dir_cache.Delete(true);
            new FileInfo(title_scene_controler_ref.overwrite_dir_cache + ".zip").Delete();
        }

        Globals.create_self_archive(msg.text, difficulty);


        title_scene_controler_ref.to_office();
    }


    public void Close(){
        gameObject.SetActive (false);
    }

    public void close_company_name_wrong_dialog(){
        company_name_wrong_dialog.SetActive(false);
        // The prompt comes back only if the field is still empty.
        if (msg.text == "") enter_company_name.gameObject.SetActive(true);
    }

    public void easy_difficulty(){
        difficulty = PlayerInfo.Difficulty.Easy;
    }
    
    public void normal_difficulty(){
        difficulty = PlayerInfo.Difficulty.Normal;
    }


}
