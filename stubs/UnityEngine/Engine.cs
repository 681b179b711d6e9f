// Stand-in for the Unity engine: the frame loop that the player drives. Each Step advances the
// simulated clock by 1/60 s, calls Start and Update, runs due Invokes and coroutines, and at the end
// of the frame carries out Destroy (with OnDestroy) and SceneManager.LoadScene.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		private class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double wake;
			public int frame;
			public string method;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		private static readonly List<Routine> routines = new List<Routine>();
		private static readonly List<Routine> invokes = new List<Routine>();
		private static double now;
		private static int frameCount;
		internal static string sceneToLoad;

		/// <summary>Builds the named scene; the player sets it.</summary>
		public static Action<string> sceneBuilder;

		/// <summary>An Invoke, coroutine, tween or scene load is waiting.</summary>
		public static bool Pending
		{
			get
			{
				if (routines.Count > 0 || invokes.Count > 0 || sceneToLoad != null)
				{
					return true;
				}
				foreach (GameObject go in objects)
				{
					if (go.GetComponent<iTween>() != null)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>Destroys every object, kept ones too, and clears what was waiting.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
			{
				DestroyNow(go);
			}
			destroyQueue.Clear();
			routines.Clear();
			invokes.Clear();
			sceneToLoad = null;
			now = 0;
		}

		internal static void Schedule(MonoBehaviour owner, string method, float seconds)
		{
			invokes.Add(new Routine { owner = owner, method = method, wake = now + seconds });
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Resume(routine);
		}

		private static void Resume(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.wake = wait == null ? now : now + wait.seconds;
			routine.frame = frameCount;
		}

		private static bool Due(Routine routine)
		{
			return routine.frame < frameCount && now >= routine.wake - 1e-6;
		}

		public static void Step()
		{
			frameCount++;
			now += Time.deltaTime;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
			{
				if (go.activeInHierarchy)
				{
					foreach (Component c in go.components)
					{
						if (c is MonoBehaviour b && b.enabled)
						{
							behaviours.Add(b);
						}
					}
				}
			}
			foreach (MonoBehaviour b in behaviours)
			{
				if (!b.started)
				{
					b.started = true;
					b.Call("Start");
				}
			}
			foreach (MonoBehaviour b in behaviours)
			{
				b.Call("Update");
			}
			foreach (Routine invoke in invokes.ToArray())
			{
				if (invoke.owner.destroyed)
				{
					invokes.Remove(invoke);
				}
				else if (Due(invoke))
				{
					invokes.Remove(invoke);
					invoke.owner.Call(invoke.method);
				}
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (routine.owner.destroyed)
				{
					routines.Remove(routine);
				}
				else if (Due(routine))
				{
					Resume(routine);
				}
			}
			EndOfFrame();
		}

		private static void EndOfFrame()
		{
			foreach (Object obj in destroyQueue.ToArray())
			{
				DestroyNow(obj);
			}
			destroyQueue.Clear();
			if (sceneToLoad != null)
			{
				string scene = sceneToLoad;
				sceneToLoad = null;
				foreach (GameObject go in objects.ToArray())
				{
					if (!go.keep)
					{
						DestroyNow(go);
					}
				}
				sceneBuilder?.Invoke(scene);
			}
		}

		/// <summary>Calls OnDestroy on the behaviours that go, as Unity does.</summary>
		private static void DestroyNow(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject go)
			{
				objects.Remove(go);
				foreach (Component c in go.components)
				{
					(c as MonoBehaviour)?.Call("OnDestroy");
					c.destroyed = true;
				}
			}
			else if (obj is Component c)
			{
				c.gameObject.components.Remove(c);
			}
		}
	}
}
