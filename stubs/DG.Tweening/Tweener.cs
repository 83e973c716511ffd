// Stand-in for DOTween's DG.Tweening.Tweener: one transform value animated in game time from the
// value it has when it starts.
using System;
using UnityEngine;

namespace DG.Tweening
{
	public class Tweener : Tween
	{
		readonly Transform m_Target;
		readonly float m_Duration;
		readonly Func<Vector3> m_Get;
		readonly Action<Vector3> m_Set;
		readonly Func<Vector3, float, Vector3> m_Value;
		float m_Time;
		bool m_Started;
		Vector3 m_Start;

		internal Tweener(Transform target, float duration, Func<Vector3> get, Action<Vector3> set, Func<Vector3, float, Vector3> value)
		{
			m_Target = target;
			m_Duration = duration;
			m_Get = get;
			m_Set = set;
			m_Value = value;
			DOTween.s_Tweens.Add(this);
		}

		internal override bool Step(float deltaTime)
		{
			// As DOTween's safe mode does, a tween whose target is destroyed dies quietly.
			if (m_Target == null)
			{
				m_Killed = true;
				return false;
			}
			m_Time += deltaTime;
			if (m_Time < m_Delay)
			{
				return false;
			}
			if (!m_Started)
			{
				m_Started = true;
				m_Start = m_Get();
			}
			float t = Math.Min((m_Time - m_Delay) / m_Duration, 1f);
			m_Set(m_Value(m_Start, t));
			if (t < 1f)
			{
				return false;
			}
			if (m_Loops == -1)
			{
				m_Time = m_Delay;
				return false;
			}
			Complete();
			return true;
		}

		internal void Rewind()
		{
			m_Time = 0f;
			m_Started = false;
		}
	}
}
