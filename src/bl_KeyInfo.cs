/// <summary>
/// Serializable so key entries can be edited in the Unity inspector.
/// </summary>
[System.Serializable]
public class bl_KeyInfo
{
    public UnityEngine.KeyCode Key;
    public string Function = "None";
    public string Description = "";
    /// <summary>
    /// Is this key can chage it bind by other?
    /// </summary>
    public bool can_be_set = true;
}
