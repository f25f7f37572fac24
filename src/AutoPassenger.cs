/*
 * Marks a passenger pickup point: callers switch its highlight ring on and off, and when a
 * Player-tagged collider enters the trigger it hands its own object to the car manager on the
 * logic-tagged object.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoPassenger : MonoBehaviour {
	GameObject logicController;
	GameObject vfxObj;
	public GameObject HighlightRing;

	
	void Start() {
			logicController = GameObject.FindGameObjectWithTag("logic");
			vfxObj = GameObject.FindGameObjectWithTag("vfx");
	}

	public void HideGlow() {
		HighlightRing.SetActive(false);
	}
	public void ShowGlow() {
		HighlightRing.SetActive(true);
	}
	
	void OnTriggerEnter(Collider col) {
		if (col.CompareTag ("Player")) {

			logicController.GetComponent<GarredexRCC4WCarManager>().PassengerEntry(this.gameObject);

		}
	}
	
}
