// Stand-in for the Unity engine's UI (UnityEngine.UI): components keep the values the game sets; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public abstract class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        /// <summary>
        /// Any value is stored here, unlike Unity, which clamps fillAmount to 0..1.
        /// </summary>
        public float fillAmount { get; set; } = 1;
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();
            public void AddListener(Action call) => listeners.Add(call);
            public void Invoke() { foreach (Action a in listeners.ToArray()) a(); }
            internal ButtonClickedEvent Copy() { ButtonClickedEvent e = new ButtonClickedEvent(); e.listeners.AddRange(listeners); return e; }
        }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class InputField : Selectable
    {
        public string text { get; set; } = "";
    }

    public class Outline : MonoBehaviour
    {
        public Color effectColor { get; set; } = new Color(0, 0, 0, 0.5f);
    }
}
