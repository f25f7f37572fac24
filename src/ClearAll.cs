using UnityEngine;

public class ClearAll : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Wipes every saved pref, including music state, platform and rated flag.
		PlayerPrefs.DeleteAll();
	}
}
