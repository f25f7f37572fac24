using UnityEngine;

/// <summary>
/// Per-vehicle data only. Unity keeps inspector values, so these defaults apply only to newly added
/// components.
/// </summary>
public class MyVehicleProp : MonoBehaviour
{

    public int vehId;
    public float price;
    public bool isUnlocked;
	public bool isNOS;
    public GameObject body;
	public GameObject playerChar;
	public int colorId;
	public GameObject shadow;
	public float height;
	public Material vehMaterial;
	public Texture[] vehTextures;

	//vehicle props in custom screen
	public float maxSpeed = 150.0f;
	public float handling = 6.0f;
	public float brake = 6.0f;

	//reference points for sitting and standing positions
	public GameObject refSitPos;
	public GameObject refStandPos;
	//camera site for passenger
	public GameObject PassengerCam;
	//camera views which are available like panoramic in bus
	public GameObject[] camViews;
	//check if character is also available or not
	public bool isCharAvailable;
	//check if it supports cxolor change or not
	public bool isColorChangeable;
	//to knw if it has door or not
	public bool isDoorAvailable;
	//reference to the door open close script
	public GameObject vehDoor;

	public bool isPassengerPick;

}
