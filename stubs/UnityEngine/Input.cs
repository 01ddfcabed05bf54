// Stand-in for the Unity engine: the keys held in the current and the previous frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        /// <summary>
        /// Unity's KeyCode has many more keys, with other numeric values; Space is 0 here.
        /// </summary>
        Space, UpArrow, DownArrow, RightArrow, LeftArrow, W, A, S, D, Alpha1, Alpha2, Alpha3, Keypad1, Keypad2, Keypad3
    }

    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>();
        static HashSet<KeyCode> before = new HashSet<KeyCode>();

        internal static void Hold(KeyCode[] keys)
        {
            before = held;
            held = new HashSet<KeyCode>(keys);
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
        public static bool GetKeyUp(KeyCode key) => before.Contains(key) && !held.Contains(key);
    }
}
