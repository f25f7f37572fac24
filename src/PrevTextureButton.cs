/*
 * Clicks make the GarageManager on the GarageM-tagged object, found at Start, apply the previous
 * color.
 */
using UnityEngine;

public class PrevTextureButton : MonoBehaviour {
	private GameObject garageManager;

	// Use this for initialization
	void Start () {
		garageManager					= GameObject.FindGameObjectWithTag("GarageM");
	}
	
	void OnClick () {					
		garageManager.GetComponent<GarageManager>().ApplyPrevColor();
	}
}
