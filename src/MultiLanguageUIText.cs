/*
 * A Unity Text that, on Start and on each OnEnable, passes its current text as a key to the global
 * language table's SetText with no arguments, if that table exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class MultiLanguageUIText : Text {
    public string key_cache;

    protected override void Awake()
    {
        base.Awake();
    }

    protected override void Start()
    {
        base.Start();

        if (Globals.languageTable != null)
            Globals.languageTable.SetText(this, text, null);
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        if (Globals.languageTable != null)
            Globals.languageTable.SetText(this, text, null);
    }
}
