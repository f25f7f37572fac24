/*
 * OnClick records the vehicle id of the Player-tagged object, then opens LevelSelect.
 */
using UnityEngine;

public class GoButton : MonoBehaviour {

    private GameObject playerVeh;
    private MyVehicleProp curVehProp;

	void OnClick() {
        playerVeh = GameObject.FindGameObjectWithTag("Player");
        curVehProp = playerVeh.GetComponent<MyVehicleProp>();
        // Saved before the scene change, while the Player object still exists.
        PlayerPrefs.SetInt("PREFS_CUR_VEHID", curVehProp.vehId);
        MadLevelManager.MadLevel.LoadLevelByName("LevelSelect");
        
	}

}
