/*
 * On click, plays the button sound if a vfx-tagged object was found at Start, then shows OnPanel
 * and hides OffPanel, skipping any that is unassigned.
 */
using UnityEngine;

public class ShowPanel : MonoBehaviour {
	public GameObject OnPanel;
	public GameObject OffPanel;
	private GameObject vfxObj;

	// Use this for initialization
	void Start () {
		vfxObj				= GameObject.FindGameObjectWithTag("vfx");
	}

	void OnClick () {
		if (vfxObj) {
			VFXManager.instance.PlayButton();
		}

		if (OnPanel) {
			OnPanel.SetActive(true);
		}

		if (OffPanel) {
			OffPanel.SetActive(false);
		}
	}
}
