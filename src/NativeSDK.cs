/*
 * Static facade the game calls for platform features. Each method forwards to ExternalManager
 * (purchases, leaderboards, sharing, recording, haptics, rating), AdsManager, LJCrossPromoPanel or
 * Umeng analytics, or opens a social page URL. InitSDK should run first; Init.Start calls it with
 * the app key. It calls ExternalManager.GetProducts and LoginGC, initialises ads and starts
 * analytics on the channel "app store".
 */
using UnityEngine;

public class NativeSDK
{
    public delegate void OnCallBack();
    static AdsManager.OnCallBack OnS;
    static AdsManager.OnCallBack OnF;
    public static void InitSDK(string appkey)
    {
        ExternalManager.GetProducts();
        ExternalManager.LoginGC();
        AdsManager.InitializeAds();
        Umeng.Analytics.StartWithAppKeyAndChannelId(appkey, "app store");
        Umeng.Analytics.SetLogEnabled(true);

    }
    public static void Share(string msg, string filePath)
    {
        ExternalManager.ShareApp(msg, filePath);
    }
    /// <summary>
    /// The parameters hide the static OnS and OnF fields. Null callbacks are allowed because each
    /// is wrapped in a null check before AdsManager receives it.
    /// </summary>
    public static void ShowVideoAd(string VideoAdBlockId, OnCallBack OnS, OnCallBack OnF)
    {
        // Passes the caller's success and failure callbacks to AdsManager.
        AdsManager.ShowIncentivizeAds(() => { if (OnS != null) OnS(); }, () => { if (OnF != null) OnF(); }, VideoAdBlockId);
    }
    public static void Record()
    {
        ExternalManager.Record();
    }
    public static void BuyProduct(string sid)
    {
        ExternalManager.BuyProduct(sid);
    }
    public static void ShowLeadboard(string leaderboard)
    {
        ExternalManager.ShowLeadboard(leaderboard);
    }
    public static void CommitScore(int score, string leaderboard)
    {
        ExternalManager.Leaderboard(score, leaderboard);
    }

    public static void ShowCrossPromotion()
    {
        // Needs an LJCrossPromoPanel to have run Awake; until then instance is null.
        LJCrossPromoPanel.instance.Show();
    }
    public static void UmengEventClick(string eventName)
    {
        Umeng.Analytics.Event(eventName);
    }
    public static void Haptic()
    {
        ExternalManager.HapticFeedback();
    }
    public static void RestoreTransaction()
    {
        ExternalManager.RestoreTransaction();
    }
    public static void RateApp()
    {
        ExternalManager.Rate();
    }
    static void OnSuccess()
    {

    }

    static void OnFail()
    {

    }
    public static void FacebookLink()
    {
        Application.OpenURL("https://www.facebook.com/examplestudio");
    }
    public static void WeiboLink()
    {
        Application.OpenURL("http://weibo.com/0000000000");
    }
    public static void TwitterLink()
    {
        Application.OpenURL("https://twitter.com/examplestudio");
    }
}
