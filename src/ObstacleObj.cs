/*
 * Reports a hit to the car manager on the logic object, with its accident setting, when a collider
 * tagged veh_body strikes this obstacle while RCCCarControllerV2.isReady holds.
 */
using UnityEngine; using System.Collections;
public class ObstacleObj : MonoBehaviour {
GameObject logicController;
 bool isCollisionAllowed = true;
public bool accident = false;

// Use this for initialization
void  Start () {
    logicController = GameObject.FindGameObjectWithTag("logic");

}

void OnCollisionEnter(Collision col)
{
			if(RCCCarControllerV2.isReady)
			{
				
                    if (col.collider.CompareTag("veh_body")) 
					{
						if (isCollisionAllowed) 
						{
							// Blocks further reports for two seconds, so one crash is counted
							// once.
							StartCoroutine(CollisionTimer());
							
							logicController.GetComponent<GarredexRCC4WCarManager>().VehicleHit(accident);
						}
						
				}
			}
}
IEnumerator CollisionTimer()
{
	isCollisionAllowed=false;
	yield return new WaitForSeconds(2.0f);
	isCollisionAllowed=true;
}
}
