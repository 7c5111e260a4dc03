// Stand-in for DOTween (DG.Tweening, Demigiant): the shortcut extensions the game calls (DOFade on a
// CanvasGroup and DOAnchorPosX on a RectTransform from DOTweenModuleUI, DOKill from ShortcutExtensions)
// and the settings OnComplete, SetDelay and SetUpdate from TweenSettingsExtensions.
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTweenModuleUI
    {
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            Tweener tween = DOTween.To(() => target.alpha, x => target.alpha = x, endValue, duration);
            tween.target = target;
            return tween;
        }

        public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration)
        {
            Tweener tween = DOTween.To(() => target.anchoredPosition.x,
                x => target.anchoredPosition = new Vector2(x, target.anchoredPosition.y), endValue, duration);
            tween.target = target;
            return tween;
        }
    }

    public static class ShortcutExtensions
    {
        // Kills the tweens whose target is this component, without completing them; gives how many.
        public static int DOKill(this Component target) => DOTweenRunner.Kill(target);
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            if (!t.started) t.delay = delay;
            return t;
        }

        // true: plays on unscaled time, so it goes on while Time.timeScale is 0.
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t.independentUpdate = isIndependentUpdate;
            return t;
        }
    }
}
