// Stand-in for Unity's UI (not Unity itself): images, texts, buttons, scrollbars, sliders, input
// fields and canvases hold their values; the host shows them and clicks the buttons.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    /// <summary>
    /// Imitates Unity's UnityEvent and UI components as value holders that give the host a line to
    /// show.
    /// </summary>
    public delegate void UnityAction();

    public class UnityEvent
    {
        List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);
        public void Invoke()
        {
            foreach (UnityAction call in calls.ToArray()) Engine.Guard(() => call());
        }
    }
}

namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        public override string Show() => enabled ? null : "canvas off";
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public override string Show() => (enabled ? "" : "off ") + "sprite=" + (sprite == null ? "none" : sprite.name)
            + (color == Color.white ? "" : " color=" + color);
    }

    public class Text : Graphic
    {
        public string text = "";
        public override string Show() => text == "" ? null : "\"" + text + "\"";
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
        public Image image => GetComponent<Image>();
        public bool IsActive() => enabled && gameObject.activeInHierarchy;
    }

    public class Button : Selectable
    {
        public UnityEvent onClick = new UnityEvent();
        public override string Show() => interactable ? null : "locked";
    }

    public class Scrollbar : Selectable
    {
        float current;
        public float value { get => current; set => current = Math.Clamp(value, 0, 1); }
        public override string Show() => "value=" + current;
    }

    public class Slider : Selectable
    {
        /// <summary>
        /// This stub never clamps value, unlike Unity's Slider, which keeps it between minValue and
        /// maxValue.
        /// </summary>
        public float value;
        public override string Show() => "value=" + value;
    }

    public class InputField : Selectable
    {
        public string text = "";
        public override string Show() => "input=\"" + text + "\"";
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour { }
}
