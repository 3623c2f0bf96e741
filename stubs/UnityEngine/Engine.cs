// Stand-in for the Unity engine's player loop and its static services (Time, Screen, Camera,
// Input, Application, PlayerPrefs, Debug, Handheld, WWW). Engine is the host side that the console
// player drives: it registers scenes, runs frames and lists what the camera sees.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation
		{
			public readonly MonoBehaviour target;
			public readonly string method;
			public float due;
			public readonly float rate;
			public Invocation (MonoBehaviour target, string method, float due, float rate)
			{
				this.target = target;
				this.method = method;
				this.due = due;
				this.rate = rate;
			}
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Invocation> invokes = new List<Invocation> ();
		static readonly Dictionary<GameObject, float> destroyAt = new Dictionary<GameObject, float> ();
		static readonly List<string> scenes = new List<string> ();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		internal static string pendingLevel, loadedLevel;
		public static bool Quit { get; internal set; }
		public static TextWriter Out = Console.Out;

		internal static void Print (string line) { Out.WriteLine (line); }
		internal static IEnumerable<GameObject> Live { get { return objects.Where (g => !g.destroyed).ToList (); } }
		static IEnumerable<Component> LiveComponents { get { return Live.SelectMany (g => g.components.ToList ()); } }

		public static void AddScene (string name, Action build)
		{
			scenes.Add (name);
			builders [name] = build;
		}

		/// <summary>One frame: Start, a scene load, input, FixedUpdate and physics, Update, Invokes
		/// and timed Destroys, then the objects destroyed this frame go.</summary>
		public static void Frame ()
		{
			Time.time += Time.fixedDeltaTime * Time.timeScale;
			StartAll ();
			if (pendingLevel != null) {
				LoadLevel ();
				StartAll ();
			}
			Input.Process ();
			if (Time.timeScale > 0) {
				Broadcast ("FixedUpdate");
				Physics2D.Step (Time.fixedDeltaTime);
			}
			Broadcast ("Update");
			foreach (Invocation i in invokes.Where (i => i.due <= Time.time).ToList ()) {
				if (!invokes.Contains (i))
					continue;
				if (i.rate > 0)
					i.due += i.rate;
				else
					invokes.Remove (i);
				if (i.target != null)
					Send (i.target, i.method, null);
			}
			foreach (var pair in destroyAt.Where (p => p.Value <= Time.time).ToList ())
				DestroyNow (pair.Key);
		}

		static void StartAll ()
		{
			foreach (Component c in LiveComponents.Where (c => !c.started && Enabled (c))) {
				c.started = true;
				Send (c, "Start", null);
			}
		}
		static bool Enabled (Component c) { return !(c is Behaviour) || ((Behaviour)c).enabled; }
		static void Broadcast (string message)
		{
			foreach (Component c in LiveComponents.Where (c => c.started && Enabled (c) && !c.destroyed))
				Send (c, message, null);
		}

		static void LoadLevel ()
		{
			string name = pendingLevel;
			pendingLevel = null;
			foreach (GameObject g in Live.Where (g => !g.Root.kept))
				DestroyNow (g);
			loadedLevel = name;
			Print ("scene " + name);
			builders [name] ();
			foreach (GameObject g in Live)
				SendMessage (g, "OnLevelWasLoaded", new object[] { scenes.IndexOf (name) }, false);
		}

		internal static void DestroyLater (GameObject g, float time)
		{
			float due;
			destroyAt [g] = destroyAt.TryGetValue (g, out due) ? Math.Min (due, time) : time;
		}
		static void DestroyNow (GameObject g)
		{
			destroyAt.Remove (g);
			if (g.destroyed)
				return;
			foreach (Transform child in g.transform.children.ToList ())
				DestroyNow (child.gameObject);
			foreach (Component c in g.components)
				Send (c, "OnDestroy", null);
			g.destroyed = true;
			g.components.ForEach (c => c.destroyed = true);
			g.transform.parent = null;
			objects.Remove (g);
			invokes.RemoveAll (i => i.target.gameObject == g);
		}

		static readonly Dictionary<Tuple<Type, string, int>, MethodInfo> methods = new Dictionary<Tuple<Type, string, int>, MethodInfo> ();
		/// <summary>Finds a message by name, private ones too, from the most derived class up.</summary>
		static MethodInfo FindMethod (Type type, string name, int argCount)
		{
			var key = Tuple.Create (type, name, argCount);
			MethodInfo found;
			if (methods.TryGetValue (key, out found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where (m => m.Name == name && m.GetParameters ().Length <= argCount)
					.OrderByDescending (m => m.GetParameters ().Length).FirstOrDefault ();
			return methods [key] = found;
		}

		/// <summary>Calls the message on one component; an exception is printed and play goes on.</summary>
		internal static bool Send (Component c, string name, object[] args)
		{
			MethodInfo m = FindMethod (c.GetType (), name, args == null ? 0 : args.Length);
			if (m == null)
				return false;
			try {
				m.Invoke (c, m.GetParameters ().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				Print ("exception: " + e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
			return true;
		}
		internal static void SendMessage (GameObject g, string name, object[] args, bool requireReceiver)
		{
			bool received = false;
			foreach (Component c in g.components.ToList ())
				received |= Send (c, name, args);
			if (!received && requireReceiver)
				Print ("error: SendMessage " + name + " has no receiver on " + g.name);
		}

		/// <summary>A line for each object in front of the camera that has a sprite or a text.</summary>
		public static IEnumerable<string> Show ()
		{
			yield return "scene " + loadedLevel + " time " + Time.time.ToString ("0.00") + " timeScale " + Time.timeScale;
			foreach (GameObject g in Live) {
				var sprite = g.GetComponent<SpriteRenderer> ();
				var text = g.GetComponent<TextMesh> ();
				Vector3 p = Camera.main.WorldToScreenPoint (g.transform.position);
				if ((sprite == null && text == null) || g.transform.position.z <= Camera.main.transform.position.z
				    || p.x < 0 || p.x > Screen.width || p.y < 0 || p.y > Screen.height)
					continue;
				string line = g.name + " (" + Mathf.RoundToInt (p.x) + ", " + Mathf.RoundToInt (p.y) + ")";
				if (sprite != null && sprite.sprite != null)
					line += " sprite " + sprite.sprite.name;
				Color color = sprite != null ? sprite.color : text.color;
				if (color.r != 1 || color.g != 1 || color.b != 1 || color.a != 1)
					line += " color " + color;
				if (text != null)
					line += " text \"" + text.text.Replace ("\n", "\\n") + "\"";
				var animator = g.GetComponent<Animator> ();
				if (animator != null)
					line += animator.State;
				yield return line;
			}
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public static Camera main { get { return Object.FindObjectsOfType<Camera> ().FirstOrDefault (); } }
		float PixelsPerUnit { get { return Screen.height / (2 * orthographicSize); } }
		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 (c.x + (p.x - Screen.width / 2f) / PixelsPerUnit, c.y + (p.y - Screen.height / 2f) / PixelsPerUnit, c.z + p.z);
		}
		internal Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 ((p.x - c.x) * PixelsPerUnit + Screen.width / 2f, (p.y - c.y) * PixelsPerUnit + Screen.height / 2f, p.z - c.z);
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
	}

	/// <summary>One pointer, in screen pixels; the host presses, moves and releases it.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled;
		static bool held, pressed, moved, released, pressNext, moveNext, releaseNext;
		static GameObject hover, pressedObject;

		public static bool GetMouseButton (int button) { return held; }
		public static bool GetMouseButtonDown (int button) { return pressed; }
		public static Touch[] touches {
			get {
				if (!held && !released)
					return new Touch[0];
				TouchPhase phase = pressed ? TouchPhase.Began : released ? TouchPhase.Ended : moved ? TouchPhase.Moved : TouchPhase.Stationary;
				return new[] { new Touch { phase = phase } };
			}
		}

		public static void Press (float x, float y)
		{
			mousePosition = new Vector3 (x, y, 0);
			pressNext = true;
		}
		public static void Move (float x, float y)
		{
			mousePosition = new Vector3 (x, y, 0);
			moveNext = true;
		}
		public static void Release () { releaseNext = true; }

		/// <summary>Sends OnMouseEnter/Exit/Down/Up to the collider under the pointer.</summary>
		internal static void Process ()
		{
			pressed = pressNext;
			moved = moveNext;
			released = releaseNext && held;
			held = (held || pressed) && !releaseNext;
			pressNext = moveNext = releaseNext = false;
			GameObject over = Physics2D.UnderPointer (Camera.main.ScreenToWorldPoint (mousePosition));
			if (over != hover) {
				if (hover != null)
					hover.SendMessage ("OnMouseExit", SendMessageOptions.DontRequireReceiver);
				if (over != null)
					over.SendMessage ("OnMouseEnter", SendMessageOptions.DontRequireReceiver);
				hover = over;
			}
			if (pressed) {
				pressedObject = over;
				if (over != null)
					over.SendMessage ("OnMouseDown", SendMessageOptions.DontRequireReceiver);
			}
			if (released && pressedObject != null)
				pressedObject.SendMessage ("OnMouseUp", SendMessageOptions.DontRequireReceiver);
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get { return Engine.loadedLevel; } }
		public static void LoadLevel (string name) { Engine.pendingLevel = name; }
		public static void OpenURL (string url) { Engine.Print ("open URL " + url); }
		public static void Quit ()
		{
			Engine.Print ("quit");
			Engine.Quit = true;
		}
	}

	/// <summary>Kept in PlayerPrefs.txt in the working folder, written on every SetInt.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, int> values;
		static Dictionary<string, int> Values {
			get {
				if (values == null)
					values = File.Exists (FileName)
						? File.ReadAllLines (FileName).Select (l => l.Split ('=')).ToDictionary (p => p [0], p => int.Parse (p [1]))
						: new Dictionary<string, int> ();
				return values;
			}
		}
		public static int GetInt (string key, int defaultValue)
		{
			int value;
			return Values.TryGetValue (key, out value) ? value : defaultValue;
		}
		public static void SetInt (string key, int value)
		{
			Values [key] = value;
			File.WriteAllLines (FileName, Values.Select (p => p.Key + "=" + p.Value));
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Engine.Print (message.ToString ()); }
		public static void LogError (object message) { Engine.Print ("error: " + message); }
	}

	public static class Handheld
	{
		public static void Vibrate () { Engine.Print ("vibrate"); }
	}

	public class WWW
	{
		public static string EscapeURL (string s) { return System.Net.WebUtility.UrlEncode (s); }
	}
}
