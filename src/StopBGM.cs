/*
 * Stops background music at scene start, but only when a bgm-tagged object is present.
 */
using UnityEngine;

public class StopBGM : MonoBehaviour {

	private GameObject bgmObj;

	// Use this for initialization
	void Start () {
		bgmObj					= GameObject.FindGameObjectWithTag("bgm");
		if (bgmObj)
		{
			BGMManager.instance.StopMusic();
		}
	}
}
