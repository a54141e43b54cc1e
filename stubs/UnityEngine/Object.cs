// Stand-in for the Unity engine: the scene's objects and components, only the members that the
// game's scripts call. No physics, rendering, sound or input.
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {

		public string name;

		/// <summary>
		/// Unlike Unity, which copies the original's components, this gives a bare object with only
		/// the name, position and rotation.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject clone = new GameObject (original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy (Object obj, float t) {
			Engine.Later (t, () => Engine.scene.Remove ((GameObject)obj));
		}
	}

	public class GameObject : Object {

		public string tag;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.scene.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public Animation animation { get { return GetComponent<Animation> (); } }

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			component.name = name;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return (T)components.Find (c => c is T);
		}

		public Component GetComponent (string type) {
			return components.Find (c => c.GetType ().Name == type);
		}

		/// <summary>
		/// Also finds inactive objects, unlike Unity, which returns only active ones.
		/// </summary>
		public static GameObject Find (string name) {
			return Engine.scene.Find (g => g.name == name);
		}

		public static GameObject FindWithTag (string tag) {
			return Engine.scene.Find (g => g.tag == tag);
		}

		/// <summary>Calls methodName on each MonoBehaviour that has it, as physics and buttons do.</summary>
		public void SendMessage (string methodName, object value = null) {
			// A script without the method is silently skipped here, where Unity by default logs an
			// error for a message with no receiver.
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour behaviour)
					behaviour.Call (methodName, value);
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter> (); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {

		public bool enabled = true;
	}

	public class Transform : Component {

		public Vector3 position;
		public Quaternion rotation;
		public Vector3 eulerAngles;

		/// <summary>
		/// Adds straight to eulerAngles without wrapping to 0 to 360 and leaves rotation unchanged,
		/// unlike Unity.
		/// </summary>
		public void Rotate (float xAngle, float yAngle, float zAngle) {
			eulerAngles = new Vector3 (eulerAngles.x + xAngle, eulerAngles.y + yAngle, eulerAngles.z + zAngle);
		}
	}

	public class Collider : Component {
	}

	public class Rigidbody : Component {

		public bool isKinematic;
	}

	public class Animation : Component {

		public string playing;

		public void Play (string animation) {
			playing = animation;
		}
	}

	public class AudioSource : Component {

		public AudioClip played;

		public void PlayOneShot (AudioClip clip) {
			played = clip;
		}
	}

	public class AudioClip : Object {
	}

	public class ParticleEmitter : Component {

		public float maxSize;
	}

	public class EllipsoidParticleEmitter : ParticleEmitter {
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion {
	}
}
