/*
 * Stores a target and method name, and calls that method by message on every component of the
 * target's GameObject, passing an optional object.
 */
using UnityEngine;
using System;

namespace I2.Loc
{
	[Serializable]
	public class EventCallback
	{
		public MonoBehaviour Target;
		public string MethodName= string.Empty;

		public bool HasCallback()
		{
			return Target!=null && !string.IsNullOrEmpty(MethodName);
		}

		public void Execute( UnityEngine.Object obj=null)
		{
			// Does nothing in edit mode or when either field is unset; DontRequireReceiver means a
			// missing method raises no error.
			if (HasCallback() && Application.isPlaying)
				Target.gameObject.SendMessage( MethodName, obj, SendMessageOptions.DontRequireReceiver );
		}
	}
}
