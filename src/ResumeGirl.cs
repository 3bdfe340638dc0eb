/*
 * Holds the widget references of one recruit card, which Recruit fills from a girl's data;
 * voice_skill_prefab is copied into voice_skill_layout once per voice skill.
 */
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
public class ResumeGirl : MonoBehaviour
{
    public SkeletonGraphic portrait;
    public MultiLanguageUIText name_text;
    public MultiLanguageUIText wish_salary;
    public MultiLanguageUIText age;
    public MultiLanguageUIText sex;
    public MultiLanguageUIText cup;
    public MultiLanguageUIText old_work;

    public LayoutGroup voice_skill_layout;
    public MultiLanguageUIText voice_skill_prefab;
    public Button hire_btn;
}
