/*
 * Runs the game's scripts on the Engine frame loop: each test lays out a level with Level.Load,
 * plays frames with Engine.Run, drives collisions and buttons through Level.Play, then checks
 * which named objects are active, component flags and static counters. A timed outcome is
 * bracketed by running just short of its delay, asserting nothing yet, then running the last
 * frames. Level.Load empties the scene but leaves static fields, so a test that changes one sets
 * it back.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// One class, so the tests run one after another on the one static scene.
/// </summary>
public class JobTests {

	/// <summary>
	/// Relies on Find also seeing inactive objects; a name with no object at all throws.
	/// </summary>
	static bool Shows (string name) {
		return GameObject.Find (name).activeSelf;
	}

	static T Of<T> (string name) where T : Component {
		return GameObject.Find (name).GetComponent<T> ();
	}

	/// <summary>
	/// Half a second is 30 frames, so every script has run Start and some Updates before the test
	/// acts.
	/// </summary>
	static void Start (int level) {
		Level.Load (level);
		Engine.Run (0.5f);
	}

	[Fact]
	public void MissionScreenHidesControlsAndStopsTimeAfterOneTenth () {
		Level.Load (1);
		// Each 0.05 s rounds to 3 frames, so the two checks fall either side of the sixth frame, a
		// tenth of a second in.
		Engine.Run (0.05f);
		Assert.True (Shows ("controls"));
		Engine.Run (0.05f);
		Assert.False (Shows ("controls"));
		Assert.False (Of<TimeController> ("Main Camera").enabled);
		Assert.True (Shows ("missions"));
	}

	[Theory]
	[InlineData (5)]
	[InlineData (6)]
	public void CheckpointPlaysTheWalkThenOpensDestination3 (int level) {
		Start (level);
		Level.Play ("destination");
		Assert.True (Level.car.GetComponent<Rigidbody> ().isKinematic);
		Assert.False (Shows ("map") || Shows ("controls") || Shows ("destination"));
		Assert.True (Of<movemwnt> ("policeMan").enabled && Of<movemwnt> ("thief").enabled);
		Assert.Equal ("OfficerWalk", Of<Animation> ("policeMan").playing);
		Assert.Equal ("ThiefWalk", Of<Animation> ("thief").playing);
		Assert.Equal (level == 6, Of<movemwnt> ("anotherThief").enabled);
		Engine.Run (4.5f);
		Assert.False (Shows ("policeMan") || Shows ("thief"));
		Assert.Equal (level != 6, Shows ("anotherThief"));
		Assert.True (Shows ("map") && Shows ("controls") && Shows ("destination3") && Shows ("sphereDest3"));
		Assert.False (Level.car.GetComponent<Rigidbody> ().isKinematic);
	}

	[Fact]
	public void BumpsCostLivesAndTheFourthIsGameOver () {
		Start (1);
		// A name not in the scene becomes a new object with a fresh Collider; the second and later
		// walls reuse the one made first.
		Level.Play ("wall");
		Level.Play ("wall");
		Level.Play ("wall");
		Level.Play ("police");
		Assert.Equal (1, targetDetection.totalLife);
		Assert.Equal ("collis", Level.car.GetComponent<AudioSource> ().played.name);
		Assert.True (Shows ("life0"));
		Assert.False (Shows ("life1") || Shows ("life2") || Shows ("life3"));
		Assert.False (Shows ("gameOver"));
		Level.Play ("wall");
		Assert.True (Shows ("gameOver"));
	}

	[Fact]
	public void Level7FailsTwoSecondsAfterOneBump () {
		Start (7);
		Level.Play ("wall");
		Assert.True (Shows ("_unrelisitc"));
		// 1.9 s is 114 frames and 0.1 s six more, so failure must come exactly at the 120th frame,
		// two seconds after the bump.
		Engine.Run (1.9f);
		Assert.False (Shows ("failed"));
		Engine.Run (0.1f);
		Assert.True (Shows ("failed"));
	}

	[Theory]
	[InlineData (5)]
	[InlineData (6)]
	public void Destination3ShowsTheArrestThenSuccess (int level) {
		Start (level);
		Level.Play ("destination3");
		Assert.True (Level.car.GetComponent<Rigidbody> ().isKinematic);
		Assert.True (Shows ("policeMan1") && Shows ("policeMan2") && Shows ("thief1"));
		Assert.Equal (level == 6, Shows ("thief2"));
		Engine.Run (2.4f);
		Assert.False (Shows ("success"));
		Engine.Run (0.1f);
		Assert.True (Shows ("success"));
	}

	[Fact]
	public void RammingTheThiefCarBlowsItUpAndSucceedsInLevel5 () {
		Start (5);
		GameObject thiefCar = GameObject.Find ("thiefCar");
		thiefCar.transform.position = new Vector3 (1, 2, 3);
		Level.Play ("thiefCar");
		Assert.Equal (thiefCar.transform.position, GameObject.Find ("explosion(Clone)").transform.position);
		Assert.True (Shows ("smallExplosion") && Shows ("smoke"));
		Assert.False (thiefCar.GetComponent<CharterScript> ().enabled);
		Engine.Run (2.5f);
		// Destroy takes the object out of the scene list once its delay has passed, so Find then
		// gives null.
		Assert.Null (GameObject.Find ("thiefCar"));
		Assert.True (Shows ("success"));
	}

	[Fact]
	public void Level7NeedsBothThiefCars () {
		Start (7);
		Level.Play ("thiefCar");
		Engine.Run (2.5f);
		Assert.False (Shows ("success") || Shows ("failed") || Shows ("_unrelisitc"));
		Level.Play ("thiefCar2");
		Assert.True (Shows ("smallExplosion1") && Shows ("smoke1"));
		Engine.Run (2.5f);
		Assert.True (Shows ("success"));
	}

	[Fact]
	public void CatchingTheBadGuyStopsHimAndSucceeds () {
		Start (1);
		Level.Play ("badGuy");
		Assert.Equal ("Take 0011", Of<Animation> ("badGuy").playing);
		Assert.False (Of<CharterScript> ("badGuy").enabled);
		Assert.True (Level.car.GetComponent<Rigidbody> ().isKinematic);
		Engine.Run (2.5f);
		Assert.True (Shows ("success"));
	}

	[Fact]
	public void TyresTurnFourDegreesAFrameUnlessBraking () {
		Start (1);
		float angle = Level.car.transform.eulerAngles.x;
		Engine.Run (1 / 60f);
		Assert.Equal (angle + 4, Level.car.transform.eulerAngles.x);
		// The brake is a static toggle, so it is pressed twice to leave it released for later
		// tests; the 60 braked frames in between must add no turn.
		Level.Play ("brake");
		Engine.Run (1);
		Level.Play ("brake");
		Assert.Equal (angle + 4, Level.car.transform.eulerAngles.x);
	}

	[Fact]
	public void HundredHitsPutOutAFireOfSize3 () {
		Start (1);
		// A hit by anything other than the flame must leave the emitter size at 3.
		Level.fire.SendMessage ("OnParticleCollision", Level.car);
		Assert.Equal (3, Of<ParticleEmitter> ("inner").maxSize);
		// Ninety-nine hits leave the smoke hidden; the hundredth puts the fire out.
		for (int hit = 0; hit < 99; hit++)
			Level.Play ("flame");
		Assert.False (Shows ("fireSmoke"));
		Level.Play ("flame");
		AssertFireOut ();
	}

	[Fact]
	public void TwoSprayStepsPutOutAFireOfSize4 () {
		Start (1);
		Of<ParticleEmitter> ("inner").maxSize = 4;
		Of<ParticleEmitter> ("outer").maxSize = 4;
		Level.Play ("spray");
		Engine.Run (0.7f);
		Assert.False (Shows ("fireSmoke"));
		Engine.Run (0.7f);
		AssertFireOut ();
	}

	/// <summary>
	/// Success must come 3 s after the fire goes out: 174 frames show nothing, the next six show
	/// it.
	/// </summary>
	static void AssertFireOut () {
		Assert.True (Shows ("fireSmoke"));
		Assert.False (Shows ("joystickMan") || Shows ("joystickWater"));
		Engine.Run (2.9f);
		Assert.False (Shows ("success"));
		Engine.Run (0.1f);
		Assert.True (Shows ("success"));
	}
}
