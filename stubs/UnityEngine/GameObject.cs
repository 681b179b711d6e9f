// Stand-in for the Unity engine (UnityEngine.GameObject): active state along the parent chain,
// components, tags and messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		private bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			transform = new Transform { name = name, gameObject = this };
			components.Add(transform);
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>Activating an object wakes the behaviours that were added while it was inactive.</summary>
		public void SetActive(bool value)
		{
			active = value;
			if (activeInHierarchy)
			{
				foreach (Component c in components.ToArray())
				{
					(c as MonoBehaviour)?.Wake();
				}
			}
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.name = name;
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy)
			{
				(c as MonoBehaviour)?.Wake();
			}
			return c;
		}

		/// <summary>The first active object with that tag, else null.</summary>
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Engine.objects)
			{
				if (go.activeInHierarchy && go.tag == tag)
				{
					return go;
				}
			}
			return null;
		}

		/// <summary>Calls the method of that name, private too, on each behaviour of this object.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour behaviour)
				{
					behaviour.Call(methodName, value);
				}
			}
		}
	}
}
