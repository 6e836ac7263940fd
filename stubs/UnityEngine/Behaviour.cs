// Stand-in for Unity's Behaviour: a component that can be switched on and off.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get { return on; }
            set
            {
                if (on == value)
                {
                    return;
                }
                on = value;
                if (go != null && go.activeInHierarchy)
                {
                    Toggled(value);
                }
            }
        }

        internal virtual void Toggled(bool value)
        {
        }
    }
}
