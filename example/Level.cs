using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part: lays out a level as its scene would, the scripts' fields wired as the editor
/// sets them, and sends the messages that physics and the player's buttons would.
/// </summary>
public static class Level {

	public static GameObject car;
	public static GameObject fire;

	public static void Load (int level) {
		Application.LoadLevel (level);
		GameObject camera = new GameObject ("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<TimeController> ();
		GameDialogs dialogs = camera.AddComponent<GameDialogs> ();
		dialogs.success = Hidden ("success");
		dialogs.failed = Hidden ("failed");
		dialogs.gameOver = Hidden ("gameOver");

		car = new GameObject ("car");
		car.AddComponent<Rigidbody> ();
		car.AddComponent<AudioSource> ();
		car.AddComponent<tyrerotate> ();
		targetDetection detection = car.AddComponent<targetDetection> ();
		foreach (FieldInfo field in typeof (targetDetection).GetFields ())
			if (field.FieldType == typeof (GameObject))
				field.SetValue (detection, new GameObject (field.Name));
		foreach (string name in new[] { "destination3", "sphereDest3", "policeMan1", "policeMan2", "thief1", "thief2", "smallExplosion", "smallExplosion1", "smoke", "smoke1", "_unrelisitc" })
			GameObject.Find (name).SetActive (false);
		foreach (GameObject walker in new[] { detection.policeMan, detection.thief, detection.anotherThief }) {
			walker.AddComponent<Animation> ();
			walker.AddComponent<movemwnt> ().enabled = false;
		}
		foreach (GameObject chased in new[] { detection.thiefCar, detection.thiefCar2, detection.badGuy })
			chased.AddComponent<CharterScript> ();
		detection.badGuy.AddComponent<Animation> ();
		detection.collis = new AudioClip { name = "collis" };
		detection.life = new GameObject[4];
		for (int i = 0; i < 4; i++)
			detection.life[i] = new GameObject ("life" + i);

		spritRender screen = new GameObject ("mission screen").AddComponent<spritRender> ();
		screen.missions = Hidden ("missions");
		screen.controls = detection.controls;

		fire = new GameObject ("fire");
		waterDetection water = fire.AddComponent<waterDetection> ();
		water.flame = new GameObject ("flame");
		water.inner = Emitter ("inner");
		water.outer = Emitter ("outer");
		water.smoke = Hidden ("fireSmoke");
		water.joystickMan = new GameObject ("joystickMan");
		water.joystickWater = new GameObject ("joystickWater");
	}

	/// <summary>
	/// brake presses or releases the brake, spray the spray button, flame is one water particle on
	/// the flame; any other name is the object that the car drives into, a new obstacle if none.
	/// </summary>
	public static void Play (string name) {
		if (name == "brake")
			CarController.apply_brakes = !CarController.apply_brakes;
		else if (name == "spray")
			fire.SendMessage ("Waterspry");
		else if (name == "flame")
			fire.SendMessage ("OnParticleCollision", GameObject.Find ("flame"));
		else {
			GameObject target = GameObject.Find (name) ?? new GameObject (name);
			car.SendMessage ("OnTriggerEnter", target.GetComponent<Collider> () ?? target.AddComponent<Collider> ());
		}
	}

	public static string State () {
		string shown = "";
		foreach (string name in new[] { "success", "failed", "gameOver", "destination", "destination3", "_unrelisitc", "fireSmoke" })
			if (GameObject.Find (name).activeSelf)
				shown += " " + name;
		return "lives " + targetDetection.totalLife + ", tyres " + car.transform.eulerAngles.x + ", showing:" + shown;
	}

	static GameObject Hidden (string name) {
		GameObject hidden = new GameObject (name);
		hidden.SetActive (false);
		return hidden;
	}

	static GameObject Emitter (string name) {
		GameObject emitter = new GameObject (name);
		emitter.AddComponent<EllipsoidParticleEmitter> ().maxSize = 3;
		return emitter;
	}
}
