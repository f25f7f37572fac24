/*
 * Acts as a passenger pickup point: when an object tagged Player enters its trigger, it passes
 * itself to the car manager on the logic object, and it can switch its highlight ring on or off.
 */
using UnityEngine; using System.Collections;
public class BusPassenger :  MonoBehaviour {
GameObject logicController;
GameObject vfxObj;
public GameObject HighlightRing;
// Use this for initialization
void  Start () {
   logicController = GameObject.FindGameObjectWithTag("logic");
   vfxObj = GameObject.FindGameObjectWithTag("vfx");
}

public void HideGlow()
{
	HighlightRing.SetActive(false);
}
public void ShowGlow()
{
	HighlightRing.SetActive(true);
}
void OnTriggerEnter(Collider col)
{
		if(col.CompareTag("Player"))
		{
			logicController.GetComponent<GarredexRCC4WCarManager>().PassengerBusEntry(this.gameObject);

		}
}

}
