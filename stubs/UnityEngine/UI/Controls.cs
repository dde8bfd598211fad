// Stand-in for UnityEngine.UI's controls: Slider, Toggle, Dropdown and ScrollRect,
// keeping their values and calling their listeners when a value changes.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        public class SliderEvent : UnityEvent<float> { }

        float current;
        /// <summary>
        /// Changing minValue or maxValue here does not re-clamp the current value, unlike Unity's
        /// Slider setters.
        /// </summary>
        public float minValue = 0f;
        public float maxValue = 1f;
        public SliderEvent onValueChanged = new SliderEvent();

        public float value
        {
            get { return current; }
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (v == current) return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }
    }

    public class Toggle : Behaviour
    {
        public class ToggleEvent : UnityEvent<bool> { }

        bool on = true;
        public ToggleEvent onValueChanged = new ToggleEvent();

        public bool isOn
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Dropdown : Behaviour
    {
        public class DropdownEvent : UnityEvent<int> { }

        int current;
        public DropdownEvent onValueChanged = new DropdownEvent();

        /// <summary>True while the list is open.</summary>
        public bool IsExpanded { get; private set; }

        public int value
        {
            get { return current; }
            set
            {
                // There is no clamp to the option list, which this stub does not keep; Unity
                // clamps value to it.
                if (current == value) return;
                current = value;
                onValueChanged.Invoke(value);
            }
        }

        public void Show() { IsExpanded = true; }

        public void Hide() { IsExpanded = false; }
    }

    public class ScrollRect : Behaviour
    {
        float horizontal;

        public float horizontalNormalizedPosition
        {
            get { return horizontal; }
            set { horizontal = Mathf.Clamp01(value); }
        }
    }
}
