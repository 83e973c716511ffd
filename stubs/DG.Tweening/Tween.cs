// Stand-in for DOTween's DG.Tweening.Tween, the base of tweens and sequences.
using System;

namespace DG.Tweening
{
	public abstract class Tween
	{
		internal float m_Delay;
		internal int m_Loops = 1;
		internal Action m_OnComplete;
		internal bool m_Killed;

		public void Kill()
		{
			m_Killed = true;
		}

		/// <summary>
		/// Advances the tween; true once it has completed.
		/// </summary>
		internal abstract bool Step(float deltaTime);

		internal void Complete()
		{
			try
			{
				m_OnComplete?.Invoke();
			}
			catch (Exception exception)
			{
				UnityEngine.Debug.LogException(exception);
			}
		}
	}
}
