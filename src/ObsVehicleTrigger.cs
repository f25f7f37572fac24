/*
 * Drives a camera-path animation once the player enters this trigger, playing it while the
 * player's speed is above 20 and pausing it below. The player is looked up 3 seconds after start,
 * so no speed check runs before then.
 */
using UnityEngine;
using System.Collections;

public class ObsVehicleTrigger : MonoBehaviour {

	public CameraPath camPath;
	GameObject playerVeh;
	bool isPlayerFound;
	bool isTriggered;

	void Start () {
		isPlayerFound = false;
		isTriggered = false;

		StartCoroutine (Delay ());
	}

	IEnumerator Delay()
	{
		yield return new WaitForSeconds (3f);
		playerVeh = GameObject.FindGameObjectWithTag ("Player");
		isPlayerFound = true;
	}

	void Update()
	{
		if(isPlayerFound && isTriggered)
		{
			// At exactly 20 the animation pauses; only speeds above 20 play it.
			if (playerVeh.GetComponent<RCCCarControllerV2> ().speed > 20f) {
				camPath.GetComponent<CameraPathAnimator> ().Play ();
			} else {
				camPath.GetComponent<CameraPathAnimator> ().Pause ();
			}
		}

		// Runs every frame, triggered or not; past 85% of the path the animated object is hidden.
		if (camPath.GetComponent<CameraPathAnimator> ().percentage >= 0.85f)
			camPath.GetComponent<CameraPathAnimator> ().animationObject.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Only rewinds the path; the trigger flag and the hidden object are left as they are.
	/// </summary>
	public void Reset()
	{
		camPath.GetComponent<CameraPathAnimator> ().Seek (0f);
	}
	
	void OnTriggerEnter(Collider col) {
		if (col.CompareTag ("Player")) {
			isTriggered = true;
			camPath.GetComponent<CameraPathAnimator> ().Play ();
		}
	}

}
