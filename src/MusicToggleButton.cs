/*
 * Keeps the on and off buttons and the music in step with the saved music setting. Start only
 * matches the buttons and stops music when off; each click flips the setting.
 */
using UnityEngine;

public class MusicToggleButton : MonoBehaviour {
	public GameObject OnButton;
	public GameObject OffButton;

	// Use this for initialization
	void Start () {
		int status			= PlayerPrefs.GetInt(GameData.PREFS_MUSIC_STATE, 1);
		if (status == 1)
		{
			OnButton.SetActive(true);
			OffButton.SetActive(false);
		}
		else
		{
			BGMManager.instance.StopMusic();
			OnButton.SetActive(false);
			OffButton.SetActive(true);
		}
	}

	void OnClick () {
		VFXManager.instance.PlayButton();
		
		int status		    = PlayerPrefs.GetInt(GameData.PREFS_MUSIC_STATE, 1);
		if (status == 1)
		{
			BGMManager.instance.StopMusic();
			OnButton.SetActive(false);
			OffButton.SetActive(true);
			PlayerPrefs.SetInt(GameData.PREFS_MUSIC_STATE, 0);
		}
		else
		{
			OnButton.SetActive(true);
			OffButton.SetActive(false);
			PlayerPrefs.SetInt(GameData.PREFS_MUSIC_STATE, 1);
			// The setting is saved first because PlayGameIntroLoop plays only when it reads 1.
			BGMManager.instance.PlayGameIntroLoop();
		}
	}
}
