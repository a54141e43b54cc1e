using UnityEngine;

public class CarController : MonoBehaviour {

	/// <summary>
	/// True while the brake pedal is held; tyrerotate stops the tyres then.
	/// </summary>
	public static bool apply_brakes;
}
