/*
 * Runs the player car's mission logic from its trigger contacts. Reaching the first destination
 * freezes the car and plays a walk scene, and WalkTowardsCar then reveals a second destination.
 * Other contacts count as bumps, which cost lives and update the life icons. Reaching
 * destination3, ramming the thief cars or hitting badGuy leads to success. The static counters
 * count, carHit and totalLife are shared by every instance, and the success and GameOver
 * coroutines delay the dialogs shown by the MainCamera's GameDialogs.
 */
using UnityEngine;
using System.Collections;

public class targetDetection : MonoBehaviour {

	public GameObject destination;
	public GameObject policeMan;
	public GameObject thief;
	public GameObject map;
	public GameObject controls;
	public GameObject policeMan1;
	public GameObject policeMan2;
	public GameObject thief1;
	public GameObject thief2;
	public GameObject destination3;
	public GameObject sphereDest3;
	public GameObject sphereDest2;
	public GameObject body1;
	public GameObject body2;
	public GameObject police;
	public GameObject thiefCar;
	public GameObject thiefCar2;
	public GameObject anotherThief;
	public GameObject[] life;
	/// <summary>
	/// Starts at 4 but is never decremented: each bump recomputes it as 4 minus count. Being
	/// static, it keeps its value across scene loads until the next bump.
	/// </summary>
	public static int totalLife = 4;
	public static int count;
	public AudioClip collis;

	public GameObject explosion;
	public GameObject camera;
	public GameObject smallExplosion;
	public GameObject smoke;
	public GameObject smallExplosion1;
	public GameObject smoke1;
	public static int carHit;
	public GameObject badGuy;
	public GameObject _unrelisitc;


	// Use this for initialization
	void Start () {
		// Statics outlive a scene reload, so Start zeroes the counters. totalLife is not reset
		// here; the first bump recomputes it from count.
		carHit = 0;
		count = 0;
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter(Collider col){

		Debug.Log ("On Trigger Enter calls: " + col.collider.name);
		if (col.collider.gameObject == destination) {
			destination.SetActive (false);
			sphereDest2.SetActive (false);
			map.SetActive (false);
			controls.SetActive (false);
			// Kinematic keeps physics from moving the car during the walk scene. WalkTowardsCar
			// turns it back off 4.5 seconds later.
			GetComponent<Rigidbody>().isKinematic = true;
			policeMan.GetComponent<movemwnt>().enabled=true;
			thief.GetComponent<movemwnt>().enabled=true;
			thief.animation.Play("ThiefWalk");
			policeMan.animation.Play("OfficerWalk");

			if(Application.loadedLevel == 6){
				anotherThief.GetComponent<movemwnt>().enabled=true;
				anotherThief.animation.Play("ThiefWalk");
			}
			StartCoroutine("WalkTowardsCar");
			
		
		}

		// Every other collider counts as a bump, badGuy too, so ramming him also costs a life; the
		// thief cars are there to be rammed and don't.
		if (col.collider.gameObject != destination && col.collider.gameObject != destination3 && col.collider.gameObject != police && col.collider.gameObject != thiefCar && col.collider.gameObject != thiefCar2) {
			Debug.Log ("Bump name: " + col.collider.name);
			count++;
			audio.PlayOneShot (collis);
			// Example: on the third bump count is 3 and totalLife is 1, so the loop shows only
			// life[0] and hides every later icon.
			targetDetection.totalLife = 4 - count;
			for (int i=0; i<life.Length; i++) {
				if (i<targetDetection.totalLife) {
					life[i].SetActive(true);
					Debug.Log(i + " true");

			
			}	else {
					life[i].SetActive(false);
						Debug.Log(i + " false");

			}
			
			
		}
		// In level 7, each bump shows _unrelisitc and opens the failed dialog after 2 seconds,
		// however many lives remain.
		if(Application.loadedLevel == 7){

			
			_unrelisitc.SetActive(true);

			StartCoroutine(GameOver(2.0f));
		
		}
			// This matches only on the bump that brings count to exactly 4.
			if(targetDetection.totalLife == 0){
				GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_GameOver ();
			}
		}
		// destination3 is switched on by WalkTowardsCar. Reaching it freezes the car, shows the
		// arrest figures and ends in success.
		if (col.collider.gameObject == destination3) {
			GetComponent<Rigidbody>().isKinematic = true;

			destination3.SetActive(false);
			policeMan1.SetActive(true);
			policeMan2.SetActive(true);
			thief1.SetActive(true);
			if(Application.loadedLevel == 6)
				thief2.SetActive(true);
			StartCoroutine("success");
		}
		// Counted once: the first hit disables its CharterScript, before the car is destroyed.
		if (col.collider.gameObject == thiefCar && thiefCar.GetComponent<CharterScript>().enabled) {
			carHit++;
			Instantiate(explosion, thiefCar.transform.position, camera.transform.rotation);
			smallExplosion.SetActive (true);
			smoke.SetActive (true);
			sphereDest2.SetActive(false);

			thiefCar.GetComponent<CharterScript>().enabled=false;
			Destroy(thiefCar,2.5f);

			if(Application.loadedLevel == 5)
				StartCoroutine("success");
			
			// Both car branches add to the same carHit. Level 5 succeeds on the first car, while
			// level 7 needs both, whichever order they are hit in.
			if(carHit == 2 && Application.loadedLevel == 7){
				StartCoroutine("success");
			}
		}
		if (col.collider.gameObject == thiefCar2 && thiefCar2.GetComponent<CharterScript>().enabled) {
			carHit++;
			Instantiate(explosion, thiefCar2.transform.position, camera.transform.rotation);
			smallExplosion1.SetActive (true);
			smoke1.SetActive (true);
			sphereDest3.SetActive(false);
			thiefCar2.GetComponent<CharterScript>().enabled=false;
			Destroy(thiefCar2,2.5f);
			// Success comes on the second car hit in any level.
			if(carHit==2)
				StartCoroutine("success");
		}

		if (col.collider.gameObject == badGuy) {
			badGuy.animation.Play("Take 0011");
			badGuy.GetComponent<CharterScript>().enabled=false;
			GetComponent<Rigidbody>().isKinematic = true;
			StartCoroutine("success");
		}

	}

	IEnumerator GameOver(float time){

		yield return new WaitForSeconds(time);
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Failed ();
	}

	/// <summary>
	/// After the walk, this hides the walkers, restores the map and controls, unfreezes the car and
	/// shows the next destination.
	/// </summary>
	IEnumerator WalkTowardsCar(){
		yield return new WaitForSeconds(4.5f);
		policeMan.SetActive (false);
		thief.SetActive (false);
		if(Application.loadedLevel == 6)
			anotherThief.SetActive (false);
		map.SetActive(true);
		controls.SetActive (true);
		GetComponent<Rigidbody>().isKinematic = false;
		destination3.SetActive(true);
		sphereDest3.SetActive(true);
	}

	/// <summary>
	/// The 2.5-second wait matches the Destroy delay on the thief cars, so the dialog follows the
	/// explosion.
	/// </summary>
	IEnumerator success(){
		yield return new WaitForSeconds(2.5f);
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Success ();
	}

}
