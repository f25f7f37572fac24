/*
 * Opens the set url on click, playing the button sound only if a vfx-tagged object existed when
 * Start ran.
 */
using UnityEngine;

public class OpenURLButton : MonoBehaviour {
	public string url;
	private GameObject vfxObj;

	// Use this for initialization
	void Start () {
		vfxObj				= GameObject.FindGameObjectWithTag("vfx");
	}

	void OnClick (){
		if (vfxObj) {
			VFXManager.instance.PlayButton();
		}

		Application.OpenURL(url);
	}
}
