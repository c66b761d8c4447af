// Stand-in for the Unity engine's Input, Touch and TouchPhase (touches and mouse fed by the host).
using System;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public TouchPhase phase;
        public Vector2 position;
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        static Touch[] s_Touches = new Touch[0];
        static Vector3 s_MousePosition;
        static bool s_MouseHeld, s_MouseHeldLastFrame, s_MouseDown;

        // Host side: the touches seen by the game until they are set again.
        public static void SetTouches(params Touch[] touches) { s_Touches = (Touch[])touches.Clone(); }
        public static void ClearTouches() { s_Touches = new Touch[0]; }
        // Host side: mouse position and whether the left button is held from the next frame on.
        public static void SetMouse(Vector3 position, bool held) { s_MousePosition = position; s_MouseHeld = held; }

        public static int touchCount { get { return s_Touches.Length; } }
        public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }
        public static Touch GetTouch(int index) { return s_Touches[index]; }

        public static Vector3 mousePosition { get { return s_MousePosition; } }
        public static bool GetMouseButtonDown(int button) { return button == 0 && s_MouseDown; }

        internal static void NewFrame()
        {
            s_MouseDown = s_MouseHeld && !s_MouseHeldLastFrame;
            s_MouseHeldLastFrame = s_MouseHeld;
        }

        internal static void Reset()
        {
            s_Touches = new Touch[0];
            s_MousePosition = Vector3.zero;
            s_MouseHeld = s_MouseHeldLastFrame = s_MouseDown = false;
        }
    }
}
