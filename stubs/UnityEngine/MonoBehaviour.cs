// Stands in for Unity's MonoBehaviour: the coroutines that a component starts, stepped by Host.Frame.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        internal bool started;
        readonly List<(IEnumerator Routine, object Yielded, int Frame, double Until)> routines = new List<(IEnumerator, object, int, double)>();

        /// <summary>
        /// Runs the routine to its first yield at once; Host.Frame steps it on from there.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (!routine.MoveNext())
                return;
            object yielded = routine.Current;
            double until = yielded is WaitForSeconds wait ? Host.Time + wait.seconds : 0;
            this.routines.Add((routine, yielded, Host.FrameCount, until));
        }

        internal void RunCoroutines()
        {
            foreach (var step in this.routines.ToArray())
            {
                // A routine moves on in a later frame than the one it yielded in, once what it
                // yielded is over.
                bool over = step.Yielded is WWW www ? www.isDone : Host.Time >= step.Until;
                if (step.Frame == Host.FrameCount || !over)
                    continue;
                this.routines.Remove(step);
                this.StartCoroutine(step.Routine);
            }
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
