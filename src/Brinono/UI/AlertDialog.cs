/*
 * Wraps one pooled alert popup. It caches its own GameObject, RectTransform and CanvasGroup on
 * first access, sets the message text and colors, and switches itself on and off. It also reports
 * the sizes that AlertDialogManager uses to place it. The manager activates it through Show, fades
 * it through CacheCanvasGroup and moves it through CacheTransform, so the object needs a
 * RectTransform and the required CanvasGroup.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Brinono.UI
{
    /// <summary>
    /// 警告的Dialog
    /// </summary>
    [RequireComponent (typeof (CanvasGroup))]
    public class AlertDialog : MonoBehaviour
    {
        /// <summary>
        /// 显示的内容文字
        /// </summary>
        [SerializeField]
        private Text _contentText;

		/// <summary>
		/// 背景的图片
		/// </summary>
		[SerializeField]
		private Image _backgroundImage;
        
        /// <summary>
        /// 背景
        /// </summary>
        [SerializeField]
        private RectTransform _background;

		/// <summary>
		/// 缓存的GameObject
		/// </summary>
		private GameObject _cacheGameObject;

        /// <summary>
        /// 缓存的RectTransform
        /// </summary>
        private RectTransform _cacheTransform;

        /// <summary>
        /// 缓存的CanvasGroup
        /// </summary>
        private CanvasGroup _cacheCanvasGroup;

        private bool first = true;
        //获取缓存GameObject
        public GameObject CacheGameObject
        {
			get
			{
				if(null == _cacheGameObject)
				{
					_cacheGameObject = this.gameObject;
				}
				return _cacheGameObject;
			}
		}

        //获取缓存的RectTransform
        public RectTransform CacheTransform
        {
            get
            {
                if (null == _cacheTransform)
                {
                    _cacheTransform = this.GetComponent<RectTransform>();
                }
                return _cacheTransform;
            }
        }
        //获取缓存的CanvasGroup
        public CanvasGroup CacheCanvasGroup
        {
            get
            {
                if (_cacheCanvasGroup == null)
                {
                    _cacheCanvasGroup = this.GetComponent<CanvasGroup>();
                }
                return _cacheCanvasGroup;
            }
        }

        //获取当前大小
        public Vector2 Size
        {
            get
            {
                return CacheTransform.sizeDelta;
            }
        }

        //获取背景大小
        public Vector2 BackgroundSize
        {
            get
            {
                // Adds the background's sizeDelta to the dialog's own size. Example: a 400x60
                // dialog whose background has sizeDelta 20x20 gives 420x80.
                return _background.sizeDelta + Size;
            }
        }

        //获取偏移值
        public Vector2 OffsetSize
        {
            get
            {
                // Works out to the background's sizeDelta again. With the example above, 420x80
                // minus 400x60 gives 20x20, and the manager uses half of its height as an extra
                // top margin.
                return BackgroundSize - Size;
            }
        }

        /// <summary>
        /// 只设置内容文字的接口
        /// </summary>
        /// <param name="content">Content.</param>
        public void Setup(string content)
        {
            SetContent(content);

            if(first)
            {
                SetContent(content);
            }
        }
        

        //同时设置内容文字和背景颜色文字颜色的接口
        public void Setup(string content, Color backgroundColor, Color fontColor)
        {
            // Colors are set only here. The one-argument Setup leaves whatever colors the dialog
            // already had, and a dialog taken from the pool relies on that.
            Setup(content);

            _backgroundImage.color = backgroundColor;
            _contentText.color = fontColor;
        }

        //显示时会调用此函数
        public void Show()
        {
			// Only toggles whether the object is active; alpha and position are driven by the
			// manager's coroutines.
			CacheGameObject.SetActive(true);
        }
        
        //隐藏时会调用此函数
        public void Hide()
        {
			CacheGameObject.SetActive(false);
        }

        //设置文字
        private void SetContent(string content)
        {
            _contentText.text = content;
        }
    }
}
