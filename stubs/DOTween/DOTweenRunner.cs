// Stand-in for DOTween (DG.Tweening, Demigiant): the hidden "[DOTween]" object whose Update plays every tween,
// made on first use, kept across scene loads, and made again (dropping the old tweens) after the engine
// destroyed it.
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using UnityEngine;

namespace DG.Tweening
{
    internal class DOTweenRunner : MonoBehaviour
    {
        static DOTweenRunner s_Runner;
        static readonly List<Tween> s_Tweens = new List<Tween>();

        internal static void Add(Tween tween)
        {
            if (s_Runner == null)
            {
                s_Tweens.Clear();
                var go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                s_Runner = go.AddComponent<DOTweenRunner>();
            }
            s_Tweens.Add(tween);
        }

        internal static int Kill(object target)
        {
            int count = 0;
            foreach (Tween tween in s_Tweens)
            {
                if (tween.killed || !ReferenceEquals(tween.target, target)) continue;
                tween.killed = true;
                count++;
            }
            s_Tweens.RemoveAll(t => t.killed);
            return count;
        }

        void Update()
        {
            ExceptionDispatchInfo failure = null;
            foreach (Tween tween in s_Tweens.ToArray())
            {
                if (tween.killed) continue;
                // As DOTween's safe mode does, a tween whose target was destroyed is dropped.
                if (tween.target is UnityEngine.Object o && o == null)
                {
                    tween.killed = true;
                    continue;
                }
                try
                {
                    if (!tween.Step(tween.independentUpdate ? Time.unscaledDeltaTime : Time.deltaTime)) continue;
                    tween.killed = true;
                    tween.onComplete?.Invoke();
                }
                catch (Exception e)
                {
                    tween.killed = true;
                    failure ??= ExceptionDispatchInfo.Capture(e);
                }
            }
            s_Tweens.RemoveAll(t => t.killed);
            // The other tweens still played this frame; the first fault goes on to the engine's loop.
            failure?.Throw();
        }
    }
}
