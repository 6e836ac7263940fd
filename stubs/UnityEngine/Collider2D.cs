// Stand-in for Unity's 2D trigger colliders: each frame, two enabled colliders on active
// objects that start to touch send OnTriggerEnter2D to the behaviours on both sides.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        internal static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        internal virtual bool Touches(Collider2D other)
        {
            return false;
        }

        internal static void CheckTriggers()
        {
            List<Collider2D> colliders = new List<Collider2D>();
            foreach (GameObject go in GameObject.all)
            {
                if (go.activeInHierarchy)
                {
                    colliders.AddRange(go.components.FindAll(c => c is Collider2D collider && collider.enabled).ConvertAll(c => (Collider2D)c));
                }
            }
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (!a.Touches(b))
                    {
                        touching.Remove((a, b));
                    }
                    else if (touching.Add((a, b)))
                    {
                        a.gameObject.SendMessage("OnTriggerEnter2D", b);
                        b.gameObject.SendMessage("OnTriggerEnter2D", a);
                    }
                }
            }
        }
    }
}
