/// <summary>
/// Which controller a drive button looks up on the player: VehicleControl or BikeControl.
/// </summary>
public enum VehType { FourWheeler, TwoWheeler }
