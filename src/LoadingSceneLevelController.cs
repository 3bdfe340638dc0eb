/*
 * Registers itself as Globals.loadingLevelController while it exists, and exposes a progress
 * image; Awake sets the reference and OnDestroy clears it.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingSceneLevelController : LevelController
{

	public Image progress;

	// Use this for initialization
	public override void Awake(){
		Globals.loadingLevelController = this;
	}

	public override void Start(){
	}

	public override void OnDestroy(){
		Globals.loadingLevelController = null;

	}
}
