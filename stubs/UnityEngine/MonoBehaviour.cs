// Stand-in for Unity's UnityEngine.MonoBehaviour: the player loop calls its Awake, OnEnable, Start,
// Update, OnDisable and OnDestroy; coroutines run in game time and end with their object.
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
			PlayerLoop.Resume(this, routine);
		}
	}
}
