/*
 * Declares a ChooseList subtype with no members of its own, so it behaves as ChooseList.
 */
using UnityEngine;
using UnityEngine.UI;

public class MakeUpStyleChooseList : ChooseList
{

}
