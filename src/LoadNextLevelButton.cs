/*
 * Loads the next level in order, or the LevelSelect scene when no next level exists.
 */
using UnityEngine;

public class LoadNextLevelButton : MonoBehaviour {

	void OnClick() {

		if (MadLevelManager.MadLevel.HasNext ()) {
			MadLevelManager.MadLevel.LoadNext ();
		} else {
			MadLevelManager.MadLevel.LoadLevelByName("LevelSelect");
		}

	}
}
