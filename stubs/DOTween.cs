// Stand-in for the DOTween tween library (namespace DG.Tweening): the shortcuts the scripts call.
// Each tween moves its value from where it is to the target over the duration, one frame at a
// time, sets the exact target at the end and then calls OnComplete.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tweener
    {
        internal static readonly List<Tweener> active = new List<Tweener>();
        readonly Component target;
        readonly float duration;
        readonly Func<Action<float>> begin;
        Action<float> apply;
        float elapsed;
        TweenCallback onComplete;

        /// <summary>begin reads the start value when the tween first runs and returns the setter for a 0..1 step.</summary>
        internal Tweener(Component target, float duration, Func<Action<float>> begin)
        {
            this.target = target;
            this.duration = duration;
            this.begin = begin;
            active.Add(this);
        }

        public Tweener OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        internal static void StepAll(float deltaTime)
        {
            foreach (var t in active.ToArray())
            {
                if (!active.Contains(t)) continue;
                if (t.target == null)
                {
                    active.Remove(t);
                    continue;
                }
                t.apply ??= t.begin();
                t.elapsed += deltaTime;
                float k = t.duration > 0f ? Math.Min(1f, t.elapsed / t.duration) : 1f;
                t.apply(k);
                if (k < 1f) continue;
                active.Remove(t);
                t.onComplete?.Invoke();
            }
        }

        internal static float Lerp(float from, float to, float k) => k >= 1f ? to : from + (to - from) * k;
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                float from = target.localPosition.x;
                return k => target.localPosition = new Vector3(Tweener.Lerp(from, endValue, k), target.localPosition.y, target.localPosition.z);
            });
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                float from = target.position.x;
                return k => target.position = new Vector3(Tweener.Lerp(from, endValue, k), target.position.y, target.position.z);
            });
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 from = target.localScale;
                return k => target.localScale = new Vector3(Tweener.Lerp(from.x, endValue.x, k), Tweener.Lerp(from.y, endValue.y, k), Tweener.Lerp(from.z, endValue.z, k));
            });
        }

        /// <summary>What the player sees, the fade ending, is printed.</summary>
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                float from = target.alpha;
                return k =>
                {
                    target.alpha = Tweener.Lerp(from, endValue, k);
                    if (k >= 1f) Engine.Print("[fade] " + target.name + " = " + endValue.ToString(CultureInfo.InvariantCulture));
                };
            });
        }
    }
}
