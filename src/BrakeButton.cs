/*
 * Turns a held button into braking for the vehicle picked by vehType, with the same press, delay
 * and interval timing as the throttle button. Brake reverses when the vehicle settings allow
 * reverse and pulls the brake otherwise. Each frame the button is up, Release clears both the
 * brake and the reverse input, so either kind of braking stops.
 */
using UnityEngine;

public class BrakeButton : MonoBehaviour {
	
	
	public float delay;
	public float interval;
	
	bool mIsPressed = false;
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
	}
	
	void OnPress (bool isPressed)
	{
		mIsPressed = isPressed;
		mNextClick = Time.realtimeSinceStartup + delay;
		
		if (isPressed)
			Brake ();
	}
	
	void Update ()
	{
		if (mIsPressed && Time.realtimeSinceStartup >= mNextClick)
		{
			mNextClick = Time.realtimeSinceStartup + interval;
			Brake ();
		}
		else if (!mIsPressed)
		{
			Release();
		}
	}
	
	void Brake ()
	{
		if(vehType == VehType.FourWheeler){
			// Chooses per press: with reverse allowed, back throttle of -1 is sent and the brake
			// is never set.
			if(vehController.carSetting.isReverseAllowed)
				vehController.CarAccelBack(-1f);
			else
				vehController.CarHandBrake(true);
		}else if(vehType == VehType.TwoWheeler){
			if(bikeController.bikeSetting.isReverseAllowed)
				bikeController.BikeAccelBack(-1f);
			else
				bikeController.BikeBrake(true);
		}
	}
	
	void Release(){
		if(vehType == VehType.FourWheeler){
			// Both are cleared because either may have been set, depending on isReverseAllowed.
			vehController.CarHandBrake(false);
			vehController.CarAccelBack(0f);
		}else if(vehType == VehType.TwoWheeler){
			bikeController.BikeBrake(false);
			bikeController.BikeAccelBack(0f);
		}
	}
}
