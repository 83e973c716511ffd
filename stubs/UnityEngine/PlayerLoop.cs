// Stand-in for Unity's player loop, the host's side: it keeps the scene, calls the MonoBehaviour
// messages, runs coroutines and tweens, and destroys objects at the end of each frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal static readonly List<GameObject> s_Roots = new List<GameObject>();
		internal static readonly List<GameObject> s_PendingDestroy = new List<GameObject>();
		static readonly List<MonoBehaviour> s_PendingStart = new List<MonoBehaviour>();
		internal static readonly List<(MonoBehaviour owner, string name, IEnumerator routine, float resumeAt)> s_Coroutines = new List<(MonoBehaviour, string, IEnumerator, float)>();
		static readonly Dictionary<(Type, string, int), MethodInfo> s_Methods = new Dictionary<(Type, string, int), MethodInfo>();
		static float s_Time;

		/// <summary>
		/// Runs one frame: pending Starts, Updates, coroutines, tweens, then the destroys.
		/// </summary>
		public static void RunFrame(float deltaTime)
		{
			s_Time += deltaTime;
			Time.deltaTime = deltaTime;
			while (s_PendingStart.Count > 0)
			{
				MonoBehaviour[] starting = s_PendingStart.ToArray();
				s_PendingStart.Clear();
				foreach (MonoBehaviour behaviour in starting)
				{
					if (behaviour.m_IsOn && !behaviour.m_Started)
					{
						behaviour.m_Started = true;
						Call(behaviour, "Start");
					}
				}
			}
			foreach (GameObject gameObject in ActiveObjects())
			{
				foreach (Component component in gameObject.m_Components.ToArray())
				{
					if (component is MonoBehaviour behaviour && behaviour.m_IsOn && behaviour.m_Started)
					{
						Call(behaviour, "Update");
					}
				}
			}
			foreach (var coroutine in s_Coroutines.ToArray())
			{
				if (coroutine.resumeAt <= s_Time && s_Coroutines.Remove(coroutine))
				{
					Resume(coroutine.owner, coroutine.name, coroutine.routine);
				}
			}
			DG.Tweening.DOTween.Step(deltaTime);
			for (int i = 0; i < s_PendingDestroy.Count; i++)
			{
				DestroyNow(s_PendingDestroy[i]);
			}
			s_PendingDestroy.Clear();
		}

		/// <summary>
		/// Empties the scene, as a new launch of the player does; PlayerPrefs are read again from
		/// their file.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject root in s_Roots.ToArray())
			{
				MarkDestroyed(root);
			}
			s_Roots.Clear();
			s_PendingDestroy.Clear();
			s_PendingStart.Clear();
			s_Coroutines.Clear();
			DG.Tweening.DOTween.s_Tweens.Clear();
			PlayerPrefs.s_Values = null;
			s_Time = 0f;
		}

		/// <summary>
		/// The objects without a parent, as Unity's Scene.GetRootGameObjects gives them.
		/// </summary>
		public static GameObject[] GetRootGameObjects()
		{
			return s_Roots.ToArray();
		}

		internal static IEnumerable<GameObject> ActiveObjects()
		{
			var found = new List<GameObject>();
			foreach (GameObject root in s_Roots.ToArray())
			{
				AddActive(root, found);
			}
			return found;
		}

		static void AddActive(GameObject gameObject, List<GameObject> found)
		{
			if (!gameObject.m_ActiveSelf)
			{
				return;
			}
			found.Add(gameObject);
			foreach (Transform child in gameObject.transform.m_Children)
			{
				AddActive(child.gameObject, found);
			}
		}

		/// <summary>
		/// Brings the object and its children in line with their active state: Awake once when
		/// first active in the hierarchy, OnEnable or OnDisable when that state changes.
		/// </summary>
		internal static void Sync(GameObject gameObject)
		{
			foreach (Component component in gameObject.m_Components.ToArray())
			{
				if (component is MonoBehaviour behaviour && !gameObject.m_Destroyed)
				{
					if (gameObject.activeInHierarchy && !behaviour.m_Awoken)
					{
						behaviour.m_Awoken = true;
						Call(behaviour, "Awake");
					}
					bool on = gameObject.activeInHierarchy && behaviour.enabled;
					if (on && !behaviour.m_IsOn)
					{
						behaviour.m_IsOn = true;
						Call(behaviour, "OnEnable");
						if (!behaviour.m_Started && !s_PendingStart.Contains(behaviour))
						{
							s_PendingStart.Add(behaviour);
						}
					}
					else if (!on && behaviour.m_IsOn)
					{
						behaviour.m_IsOn = false;
						s_Coroutines.RemoveAll(coroutine => coroutine.owner == behaviour);
						Call(behaviour, "OnDisable");
					}
				}
			}
			foreach (Transform child in gameObject.transform.m_Children.ToArray())
			{
				Sync(child.gameObject);
			}
		}

		static void DestroyNow(GameObject gameObject)
		{
			if (gameObject.m_Destroyed)
			{
				return;
			}
			gameObject.m_ActiveSelf = false;
			Sync(gameObject);
			CallOnDestroy(gameObject);
			gameObject.transform.Attach(null);
			s_Roots.Remove(gameObject);
			MarkDestroyed(gameObject);
		}

		static void CallOnDestroy(GameObject gameObject)
		{
			foreach (Component component in gameObject.m_Components.ToArray())
			{
				if (component is MonoBehaviour behaviour && behaviour.m_Awoken)
				{
					Call(behaviour, "OnDestroy");
				}
			}
			foreach (Transform child in gameObject.transform.m_Children.ToArray())
			{
				CallOnDestroy(child.gameObject);
			}
		}

		static void MarkDestroyed(GameObject gameObject)
		{
			gameObject.m_Destroyed = true;
			foreach (Component component in gameObject.m_Components)
			{
				component.m_Destroyed = true;
			}
			foreach (Transform child in gameObject.transform.m_Children)
			{
				MarkDestroyed(child.gameObject);
			}
		}

		/// <summary>
		/// Runs a coroutine, new or waiting, up to its next yield.
		/// </summary>
		internal static void Resume(MonoBehaviour owner, string name, IEnumerator routine)
		{
			try
			{
				if (routine.MoveNext())
				{
					float wait = routine.Current is WaitForSeconds seconds ? seconds.m_Seconds : 0f;
					s_Coroutines.Add((owner, name, routine, s_Time + wait));
				}
			}
			catch (Exception exception)
			{
				Debug.LogException(exception);
			}
		}

		/// <summary>
		/// Finds an instance method by name and parameter count on the class or its bases, private
		/// ones included, as Unity's messages do.
		/// </summary>
		internal static MethodInfo FindMethod(Type type, string name, int parameterCount)
		{
			var key = (type, name, parameterCount);
			if (!s_Methods.TryGetValue(key, out MethodInfo found))
			{
				for (Type current = type; found == null && current != typeof(MonoBehaviour); current = current.BaseType)
				{
					foreach (MethodInfo method in current.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (method.Name == name && method.GetParameters().Length == parameterCount)
						{
							found = method;
						}
					}
				}
				s_Methods[key] = found;
			}
			return found;
		}

		static void Call(MonoBehaviour behaviour, string message)
		{
			MethodInfo method = FindMethod(behaviour.GetType(), message, 0);
			if (method != null)
			{
				Call(behaviour, method, null);
			}
		}

		/// <summary>
		/// An exception in a script is logged and the frame goes on, as in Unity.
		/// </summary>
		internal static void Call(MonoBehaviour behaviour, MethodInfo method, object[] args)
		{
			try
			{
				method.Invoke(behaviour, args);
			}
			catch (TargetInvocationException exception)
			{
				Debug.LogException(exception.InnerException);
			}
		}
	}
}
