// Stand-in for vp_Timer (the timer script of the UFPS package): vp_Timer.In schedules a callback on the player
// loop, in scaled game time, from a hidden "Timers" object kept across scene loads (made again after the engine
// destroyed it, dropping the old timers).
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using UnityEngine;

public class vp_Timer : MonoBehaviour
{
    public delegate void Callback();

    // A handle the caller may pass in to refer to the timer; the game passes none.
    public class Handle
    {
    }

    class Event
    {
        internal Callback function;
        internal float due, interval;
        internal int left;   // iterations still to run; 0 = without end
    }

    static vp_Timer s_Runner;
    static readonly List<Event> s_Events = new List<Event>();

    // Calls callback after delay seconds, then iterations - 1 more times every interval seconds
    // (interval below 0: the delay; iterations 0: repeats without end).
    public static void In(float delay, Callback callback, int iterations = 1, float interval = -1f, Handle timerHandle = null)
    {
        if (s_Runner == null)
        {
            s_Events.Clear();
            var go = new GameObject("Timers");
            DontDestroyOnLoad(go);
            s_Runner = go.AddComponent<vp_Timer>();
        }
        s_Events.Add(new Event
        {
            function = callback,
            due = Math.Max(0f, delay),
            interval = interval < 0f ? Math.Max(0f, delay) : interval,
            left = Math.Max(0, iterations),
        });
    }

    void Update()
    {
        ExceptionDispatchInfo failure = null;
        foreach (Event e in s_Events.ToArray())
        {
            e.due -= Time.deltaTime;
            if (e.due > 0f) continue;
            if (e.left > 0 && --e.left == 0) s_Events.Remove(e);
            else e.due += e.interval;
            try
            {
                e.function?.Invoke();
            }
            catch (Exception ex)
            {
                failure ??= ExceptionDispatchInfo.Capture(ex);
            }
        }
        // The other timers still ran this frame; the first fault goes on to the engine's loop.
        failure?.Throw();
    }
}
