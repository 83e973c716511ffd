// Stand-in for Unity's UnityEngine.Component.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		[NonSerialized] internal GameObject m_GameObject;

		public GameObject gameObject => m_GameObject;
		public Transform transform => m_GameObject.transform;

		public T GetComponent<T>()
		{
			return m_GameObject.GetComponent<T>();
		}
	}
}
