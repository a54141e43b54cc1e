using UnityEngine;

public class tyrerotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Turns 4 degrees about local x per frame, so speed follows frame rate: 60 fps gives 240
		// degrees per second.
		if(!CarController.apply_brakes){

		transform.Rotate(4.0f,0.0f,0.0f);
	}
	}
}
