// Stand-in for Unity's scene objects: GameObject with its components, Transform, MonoBehaviour,
// the ball's Rigidbody and SphereCollider, and AudioSource, which prints what the phone plays.
// Art and sound are names only: nothing is rendered or heard.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Texture : Object { }
	public class AudioClip : Object { }
	public class Font : Object { }
	public class Collision { }

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => GetComponents<T>().FirstOrDefault();
		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();
		public void SetActive(bool value) => activeSelf = value;

		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);
		public static GameObject FindWithTag(string tag) => Engine.objects.Find(o => o.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		Vector3 angles;

		public Vector3 eulerAngles
		{
			get => angles;
			set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
		}

		static float Wrap(float degrees) => (degrees % 360 + 360) % 360;

		// About the world up axis, the only one that src turns about.
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			position = point + Quaternion.Euler(0, angle, 0) * (position - point);
			eulerAngles = angles + new Vector3(0, angle, 0);
		}

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			float flat = new Vector3(d.x, 0, d.z).magnitude;
			eulerAngles = new Vector3((float)(System.Math.Atan2(-d.y, flat) * 180 / System.Math.PI), (float)(System.Math.Atan2(d.x, d.z) * 180 / System.Math.PI), 0);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		// Runs to its first yield now, then a step each frame after Update.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Engine.coroutines.Add(routine);
		}
	}

	public class Rigidbody : Component
	{
		public float mass = 1, drag;
		public Vector3 velocity, angularVelocity;
		internal Vector3 force;

		// A force over the next physics step.
		public void AddForce(float x, float y, float z) => force = force + new Vector3(x, y, z);
	}

	public class SphereCollider : Component
	{
		public float radius = 0.5f;
	}

	public class AudioSource : Component
	{
		public bool loop;
		public AudioClip clip;

		public void Play() => Engine.Say("music " + clip.name + (loop ? " looped" : ""));
		public void Stop() => Engine.Say("music stops");
		public void PlayOneShot(AudioClip clip) => Engine.Say("sound " + clip.name);
	}
}
