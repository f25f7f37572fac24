/*
 * Plays menu music and sound clips through the one AudioSource on this object, which other scripts
 * reach through the static instance. Each Play method reads the saved music setting, which is 1
 * when never saved, and does nothing unless it is 1. Otherwise it swaps the clip, sets looping and
 * full volume, and restarts playback, so starting any clip cuts off the one playing.
 */
using UnityEngine;

public class BGMManager : MonoBehaviour {

	public static BGMManager instance;

	// Menu
	public AudioClip Gameintro;
	public AudioClip LadyScreamClip;
	public AudioClip ResultClip;
	public AudioClip TrafficHornClip;

	// Use this for initialization
	void Awake () {		
		// Only the first instance registers and survives scene loads; later copies go with their scene.
		if (instance == null)
		{
			instance = this;
			DontDestroyOnLoad(this);
		}
	}

	// Main Menu Methods
	public void PlayGameIntroOnce () {
		// A stored 0 mutes, and so does any other value except 1.
		int musicState	= PlayerPrefs.GetInt(GameData.PREFS_MUSIC_STATE, 1);
		if (musicState == 1) {
			GetComponent<AudioSource>().clip = Gameintro;
			GetComponent<AudioSource>().loop = false;
			GetComponent<AudioSource>().volume = 1;
			GetComponent<AudioSource>().Play();
		}
	}

	public void PlayGameIntroLoop () {
		int musicState	= PlayerPrefs.GetInt(GameData.PREFS_MUSIC_STATE, 1);
		if (musicState == 1) {
			GetComponent<AudioSource>().clip = Gameintro;
			// Only the intro loop repeats; the other clips play once.
			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().volume = 1;
			GetComponent<AudioSource>().Play();
		}
	}

	public void PlayLadyScream () {
		int musicState	= PlayerPrefs.GetInt(GameData.PREFS_MUSIC_STATE, 1);
		if (musicState == 1) {
			GetComponent<AudioSource>().clip = LadyScreamClip;
			GetComponent<AudioSource>().loop = false;
			GetComponent<AudioSource>().volume = 1;
			GetComponent<AudioSource>().Play();
		}
	}

	public void PlayTrafficHorn () {
		int musicState	= PlayerPrefs.GetInt(GameData.PREFS_MUSIC_STATE, 1);
		if (musicState == 1) {
			GetComponent<AudioSource>().clip = TrafficHornClip;
			GetComponent<AudioSource>().loop = false;
			GetComponent<AudioSource>().volume = 1;
			GetComponent<AudioSource>().Play();
		}
	}

	public void PlayResultClip () {
		int musicState	= PlayerPrefs.GetInt(GameData.PREFS_MUSIC_STATE, 1);
		if (musicState == 1) {
			GetComponent<AudioSource>().clip = ResultClip;
			GetComponent<AudioSource>().loop = false;
			GetComponent<AudioSource>().volume = 1;
			GetComponent<AudioSource>().Play();
		}
	}

	public void SetVolume (float vol) {
		// Changes only the current volume; the next Play method call resets it to 1.
		GetComponent<AudioSource>().volume = vol;
	}

	// Sub Methods
	public void StopMusic () {
		GetComponent<AudioSource>().Stop();
	}

	public void ContinueMusic () {
		// Replays the clip already assigned from its start and ignores the saved music setting.
		GetComponent<AudioSource>().Play();
	}
}
