/*
 * Fails the level when a veh_body collider enters this trigger, but only while the RCC controller
 * reports itself ready.
 */
using UnityEngine;

public class OuterObstacleObj : MonoBehaviour {
	GameObject logicController;
	// Use this for initialization
	void Start () {
		logicController = GameObject.FindGameObjectWithTag("logic");
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.CompareTag ("veh_body")) {
			if(RCCCarControllerV2.isReady){
				logicController.GetComponent<GarredexRCC4WCarManager> ().LevelFailed ();
			}
		}
	}

}
