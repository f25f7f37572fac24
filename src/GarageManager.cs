/*
 * Runs the garage screen, which shows one vehicle prefab at a time at the position and rotation of
 * playerVehRef. The player steps through vehicles and their color textures, and both wrap around
 * at the ends. Vehicle and color ids are 1-based, and array slots are id minus one. On the first
 * run, Start seeds the PlayerPrefsX arrays from each prefab's MyVehicleProp. It then spawns the
 * last selected vehicle. Each spawn calls LoadCurrentVehSpecs, which sets curVehProp, freezes the
 * model, shows or hides GoButton by unlock status and restores the saved color. The color methods
 * rely on curVehProp and currentVehId having been set this way.
 */
using System;
using UnityEngine;

public class GarageManager : MonoBehaviour
{
    public  GameObject[]	PlayerVehicles;
	private int				currentVehId;

	/// <summary>
	/// This is a 1-based index into the current vehicle's vehTextures. LoadCurrentVehSpecs
	/// overwrites it with the saved color for changeable vehicles.
	/// </summary>
	private int				currentColorId 			=	1;

	public 	GameObject		GoButton;
	public	UILabel			UnlockMsg;

	public	Transform[]		camPos;

	private GameObject		playerVeh;
	private MyVehicleProp	curVehProp;
	public	GameObject 		playerVehRef;
	
	public	static 	Vector3 camInitPos 			=	new Vector3(-4.19f, 1.02f, 6.91f);
	public 	static	Vector3	camInitRot			=	new Vector3(0, 153, 0);

    // Use this for initialization
    void Start()
    {
		int isGarageDone =	PlayerPrefs.GetInt(GameData.PREFS_IS_GARAGE_DONE, 0);
		if(isGarageDone == 0)
		{
			LoadVehData();
			// The flag is set right after seeding, so later runs keep the player's saved colors
			// and unlock status instead of resetting them.
			PlayerPrefs.SetInt(GameData.PREFS_IS_GARAGE_DONE, 1);
		}

		LoadLastSelectedVeh();

		AdManagerScript.instance.ShowAdmobBannerAd();
		
		// Random.Range with int arguments excludes the upper bound, so r is 0 to 9 and r < 6 holds
		// for 6 of the 10 values.
		int r			=	UnityEngine.Random.Range(0, 10);
		if(r < 6)
		{
			AdManagerScript.instance.ShowChartboostAd();
		}
    }

	private void LoadLastSelectedVeh()
	{
		// This key is a literal, not one of the GameData keys, and this class never writes it. The
		// default of 1 selects the first prefab.
		int lastSelVehId 	=	PlayerPrefs.GetInt("PREFS_CUR_VEHID", 1);

		playerVeh			=	(GameObject)Instantiate(PlayerVehicles[lastSelVehId - 1]);
		playerVeh.transform.position		=	playerVehRef.transform.position;
		playerVeh.transform.localRotation	=	playerVehRef.transform.rotation;
		currentVehId		=	lastSelVehId;

		LoadCurrentVehSpecs(currentVehId);
		
		if(curVehProp.isCharAvailable)
		{
			curVehProp.playerChar.GetComponent<Animation>().CrossFade("Style1");
		}
	}
	
	public void LoadNextVeh()
	{
		// With 3 vehicles, an id of 3 wraps back to 1.
		if(currentVehId < PlayerVehicles.Length)
		{
			currentVehId++;
		}
		else
		{
			currentVehId	=	1;
		}
		
		// The old instance is destroyed first so that only one vehicle stands at the reference
		// point.
		if(playerVeh != null)
			Destroy(playerVeh);

		playerVeh			=	(GameObject)Instantiate(PlayerVehicles[currentVehId - 1]);
		playerVeh.transform.position	=	playerVehRef.transform.position;
		playerVeh.transform.rotation	=	playerVehRef.transform.rotation;

		LoadCurrentVehSpecs(currentVehId);

		if(curVehProp.isCharAvailable)
		{
			curVehProp.playerChar.GetComponent<Animation>().CrossFade("Style1");
		}
	}
	
	public void LoadPrevVeh()
	{
		// At id 1 it wraps to the last vehicle, for example 3 when there are three.
		if(currentVehId > 1)
		{
			currentVehId--;
		}
		else
		{
			currentVehId	=	PlayerVehicles.Length;
		}
		
		if(playerVeh != null)
			Destroy(playerVeh);
		playerVeh			=	(GameObject)Instantiate(PlayerVehicles[currentVehId - 1]);
		playerVeh.transform.position	=	playerVehRef.transform.position;
		playerVeh.transform.rotation	=	playerVehRef.transform.rotation;

		LoadCurrentVehSpecs(currentVehId);

		if(curVehProp.isCharAvailable)
		{
			curVehProp.playerChar.GetComponent<Animation>().CrossFade("Style1");
		}
	}
	
	public void ApplyNextColor()
	{
		// This wraps the same way as the vehicle ids, over the current vehicle's texture count.
		if(currentColorId < curVehProp.vehTextures.Length)
		{
			currentColorId++;
		}
		else
		{
			currentColorId	=	1;
		}
		
		// The texture is applied only to changeable vehicles, but the id below is saved in either
		// case.
		if(curVehProp.isColorChangeable)
		{
			curVehProp.vehMaterial.mainTexture	=	curVehProp.vehTextures[currentColorId - 1];
		}

		// Writes only the current vehicle's slot of the saved array.
		int[] savedColors		=	PlayerPrefsX.GetIntArray(GameData.PREFS_VEH_COLOR);
		savedColors[currentVehId - 1]	=	currentColorId;
		PlayerPrefsX.SetIntArray(GameData.PREFS_VEH_COLOR, savedColors);
	}
	
	public void ApplyPrevColor()
	{
		if(currentColorId > 1)
		{
			currentColorId--;
		}
		else
		{
			currentColorId	=	curVehProp.vehTextures.Length;
		}
		
		if(curVehProp.isColorChangeable)
		{
			curVehProp.vehMaterial.mainTexture	=	curVehProp.vehTextures[currentColorId - 1];
		}
		
		// This reads the whole saved array, changes the current vehicle's slot and writes the
		// array back.
		int[] savedColors		=	PlayerPrefsX.GetIntArray(GameData.PREFS_VEH_COLOR);
		savedColors[currentVehId - 1]	=	currentColorId;
		PlayerPrefsX.SetIntArray(GameData.PREFS_VEH_COLOR, savedColors);
	}
	
	/// <summary>
	/// vehId must be the id of the object in playerVeh, because the unlock and color slots are read
	/// at vehId minus one while the components come from playerVeh.
	/// </summary>
	private void LoadCurrentVehSpecs(int vehId)
	{
		curVehProp	=	playerVeh.GetComponent<MyVehicleProp>();
		// Turning off the driving controller and making the rigidbody kinematic keeps the display
		// model still instead of letting it move under physics.
		playerVeh.GetComponent<RCCCarControllerV2>().enabled = false;    
		playerVeh.GetComponent<Rigidbody>().isKinematic = true;

		bool[] vehUnlockStatus	=	PlayerPrefsX.GetBoolArray(GameData.PREFS_VEH_UNLOCKEDSTATUS);
		// For a locked vehicle, GoButton is hidden so it cannot be chosen. Only ids 2 and 3 have
		// an unlock message.
		if(vehUnlockStatus[vehId-1] == false)
		{
			if(vehId == 2)
			{
				UnlockMsg.text	=	"Clear Level 3 To Unlock this Lorry";
			}
			else if(vehId == 3)
			{
				UnlockMsg.text	=	"Clear Level 5 To Unlock this Lorry";
			}
			GoButton.SetActive(false);
		}
		else
		{
			UnlockMsg.text	=	string.Empty;
			GoButton.SetActive(true);
		}

		float[] speedAll	=	PlayerPrefsX.GetFloatArray(GameData.PREFS_VEH_SPEED);
		float[] handAll		=	PlayerPrefsX.GetFloatArray(GameData.PREFS_VEH_HANDLING);
		float[] brakeAll	=	PlayerPrefsX.GetFloatArray(GameData.PREFS_VEH_BRAKE);
		int[] colorAll		=	PlayerPrefsX.GetIntArray(GameData.PREFS_VEH_COLOR);
		
		if(curVehProp.isColorChangeable)
		{
			// This restores the color saved for this vehicle. For example, slot vehId-1 holding 2
			// shows the second texture.
			currentColorId						=	colorAll[vehId-1];
			curVehProp.vehMaterial.mainTexture	=	curVehProp.vehTextures[currentColorId-1];
		}
	}
	
	void UpdatePower(string pow)
	{
		print(pow);
	}
	
	/// <summary>
	/// Seeds the saved arrays, one slot per prefab. Only the first vehicle starts unlocked. Speed,
	/// handling, brake and color id are copied from each prefab's MyVehicleProp.
	/// </summary>
	private void LoadVehData()
	{
		bool[] vehStats						=	new bool[PlayerVehicles.Length];
		vehStats[0]							=	true;
		for(int i=1;i<PlayerVehicles.Length;i++)
		{
			vehStats[i]						=	false;
		}
		PlayerPrefsX.SetBoolArray(GameData.PREFS_VEH_UNLOCKEDSTATUS, vehStats);
		
		
		float[] speeds						=	new float[PlayerVehicles.Length];
		for(int j=0;j<PlayerVehicles.Length;j++)
		{
			speeds[j]						=	PlayerVehicles[j].GetComponent<MyVehicleProp>().maxSpeed;
		}
		PlayerPrefsX.SetFloatArray(GameData.PREFS_VEH_SPEED, speeds);
		
		float[] handlings					=	new float[PlayerVehicles.Length];
		for(int k=0;k<PlayerVehicles.Length;k++)
		{
			handlings[k]					=	PlayerVehicles[k].GetComponent<MyVehicleProp>().handling;
		}
		PlayerPrefsX.SetFloatArray(GameData.PREFS_VEH_HANDLING, handlings);
		
		float[] brakes						=	new float[PlayerVehicles.Length];
		for(int l=0;l<PlayerVehicles.Length;l++)
		{
			brakes[l]						=	PlayerVehicles[l].GetComponent<MyVehicleProp>().brake;
		}
		PlayerPrefsX.SetFloatArray(GameData.PREFS_VEH_BRAKE, brakes);
		
		int[] colors						=	new int[PlayerVehicles.Length];
		for(int m=0;m<PlayerVehicles.Length;m++)
		{
			colors[m]						=	PlayerVehicles[m].GetComponent<MyVehicleProp>().colorId;
		}
		PlayerPrefsX.SetIntArray(GameData.PREFS_VEH_COLOR, colors);
	}
}
