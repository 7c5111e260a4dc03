namespace Brinono.Common.UpdateManager
{
    /// <summary>
    /// 由UpdateManager每帧调用的物件
    /// </summary>
    public interface IUpdatable
    {
        /// <summary>
        /// 每帧调用
        /// </summary>
        void UpdateMe();
    }
}
