// Stand-in for Unity's UnityEngine.GameObject: components, tag, active state, SendMessage and the
// Find functions, which see active objects only.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> m_Components = new List<Component>();
		[NonSerialized] internal bool m_ActiveSelf = true;

		public Transform transform { get; }
		public string tag { get; set; } = "Untagged";
		public bool activeSelf => m_ActiveSelf;
		public bool activeInHierarchy => m_ActiveSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name)
		{
			this.name = name;
			transform = new RectTransform();
			Attach(transform);
			PlayerLoop.s_Roots.Add(this);
		}

		internal void Attach(Component component)
		{
			component.m_GameObject = this;
			m_Components.Add(component);
		}

		/// <summary>
		/// Host side: adds a component; on an active object it wakes at once, as in Unity.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			Attach(component);
			PlayerLoop.Sync(this);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in m_Components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value)
			{
				return;
			}
			m_ActiveSelf = value;
			PlayerLoop.Sync(this);
		}

		public void SendMessage(string methodName)
		{
			Send(methodName, new object[0]);
		}

		public void SendMessage(string methodName, object value)
		{
			Send(methodName, new object[] { value });
		}

		/// <summary>
		/// Calls the method on every MonoBehaviour of this object, private ones included. A method
		/// without parameters also takes a message that carries a value.
		/// </summary>
		void Send(string methodName, object[] args)
		{
			bool received = false;
			if (activeInHierarchy)
			{
				foreach (Component component in m_Components.ToArray())
				{
					if (component is MonoBehaviour behaviour)
					{
						MethodInfo method = PlayerLoop.FindMethod(behaviour.GetType(), methodName, args.Length)
							?? PlayerLoop.FindMethod(behaviour.GetType(), methodName, 0);
						if (method != null)
						{
							received = true;
							PlayerLoop.Call(behaviour, method, method.GetParameters().Length == 0 ? null : args);
						}
					}
				}
			}
			if (!received)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject gameObject in PlayerLoop.ActiveObjects())
			{
				if (gameObject.name == name)
				{
					return gameObject;
				}
			}
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var found = new List<GameObject>();
			foreach (GameObject gameObject in PlayerLoop.ActiveObjects())
			{
				if (gameObject.tag == tag)
				{
					found.Add(gameObject);
				}
			}
			return found.ToArray();
		}
	}
}
