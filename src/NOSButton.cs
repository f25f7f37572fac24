/*
 * Holds CarShift on the four-wheel controller while the button is pressed, with the same press,
 * delay and interval timing as the other held buttons. Every frame the button is up, Update calls
 * CarShift(false), so letting go ends the effect on the next frame.
 */
using UnityEngine;

public class NOSButton : MonoBehaviour {
	
	public float delay;
	public float interval;
	
	bool mIsPressed = false;
	float mNextClick = 0f;
	
	VehicleControl vehController;
	
	void Awake()
	{
		vehController = GameObject.FindGameObjectWithTag("Player").GetComponent<VehicleControl>();
	}
	
	void OnPress (bool isPressed)
	{
		mIsPressed = isPressed;
		mNextClick = Time.realtimeSinceStartup + delay;
		
		if (isPressed)
			ApplyNOS ();
	}
	
	void Update ()
	{
		if (mIsPressed && Time.realtimeSinceStartup >= mNextClick)
		{
			mNextClick = Time.realtimeSinceStartup + interval;
			ApplyNOS ();
		}
		else if (!mIsPressed)
		{
			Release();
		}
	}
	
	void ApplyNOS ()
	{
		vehController.CarShift(true);
	}
	
	void Release(){
		vehController.CarShift(false);
	}
}
