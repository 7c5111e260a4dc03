/*
 * Drives one pooled popup frame with an optional title and either one middle button or a left and
 * right pair. Setup stores the frame name, chooses the titled or untitled layout, and fills in the
 * text. It wires each visible button to Release followed by that button's callback, and then Show
 * fades the frame in and enables interaction. Release fades it out, and Broke then unregisters it
 * from PopupFrameManager, removes every button listener, and returns it to the pool named
 * PopupFramePool or destroys it. Show and Release each stop running coroutines first, so only the
 * latest fade finishes and calls its completion step.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Brinono.UI
{
    /// <summary>
    /// The CanvasGroup carries both the fade alpha and the interactable flag.
    /// </summary>
    [RequireComponent(typeof(CanvasGroup))]
    public class PopupFrame : MonoBehaviour
    {
        /// <summary>
        /// 标题将的Object
        /// </summary>
        [SerializeField]
        private GameObject _titleFrame;

        /// <summary>
        /// 无标题将的Object
        /// </summary>
        [SerializeField]
        private GameObject _notTitleFrame;

        /// <summary>
        /// 标题将内的文字物件
        /// </summary>
        [SerializeField]
        private Text _titleText;

        /// <summary>
        /// 标题将的文字物件
        /// </summary>
        [SerializeField]
        private Text _contentText;

        /// <summary>
        /// 无标题将的文字物件
        /// </summary>
        [SerializeField]
        private Text _notTitleContentText;
        /// <summary>
        /// 左边button的Text物件
        /// </summary>
        [SerializeField]
        private Text _leftButtonText;

        /// <summary>
        /// 右边button的Text物件
        /// </summary>
        [SerializeField]
        private Text _rightButtonText;

        /// <summary>
        /// 中间button的Text物件
        /// </summary>
        [SerializeField]
        private Text _midButtonText;

        /// <summary>
        /// 左边的Button
        /// </summary>
        [SerializeField]
        private Button _leftButton;

        /// <summary>
        /// 右边的Button
        /// </summary>
        [SerializeField]
        private Button _rightButton;

        /// <summary>
        /// 中间的Button
        /// </summary>
        [SerializeField]
        private Button _midButton;
        
        /// <summary>
        /// 缓存的GameObject
        /// </summary>
		private GameObject _cacheGameObject;

        /// <summary>
        /// 缓存的Transform
        /// </summary>
        private RectTransform _cacheTransform;

        /// <summary>
        /// 缓存的CanvasGroup
        /// </summary>
        private CanvasGroup _cacheCanvasGroup;

        /// <summary>
        /// 此PopupFrame的名称
        /// </summary>
        private string _frameName;

        //取得缓存的 GameObject
        public GameObject CacheGameObject
        {
            get
            {
                if(_cacheGameObject == null)
                {
                    _cacheGameObject = this.gameObject;
                }

                return _cacheGameObject;
            }
        }

        //取得缓存的 Transform
        public RectTransform CacheTransform
        {
            get
            {
                if(_cacheTransform == null)
                {
                    _cacheTransform = GetComponent<RectTransform>();
                }

                return _cacheTransform;
            }
        }

        //取得缓存的 CanvasGroup
        public CanvasGroup CacheCanvasGroup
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

        //取得Popup frame 的 名称
        public string FrameName
        {
            get
            {
                return _frameName;
            }
        }

        //设置对应
        public void Setup(string frameName, PopupFrameSetting setting)
        {
            // This name is what Compare checks against.
            _frameName = frameName;

            // Interaction and alpha are reset before the content changes, so a frame reused from
            // the pool starts hidden and inert.
            SetInteractable(false);
            CacheCanvasGroup.alpha = 0;

            // A null or empty title shows the untitled layout; any other title shows the titled
            // one.
            if(setting.Title == null || setting.Title == string.Empty)
            {
                _titleFrame.SetActive(false);
                _notTitleFrame.SetActive(true);
            }
            else
            {
                _titleFrame.SetActive(true);
                _notTitleFrame.SetActive(false);
                _titleText.text = setting.Title;
            }

            // Both content labels get the text, so whichever layout is active shows it.
            _contentText.text = setting.Content;
            _notTitleContentText.text = setting.Content;

            switch(setting.FrameType)
            {
                case PopupFrameType.Normal:
                {
                    _leftButton.gameObject.SetActive(false);
                    _rightButton.gameObject.SetActive(false);
                    _midButton.gameObject.SetActive(true);

                    // Normal uses ButtonText[0] and ButtonClickEvents[0]; ADs uses entries 0 and 1
                    // for left and right. The setting must supply that many of each.
                    _midButtonText.text = setting.ButtonText[0];
                    _midButton.onClick.AddListener
                    (
                        () =>
                        {
                            // Release runs before the callback, so the frame has already started
                            // closing when the callback runs.
                            Release();

                            // A null entry is skipped, so a button can simply close the frame.
                            if(setting.ButtonClickEvents[0] != null)
                            {
                                setting.ButtonClickEvents[0]();
                            }
                        }
                    );
                }
                break;

                case PopupFrameType.ADs:
                {
                    _leftButton.gameObject.SetActive(true);
                    _rightButton.gameObject.SetActive(true);
                    _midButton.gameObject.SetActive(false);

                    _leftButtonText.text = setting.ButtonText[0];
                    _rightButtonText.text = setting.ButtonText[1];

                    _leftButton.onClick.AddListener
                    (
                        () =>
                        {
                            Release();

                            if(setting.ButtonClickEvents[0] != null)
                            {
                                setting.ButtonClickEvents[0]();
                            }
                        }
                    );

                    _rightButton.onClick.AddListener
                    (
                        () =>
                        {
                            Release();

                            if(setting.ButtonClickEvents[1] != null)
                            {
                                setting.ButtonClickEvents[1]();
                            }
                        }
                    );
                }
                break;
            }
            Show();
        }

        //设置此Popup Frame是否有效
        public void SetInteractable(bool active)
        {
            // Only interactable changes; blocksRaycasts is left untouched.
            CacheCanvasGroup.interactable = active;
        }
        
        //显示
        private void Show()
        {
            //停止协程
            StopAllCoroutines();

            //设置按钮无效
            SetInteractable(false);
            CacheCanvasGroup.alpha = 0;

            // Activation comes after alpha is set to 0, so a pooled frame appears from
            // transparent. Interaction is enabled only when the fade-in ends.
            CacheGameObject.SetActive(true);
            StartCoroutine
            (
                FadeAnimation
                (
                    true,
                    new Action
                    (
                        () =>
                        {
                            SetInteractable(true);
                        }
                    )
                )
            );
        }

        /// <summary>
        /// 放弃时的调用函数
        /// </summary>
        public void Release()
        {
            //停止协程
            StopAllCoroutines();

            //设置按钮无效
            SetInteractable(false);
            // Alpha is not reset here, so the fade-out starts from whatever alpha the frame has,
            // including partway through a fade-in.
            StartCoroutine
            (
                FadeAnimation
                (
                    false,
                    new Action
                    (
                        () =>
                        {
                            Broke();
                        }
                    )
                )
            );
        }

        //销毁时的函数
        private void Broke()
        {
            // Unregistering and removing listeners happen before pooling, so a reused frame starts
            // with no old callbacks and the AddListener calls in Setup do not stack.
            PopupFrameManager.UnRegister(this);
            _rightButton.onClick.RemoveAllListeners();
            _leftButton.onClick.RemoveAllListeners();
            _midButton.onClick.RemoveAllListeners();

            Common.Pool.BasePool pool = Common.Pool.PoolManager.GetPool("PopupFramePool");
            // A missing pool or a PushObject that returns false both fall back to destroying the
            // GameObject. Only an accepted push keeps the object, inactive.
            if(pool == null)
            {
                Destroy(CacheGameObject);
            }
            else if(pool.PushObject(this))
            {
                CacheGameObject.SetActive(false);
            }
            else
            {
                Destroy(CacheGameObject);
            }
        }

        //渐渐显示
        private IEnumerator FadeAnimation(bool isShow, Action finishedEventHandler)
        {
            float time = 0;
            const float duration = 0.15f;

            float startAlpha = CacheCanvasGroup.alpha;
            float endAlpha;
            
            if(isShow)
            {
                endAlpha = 1;
            }
            else
            {
                endAlpha = 0;
            }

            // The fade length scales with the alpha distance: fading out from 0.4 takes 0.4 times
            // 0.15 = 0.06 s. When start equals end the loop is skipped, so the division below
            // never sees zero and the callback runs at once.
            float finalDuration = Mathf.Abs(endAlpha - startAlpha) * duration;
            while (time < finalDuration)
            {
                // The first step waits a frame and uses t = 0. Time is added after each lerp, so
                // alpha stays short of endAlpha until the assignment after the loop.
                yield return null;

                CacheCanvasGroup.alpha = Mathf.Lerp(startAlpha, endAlpha, time / finalDuration);
                time += Time.unscaledDeltaTime;
            }
            CacheCanvasGroup.alpha = endAlpha;

            if (finishedEventHandler != null)
            {
                finishedEventHandler();
            }
        }

        //判定是否名子相同
        public bool Compare(string frameName)
        {
            // Plain string equality, so two null names also match.
            if(FrameName == frameName)
            {
                return true;
            }
            return false;
        }

        //退出时的按钮
        public void Exit()
        {
            // Follows the same path as a button press, but calls no button callback.
            Release();
        }
    }
}
