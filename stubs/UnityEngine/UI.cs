// Stand-in for the Unity engine: the UI components the scripts use (UnityEngine.UI).
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
        public Color color { get; set; }
    }

    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
    }

    public class Button : Behaviour, IPointerClickHandler
    {
        public UnityEvent onClick { get; set; } = new UnityEvent();
        /// <summary>
        /// Invokes onClick on every click. Unity's Button first checks that it is active and
        /// interactable.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData) => onClick.Invoke();
    }

    /// <summary>A click flips it; a new value raises onValueChanged.</summary>
    public class Toggle : Behaviour, IPointerClickHandler
    {
        bool value;
        public UnityEvent<bool> onValueChanged { get; set; } = new UnityEvent<bool>();

        public bool isOn
        {
            get => value;
            set
            {
                if (this.value == value) return;
                this.value = value;
                onValueChanged.Invoke(value);
            }
        }

        /// <summary>
        /// Flips without the interactable check that Unity's Toggle makes.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData) => isOn = !isOn;
    }

    public class Slider : Behaviour
    {
        float current;
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1;
        public float value { get => current; set => current = Math.Clamp(value, minValue, maxValue); }
    }

    public class Scrollbar : Behaviour
    {
        float current = 0.2f;
        public float size { get => current; set => current = Math.Clamp(value, 0, 1); }
    }

    public class ScrollRect : Behaviour
    {
        public bool horizontal { get; set; } = true;
    }
}
