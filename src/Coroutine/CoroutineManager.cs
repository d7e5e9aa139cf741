/*
 * Runs iterator-based coroutines cooperatively. StartCoroutine registers an IEnumerator under a
 * numeric handle, and each call to Execute advances every registered routine by one step, in
 * ascending handle order. A routine that yields another IEnumerator is suspended on its own stack
 * while the yielded one runs, so nested routines finish before their caller resumes. Finished
 * routines are dropped from the dictionary. Handles can be queried or stopped at any time,
 * including from inside a running routine through CurrentCoroutine.
 */
using System.Collections.Generic;
using System;
using System.Collections;

namespace TELRELIN.Coroutine
{
    public class CoroutineManager
    {

        protected class Coroutine
        {
            private IEnumerator currentRoutine;
            /// <summary>
            /// Suspended callers, with the innermost on top; this is empty while the entry routine
            /// itself is running.
            /// </summary>
            private readonly Stack<IEnumerator> stackFrame = new Stack<IEnumerator>();

            public Coroutine(IEnumerator entryPoint)
            {
                currentRoutine = entryPoint;
                m_uFrameCount = 0;
            }

            /// <summary>
            /// Counts Execute calls on this routine, including steps spent inside nested routines
            /// and the step that finds it finished.
            /// </summary>
            public uint m_uFrameCount { get; private set; }


            /// <summary>
            /// Returns false only when the entry routine and every nested one have ended. Returning
            /// from a child costs a step of its own: the parent is restored but not advanced, so it
            /// resumes on the next call.
            /// </summary>
            public bool Execute()
            {
                m_uFrameCount += 1;
                if (currentRoutine.MoveNext()) // 开始执行当前协程
                {
                    // 若当前协程返回了子协程，则先执行子协程
                    IEnumerator next = currentRoutine.Current as IEnumerator;
                    if (next != null)
                    {
                        stackFrame.Push(currentRoutine);
                        currentRoutine = next;
                    }
                }
                else if (stackFrame.Count > 0) // 子协程结束，返回上一层协程
                {
                    currentRoutine = stackFrame.Pop();
                }
                else
                {
                    return false;
                }

                return true;
            }
        }// End of Class

        private uint m_uCurrentCoroutine = 0;
        private SortedDictionary<uint, Coroutine> m_Dict = new SortedDictionary<uint, Coroutine>();

        /// <summary>
        /// Static, so handles are unique across all manager instances; 0 is kept free to mean that
        /// no coroutine is running.
        /// </summary>
        private static uint m_uHandle = 1;

        public uint StartCoroutine(IEnumerator entryPoint)
        {
            // Once the counter wraps past uint.MaxValue to 0, this skips 0, so a returned handle
            // is never 0.
            if (m_uHandle == 0)
            {
                m_uHandle += 1;
            }
            m_Dict.Add(m_uHandle, new Coroutine(entryPoint));
            return m_uHandle++;
        }

        public void StopCoroutine(uint handle)
        {
            m_Dict.Remove(handle);
        }

        public void StopCurrentCoroutine()
        {
            if (m_uCurrentCoroutine != 0)
            {
                StopCoroutine(m_uCurrentCoroutine);
            }
        }
        public bool HaveCoroutine(uint handle)
        {
            Coroutine coroutine;
            return m_Dict.TryGetValue(handle, out coroutine);
        }
        public int GetCoroutineCount()
        {
            return m_Dict.Count;
        }
        public uint GetCoroutineFrameCount(uint handle)
        {
            Coroutine coroutine;
            if (m_Dict.TryGetValue(handle, out coroutine))
            {
                return coroutine.m_uFrameCount;
            }
            // uint.MaxValue signals an unknown or already finished handle.
            return uint.MaxValue;
        }
        public uint CurrentCoroutine { get { return m_uCurrentCoroutine; } }
        public void Execute()
        {
            // Iterates a snapshot so routines can start or stop others during the pass; routines
            // started now first run next pass, and one stopped earlier in this pass is skipped.
            var copyDict = new SortedDictionary<uint, Coroutine>(m_Dict);
            foreach (KeyValuePair<UInt32, Coroutine> iter in copyDict)
            {
                if (!m_Dict.ContainsKey(iter.Key)) continue;
                m_uCurrentCoroutine = iter.Key;
                if (!iter.Value.Execute())
                {
                    m_Dict.Remove(iter.Key);
                }
            }
            // Cleared so that StopCurrentCoroutine called outside a pass does nothing.
            m_uCurrentCoroutine = 0;
        }
    }// END CLASS
}
