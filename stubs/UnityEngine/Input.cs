// Stand-in for the Unity engine: input; nothing is pressed unless a test presses it with Input.SetKey
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static int changedFrame = -1;

        public static Vector3 mousePosition { get; set; }

        // Presses or releases a key; GetKeyDown/GetKeyUp report it during the next frame.
        public static void SetKey(KeyCode key, bool pressed)
        {
            if (Time.frameCount >= changedFrame) { down.Clear(); up.Clear(); }
            changedFrame = Time.frameCount + 1;
            if (pressed && held.Add(key)) down.Add(key);
            if (!pressed && held.Remove(key)) up.Add(key);
        }
        static void Expire()
        {
            if (Time.frameCount > changedFrame) { down.Clear(); up.Clear(); }
        }

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { Expire(); return Time.frameCount == changedFrame && down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { Expire(); return Time.frameCount == changedFrame && up.Contains(key); }
    }

    public enum KeyCode { None = 0, Escape = 27, G = 103, Q = 113, V = 118 }
}
