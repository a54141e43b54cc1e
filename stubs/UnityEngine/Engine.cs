// Stand-in for the Unity engine: the player loop, coroutines and level loading. Engine.Run takes
// the place of the engine's own loop, in frames of exactly 1/60 s.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		internal static List<GameObject> scene = new List<GameObject> ();
		static List<KeyValuePair<int, Action>> due = new List<KeyValuePair<int, Action>> ();
		static int frame;

		/// <summary>
		/// Plays the frames of that many seconds: each gives every enabled MonoBehaviour of every
		/// active object Start once, then Update; then the clock moves on and what is due runs.
		/// </summary>
		public static void Run (float seconds) {
			for (int end = frame + (int)Math.Round (seconds * 60); frame < end; ) {
				foreach (GameObject g in scene.ToArray ())
					foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour> ().ToArray ())
						if (g.activeSelf && b.enabled) {
							if (!b.started) {
								b.started = true;
								b.Call ("Start", null);
							}
							b.Call ("Update", null);
						}
				frame++;
				foreach (KeyValuePair<int, Action> later in due.ToArray ())
					if (later.Key <= frame && due.Remove (later))
						later.Value ();
			}
		}

		internal static void Later (float seconds, Action action) {
			due.Add (new KeyValuePair<int, Action> (frame + (int)Math.Ceiling (seconds * 60 - 0.001), action));
		}

		internal static void Clear () {
			scene.Clear ();
			due.Clear ();
		}

		internal static void Step (IEnumerator routine) {
			if (routine.MoveNext ())
				Later ((routine.Current as WaitForSeconds)?.seconds ?? 0, () => Step (routine));
		}
	}

	public class MonoBehaviour : Behaviour {

		internal bool started;

		public void StartCoroutine (string methodName) {
			Call (methodName, null);
		}

		public void StartCoroutine (IEnumerator routine) {
			Engine.Step (routine);
		}

		/// <summary>Calls the method of that name, private too, and starts it when it is a coroutine.</summary>
		internal void Call (string methodName, object value) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			object result = method.Invoke (this, method.GetParameters ().Length == 0 ? null : new[] { value });
			if (result is IEnumerator routine)
				StartCoroutine (routine);
		}
	}

	public class WaitForSeconds {

		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Application {

		public static int loadedLevel;

		/// <summary>Empties the scene and its pending coroutines; the scripts' static fields stay.</summary>
		public static void LoadLevel (int index) {
			Engine.Clear ();
			loadedLevel = index;
		}
	}

	public static class Debug {

		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}
