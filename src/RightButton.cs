/*
 * Turns a held button into full right steering with the press, delay and interval timing of the
 * other held buttons. The pressed flag is static so LeftButton can read it, and steering returns
 * to centre only when neither button is held.
 */
using UnityEngine;

public class RightButton : MonoBehaviour {

	
	public float delay;
	public float interval;
	
	/// <summary>
	/// Static and public so the left button can see whether this one is held.
	/// </summary>
	public static bool mIsPressed = false;
	float mNextClick = 0f;
	
    VehicleControl vehController;
	BikeControl bikeController;
	public VehType vehType;
    
	void Awake()
	{
		if(vehType == VehType.FourWheeler)
			vehController = GameObject.FindGameObjectWithTag("Player").GetComponent<VehicleControl>();
		else if(vehType == VehType.TwoWheeler)
			bikeController = GameObject.FindGameObjectWithTag("Player").GetComponent<BikeControl>();

		// Static fields keep their value across scene loads, so the flag is cleared here.
		mIsPressed = false;
	}
	
	void OnPress (bool isPressed)
	{
		mIsPressed = isPressed;
		mNextClick = Time.realtimeSinceStartup + delay;
		
		if (isPressed)
			Steer ();
	}
	
	void Update ()
	{
		if (mIsPressed && Time.realtimeSinceStartup >= mNextClick)
		{
			mNextClick = Time.realtimeSinceStartup + interval;
			Steer ();
		}
		else if(!mIsPressed && !LeftButton.mIsPressed)
		{
			Reset();
		}
	}
	
	void Steer ()
	{
		if(vehType == VehType.FourWheeler)
			vehController.CarSteer(1f);
		else if(vehType == VehType.TwoWheeler)
			bikeController.BikeSteer(1f);
    }
	
	void Reset(){
		if(vehType == VehType.FourWheeler)
			vehController.CarSteer(0f);
		else if(vehType == VehType.TwoWheeler)
			bikeController.BikeSteer(0f);
	}
}
