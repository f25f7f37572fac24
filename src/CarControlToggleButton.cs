/*
 * Keeps the on-screen control panels and the vehicle's control mode in step, cycling simple,
 * touch, tilt on each click. Start picks the saved choice, and OnClick both advances the counter
 * and applies the matching panel and mode.
 */
using UnityEngine;

public class CarControlToggleButton : MonoBehaviour {
	public GameObject PanelPC;
	public GameObject PanelTilt;
	public GameObject PanelTouch;
	public int controlmode = 1;

	VehicleControl vehController;
	BikeControl bikeController;
	public VehType vehType;
	
	// Use this for initialization
	void Start () {
		// Starts from the control chosen in the menu (1 simple, 2 touch, 3 tilt; tilt when none),
		// one step back, so that OnClick's step sets that panel and the controller's mode together.
		controlmode = PlayerPrefs.GetInt(GameData.PREFS_GAME_CONTROL, GameData.CTRL_TILT) - 1;
		// The controller must be found before OnClick runs below, because OnClick writes its
		// controlMode.
		if(vehType == VehType.FourWheeler)
			vehController = GameObject.FindGameObjectWithTag("Player").GetComponent<VehicleControl>();
		else if(vehType == VehType.TwoWheeler)
			bikeController = GameObject.FindGameObjectWithTag("Player").GetComponent<BikeControl>();
		OnClick();
	}

	void OnClick() {
		// Wraps the cycle: at 3 the counter drops to 0 and the increment gives 1, so clicks run 1,
		// 2, 3, 1. A saved choice of 3 enters here as 2 and becomes 3, tilt. A value below 0 would
		// match no branch and change nothing.
		if (controlmode > 2)
			controlmode = 0;

		controlmode++;

		// Each branch turns on exactly one panel and turns off the other two.
		if (controlmode == 1) {

			if (vehType == VehType.FourWheeler)
				vehController.controlMode = ControlMode.simple;
			else if (vehType == VehType.TwoWheeler)
				bikeController.controlMode = BikeControlMode.simple;
			PanelPC.SetActive (true);
			PanelTilt.SetActive (false);
			PanelTouch.SetActive (false);
		} else if (controlmode == 2) {

			if (vehType == VehType.FourWheeler)
				vehController.controlMode = ControlMode.touch;
			else if (vehType == VehType.TwoWheeler)
				bikeController.controlMode = BikeControlMode.touch;

			PanelTilt.SetActive (false);
			PanelTouch.SetActive (true);
			PanelPC.SetActive (false);
		} else if (controlmode == 3) {

			if (vehType == VehType.FourWheeler)
				vehController.controlMode = ControlMode.tilt;
			else if (vehType == VehType.TwoWheeler)
				bikeController.controlMode = BikeControlMode.tilt;

			PanelTilt.SetActive (true);
			PanelTouch.SetActive (false);
			PanelPC.SetActive (false);
		}
	}
}
