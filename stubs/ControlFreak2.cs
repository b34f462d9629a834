// Stand-in for Control Freak 2's touch controls: there is no touch screen; the host names the key or button
// pressed in the current frame.
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        public static string pressed;

        public static bool GetButtonDown(string buttonName) => pressed == buttonName;

        public static bool GetKeyDown(KeyCode key) => pressed == key.ToString();
    }
}
