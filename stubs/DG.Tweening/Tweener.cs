// Replacement for DOTween's Tweener: after its delay a tween starts from the current value,
// eases to the end value over its duration, sets the exact end value and then calls
// OnComplete once. Host's frames advance it; a paused tween waits, and a tween whose target
// is destroyed is dropped.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public class Tweener
    {
        internal static readonly List<Tweener> all = new List<Tweener>();
        readonly UnityEngine.Object target;
        readonly float duration;
        readonly Func<Action<float>> begin;
        Action<float> apply;
        float delay;
        float waited;
        float elapsed;
        bool paused;
        Ease ease = Ease.OutQuad;
        TweenCallback onComplete;

        // begin is called when the delay is over; it reads the start value and returns what sets
        // the value for an eased fraction from 0 to 1.
        internal Tweener(UnityEngine.Object target, float duration, Func<Action<float>> begin)
        {
            this.target = target;
            this.duration = duration;
            this.begin = begin;
            all.Add(this);
        }

        public Tweener OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        public Tweener SetDelay(float delay)
        {
            this.delay = delay;
            return this;
        }

        public Tweener SetEase(Ease ease)
        {
            this.ease = ease;
            return this;
        }

        public Tweener Pause()
        {
            paused = true;
            return this;
        }

        public Tweener Play()
        {
            paused = false;
            return this;
        }

        // Killing drops the tween without completing it.
        public void Kill()
        {
            all.Remove(this);
        }

        public bool IsPlaying()
        {
            return !paused && all.Contains(this);
        }

        internal static void StepAll(float dt)
        {
            foreach (Tweener t in all.ToArray())
            {
                if (all.Contains(t))
                {
                    t.Step(dt);
                }
            }
        }

        void Step(float dt)
        {
            if (!target)
            {
                all.Remove(this);
                return;
            }
            if (paused)
            {
                return;
            }
            if (apply == null)
            {
                waited += dt;
                if (waited < delay - 1e-4f)
                {
                    return;
                }
                apply = begin();
                dt = waited - delay;
            }
            elapsed += dt;
            float f = duration <= 0 ? 1 : Math.Min(1, elapsed / duration + 1e-5f);
            apply(f >= 1 ? 1 : Eased(f));
            if (f >= 1)
            {
                all.Remove(this);
                try
                {
                    onComplete?.Invoke();
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
            }
        }

        float Eased(float f)
        {
            switch (ease)
            {
                case Ease.Linear:
                    return f;
                case Ease.InOutSine:
                    return (float)(1 - Math.Cos(Math.PI * f)) / 2;
                default:
                    return f * (2 - f);
            }
        }
    }
}
