// Stand-in for the Unity engine (Input, KeyCode): the host says which keys are held in each frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Z,
        X,
        Escape,
        LeftShift,
        UpArrow,
        DownArrow,
        LeftArrow,
        RightArrow,
    }

    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);

        // True in the first frame that the key is held.
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        internal static void hold(KeyCode[] keys)
        {
            down.Clear();
            foreach (var key in keys)
            {
                if (!held.Contains(key)) down.Add(key);
            }
            held = new HashSet<KeyCode>(keys);
        }
    }
}
