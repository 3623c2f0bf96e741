// Stand-in for the Unity engine's sprites, texts, animation and sound (SpriteRenderer, Sprite,
// TextMesh, Animator, AudioSource, AudioClip, AudioListener). Nothing is drawn or heard: the
// console player lists sprites and texts, and each sound played is printed.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Sprite : Object
	{
		public Sprite (string name) { this.name = name; }
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	/// <summary>Keeps its last trigger and its bools, and plays the events of its clip: each
	/// (seconds, method) is sent once when that much game time has passed since it started.</summary>
	public class Animator : Behaviour
	{
		public readonly List<KeyValuePair<float, string>> Events = new List<KeyValuePair<float, string>> ();
		string trigger;
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		float startTime;
		int played;

		public void SetTrigger (string name) { trigger = name; }
		public void SetBool (string name, bool value) { bools [name] = value; }
		internal string State {
			get {
				return (trigger == null ? "" : " trigger " + trigger) + string.Concat (bools.Select (b => " " + b.Key + "=" + b.Value));
			}
		}
		internal override Component Clone ()
		{
			var copy = (Animator)base.Clone ();
			copy.trigger = null;
			copy.bools = new Dictionary<string, bool> ();
			return copy;
		}
		void Start ()
		{
			startTime = Time.time;
			played = 0;
		}
		void Update ()
		{
			while (played < Events.Count && Time.time - startTime >= Events [played].Key)
				gameObject.SendMessage (Events [played++].Value);
		}
	}

	public class AudioClip : Object
	{
		public float length;
		public AudioClip (string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void Play ()
		{
			if (AudioListener.volume > 0)
				Engine.Print ("sound " + (clip == null ? "none" : clip.name));
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}
