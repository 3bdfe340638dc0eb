using UnityEngine;
using UnityEngine.UI;

// The text of a pop-up tip.
public class Tip : MonoBehaviour
{
    public Text uiText;
}
