/*
 * Puts out a fire with water particles. Each particle collision whose other object is flame
 * shrinks both emitters' maxSize by 0.03. Once both sizes are near zero, it shows the smoke, hides
 * both joysticks and opens the success dialog after 3 seconds. Example: a maxSize of 0.3 needs
 * about ten hits.
 */
using UnityEngine;
using System.Collections;

public class waterDetection : MonoBehaviour {
	public GameObject flame;
	public GameObject inner;
	public GameObject outer;
	public GameObject smoke;
	public GameObject joystickMan; 
	public GameObject joystickWater; 

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnParticleCollision(GameObject other) {
		Debug.Log ("On Particle Collision calls: " + other.name);
		if(other == flame) {
			inner.gameObject.GetComponent("EllipsoidParticleEmitter").particleEmitter.maxSize -= 0.03f;
			outer.gameObject.GetComponent("EllipsoidParticleEmitter").particleEmitter.maxSize -= 0.03f;
		}

		// Tested against 0.001, far below one 0.03 step, because repeated float steps leave a
		// little above zero. Once the smoke shows, the fire is out and later hits do nothing.
		if (!smoke.activeSelf && outer.gameObject.GetComponent("EllipsoidParticleEmitter").particleEmitter.maxSize <= 0.001f && inner.gameObject.GetComponent("EllipsoidParticleEmitter").particleEmitter.maxSize <= 0.001f) {
			smoke.SetActive(true);
			joystickMan.SetActive(false);
			joystickWater.SetActive(false);
			StartCoroutine("success");
		}

	}

	/// <summary>
	/// Cuts 2 from each emitter's maxSize every 0.7 seconds and starts a fresh copy of itself each
	/// pass, so it keeps repeating.
	/// </summary>
	IEnumerator Waterspry(){
		yield return new WaitForSeconds(0.7f);
		inner.gameObject.GetComponent("EllipsoidParticleEmitter").particleEmitter.maxSize = inner.gameObject.GetComponent("EllipsoidParticleEmitter").particleEmitter.maxSize - 2; 	
		outer.gameObject.GetComponent("EllipsoidParticleEmitter").particleEmitter.maxSize = outer.gameObject.GetComponent("EllipsoidParticleEmitter").particleEmitter.maxSize - 2; 	
		if (inner.gameObject.GetComponent("EllipsoidParticleEmitter").particleEmitter.maxSize == 0 && outer.gameObject.GetComponent("EllipsoidParticleEmitter").particleEmitter.maxSize == 0) {
			smoke.SetActive(true);
			joystickMan.SetActive(false);
			joystickWater.SetActive(false);
			StartCoroutine("success");
		}
		StartCoroutine("Waterspry");

	}
	IEnumerator wait(){
		yield return new WaitForSeconds(1.0f);
		}
	/// <summary>
	/// Finds the camera by the name "Main Camera", not by its tag.
	/// </summary>
	IEnumerator success() {
		 yield return new WaitForSeconds(3.0f);
			GameObject.Find("Main Camera").GetComponent<GameDialogs> ().Dia_Success ();
	}

}
