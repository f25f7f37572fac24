/*
 * Reports an accident to the car manager on the logic object when this object collides with
 * anything not tagged Player, box or veh_body, but only while RCCCarControllerV2.isReady holds.
 */
using UnityEngine; using System.Collections;
public class GoodsObj : MonoBehaviour {
GameObject logicController;
 bool isCollisionAllowed = true;
bool accident = true;

// Use this for initialization
void  Start () {
    logicController = GameObject.FindGameObjectWithTag("logic");

}



void OnCollisionEnter(Collision col)
{

		if(RCCCarControllerV2.isReady)
		{
			if (!col.collider.CompareTag("Player") && !col.collider.CompareTag("box") && !col.collider.CompareTag("veh_body"))
			{
						if (isCollisionAllowed) 
						{
							// Nothing here clears isCollisionAllowed, so every such contact is
							// reported.
							logicController.GetComponent<GarredexRCC4WCarManager>().VehicleHit(accident);
						}
						
			}
	   }
}

}
