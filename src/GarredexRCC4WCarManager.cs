using UnityEngine;
using System.Collections;

/// <summary>
/// The level's logic controller on the object tagged logic: spawns the vehicle chosen in the garage,
/// boards the passenger, and clears or fails the level.
/// </summary>
public class GarredexRCC4WCarManager : MonoBehaviour {

	// The garage's vehicle prefabs in id order, as in GarageManager.PlayerVehicles.
	public GameObject[] PlayerVehicles;
	public Transform spawnPoint;
	public int levelNo;

	public GameObject PanelGame;
	public GameObject PanelLevelCleared;
	public GameObject PanelLevelFailed;
	public UILabel DispMsg;

	private GameObject playerVeh;
	private MyVehicleProp curVehProp;
	private int camId = 0;

	void Awake () {
		// Spawned in Awake so that the drive buttons find it by its Player tag in their own Awake.
		int vehId	= PlayerPrefs.GetInt("PREFS_CUR_VEHID", 1);
		playerVeh	= (GameObject)Instantiate(PlayerVehicles[vehId - 1]);
		playerVeh.transform.position	= spawnPoint.position;
		playerVeh.transform.rotation	= spawnPoint.rotation;
		curVehProp	= playerVeh.GetComponent<MyVehicleProp>();
	}

	void Start () {
		RCCCarControllerV2.isReady = true;
	}

	public void PassengerEntry (GameObject passenger) {
		if (curVehProp.isPassengerPick) return;
		passenger.GetComponent<AutoPassenger>().HideGlow();
		Board(passenger, curVehProp.refSitPos);
	}

	public void PassengerBusEntry (GameObject passenger) {
		if (curVehProp.isPassengerPick) return;
		passenger.GetComponent<BusPassenger>().HideGlow();
		Board(passenger, curVehProp.refStandPos);
	}

	void Board (GameObject passenger, GameObject place) {
		passenger.transform.position	= place.transform.position;
		passenger.transform.rotation	= place.transform.rotation;
		curVehProp.isPassengerPick		= true;
	}

	public bool IsPassengerPickedByAuto () {
		return curVehProp.isPassengerPick;
	}

	public void ChangeCam () {
		camId = (camId + 1) % curVehProp.camViews.Length;
		for (int i = 0; i < curVehProp.camViews.Length; i++) {
			curVehProp.camViews[i].SetActive(i == camId);
		}
	}

	public void PlayAnim (string animName) {
		if (curVehProp.isCharAvailable) {
			curVehProp.playerChar.GetComponent<Animation>().CrossFade(animName);
		}
	}

	public void ShowDispMsg (string msg, float secs) {
		DispMsg.text = msg;
		StartCoroutine(ClearDispMsg(secs));
	}

	IEnumerator ClearDispMsg (float secs) {
		yield return new WaitForSeconds(secs);
		DispMsg.text = string.Empty;
	}

	public void VehicleHit (bool accident) {
		if (accident) {
			LevelFailed();
		} else {
			BGMManager.instance.PlayTrafficHorn();
		}
	}

	public void LevelCleared () {
		RCCCarControllerV2.isReady = false;
		PanelGame.SetActive(false);
		PanelLevelCleared.SetActive(true);
		BGMManager.instance.PlayResultClip();

		// The garage's messages: clear level 3 to unlock vehicle 2, level 5 to unlock vehicle 3.
		bool[] vehUnlockStatus	= PlayerPrefsX.GetBoolArray(GameData.PREFS_VEH_UNLOCKEDSTATUS);
		if (vehUnlockStatus.Length == PlayerVehicles.Length) {
			if (levelNo >= 3) vehUnlockStatus[1] = true;
			if (levelNo >= 5) vehUnlockStatus[2] = true;
			PlayerPrefsX.SetBoolArray(GameData.PREFS_VEH_UNLOCKEDSTATUS, vehUnlockStatus);
		}
	}

	public void LevelFailed () {
		RCCCarControllerV2.isReady = false;
		PanelGame.SetActive(false);
		PanelLevelFailed.SetActive(true);
		BGMManager.instance.PlayLadyScream();
	}
}
