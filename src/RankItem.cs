/*
 * Holds the name, value and background references of one ranking row.
 */
using UnityEngine;
using UnityEngine.UI;

public class RankItem : MonoBehaviour
{
    public MultiLanguageUIText item_name;
    public MultiLanguageUIText item_data;
    public Image item_bg;
}
