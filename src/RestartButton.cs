/*
 * Reloads the current level by name when clicked, first setting game time back to normal speed.
 */
using UnityEngine;

public class RestartButton : MonoBehaviour {

	public GameObject PanelGame;
	public GameObject PanelPause;

	private GameObject logicController;

	void Start () {
        logicController = GameObject.FindGameObjectWithTag("logic");
	}
	
	void OnClick () {
        // Time.timeScale is global and survives scene loads, so a stopped or slowed game would
        // otherwise stay that way after reloading.
        Time.timeScale = 1;
        MadLevelManager.MadLevel.LoadLevelByName(MadLevelManager.MadLevel.currentLevelName);
	}
}
