using UnityEngine;
using System.Collections;

public class spritRender : MonoBehaviour {


	public GameObject missions;
	public GameObject controls;
	// Use this for initialization
	void Start () {
		StartCoroutine("sprite_display");

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// After 0.1 s, hides the controls, stops the camera's TimeController and shows the mission
	/// screen.
	/// </summary>
	IEnumerator sprite_display() {
		yield return new WaitForSeconds(0.1f);
		controls.SetActive (false);
		GameObject.FindWithTag ("MainCamera").GetComponent<TimeController> ().enabled = false;
		missions.SetActive (true);
	}


}
