/*
 * Plays the button sound when a vfx-tagged object exists, then asks the car manager on the
 * logic-tagged object to switch camera.
 */
using UnityEngine;

public class ChangeCamButton : MonoBehaviour {

	public GameObject[] cams;
	GameObject logicController;
	GameObject vfxObj;
	int camId = 0;

	// Use this for initialization
	void Start () {
		vfxObj = GameObject.FindGameObjectWithTag("vfx");	
		logicController = GameObject.FindGameObjectWithTag("logic");
	}

	void OnClick() {

		if(vfxObj){
			VFXManager.instance.PlayButton();
		}

		logicController.GetComponent<GarredexRCC4WCarManager> ().ChangeCam ();
	}


}
