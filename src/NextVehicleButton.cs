/*
 * On click, tells the GarageManager to show the next vehicle. The GarageManager is the object
 * tagged GarageM, looked up once in Start.
 */
using UnityEngine;

public class NextVehicleButton : MonoBehaviour
{
	private GameObject	garageManager;
	// Use this for initialization
	void Start ()
	{
		garageManager	=	GameObject.FindGameObjectWithTag("GarageM");
	}
	
	void OnClick()
	{
		garageManager.GetComponent<GarageManager>().LoadNextVeh();
	}
}
