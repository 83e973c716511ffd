// Stand-in for DOTween's DG.Tweening.ShortcutExtensions: the transform tweens the game uses.
using System;
using UnityEngine;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		/// <summary>
		/// Swings the scale by punch and back; it ends on the scale it started from.
		/// </summary>
		public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
		{
			// This stub ignores elasticity; in DOTween it sets how far, from 0 to 1, the punch
			// swings back past the starting scale.
			return new Tweener(target, duration, () => target.localScale, value => target.localScale = value,
				(start, t) => start + punch * (MathF.Sin(t * MathF.PI * Math.Max(vibrato, 1)) * (1f - t)));
		}

		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return new Tweener(target, duration, () => target.localPosition, value => target.localPosition = value,
				(start, t) => start + (endValue - start) * t);
		}

		public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return new Tweener(target, duration, () => target.localPosition, value => target.localPosition = value,
				(start, t) => start with { x = start.x + (endValue - start.x) * t });
		}

		public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration)
		{
			return new Tweener(target, duration, () => target.localRotation.eulerAngles, value => target.localRotation = new Quaternion(value),
				(start, t) => start + (endValue - start) * t);
		}
	}
}
