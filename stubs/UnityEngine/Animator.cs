// Stand-in for Unity's Animator: it plays nothing and remembers the last trigger set.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public string trigger { get; private set; }

        public void SetTrigger(string name)
        {
            trigger = name;
        }
    }
}
