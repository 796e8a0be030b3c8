// Stand-in for Unity's UI components and events, not Unity itself: the fields and events that the game's
// scripts use; the host clicks buttons and edits fields by invoking their events.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    /// <summary>
    /// Events call their listeners in the order added, over a copy; the components hold only the
    /// fields the scripts read.
    /// </summary>
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }

        public void Invoke()
        {
            foreach (var l in listeners.ToArray()) l();
        }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }

        public void Invoke(T0 arg0)
        {
            foreach (var l in listeners.ToArray()) l(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
        public Color color = new Color(0.196f, 0.196f, 0.196f);
    }

    public class Image : Behaviour
    {
        public Color color = new Color(1f, 1f, 1f);
        public bool fillCenter = true;
    }

    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Slider : Behaviour
    {
        float current;
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();

        /// <summary>Setting a new value sends onValueChanged.</summary>
        public float value
        {
            get { return current; }
            // Unlike Unity's Slider, this stub does not clamp the value to a minimum and maximum.
            set
            {
                if (current == value) return;
                current = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class InputField : Behaviour
    {
        public string text = string.Empty;
        public UnityEvent<string> onEndEdit = new UnityEvent<string>();
    }
}
