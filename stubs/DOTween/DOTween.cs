// Stand-in for DOTween (DG.Tweening, Demigiant): DOTween.To, the generic way to tween a value. Like DOTween's,
// a tween made this way has no target, so DOKill on a component does not stop it.
using DG.Tweening.Core;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            var tween = new Tweener(getter, setter, endValue, duration);
            DOTweenRunner.Add(tween);
            return tween;
        }
    }
}
