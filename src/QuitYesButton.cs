/*
 * Plays the button sound, then quits the application when clicked.
 */
using UnityEngine;

public class QuitYesButton : MonoBehaviour {
	void OnClick () {
		VFXManager.instance.PlayButton();
		
		Application.Quit();
	}
}
