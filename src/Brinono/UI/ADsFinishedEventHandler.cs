namespace Brinono.UI
{
    /// <summary>
    /// 广告结束时的delegate
    /// </summary>
    public delegate void ADsFinishedEventHandler(ADsFinishedResult result);
}
