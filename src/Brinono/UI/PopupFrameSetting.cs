using System;

namespace Brinono.UI
{
    /// <summary>
    /// Popup Frame 的设置
    /// </summary>
    public class PopupFrameSetting
    {
        /// <summary>
        /// 标题，空的时候使用无标题的框
        /// </summary>
        public string Title;

        /// <summary>
        /// 内容文字
        /// </summary>
        public string Content;

        /// <summary>
        /// 类型
        /// </summary>
        public PopupFrameType FrameType;

        /// <summary>
        /// 按钮文字(Normal:中间, ADs:左、右)
        /// </summary>
        public string[] ButtonText;

        /// <summary>
        /// 按钮点击时的回调，与ButtonText对应
        /// </summary>
        public Action[] ButtonClickEvents;
    }
}
