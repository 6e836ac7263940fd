// Replacement for DOTween's shortcut tweens on transforms, images and canvas groups.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        /// <summary>
        /// snapping is ignored in this stub and in the other move tweens, unlike DOTween, which
        /// rounds the values to whole numbers when it is true.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return To(target, duration, () => target.position, v => target.position = v, from => endValue);
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return To(target, duration, () => target.position, v => target.position = new Vector3(v.x, target.position.y, target.position.z), from => new Vector3(endValue, from.y, from.z));
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return To(target, duration, () => target.position, v => target.position = new Vector3(target.position.x, v.y, target.position.z), from => new Vector3(from.x, endValue, from.z));
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return To(target, duration, () => target.localPosition, v => target.localPosition = v, from => endValue);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return To(target, duration, () => target.localPosition, v => target.localPosition = new Vector3(v.x, target.localPosition.y, target.localPosition.z), from => new Vector3(endValue, from.y, from.z));
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return To(target, duration, () => target.localPosition, v => target.localPosition = new Vector3(target.localPosition.x, v.y, target.localPosition.z), from => new Vector3(from.x, endValue, from.z));
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return To(target, duration, () => target.localScale, v => target.localScale = v, from => endValue);
        }

        // Shakes around the start position, less and less when fadeOut, and ends back on it.
        public static Tweener DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool snapping = false, bool fadeOut = true)
        {
            // randomness is ignored in this stub: the shake is a sine along strength, unlike
            // DOTween, which shakes in random directions.
            return new Tweener(target, duration, () =>
            {
                Vector3 from = target.localPosition;
                return f => target.localPosition = from + strength * (float)(Math.Sin(f * vibrato * Math.PI) * (fadeOut ? 1 - f : 1));
            });
        }

        public static Tweener DOFade(this Image target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                float from = target.color.a;
                return f =>
                {
                    Color c = target.color;
                    c.a = from + (endValue - from) * f;
                    target.color = c;
                };
            });
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                float from = target.alpha;
                return f => target.alpha = from + (endValue - from) * f;
            });
        }

        static Tweener To(Transform target, float duration, Func<Vector3> get, Action<Vector3> set, Func<Vector3, Vector3> end)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 from = get();
                Vector3 to = end(from);
                return f => set(from + (to - from) * f);
            });
        }
    }
}
