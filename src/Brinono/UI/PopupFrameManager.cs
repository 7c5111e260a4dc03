using System.Collections.Generic;

namespace Brinono.UI
{
    /// <summary>
    /// Popup Frame 的管理器
    /// </summary>
    public static class PopupFrameManager
    {
        /// <summary>
        /// 显示中的 Popup Frame
        /// </summary>
        private static readonly List<PopupFrame> _frames = new List<PopupFrame>();

        /// <summary>
        /// 取消注册
        /// </summary>
        public static void UnRegister(PopupFrame frame)
        {
            _frames.Remove(frame);
        }
    }
}
