// Stand-in for Unity's built-in components (UnityEngine). Animation states move their time by
// speed × deltaTime each frame; the camera's screen-point ray and Physics.Raycast are a plain geometric test
// (screen points map straight onto x and y; a collider is a box around its object's position, as big as its
// scale). The wheel, rigidbody, audio, renderers and particles are plain data: no physics, no sound, no
// drawing.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum AnimationBlendMode { Blend, Additive }

	public class AnimationClip : Object
	{
		public float length = 1, frameRate = 30;
	}

	public class AnimationState
	{
		public string name;
		public float time, speed = 1, length, weight = 1;
		public int layer;
		public bool playing;
		public AnimationBlendMode blendMode;
		public readonly List<Transform> mixingTransforms = new List<Transform> ();

		public void AddMixingTransform (Transform mix) { mixingTransforms.Add (mix); }
		public static implicit operator bool (AnimationState state) { return state != null; }
	}

	public class Animation : Component
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		public AnimationClip clip;

		public AnimationState this [string name] { get { return states.TryGetValue (name, out AnimationState s) ? s : null; } }

		public void AddClip (AnimationClip clip, string newName)
		{
			states [newName] = new AnimationState { name = newName, length = clip.length };
		}

		public void AddClip (AnimationClip clip, string newName, int firstFrame, int lastFrame)
		{
			AddClip (new AnimationClip { length = (lastFrame - firstFrame) / clip.frameRate }, newName);
		}

		public void Play () { Play (clip.name); }
		/// <summary>
		/// An unknown name throws NullReferenceException here, where Unity's Animation.Play returns
		/// false instead.
		/// </summary>
		public void Play (string animation) { this [animation].playing = true; }

		public void Stop (string name)
		{
			this [name].playing = false;
			this [name].time = 0;
		}

		/// <summary>
		/// Playing states advance without end in this stub: there is no wrap mode, and a state is
		/// not stopped at its clip's length, unlike Unity.
		/// </summary>
		internal override void Tick ()
		{
			foreach (AnimationState s in states.Values)
				if (s.playing)
					s.time += s.speed * Time.deltaTime;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public float volume = 1, pitch = 1, time;
		public bool isPlaying { get; private set; }
		public AudioClip lastOneShot;

		public void Play () { isPlaying = true; }
		public void Pause () { isPlaying = false; }
		public void PlayOneShot (AudioClip clip) { lastOneShot = clip; }

		public void Stop ()
		{
			isPlaying = false;
			time = 0;
		}
	}

	public enum CollisionDetectionMode { Discrete, Continuous }

	public enum RigidbodyConstraints { None }

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
		public bool useGravity = true;
		public float mass = 1;
		public CollisionDetectionMode collisionDetectionMode;
		public RigidbodyConstraints constraints;
	}

	public class Collider : Component { }

	public class WheelCollider : Collider
	{
		public float rpm, motorTorque, brakeTorque, steerAngle;
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Material
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color> ();
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();
		public Texture mainTexture;

		public Color color { get { return GetColor ("_Color"); } set { SetColor ("_Color", value); } }
		public Color GetColor (string propertyName) { return colors.TryGetValue (propertyName, out Color c) ? c : Color.white; }
		public void SetColor (string propertyName, Color color) { colors [propertyName] = color; }
		public Vector2 GetTextureOffset (string propertyName) { return offsets.TryGetValue (propertyName, out Vector2 o) ? o : new Vector2 (); }
		public void SetTextureOffset (string propertyName, Vector2 offset) { offsets [propertyName] = offset; }
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class ParticleSystem : Component
	{
		public float duration = 1, time;

		/// <summary>
		/// Alive while time is below duration, and Tick raises time every frame whether or not the
		/// system is playing; Unity instead checks for emission and live particles.
		/// </summary>
		public bool IsAlive () { return time < duration; }

		internal override void Tick () { time += Time.deltaTime; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}

	public class Camera : Component
	{
		public static Camera main {
			get {
				GameObject o = GameObject.FindGameObjectWithTag ("MainCamera");
				return o ? o.GetComponent<Camera> () : null;
			}
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			// Screen points become world x and y unchanged, with the camera's z and a fixed
			// forward direction; Unity projects through the camera's position, rotation and
			// projection.
			return new Ray { origin = new Vector3 (position.x, position.y, transform.position.z), direction = Vector3.forward };
		}
	}

	public static class Physics
	{
		// The nearest active collider in front of the ray whose box holds the ray's x and y.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit ();
			foreach (GameObject o in Host.objects) {
				Collider c = o.GetComponent<Collider> ();
				Transform t = o.transform;
				if (c == null || !o.activeFlag || t.position.z < ray.origin.z
				    || Mathf.Abs (ray.origin.x - t.position.x) > t.localScale.x / 2 || Mathf.Abs (ray.origin.y - t.position.y) > t.localScale.y / 2)
					continue;
				if (hitInfo.collider == null || t.position.z < hitInfo.point.z)
					hitInfo = new RaycastHit { collider = c, point = new Vector3 (ray.origin.x, ray.origin.y, t.position.z) };
			}
			return hitInfo.collider != null;
		}
	}
}
