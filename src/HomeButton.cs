using UnityEngine;

public class HomeButton : MonoBehaviour {

	public string LevelName;

	void OnClick() {

		// Unfreezes a paused level, as RestartButton does, then loads the scene named in the
		// inspector through Mad Level Manager.
		Time.timeScale = 1;
		MadLevelManager.MadLevel.LoadLevelByName (LevelName);

	}
}
