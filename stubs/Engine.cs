// Stand-in for Unity's player loop and its static services (UnityEngine): Application (scenes, LoadLevel at
// the frame's end), PlayerPrefs (in memory), Time, Input, Screen. Host is what Unity itself does here: it
// holds the scenes' builders and the objects in play, sends the scripts their messages in Unity's order and
// runs one frame at a time with the input the host sets for that frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const float step = 0.02f;
		public static TextWriter log = TextWriter.Null;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> destroying = new List<Object> ();
		internal static bool loading;
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static int pendingLevel = -1;

		public static IEnumerable<GameObject> Objects { get { return objects; } }

		public static void AddScene (string name, Action build) { scenes.Add (new KeyValuePair<string, Action> (name, build)); }

		internal static int SceneIndex (string name) { return scenes.FindIndex (s => s.Key == name); }

		// A fresh start: no scenes, no objects, no saved prefs.
		public static void Reset ()
		{
			objects.Clear ();
			destroying.Clear ();
			scenes.Clear ();
			PlayerPrefs.DeleteAll ();
			Time.timeScale = 1;
			pendingLevel = -1;
			Input.Clear ();
		}

		public static void Start ()
		{
			Application.LoadLevel (0);
			EndFrame ();
		}

		internal static void RequestLoad (int index) { pendingLevel = index; }

		// One frame: Start for scripts that have not had it, Update, the animations, LateUpdate, OnGUI (Layout,
		// then Repaint); then what was destroyed goes and a requested scene loads.
		public static void Frame ()
		{
			// Every frame is a fixed 0.02 s of game time times timeScale, where Unity's deltaTime
			// is the real frame's time.
			Time.deltaTime = step * Time.timeScale;
			Pass ("Start", false);
			Pass ("Update", true);
			foreach (GameObject o in objects.ToArray ())
				if (o.activeFlag)
					foreach (Component c in o.components.ToArray ())
						c.Tick ();
			Pass ("LateUpdate", true);
			Event.current.type = EventType.Layout;
			Pass ("OnGUI", true);
			GUI.Begin ();
			Event.current.type = EventType.Repaint;
			Pass ("OnGUI", true);
			EndFrame ();
		}

		static void Pass (string message, bool started)
		{
			foreach (GameObject o in objects.ToArray ())
				foreach (Component c in o.components.ToArray ())
					if (c is MonoBehaviour b && b.enabled && o.activeFlag && !o.destroyed && b.started == started) {
						b.started = true;
						Send (b, message);
					}
		}

		static void EndFrame ()
		{
			foreach (Object o in destroying)
				Gone (o as GameObject);
			destroying.Clear ();
			Input.Clear ();
			if (pendingLevel < 0)
				return;
			int level = pendingLevel;
			pendingLevel = -1;
			foreach (GameObject o in objects.FindAll (o => !o.kept))
				Gone (o);
			Application.loadedLevel = level;
			Application.loadedLevelName = scenes [level].Key;
			int first = objects.Count;
			loading = true;
			scenes [level].Value ();
			loading = false;
			foreach (GameObject o in objects.GetRange (first, objects.Count - first))
				Enable (o);
			foreach (GameObject o in objects.ToArray ())
				if (o.activeFlag)
					Send (o, "OnLevelWasLoaded", level);
		}

		// A destroyed object leaves the scene, and its components go with it.
		static void Gone (GameObject o)
		{
			objects.Remove (o);
			o.destroyed = true;
			o.components.ForEach (c => c.destroyed = true);
		}

		// A script enabled while its object is in play gets OnEnable at once, as in Unity; a scene's scripts get
		// it once the scene's builder has wired them all.
		internal static void Enable (Component c)
		{
			if (!loading && c.gameObject.activeFlag && c is MonoBehaviour b && b.enabled)
				Send (b, "OnEnable");
		}

		internal static void Enable (GameObject o)
		{
			foreach (Component c in o.components.ToArray ())
				Enable (c);
		}

		// Sends a message to every script of an object, as physics and scene loading do.
		public static void Send (GameObject o, string message, object argument)
		{
			foreach (Component c in o.components.ToArray ())
				if (c is MonoBehaviour b)
					Send (b, message, argument);
		}

		public static void Send (MonoBehaviour b, string message, object argument = null)
		{
			string key = b.GetType ().FullName + "." + message;
			if (!methods.TryGetValue (key, out MethodInfo method))
				methods [key] = method = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (b, method.GetParameters ().Length == 0 ? null : new [] { argument });
		}
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel (int index) { Host.RequestLoad (index); }
		public static void LoadLevel (string name) { Host.RequestLoad (Host.SceneIndex (name)); }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		public static bool HasKey (string key) { return values.ContainsKey (key); }
		public static void DeleteAll () { values.Clear (); }
		public static void SetString (string key, string value) { values [key] = value; }
		public static void SetInt (string key, int value) { values [key] = value; }
		public static string GetString (string key) { return values.TryGetValue (key, out object v) && v is string s ? s : ""; }
		public static int GetInt (string key) { return values.TryGetValue (key, out object v) && v is int i ? i : 0; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 800 by 480 screen, where Unity reports the size of the real display.
		/// </summary>
		public static int width = 800, height = 480;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	// What the host presses for one frame; cleared at the frame's end. Points count from the bottom left.
	public static class Input
	{
		public static bool fire1, mouseDown;
		public static string key;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];

		internal static void Clear ()
		{
			fire1 = mouseDown = false;
			key = null;
			touches = new Touch[0];
		}

		/// <summary>
		/// Only "Fire1" ever reads as pressed, and any other name gives false. Unity instead throws
		/// for a button that is not in its input settings.
		/// </summary>
		public static bool GetButton (string buttonName) { return buttonName == "Fire1" && fire1; }
		public static bool GetButtonDown (string buttonName) { return GetButton (buttonName); }
		public static bool GetKey (string name) { return key == name; }
		public static bool GetKeyDown (string name) { return GetKey (name); }
		public static bool GetMouseButtonDown (int button) { return button == 0 && mouseDown; }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch (int index) { return touches [index]; }
	}
}
