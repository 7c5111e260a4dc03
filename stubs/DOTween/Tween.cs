// Stand-in for DOTween (DG.Tweening, Demigiant): Tween/Tweener and the delegates the game's tweens use.
// A tween moves a float from its value at start (after the delay) to the end value over the duration with
// DOTween's default ease (OutQuad), on the player loop, then sets the end value and calls OnComplete.
namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T value);
}

namespace DG.Tweening
{
    using DG.Tweening.Core;

    public delegate void TweenCallback();

    public abstract class Tween
    {
        internal object target;
        internal float delay, duration, elapsed;
        internal bool independentUpdate, started, killed;
        internal TweenCallback onComplete;

        internal abstract void Begin();
        internal abstract void Apply(float t);

        // Advances the tween by dt seconds; true once it has finished.
        internal bool Step(float dt)
        {
            if (delay > 0f)
            {
                delay -= dt;
                if (delay > 0f) return false;
                dt = -delay;
                delay = 0f;
            }
            if (!started)
            {
                started = true;
                Begin();
            }
            elapsed += dt;
            if (elapsed < duration)
            {
                float t = elapsed / duration;
                Apply(-t * (t - 2f));
                return false;
            }
            Apply(1f);
            return true;
        }
    }

    public class Tweener : Tween
    {
        readonly DOGetter<float> m_Getter;
        readonly DOSetter<float> m_Setter;
        readonly float m_End;
        float m_Start;

        internal Tweener(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            m_Getter = getter;
            m_Setter = setter;
            m_End = endValue;
            this.duration = duration;
        }

        internal override void Begin() => m_Start = m_Getter();

        internal override void Apply(float t) => m_Setter(m_Start + (m_End - m_Start) * t);
    }
}
