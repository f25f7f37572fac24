/*
 * Initializes the Facebook SDK at scene start, activates the app on success, and freezes game time
 * while the SDK reports the game hidden.
 */
using UnityEngine;
using Facebook.Unity;

public class FbInit : MonoBehaviour {
	// Use this for initialization
	void Start () {
		FB.Init (InitCallback, OnHideUnity);
	}

	private void InitCallback () {
		if (FB.IsInitialized) {
			FB.ActivateApp ();
		} else {
			Debug.Log("Failed to Initialize the Facebook SDK");
		}
	}

	private void OnHideUnity (bool isGameShown) {
		if (!isGameShown) {
			Time.timeScale = 0;
		} else {
			Time.timeScale = 1;
		}
	}
	
}
