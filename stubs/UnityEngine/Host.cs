// The host's part, not Unity API: runs the engine frame by frame at a fixed frame time,
// boots a game assembly, hands a dragged item to the drop handlers, and resets everything
// between runs.
using System;
using System.Collections.Generic;
using System.Reflection;
using DG.Tweening;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        public const float frameTime = 0.02f;
        public static readonly List<string> log = new List<string>();
        static readonly List<(double at, Action action)> timers = new List<(double, Action)>();

        public static int frame { get; private set; }

        public static double time { get; private set; }

        public static void Reset()
        {
            foreach (GameObject go in GameObject.all)
            {
                go.destroyed = true;
                go.components.ForEach(c => c.destroyed = true);
            }
            GameObject.all.Clear();
            Coroutine.running.Clear();
            Tweener.all.Clear();
            Collider2D.touching.Clear();
            timers.Clear();
            log.Clear();
            frame = 0;
            time = 0;
            PlayerPrefs.DeleteAll();
            SceneManager.Reset();
            Input.Reset();
            Screen.width = 1080;
            Screen.height = 1920;
            Application.systemLanguage = Application.DeviceLanguage();
            AnyThinkAds.Api.ATSDKAPI.Reset();
            bannerScenes.instance = null;
            nativeScenes.instance = null;
            interstitialScenes.instance = null;
            vidoeScenes.instance = null;
            Android.AdActivity.Reset();
        }

        // Loads the first scene, then calls the game's [RuntimeInitializeOnLoadMethod] methods.
        public static void Boot(Assembly game, string firstScene)
        {
            SceneManager.LoadScene(firstScene);
            SceneManager.FinishLoad();
            foreach (Type type in game.GetTypes())
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (method.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute), false))
                    {
                        method.Invoke(null, null);
                    }
                }
            }
        }

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Ceiling(seconds / frameTime - 1e-4); n > 0; n--)
            {
                Frame();
            }
        }

        public static void Frame()
        {
            frame++;
            time = frame * (double)frameTime;
            foreach (MonoBehaviour b in Live())
            {
                if (!b.started && b.awoken && Live(b))
                {
                    b.started = true;
                    b.Send("Start");
                }
            }
            Collider2D.CheckTriggers();
            foreach (MonoBehaviour b in Live())
            {
                if (b.started && b.Has("Update") && Live(b))
                {
                    b.Send("Update");
                }
            }
            foreach (var timer in timers.ToArray())
            {
                if (timer.at <= time + 1e-6 && timers.Remove(timer))
                {
                    timer.action();
                }
            }
            Coroutine.StepAll();
            Tweener.StepAll(frameTime);
            Input.Reset();
            SceneManager.FinishLoad();
        }

        // A released click at a screen position, seen by the next frame.
        public static void Click(Vector3 screenPosition)
        {
            Input.mousePosition = screenPosition;
            Input.released = true;
        }

        // An item dragged onto target: every drop handler there gets it.
        public static void Drop(GameObject item, GameObject target)
        {
            PointerEventData data = new PointerEventData { pointerDrag = item };
            foreach (Component c in target.components.ToArray())
            {
                (c as IDropHandler)?.OnDrop(data);
            }
        }

        internal static void Later(float delay, Action action)
        {
            timers.Add((time + delay, action));
        }

        static List<MonoBehaviour> Live()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in GameObject.all.ToArray())
            {
                if (go.activeInHierarchy)
                {
                    foreach (Component c in go.components)
                    {
                        if (c is MonoBehaviour b)
                        {
                            list.Add(b);
                        }
                    }
                }
            }
            return list;
        }

        static bool Live(MonoBehaviour b)
        {
            return b && b.enabled && b.gameObject.activeInHierarchy;
        }
    }
}
