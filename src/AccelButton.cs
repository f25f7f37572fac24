/*
 * Turns a held on-screen button into throttle for the player vehicle, through the controller
 * picked by vehType. OnPress sends full throttle at once and arms a timer; Update repeats it after
 * delay, then every interval seconds, and sends zero throttle on every frame the button is up.
 */
using UnityEngine;

public class AccelButton : MonoBehaviour {
	
	public float delay;
	public float interval;
	
	bool mIsPressed = false;
	float mNextClick = 0f;
	
	VehicleControl vehController;
    BikeControl bikeController;
    public VehType vehType;

    void Awake() {
		if(vehType == VehType.FourWheeler)
			vehController = GameObject.FindGameObjectWithTag("Player").GetComponent<VehicleControl>();
		else if(vehType == VehType.TwoWheeler)
			bikeController = GameObject.FindGameObjectWithTag("Player").GetComponent<BikeControl>();
	}
	
	void OnPress (bool isPressed)
	{
		mIsPressed = isPressed;
		// Real time keeps counting while timeScale is zero; with delay 0.5 the first repeat comes
		// half a second after the press.
		mNextClick = Time.realtimeSinceStartup + delay;
		
		if (isPressed)
			Accel ();
	}
	
	void Update ()
	{
		if (mIsPressed && Time.realtimeSinceStartup >= mNextClick)
		{
			mNextClick = Time.realtimeSinceStartup + interval;
			Accel ();
		}
		else if (!mIsPressed)
		{
			Deccel();
		} 
	}

	void Accel(){
		if(vehType == VehType.FourWheeler)
			vehController.CarAccelForward(1f);
        else if(vehType == VehType.TwoWheeler)
            bikeController.BikeAccelForward(1f);
    }

	void Deccel()
	{
		if(vehType == VehType.FourWheeler)
			vehController.CarAccelForward(0f);
		else if(vehType == VehType.TwoWheeler)
			bikeController.BikeAccelForward(0f);
	}

}
