// Stand-in for DOTween's DG.Tweening.Sequence: appended tweens play one after another.
using System.Collections.Generic;

namespace DG.Tweening
{
	public class Sequence : Tween
	{
		readonly List<Tweener> m_Tweens = new List<Tweener>();
		int m_Index;
		bool m_Paused;
		bool m_Restarted;

		public Sequence Append(Tweener tween)
		{
			DOTween.s_Tweens.Remove(tween);
			m_Tweens.Add(tween);
			return this;
		}

		public void Pause()
		{
			m_Paused = true;
		}

		public void Restart()
		{
			m_Paused = false;
			m_Restarted = true;
			m_Index = 0;
			foreach (Tweener tween in m_Tweens)
			{
				tween.Rewind();
			}
		}

		/// <summary>
		/// This stub ignores the sequence's own loops and delay, unlike DOTween, where sequences
		/// loop and wait.
		/// </summary>
		internal override bool Step(float deltaTime)
		{
			if (m_Paused || m_Index >= m_Tweens.Count)
			{
				return false;
			}
			Tweener current = m_Tweens[m_Index];
			m_Restarted = false;
			bool done = current.Step(deltaTime);
			m_Killed |= current.m_Killed;
			if (!done || m_Restarted)
			{
				return false;
			}
			m_Index++;
			if (m_Index < m_Tweens.Count)
			{
				return false;
			}
			Complete();
			return true;
		}
	}
}
