// Stand-in for the Unity engine: Input, whose values the host sets through the stand-in's own setters.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum KeyCode { None = 0, Escape = 27 }

    public struct Touch
    {
        public TouchPhase phase { get; }
        public Vector2 position { get; }
        public Vector2 deltaPosition { get; }
        // The stand-in's own constructor, for the host.
        public Touch(TouchPhase phase, Vector2 position, Vector2 deltaPosition)
        {
            this.phase = phase; this.position = position; this.deltaPosition = deltaPosition;
        }
    }

    public static class Input
    {
        static Vector3 mouse;
        static bool[] held = new bool[3], down = new bool[3], up = new bool[3];
        static Touch[] touches = new Touch[0];
        static Dictionary<string, float> axes = new Dictionary<string, float>();
        static Vector2 scroll;
        static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static Vector3 mousePosition => mouse;
        public static Vector2 mouseScrollDelta => scroll;
        public static int touchCount => touches.Length;
        // As in Unity, a button pressed during this frame reads as held (a Tap too).
        public static bool GetMouseButton(int button) => held[button] || down[button];
        public static bool GetMouseButtonDown(int button) => down[button];
        public static bool GetMouseButtonUp(int button) => up[button];
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

        // ---- the stand-in's own setters, for the host ----
        public static void SetMousePosition(Vector3 p) { mouse = p; }
        // Mouse button 0 goes down and up at that point during the next frame.
        public static void Tap(Vector3 screenPos) { mouse = screenPos; down[0] = true; up[0] = true; }
        public static void SetMouseButton(int button, bool isHeld)
        {
            if (isHeld && !held[button]) down[button] = true;
            if (!isHeld && held[button]) up[button] = true;
            held[button] = isHeld;
        }
        // Kept until set again.
        public static void SetTouches(params Touch[] t) { touches = t ?? new Touch[0]; }
        // Kept until set again.
        public static void SetAxis(string name, float v) { axes[name] = v; }
        // For the next frame only.
        public static void SetScroll(Vector2 d) { scroll = d; }
        // For the next frame only.
        public static void SetKeyDown(KeyCode k) { keysDown.Add(k); }

        internal static void EndFrame()
        {
            Array.Clear(down); Array.Clear(up);
            scroll = Vector2.zero;
            keysDown.Clear();
        }
        internal static void Reset()
        {
            EndFrame();
            Array.Clear(held);
            mouse = Vector3.zero;
            touches = new Touch[0];
            axes.Clear();
        }
    }
}
