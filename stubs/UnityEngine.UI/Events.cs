// Stand-in for UnityEngine.Events (Unity engine): UnityAction and UnityEvent, a list of callbacks that
// Invoke calls in the order they were added.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    [Serializable]
    public abstract class UnityEventBase
    {
        // Listeners added from code; not serialized, as in Unity.
        [NonSerialized] internal List<UnityAction> calls = new List<UnityAction>();

        // Removes the listeners added from code.
        public void RemoveAllListeners() => calls.Clear();
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public UnityEvent() { }

        public void AddListener(UnityAction call) => calls.Add(call);

        public void RemoveListener(UnityAction call) => calls.Remove(call);

        // Listeners added or removed during the call take effect on the next Invoke.
        public void Invoke()
        {
            foreach (UnityAction call in calls.ToArray())
                call();
        }
    }
}
