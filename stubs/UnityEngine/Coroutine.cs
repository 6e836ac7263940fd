// Stand-in for Unity's Coroutine: an IEnumerator stepped by Host's frames, resumed when the
// WaitForSeconds it yielded has passed, or on the next frame for anything else.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Coroutine
    {
        internal static readonly List<Coroutine> running = new List<Coroutine>();
        MonoBehaviour owner;
        IEnumerator routine;
        string name;
        double wakeAt;
        int steppedFrame;

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (routine == null)
            {
                return null;
            }
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = owner, routine = routine, name = name };
            running.Add(c);
            c.Step();
            return c;
        }

        internal static void Stop(MonoBehaviour owner, string name)
        {
            running.RemoveAll(c => ReferenceEquals(c.owner, owner) && c.name == name);
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            running.RemoveAll(c => ReferenceEquals(c.owner, owner));
        }

        internal static void StepAll()
        {
            foreach (Coroutine c in running.ToArray())
            {
                if (running.Contains(c) && c.steppedFrame < Host.frame && Host.time >= c.wakeAt - 1e-6)
                {
                    c.Step();
                }
            }
        }

        void Step()
        {
            steppedFrame = Host.frame;
            bool more;
            try
            {
                more = owner && routine.MoveNext();
            }
            catch (System.Exception e)
            {
                Debug.LogError(e);
                more = false;
            }
            if (!more)
            {
                running.Remove(this);
                return;
            }
            wakeAt = routine.Current is WaitForSeconds wait ? Host.time + wait.seconds : Host.time;
        }
    }
}
