using UnityEngine;

public class HighlighterController : MonoBehaviour {

	HighlightingSystem.Highlighter light;

	// Use this for initialization
	void Start () {
		// Needs a Highlighter on the same object, and the red highlight stays on from the first
		// frame.
		light = GetComponent<HighlightingSystem.Highlighter>();

		light.ConstantOnImmediate(Color.red);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
