// Stand-in for Unity's UnityEngine.MonoBehaviour: the player loop calls its Awake, OnEnable, Start,
// Update, OnDisable and OnDestroy; coroutines run in game time and end with their object, or when
// stopped by the method name they were started under.
using System;
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool m_Awoken;
		[NonSerialized] internal bool m_IsOn;
		[NonSerialized] internal bool m_Started;

		public void StartCoroutine(string methodName)
		{
			var routine = (IEnumerator)PlayerLoop.FindMethod(GetType(), methodName, 0).Invoke(this, null);
			PlayerLoop.Resume(this, methodName, routine);
		}

		public void StopCoroutine(string methodName)
		{
			PlayerLoop.s_Coroutines.RemoveAll(coroutine => coroutine.owner == this && coroutine.name == methodName);
		}
	}
}
