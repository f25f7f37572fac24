/*
 * OnClick loads the level whose name is stored in levelName.
 */
using UnityEngine;

public class BackButton : MonoBehaviour {

    public string levelName;

	void OnClick() {
        MadLevelManager.MadLevel.LoadLevelByName(levelName);
	}

}
