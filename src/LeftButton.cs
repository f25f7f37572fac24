/*
 * Steers the player's car or bike fully left while this button is held. It steers once on press,
 * then again after a delay and at each interval after that, and it centres the steering only when
 * neither button is pressed.
 */
using UnityEngine; using System.Collections;
public class LeftButton : MonoBehaviour { 


public  float delay = 0.0f;
public float interval;
float mNextClick = 0.0f;
VehicleControl vehController;
BikeControl bikeController;
public VehType vehType;


/// <summary>
/// Static, so all LeftButton instances share one pressed flag; Awake clears it.
/// </summary>
public static bool mIsPressed = false;

	// Use this for initialization
	void Awake ()
    {
        if (vehType == VehType.FourWheeler)
        {
            vehController = GameObject.FindGameObjectWithTag("Player").GetComponent<VehicleControl>();
        }
        else if (vehType == VehType.TwoWheeler)
        {
            bikeController = GameObject.FindGameObjectWithTag("Player").GetComponent<BikeControl>();
        }
        mIsPressed = false;
	}

    void OnPress (bool isPressed)
    {

        mIsPressed = isPressed;
        // Example: with delay 0.5 and interval 0.1, pressing at time 10.0 steers at 10.0, then at
        // 10.5, 10.6 and so on until release.
        mNextClick = Time.realtimeSinceStartup + delay;
		if( isPressed)
		{
            Steer();
		}

    }

    // Update is called once per frame
    void Update()
    {


        if (mIsPressed && Time.realtimeSinceStartup >= mNextClick)
        {
            mNextClick = Time.realtimeSinceStartup + interval;
            Steer();
        }
        else if(!mIsPressed && !RightButton.mIsPressed)
        {
            Reset();
        }

    }

    void Steer()
    {

        if (vehType == VehType.FourWheeler)
        {
            vehController.CarSteer(-1.0f);
        }
        else if (vehType == VehType.TwoWheeler)
        {
            bikeController.BikeSteer(-1.0f);
        }
    }

    //reset wheels back to neautral
    void Reset()
    {
        if (vehType == VehType.FourWheeler)
        {
            vehController.CarSteer(0.0f);
        }
        else if (vehType == VehType.TwoWheeler)
        {
            bikeController.BikeSteer(0.0f);
        }
    }

}
