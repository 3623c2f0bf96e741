// Stand-in for the Unity engine's inspector attributes, UnityException and UnityAction.
using System;

namespace UnityEngine
{
	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage (AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	[AttributeUsage (AttributeTargets.Field)]
	public class RangeAttribute : Attribute
	{
		public RangeAttribute (float min, float max) { }
	}

	public class UnityException : Exception
	{
		public UnityException (string message) : base (message) { }
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction ();
}
