/*
 * OnClick loads the Garage level through the MadLevel manager.
 */
using UnityEngine;

public class PlayButton : MonoBehaviour {

	void OnClick() {
        MadLevelManager.MadLevel.LoadLevelByName("Garage");
	}

}
