/*
 * Shows short alert banners that drop in from the top of this canvas, stack downward in fixed
 * slots, and can close themselves after a delay. CreateDialog claims the first empty slot in
 * _alertDialogs, takes an AlertDialog from the attached BasePool or instantiates DialogPrefab, and
 * starts ShowDialogAnimation; the slot index decides the resting height. When _autoClose is set,
 * the show coroutine starts HideDialogAnimation, which slides the dialog back up, after which
 * HideAlertDialogByIndex returns it to the pool and clears the slot. The animation loops step by
 * unscaled delta time.
 */
using System.Collections;
using System;
using UnityEngine;
using UnityEngine.UI;
using Brinono.Common.Singleton;
using Brinono.Common.Pool;
using Brinono.Utilities;
using Brinono.Helpers;

namespace Brinono.UI
{
    /// <summary>
    /// 弹出的讯息管理器 注意 : 
    /// 弹出讯息框时，需要在Layout图层最上面，需要将Alert Dialog Manager 放在最后一个节点
    /// </summary>
    [RequireComponent (typeof (BasePool))]
    [RequireComponent (typeof (Canvas))]
    [RequireComponent (typeof (CanvasScaler))]
    [RequireComponent (typeof (GraphicRaycaster))]
    public class AlertDialogManager : DDOLSingleton<AlertDialogManager>
    {
        /// <summary>
        /// AlertDialogPool 的名称
        /// </summary>
        public const string AlertDialogPoolName = "AlertDialogPool";

        /// <summary>
        /// Dialog的预制物件
        /// </summary>
        public AlertDialog DialogPrefab;

        /// <summary>
        /// 缓存的Transform
        /// 如果没有执行CacheTransform，会从getComponent组件中获取
        /// </summary>
        private RectTransform _cacheRectTrasnform;

        /// <summary>
        /// 缓存池，使用Pool管理器进行获取
        /// </summary>
        private BasePool _pool;


        /// <summary>
        /// 弹出框集合
        /// </summary>
        private AlertDialog[] _alertDialogs;

		/// <summary>
		/// 是否自动关闭警告视窗
		/// </summary>
		[Header("Alert Dialog Config")]
		[SerializeField]
		private bool _autoClose = true;

        /// <summary>
        /// 警告视窗数量限制
        /// </summary>
        [SerializeField]
        private int _limited = 3;

        /// <summary>
        /// 第一个数量距离上方的间距
        /// </summary>
        [SerializeField]
        private float _firstSpacing = 10;

        /// <summary>
        /// 两两警告框之间的间距
        /// </summary>
        [SerializeField]
        private float _spacing = 10;

        /// <summary>
        /// 自动关闭时间
        /// </summary>
        [SerializeField]
        private float _closeDuration = 1.5f;

        /// <summary>
        /// 背景颜色
        /// </summary>
        [SerializeField]
        private Color _backgroundColor = Color.black;

        /// <summary>
        /// 文字颜色
        /// </summary>
        [SerializeField]
        private Color _fontColor = Color.white;

		/// <summary>
		/// 警告框动画
		/// </summary>
        [Header("Animaion Confg")]
        [SerializeField]
        private float _animDuration = 0.2f;

		/// <summary>
		/// 弹跳动画
		/// </summary>
		[SerializeField]
		private float _animShakeDuration = 0.15f;

        /// <summary>
        /// 弹跳的距离
        /// </summary>
        [SerializeField]
        private float _shakeDistance = 25;
        //取得目前有的数量
        public int Count
        {
            // Counts occupied slots. Slots are filled in CreateDialog and cleared only after a
            // dialog's hide animation ends, so a dialog that is still sliding out is counted.
            get
            {
                int count = 0;
                for(int i = 0, length = _alertDialogs.Length; i < length; ++i)
                {
                    if(_alertDialogs[i] != null)
                    {
                        ++count;
                    }
                }
                return count;
            }
        }


        /// <summary>
        /// 取得CacheRectTransform
        /// </summary>
        public RectTransform CacheRectTransform
        {
            get
            {
                if(null == _cacheRectTrasnform)
                {
                    _cacheRectTrasnform = this.GetComponent<RectTransform>();
                }
                return _cacheRectTrasnform;
            }
        }

        /// <summary>
        /// 取得Pool
        /// </summary>
        public BasePool Pool
        {
            get
            {
                if(_pool == null)
                {
                    _pool = this.GetComponent<BasePool>();
                }

                return _pool;
            }
        }

        protected override void OnAwake()
        {
            // The array length fixes how many alerts can be on screen at once, and changing
            // _limited after this has no effect on it. With _limited at 0, every CreateDialog
            // returns null.
            _alertDialogs = new AlertDialog[_limited];
        }

        /// <summary>
        /// 创建一个dialog 并进行显示
        /// </summary>
        /// <param name="content">Content.</param>
        public static AlertDialog Create(string content)
        {
            // Goes through the singleton Instance, so the settings and the pool come from that one
            // manager object.
            return Instance.CreateDialog(content);
        }

        /// <summary>
        /// 创建一个dialog 并进行显示
        /// </summary>
        /// <param name="content">Content.</param>
        public AlertDialog CreateDialog(string content)
        {
            var currentIndex = GetIdleAlertDialogIndex();
            // When all slots are taken, this returns null without touching the pool.
            if(currentIndex == -1)
            {
                return null;
            }
            AlertDialog dialog = Pool.PopObject<AlertDialog>();
            if(dialog == null)
            {
                // With nothing in the pool and no prefab assigned, this returns null and leaves
                // the slot free.
                if(null == DialogPrefab)
                {
                    return null;
                }

                dialog = Instantiate(DialogPrefab) as AlertDialog;
                // A fresh instance is parented to this canvas and its offsets are zeroed so it
                // fills its anchor area, and it gets the configured colors. A dialog taken from
                // the pool is not re-parented and only gets new text.
                dialog.CacheTransform.SetParent(CacheRectTransform);
                dialog.CacheTransform.localScale = Vector3.one;
                dialog.CacheTransform.offsetMax = Vector2.zero;
                dialog.CacheTransform.offsetMin = Vector2.zero;
                dialog.Setup(content, _backgroundColor, _fontColor);
            }
            else
            {
                dialog.Setup(content);
            }

            // The slot is claimed before the animation starts, so a second CreateDialog in the
            // same frame gets the next index.
            _alertDialogs[currentIndex] = dialog;
            StartCoroutine(ShowDialogAnimation(currentIndex));
            return dialog;
        }

        //取得可以使用的AlertDialog Index
        public int GetIdleAlertDialogIndex()
        {
            // Returns the lowest empty index, so a freed slot near the top is reused before lower
            // ones; -1 means every slot is taken.
            for (int i = 0, length = _alertDialogs.Length; i < length; ++i)
            {
                if (_alertDialogs[i] == null)
                {
                    return i;
                }
            }

            return -1;
        }


        //准备显示
        private void PrepareShow(int index)
        {
            // Alpha is zeroed before activation so the dialog does not flash at its old position
            // for a frame.
            _alertDialogs[index].CacheCanvasGroup.alpha = 0;
            _alertDialogs[index].Show();
        }

        //显示动画
        private IEnumerator ShowDialogAnimation(int index)
        {
            //准备开始动画
            PrepareShow(index);

            //等待一帧，等待CacheRectTransfomr大小的更替
            yield return null;

            //开始动画计时
            float time = 0;

            AlertDialog dialog = _alertDialogs[index];
            
            //开始位置(屏幕的最上方)
            Vector3 startPos = new Vector3(0, dialog.Size.y / 2 + dialog.BackgroundSize.y / 2, 0);

            //最终的位置
            Vector3 endPos = new Vector3(0, -_firstSpacing - dialog.OffsetSize.y / 2 - (dialog.BackgroundSize.y + _spacing) * index, 0);

            //反弹的位置
            Vector3 shakePos = endPos;
            // shakePos lies _shakeDistance below endPos, so the dialog overshoots downward and
            // then rises back. Example with _firstSpacing 10, OffsetSize.y 20, BackgroundSize.y
            // 80, _spacing 10 and index 1: endPos.y is -10 - 10 - 90 = -110 and shakePos.y is
            // -135. For a 60-high dialog, startPos.y is 30 + 40 = 70.
            shakePos.y -= _shakeDistance;

            //将AlertDialog设置到Start Pos
            dialog.CacheTransform.anchoredPosition = startPos;

			//等待一帧，等待CacheRectTransfomr大小的更替
			yield return null;

            //开始渐渐的往下移动
            while (time < _animDuration)
            {
                //等待一帧
                yield return null;

                //计算参数
                float t = time / _animDuration;

                //将cavasgroup进行渐渐变亮，最大值变为0.7
                dialog.CacheCanvasGroup.alpha = Mathf.Lerp(0, 0.7f, t);

                //移动到Shake位置进行反弹
                dialog.CacheTransform.anchoredPosition = Vector3.Lerp(startPos, shakePos, t);

                //时间递增
                time += Time.unscaledDeltaTime;
            }

            //设置到反弹位置
            dialog.CacheTransform.anchoredPosition = shakePos;
            // Time is added after each lerp, so the loop never reaches t = 1; these assignments
            // snap the dialog exactly onto the target.
            dialog.CacheCanvasGroup.alpha = 0.7f;

            //设置成0
            time = 0;

            //计算反弹
            while(time < _animShakeDuration)
            {
                yield return null;

                // In the second phase the dialog rises from shakePos to endPos while alpha climbs
                // from 0.7 to 1.
                float t = time / _animShakeDuration;
                dialog.CacheCanvasGroup.alpha = Mathf.Lerp(0.7f, 1f, t);
                dialog.CacheTransform.anchoredPosition = Vector3.Lerp(shakePos, endPos, t);

                time += Time.unscaledDeltaTime;
            }
            dialog.CacheTransform.anchoredPosition = endPos;
            dialog.CacheCanvasGroup.alpha = 1f;

			//判断是否要自动关闭
			if (_autoClose)
			{
                //进行计时，等下一次时间到之后进行Hide
                StartCoroutine(HideDialogAnimation(index, _closeDuration));
			}
        }

        //Hide Alert Dialog by index
        private void HideAlertDialogByIndex(int index)
        {
            // The dialog is pushed to the pool and deactivated, and only then is its slot freed
            // for GetIdleAlertDialogIndex.
            AlertDialog dialog = _alertDialogs[index];
            Pool.PushObject(dialog);
            dialog.Hide();
            _alertDialogs[index] = null;
        }

        //显示退出动画
        private IEnumerator HideDialogAnimation(int index, float delayTime)
        {
            //等待一定时间在隐藏
            yield return new WaitForSeconds(delayTime);

            //渐渐的消失
            float time = 0;

            // The dialog is read from its slot after the delay. The slot stays occupied until
            // HideAlertDialogByIndex runs, so no new alert can take this height while this one
            // leaves.
            AlertDialog dialog = _alertDialogs[index];
            
            //开始位置
            Vector3 startPos = dialog.CacheTransform.anchoredPosition;

            //最终的位置(屏幕的最上方)
            Vector3 endPos = new Vector3(0, dialog.Size.y / 2 + dialog.BackgroundSize.y / 2, 0);

            //反弹的位置
            Vector3 shakePos = startPos;
            // Hiding mirrors showing. The dialog first dips _shakeDistance below its current
            // position, then climbs to the same starting height used on show. Meanwhile alpha
            // falls from 1 to 0.7 and then to 0.
            shakePos.y -= _shakeDistance;

            //计算反弹
            while (time < _animShakeDuration)
            {
                yield return null;

                float t = time / _animShakeDuration;
                dialog.CacheCanvasGroup.alpha = Mathf.Lerp(1f, 0.7f, t);
                dialog.CacheTransform.anchoredPosition = Vector3.Lerp(startPos, shakePos, t);

                time += Time.unscaledDeltaTime;
            }
            dialog.CacheTransform.anchoredPosition = shakePos;
            dialog.CacheCanvasGroup.alpha = 0.7f;

            //设置成0
            time = 0;


            //移动出Layout
            while (time < _animDuration)
            {
                //等待一帧
                yield return null;

                float t = time / _animDuration;
                dialog.CacheCanvasGroup.alpha = Mathf.Lerp(0.7f, 0, t);
                dialog.CacheTransform.anchoredPosition = Vector3.Lerp(shakePos, endPos, t);

                time += Time.unscaledDeltaTime;
            }

            //设置到layout之外
            dialog.CacheTransform.anchoredPosition = endPos;
            dialog.CacheCanvasGroup.alpha = 0;

            //隐藏
            HideAlertDialogByIndex(index);
        }
    }
}
