// Stands in for Unity's Input: a key is down in the frame after Host.PressKey.
namespace UnityEngine
{
    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Host.keyDown == key;
        }
    }

    public enum KeyCode
    {
        Escape = 27
    }
}
