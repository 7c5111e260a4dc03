namespace Brinono.UI
{
    /// <summary>
    /// Popup Frame 的类型
    /// </summary>
    public enum PopupFrameType
    {
        /// <summary>
        /// 一个按钮
        /// </summary>
        Normal,

        /// <summary>
        /// 左右两个按钮
        /// </summary>
        ADs
    }
}
