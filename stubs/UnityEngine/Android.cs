// Stands in for Unity's Android bridge and for the Android side behind it: the game's Java helper
// class and the ad and sign-in SDKs that it calls, which are not rebuilt. The helper answers from
// values that the host sets, and records the calls that it is sent; it shows no ads.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class AndroidJNI
    {
        /// <summary>
        /// There is no JVM here, so there is nothing to attach.
        /// </summary>
        public static void AttachCurrentThread()
        {
        }
    }

    public class AndroidJavaObject
    {
        /// <summary>
        /// What the helper's methods answer, by method name.
        /// </summary>
        public static readonly Dictionary<string, object> Answers = new Dictionary<string, object>();
        /// <summary>
        /// Every call that the helper has been sent, in order.
        /// </summary>
        public static readonly List<(string Method, object[] Args)> Calls = new List<(string, object[])>();

        public string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return (T)Answers[methodName];
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Debug.Log("[" + this.className + "] " + methodName + "(" + string.Join(", ", args) + ")");
            Calls.Add((methodName, args));
        }
    }
}
