/*
 * Outcome given to ADsFinishedEventHandler when an ad ends; Success is the default.
 */
namespace Brinono.UI
{
    /// <summary>
    /// 广告结束的结果
    /// </summary>
    public enum ADsFinishedResult
    {
        Success,
        Failure,
        Unknown
    }
}
