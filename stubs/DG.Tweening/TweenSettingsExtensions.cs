// Stand-in for DOTween's DG.Tweening.TweenSettingsExtensions.
using System;

namespace DG.Tweening
{
	public static class TweenSettingsExtensions
	{
		public static T SetDelay<T>(this T tween, float delay) where T : Tween
		{
			tween.m_Delay = delay;
			return tween;
		}

		/// <summary>
		/// -1 loops for ever, and such a tween never completes.
		/// </summary>
		public static T SetLoops<T>(this T tween, int loops) where T : Tween
		{
			tween.m_Loops = loops;
			return tween;
		}

		/// <summary>
		/// Called once, when the tween is done.
		/// </summary>
		public static T OnComplete<T>(this T tween, Action action) where T : Tween
		{
			tween.m_OnComplete = action;
			return tween;
		}
	}
}
