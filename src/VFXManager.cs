using UnityEngine;

/// <summary>
/// Sound effects on the object tagged vfx, the twin of BGMManager: one AudioSource plays the click
/// and horn clips while the sound pref is on.
/// </summary>
public class VFXManager : MonoBehaviour {

	public static VFXManager instance;

	public AudioClip ButtonClip;
	public AudioClip HornClip;

	void Awake () {
		// Only the first instance registers and survives scene loads, as with AdManagerScript.
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad(this);
		}
	}

	public void PlayButton () {
		PlayClip(ButtonClip);
	}

	public void PlayHorn () {
		PlayClip(HornClip);
	}

	void PlayClip (AudioClip clip) {
		int soundState	= PlayerPrefs.GetInt(GameData.PREFS_SOUND_STATE, 1);
		if (soundState == 1) {
			GetComponent<AudioSource>().clip = clip;
			GetComponent<AudioSource>().loop = false;
			GetComponent<AudioSource>().Play();
		}
	}
}
