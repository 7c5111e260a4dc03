// Stand-in for UnityEngine (Unity engine): what a coroutine can wait on (YieldInstruction, WaitForSeconds,
// WaitUntil, AsyncOperation) and Coroutine, the handle StartCoroutine returns.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal object m_Waiting;          // what the routine yielded last
        internal double m_ResumeAt;          // for WaitForSeconds, in scaled time
        internal bool m_Done;
        internal int m_StepFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Stack.Push(routine);
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    // As Unity's, a nested routine that goes on (one step a frame) while the predicate is false.
    public sealed class WaitUntil : IEnumerator
    {
        readonly Func<bool> m_Predicate;
        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
        object IEnumerator.Current => null;
        bool IEnumerator.MoveNext() => !m_Predicate();
        void IEnumerator.Reset() { }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal float m_Progress;
        internal bool m_IsDone;
        public bool isDone => m_IsDone;
        public float progress => m_Progress;
        public bool allowSceneActivation { get; set; } = true;
    }
}
