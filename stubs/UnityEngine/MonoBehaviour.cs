// Stand-in for the Unity engine (UnityEngine.MonoBehaviour): Awake, Start and Update called by
// name, Invoke after simulated time, and coroutines.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		private bool awoken;
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(this, methodName, time);
		}

		/// <summary>Runs the routine to its first yield at once; the engine resumes it on later frames.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		internal void Wake()
		{
			if (!awoken)
			{
				awoken = true;
				Call("Awake");
			}
		}

		/// <summary>Calls the method of that name, private too, with the value when it takes one.</summary>
		internal void Call(string methodName, object value = null)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type type = GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType)
			{
				foreach (MethodInfo method in type.GetMethods(flags))
				{
					if (method.Name == methodName && method.GetParameters().Length <= 1)
					{
						object[] args = method.GetParameters().Length == 1 ? new object[] { value } : null;
						method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
						return;
					}
				}
			}
		}
	}
}
