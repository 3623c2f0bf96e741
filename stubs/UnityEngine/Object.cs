// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform. Only the members the game's scripts call, plus Prefab() for the
// console player. A destroyed object compares equal to null, as in Unity.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static bool operator == (Object a, Object b)
		{
			bool aNull = ReferenceEquals (a, null) || a.destroyed, bNull = ReferenceEquals (b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object other) { return this == other as Object; }
		public override int GetHashCode () { return base.GetHashCode (); }

		/// <summary>Copies the original's object tree, names the copy NAME(Clone) and places it.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object> ();
			// Unlike Unity, where Instantiate can also copy a component given on its own, this
			// stub casts the original to GameObject, so passing a component throws
			// InvalidCastException.
			GameObject copy = ((GameObject)original).CopyTree (null, map);
			foreach (Component c in map.Values.OfType<Component> ())
				c.Remap (map);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in map.Values.OfType<Component> ())
				Engine.Send (c, "Awake", null);
			return copy;
		}
		public static void Destroy (Object obj) { Destroy (obj, 0); }
		/// <summary>
		/// Unity's Destroy on a component removes only that component, while this stub casts to
		/// GameObject, so anything but a GameObject throws here.
		/// </summary>
		public static void Destroy (Object obj, float t) { Engine.DestroyLater ((GameObject)obj, Time.time + t); }
		public static void DontDestroyOnLoad (Object target) { ((GameObject)target).kept = true; }
		public static T[] FindObjectsOfType<T> () where T : Object
		{
			return Engine.Live.SelectMany (g => new Object[] { g }.Concat (g.components)).OfType<T> ().ToArray ();
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept, prefab;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Engine.objects.Add (this);
		}

		/// <summary>Host side: an original kept out of the scene, for Instantiate.</summary>
		public static GameObject Prefab (string name)
		{
			var g = new GameObject (name);
			g.MakePrefab ();
			return g;
		}
		internal void MakePrefab ()
		{
			prefab = true;
			Engine.objects.Remove (this);
			foreach (Transform child in transform.children)
				child.gameObject.MakePrefab ();
		}
		internal GameObject Root { get { return transform.parent == null ? this : transform.parent.gameObject.Root; } }

		public T AddComponent<T> () where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add (c);
			if (!prefab)
				Engine.Send (c, "Awake", null);
			return c;
		}
		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }

		public void SendMessage (string methodName) { Engine.SendMessage (this, methodName, null, true); }
		public void SendMessage (string methodName, object value) { Engine.SendMessage (this, methodName, new[] { value }, true); }
		public void SendMessage (string methodName, SendMessageOptions options)
		{
			Engine.SendMessage (this, methodName, null, options == SendMessageOptions.RequireReceiver);
		}

		/// <summary>
		/// Unity's Find also accepts a slash-separated hierarchy path, while this stub only
		/// compares whole names, so such a path finds nothing.
		/// </summary>
		public static GameObject Find (string name) { return Engine.Live.FirstOrDefault (g => g.name == name); }
		public static GameObject[] FindGameObjectsWithTag (string tag) { return Engine.Live.Where (g => g.tag == tag).ToArray (); }
		public static GameObject FindGameObjectWithTag (string tag) { return Engine.Live.FirstOrDefault (g => g.tag == tag); }

		internal GameObject CopyTree (Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject (name) { tag = tag, layer = layer };
			map [this] = copy;
			map [transform] = copy.transform;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			copy.transform.parent = parent;
			foreach (Component c in components.Where (c => !(c is Transform))) {
				Component clone = c.Clone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
				map [c] = clone;
			}
			foreach (Transform child in transform.children)
				child.gameObject.CopyTree (copy.transform, map);
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool started;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
		public T GetComponentInChildren<T> () where T : Component
		{
			T own = GetComponent<T> ();
			if (own != null)
				return own;
			return transform.children.Select (c => c.GetComponentInChildren<T> ()).FirstOrDefault (c => c != null);
		}

		/// <summary>A field-by-field copy with a fresh runtime state.</summary>
		internal virtual Component Clone ()
		{
			var c = (Component)MemberwiseClone ();
			c.started = false;
			return c;
		}
		/// <summary>Points references into the copied tree at the copies.</summary>
		internal void Remap (Dictionary<Object, Object> map)
		{
			for (System.Type t = GetType (); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					Object value = f.GetValue (this) as Object, copy;
					if (!ReferenceEquals (value, null) && map.TryGetValue (value, out copy))
						f.SetValue (this, copy);
				}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke (string methodName, float time) { Engine.invokes.Add (new Engine.Invocation (this, methodName, Time.time + time, 0)); }
		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add (new Engine.Invocation (this, methodName, Time.time + time, repeatRate));
		}
		public bool IsInvoking (string methodName) { return Engine.invokes.Any (i => i.target == this && i.method == methodName); }
		public void CancelInvoke (string methodName) { Engine.invokes.RemoveAll (i => i.target == this && i.method == methodName); }
	}

	public sealed class Transform : Component
	{
		Vector3 worldPosition;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		/// <summary>
		/// Setting rotation in this stub neither turns nor moves the children, whereas in Unity
		/// children follow their parent's rotation.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>World position; children follow its moves.</summary>
		public Vector3 position {
			get { return worldPosition; }
			set {
				Vector3 move = value - worldPosition;
				worldPosition = value;
				foreach (Transform child in children)
					child.position += move;
			}
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value.x, value.y, value.z); } }
		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value == null)
					return;
				value.children.Add (this);
				if (value.gameObject.prefab)
					gameObject.MakePrefab ();
			}
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children [index]; }
	}
}
