// Stand-in for UnityEngine (Unity engine): MonoBehaviour, the base of the game's scripts. Messages (Awake, Start,
// Update, ...) are called by the stand-in's player loop (StandInEngine); Invoke and coroutines run in simulated time.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken, m_Started, m_OnEnableCalled;
        internal object m_Messages;         // the messages its class has, found once (StandInEngine)

        public void Invoke(string methodName, float time) => StandInEngine.AddInvoke(this, methodName, time, -1f);

        public void InvokeRepeating(string methodName, float time, float repeatRate) => StandInEngine.AddInvoke(this, methodName, time, repeatRate);

        public void CancelInvoke() => StandInEngine.CancelInvoke(this, null);

        public void CancelInvoke(string methodName) => StandInEngine.CancelInvoke(this, methodName);

        public bool IsInvoking(string methodName) => StandInEngine.IsInvoking(this, methodName);

        public Coroutine StartCoroutine(IEnumerator routine) => StandInEngine.StartCoroutine(this, routine);

        public void StopAllCoroutines() => StandInEngine.StopCoroutines(this);

        public static void print(object message) => Debug.Log(message);
    }
}
