// Stand-in for Unity's objects (UnityEngine): Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform. Tags, active flags, components, finding by tag, Destroy at the frame's end, Instantiate of a
// prefab, DontDestroyOnLoad. No parenting: an object's local position and rotation are its own.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) { return o is object && !o.destroyed; }

		public static void Destroy (Object obj) { Host.destroying.Add (obj); }

		/// <summary>
		/// The cast accepts only a GameObject, and a component throws here; Unity accepts a
		/// component and keeps its object.
		/// </summary>
		public static void DontDestroyOnLoad (Object target) { ((GameObject)target).kept = true; }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// The copy keeps the prefab's name, whereas Unity appends "(Clone)".
			GameObject prefab = (GameObject)original, copy = new GameObject (prefab.name, prefab.tag);
			foreach (Component c in prefab.components)
				if (!(c is Transform))
					copy.Add ((Component)c.MemberwiseClone ());
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Host.Enable (copy);
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag;
		internal bool activeFlag = true, kept;
		internal readonly List<Component> components = new List<Component> ();
		public Transform transform;

		// A new object belongs to the loaded scene, as in Unity; a prefab (inScene false) stays outside it.
		public GameObject (string name, string tag = "Untagged", bool inScene = true)
		{
			this.name = name;
			this.tag = tag;
			transform = AddComponent<Transform> ();
			if (inScene)
				Host.objects.Add (this);
		}

		public bool active { get { return activeFlag; } set { SetActive (value); } }
		public bool activeSelf { get { return activeFlag; } }

		/// <summary>
		/// Deactivating an object sends no OnDisable here, and neither does setting enabled to
		/// false, whereas Unity sends it in both cases.
		/// </summary>
		public void SetActive (bool value)
		{
			bool was = activeFlag;
			activeFlag = value;
			if (value && !was && Host.objects.Contains (this))
				Host.Enable (this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)Add (new T ());
		}

		internal Component Add (Component c)
		{
			if (c is Transform t)
				transform = t;
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () { return (T)(object)GetComponent (typeof (T)); }
		public Component GetComponent (Type type) { return components.Find (type.IsInstanceOfType); }
		public Component[] GetComponents (Type type) { return components.FindAll (type.IsInstanceOfType).ToArray (); }

		public Animation animation { get { return GetComponent<Animation> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem> (); } }

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Host.objects.Find (o => o.activeFlag && !o.destroyed && o.tag == tag);
		}

		public static GameObject FindWithTag (string tag) { return FindGameObjectWithTag (tag); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public Component GetComponent (Type type) { return gameObject.GetComponent (type); }
		public Component[] GetComponents (Type type) { return gameObject.GetComponents (type); }
		internal new object MemberwiseClone () { return base.MemberwiseClone (); }

		// What the host moves on each frame for a component that runs by itself (animations, particles).
		internal virtual void Tick () { }
	}

	public class Behaviour : Component
	{
		bool enabledFlag = true;
		internal bool started;

		public bool enabled {
			get { return enabledFlag; }
			set {
				bool was = enabledFlag;
				enabledFlag = value;
				if (value && !was)
					Host.Enable (this);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print (object message) { Host.log.WriteLine (message); }
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		public Vector3 position, localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value.x, value.y, value.z); } }

		public void Translate (float x, float y, float z, Space relativeTo = Space.Self)
		{
			Vector3 move = new Vector3 (x, y, z);
			position = position + (relativeTo == Space.Self ? rotation * move : move);
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}

		public void LookAt (Transform target)
		{
			Vector3 forward = target.position - position;
			if (forward.magnitude > 1e-6f)
				rotation = Quaternion.LookRotation (forward, Vector3.up);
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName) { }
	}
}
