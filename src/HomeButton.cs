using UnityEngine;

public class HomeButton : MonoBehaviour {

	public string LevelName;

	void OnClick() {

		// Loads the scene named in the inspector through Mad Level Manager.
		MadLevelManager.MadLevel.LoadLevelByName (LevelName);

	}
}
