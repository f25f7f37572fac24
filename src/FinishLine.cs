/*
 * Clears the level when the player or a veh_body collider enters this trigger, but only once the
 * car manager reports the passenger picked up.
 */
using UnityEngine;

public class FinishLine : MonoBehaviour {
	GameObject logicController;

	// Use this for initialization
	void Start ()
	{
		logicController = GameObject.FindGameObjectWithTag ("logic");
	}

	void OnTriggerEnter (Collider col)
	{
			if (col.CompareTag ("Player") || col.CompareTag("veh_body")) {
					if (logicController.GetComponent<GarredexRCC4WCarManager> ().IsPassengerPickedByAuto ()) {
							logicController.GetComponent<GarredexRCC4WCarManager> ().LevelCleared ();
					} else {
							// Without a passenger, the message is shown for 4 seconds and the
							// level goes on.
							logicController.GetComponent<GarredexRCC4WCarManager> ().ShowDispMsg ("No Passenger! Pick up the passenger and come.", 4f);
					}
			}
	}
}
