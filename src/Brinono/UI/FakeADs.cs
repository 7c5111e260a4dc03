/*
 * Simulates a timed advertisement screen. Watch or Show adds the caller's handler to AdsFinished,
 * resets the countdown, and slides _container up from below. Only after the slide does input turn
 * on and the object register with UpdateManager; each UpdateMe then counts _time down and
 * refreshes the label. When the time runs out, or Success, Failure or Exit is called, Finished
 * unregisters the object, zeroes the label, slides the container out upward and passes the result
 * to the handlers collected since the last finish.
 */
using System.Collections;
using System;
using UnityEngine;
using UnityEngine.UI;

using Brinono.Common.Singleton;
using Brinono.Common.UpdateManager;
using Brinono.Utilities;
using Brinono.Helpers;

namespace Brinono.UI
{
    /// <summary>
    /// 假的广告界面
    /// </summary>
    [RequireComponent(typeof(CanvasGroup))]
    [RequireComponent (typeof (Canvas))]
    [RequireComponent (typeof (CanvasScaler))]
    [RequireComponent (typeof (GraphicRaycaster))]
    public class FakeADs : DDOLSingleton<FakeADs>, IUpdatable
    {
        /// <summary>
        /// 广告结束时的delegate
        /// </summary>
        public static event ADsFinishedEventHandler AdsFinished;

        /// <summary>
        /// 假的广告容器
        /// </summary>
        [SerializeField]
        private RectTransform _container;

        /// <summary>
        /// 时间文字
        /// </summary>
        [SerializeField]
        private Text _timeText;

        /// <summary>
        /// 缓存的Rect
        /// </summary>
        private RectTransform _cacheRectTransform;

        /// <summary>
        /// 缓存的CanvasGroup
        /// </summary>
        private CanvasGroup _cacheCanvasGroup;
        
        /// <summary>
        /// 持续时间
        /// </summary>
        [SerializeField]
        private ClockTime _duration = new ClockTime(0, 0, 10, 0);

        /// <summary>
        /// 目前进行的时间
        /// </summary>
        private ClockTime _time = new ClockTime();

        //取得RectTransform
        private RectTransform CacheRectTransform
        {
            get
            {
                if(_cacheRectTransform == null)
                {
                    _cacheRectTransform = GetComponent<RectTransform>();
                }

                return _cacheRectTransform;
            }
        }

        //取得CanvasGroup
        private CanvasGroup CacheCanvasGroup
        {
            get
            {
                if(_cacheCanvasGroup == null)
                {
                    _cacheCanvasGroup = GetComponent<CanvasGroup>();
                }
                
                return _cacheCanvasGroup;
            }
        }

        /// <summary>
        /// 假的广告界面，直接透过这行代码进行调用
        /// </summary>
        /// <param name="finishedEventhandler">广告结束时的回调</param>
        public static void Watch(ADsFinishedEventHandler finishedEventhandler = null)
        {
            Instance.Show(finishedEventhandler);
        }

        //初始化值
        protected override void OnInit()
        {
            // Input stays off until the slide-in ends. _time is rebuilt from _duration, so
            // UpdateMe decrements _time and leaves the configured length alone.
            SetInteractable(false);
            _time = new ClockTime(_duration);
            UpdateTimeUI(_duration);
        }

        /// <summary>
        /// Runs each time UpdateManager ticks it, which can only happen from the end of the
        /// slide-in until Finished unregisters it.
        /// </summary>
        public void UpdateMe()
        {
            //取得目前时间
            _time.Milliseconds -= TimeHelper.UnscaleDeltaTime2MilliSecond;

            //设置时间格式
            UpdateTimeUI(_time);

            //判断时间是否已到=>判定成功
            if(_time.IsTimeOver())
            {
                 //告知已经成功
                Finished(ADsFinishedResult.Success);
            }
        }

        //更新时间器
        private void UpdateTimeUI(ClockTime time)
        {
            //格式化秒数
            string strSeconds = time.Seconds.ToString().PadLeft(2, '0');

            //格式化毫秒数
            string strMillisecond = time.Milliseconds.ToString().PadLeft(2, '0');

            //裁剪毫秒数，避免超过2个字节
            strMillisecond = strMillisecond.Substring(0, 2);

            // Only seconds and the first two digits of the milliseconds are shown; for example, 5
            // s and 340 ms becomes 05:34. Minutes are not part of the label.
            _timeText.text = strSeconds + ":" + strMillisecond;
        }

        //设置互动性
        private void SetInteractable(bool active)
        {
            // blocksRaycasts is switched together with interactable, so while inactive the overlay
            // does not catch clicks.
            CacheCanvasGroup.blocksRaycasts = active;
            CacheCanvasGroup.interactable = active;
        }

        /// <summary>
        /// 显示
        /// </summary>
        public void Show(ADsFinishedEventHandler finishedEventhandler)
        {
            // Handlers are added with +=, so repeated calls before a finish stack up and each is
            // called on that finish; Hide then clears them all.
            AdsFinished += finishedEventhandler;
            
            //初始化
            Init();

            // A slide-out still running from the last finish must not end this showing.
            StopAllCoroutines();

            //开始动画
            StartCoroutine
            (
                MoveAnimation
                (
                    true,
                    new Action
                    (
                        () =>
                        {
                            SetInteractable(true);
                            UpdateManager.RegisterUpdatable(this);
                        }
                    )
                )
            );
        }

        /// <summary>
        /// 显示
        /// </summary>
        public void Show()
        {
            Show(null);
        }

        /// <summary>
        /// 隐藏
        /// </summary>
        private void Hide()
        {
            // Clearing drops every handler, including the ones added through Show; Finished has
            // already taken its copy.
            AdsFinished = null;
            SetInteractable(false);
            //结束动画
            StartCoroutine
            (
                MoveAnimation
                (
                    false,
                    new Action
                    (
                        () =>
                        {
                            // Alpha is zeroed only after the slide-out completes, because
                            // MoveAnimation sets it to 1 when it starts.
                            CacheCanvasGroup.alpha = 0;
                        }
                    )
                )
            );
        }

        //结束广告
        private void Finished(ADsFinishedResult result)
        {
            UpdateManager.UnRegisterUpdatable(this);

            UpdateTimeUI(new ClockTime(0, 0, 0, 0));

            // The handler is copied before Hide because Hide sets AdsFinished to null. It is
            // invoked once the slide-out has started, not after it has ended.
            ADsFinishedEventHandler handler = AdsFinished;

            //开始隐藏
            Hide();

            if (handler != null)
            {
                handler(result);
            }
        }

        //滑动广告窗口，isShow指显示标志
        private IEnumerator MoveAnimation(bool isShow, Action finishedEventHandler)
        {
            float time = 0;
            const float duration = 0.15f;

            Vector3 startPos;
            Vector3 endPos;

            // Showing slides from one full height below to zero, and hiding slides from zero to
            // one height above. Example: with a height of 1920, the show starts at y -1920.
            if (isShow)
            {
                //开始位置(屏幕的最下方)
                startPos = new Vector3(0, -CacheRectTransform.sizeDelta.y, 0);

                //最终的位置
                endPos = Vector3.zero;
            }
            else
            {
                //开始位置
                startPos = Vector3.zero;

                //最终的位置(屏幕的最上方)
                endPos = new Vector3(0, CacheRectTransform.sizeDelta.y, 0);
            }

            //设置好开始滑动的位置
            _container.anchoredPosition = startPos;
            CacheCanvasGroup.alpha = 1;

            while (time < duration)
            {
                //等待一帧
                yield return null;

                float t = time / duration;
                _container.anchoredPosition = Vector3.Lerp(startPos, endPos, t);
                // Time is added after each lerp, so the final assignment below is what lands the
                // container exactly on endPos.
                time += TimeManager.UnScaleDeltaTime;
            }
            _container.anchoredPosition = endPos;

            if (finishedEventHandler != null)
            {
                // Runs only after the slide completes; StopAllCoroutines in Show discards a
                // pending one along with its slide.
                finishedEventHandler();
            }
        }

        /// <summary>
        /// 成功的广告
        /// </summary>
        public void Success()
        {
            // Success, Failure and Exit all end the ad the same way and differ only in the result
            // passed to the handlers; Exit reports Unknown.
            Finished(ADsFinishedResult.Success);
        }

        /// <summary>
        /// 失败的时候
        /// </summary>
        public void Failure()
        {
            Finished(ADsFinishedResult.Failure);
        }

        /// <summary>
        /// 放弃的时候
        /// </summary>
        public void Exit()
        {
            Finished(ADsFinishedResult.Unknown);
        }
    }
}
