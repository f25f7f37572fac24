// Stand-in for the vehicle physics packages (the car and bike controllers), not rebuilt: each
// keeps the last input it was given in public fields; the host sets the speed.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {
	public static bool isReady;
	public float speed;
}

public enum ControlMode { simple = 1, touch = 2, tilt = 3 }
public enum BikeControlMode { simple = 1, touch = 2, tilt = 3 }

public class VehicleControl : MonoBehaviour {
	public class CarSetting { public bool isReverseAllowed; }
	public ControlMode controlMode = ControlMode.simple;
	public CarSetting carSetting = new CarSetting();
	public float accelForward, accelBack, steer;
	public bool handBrake, shift;

	public void CarAccelForward (float amount) { accelForward = amount; }
	public void CarAccelBack (float amount) { accelBack = amount; }
	public void CarHandBrake (bool isOn) { handBrake = isOn; }
	public void CarSteer (float amount) { steer = amount; }
	public void CarShift (bool isOn) { shift = isOn; }
}

public class BikeControl : MonoBehaviour {
	public class BikeSetting { public bool isReverseAllowed; }
	public BikeControlMode controlMode = BikeControlMode.simple;
	public BikeSetting bikeSetting = new BikeSetting();
	public float accelForward, accelBack, steer;
	public bool brake;

	public void BikeAccelForward (float amount) { accelForward = amount; }
	public void BikeAccelBack (float amount) { accelBack = amount; }
	public void BikeBrake (bool isOn) { brake = isOn; }
	public void BikeSteer (float amount) { steer = amount; }
}
