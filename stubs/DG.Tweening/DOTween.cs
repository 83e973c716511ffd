// Stand-in for DOTween's DG.Tweening.DOTween: the tweens that play, advanced by the player loop.
using System.Collections.Generic;

namespace DG.Tweening
{
	public static class DOTween
	{
		internal static readonly List<Tween> s_Tweens = new List<Tween>();

		public static Sequence Sequence()
		{
			var sequence = new Sequence();
			s_Tweens.Add(sequence);
			return sequence;
		}

		internal static void Step(float deltaTime)
		{
			foreach (Tween tween in s_Tweens.ToArray())
			{
				if (tween.m_Killed || tween.Step(deltaTime) || tween.m_Killed)
				{
					s_Tweens.Remove(tween);
				}
			}
		}
	}
}
