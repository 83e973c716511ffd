// Stand-in for Unity's UnityEngine.Transform: local position, scale and rotation, the parent and
// the children.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		[NonSerialized] internal readonly List<Transform> m_Children = new List<Transform>();
		[NonSerialized] Transform m_Parent;

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
		public Quaternion localRotation { get; set; }

		public Transform parent => m_Parent;

		/// <summary>
		/// Positions are local only here, so worldPositionStays changes nothing.
		/// </summary>
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			Attach(parent);
			PlayerLoop.Sync(gameObject);
		}

		internal void Attach(Transform parent)
		{
			if (m_Parent != null)
			{
				m_Parent.m_Children.Remove(this);
			}
			else
			{
				PlayerLoop.s_Roots.Remove(gameObject);
			}
			m_Parent = parent;
			if (parent != null)
			{
				parent.m_Children.Add(this);
			}
			else
			{
				PlayerLoop.s_Roots.Add(gameObject);
			}
		}

		/// <summary>
		/// Walks a child path such as "A/B"; inactive children are found too.
		/// </summary>
		public Transform FindChild(string path)
		{
			Transform current = this;
			foreach (string part in path.Split('/'))
			{
				current = current.m_Children.Find(child => child.gameObject.name == part);
				if (current == null)
				{
					return null;
				}
			}
			return current;
		}

		public IEnumerator GetEnumerator()
		{
			return m_Children.ToArray().GetEnumerator();
		}
	}
}
