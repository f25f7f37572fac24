/*
 * On click, plays the horn sound when a vfx-tagged object exists and starts the Horn animation
 * through the car manager.
 */
using UnityEngine;

public class HornButton : MonoBehaviour {


	GameObject logicController;
	GameObject vfxObj;

	void Start()
	{
		logicController = GameObject.FindGameObjectWithTag ("logic");
		vfxObj = GameObject.FindGameObjectWithTag ("vfx");
	}

		void OnClick() {

			if(vfxObj){
				VFXManager.instance.PlayHorn();
			}

			logicController.GetComponent<GarredexRCC4WCarManager>().PlayAnim("Horn");
		}
}
