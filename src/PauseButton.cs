/*
 * Pauses the game by setting timeScale to 0, swaps the game panel for the pause panel, and
 * disables every active AudioListener found.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour {

	public GameObject PanelPause;
	public GameObject PanelGame;
	
	void OnClick() {
		Time.timeScale = 0f;

		PanelPause.SetActive (true);
		PanelGame.SetActive (false);

		AudioListener[] objs = FindObjectsOfType<AudioListener>();
		foreach(AudioListener obj in objs){
			obj.enabled = false;
		}


	}
}
