/*
 * Opens the exit popup on Escape, but only while the five other popups are all inactive.
 */
using UnityEngine;

public class ExitGame : MonoBehaviour {
	public GameObject PopupRate;
	public GameObject PopupSettings;
	public GameObject PopupCredits;
	public GameObject PopupBuyPro;
	public GameObject PopupAds;
	public GameObject PopupExit;

	// Update is called once per frame
	void Update () {
		if (!PopupRate.activeSelf && !PopupCredits.activeSelf && 
			!PopupSettings.activeSelf && !PopupBuyPro.activeSelf && 
			!PopupAds.activeSelf)
		{			
			// GetKey is true on every frame the key stays down, not just the first.
			if (Input.GetKey(KeyCode.Escape))
			{				
				PopupExit.SetActive(true);
			}
		}
	}
}
