// Stands in for the Unity engine's player loop, which a game never calls: the hooks through which
// the example and the tests do the engine's part, with a frame clock that moves by a fixed step.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public const double Step = 0.05;
        public static int FrameCount;
        internal static readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
        internal static KeyCode? keyDown;
        static KeyCode? keyPressed;

        public static double Time
        {
            get { return FrameCount * Step; }
        }

        /// <summary>
        /// The key is down in the next frame only.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            keyPressed = key;
        }

        /// <summary>
        /// One frame for every component: Start before its first Update, then Update, then its
        /// coroutines.
        /// </summary>
        public static void Frame()
        {
            FrameCount += 1;
            keyDown = keyPressed;
            keyPressed = null;
            MonoBehaviour[] all = components.ToArray();
            foreach (MonoBehaviour component in all)
            {
                if (!component.started)
                {
                    component.started = true;
                    Send(component, "Start");
                }
            }
            foreach (MonoBehaviour component in all)
                Send(component, "Update");
            foreach (MonoBehaviour component in all)
                component.RunCoroutines();
            keyDown = null;
        }

        /// <summary>
        /// Unloads the scene: no components, the clock at 0, and the helper's answers and calls
        /// cleared.
        /// </summary>
        public static void Reset()
        {
            components.Clear();
            FrameCount = 0;
            keyPressed = null;
            AndroidJavaObject.Answers.Clear();
            AndroidJavaObject.Calls.Clear();
        }

        internal static void Send(MonoBehaviour component, string message)
        {
            MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
