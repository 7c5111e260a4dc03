/*
 * Static advertising entry points. InitializeAds turns DebugExtension logging off and then calls
 * InitVideoAdSDK, which logs and gathers the three block identifiers into a local array; the
 * interstitial initializer does the same. NativeSDK calls the other static methods to show banner,
 * interstitial and rewarded-video ads.
 */
using Umeng;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using DG.Tweening;

public class AdsManager
{

    /// <summary>
    /// Parameterless callback type; NativeSDK wraps its own reward and cancel handlers in it.
    /// </summary>
    public delegate void OnCallBack();
    public bool isShowBanner=false;//是否显示banner
    public bool InterstitialWriteLogFile = false;

    public static void InitializeAds()
    {
     
       
        // The debug flag is set first, so it is already in place when InitVideoAdSDK logs.
        DebugExtension.SetDebug(false);
        InitVideoAdSDK();
    }
     //关键标识
    public static string VideoAdAppkey = "YOUR_VIDEO_AD_APPKEY";
    
    //广告位标识，需要添加
    public static string VideoAdBlockId1 = "YOUR_VIDEO_AD_BLOCK_ID_1";
    //广告位标识，需要添加
    public static string VideoAdBlockId2 = "YOUR_VIDEO_AD_BLOCK_ID_2";
    //广告位标识，需要添加
    public static string VideoAdBlockId3 = "YOUR_VIDEO_AD_BLOCK_ID_3";
    
    public static void InitVideoAdSDK()
    {
        DebugExtension.DebugLog("初始化广告");
        // 加载广告配置 
        string[] appIds = new string[] { VideoAdBlockId1,VideoAdBlockId2,VideoAdBlockId3};
    }

	
    public static void InitInterstitialAdSDK()
    {
        DebugExtension.DebugLog("初始化广告");
        // 加载广告配置 
        string[] appIds = new string[] { VideoAdBlockId1, VideoAdBlockId2, VideoAdBlockId3 };
    }

    public static void ShowBannerAds()
    {
    }
    public static void HideBannerAds()
    {
    }
    
    public static void DestroyBanner()
    {
    }

    /// <summary>
    /// Returns true for any identifier, null included, so a readiness check never stops a rewarded
    /// video.
    /// </summary>
    public static bool IsReadyIncentivizeAds(string VideoAdBlockId)
    {
        bool result = false;
            result = true;
        return result;
    }
    	
    public static void ShowInterstitialAd()
    {
	}
    public static void ShowIncentivizeAds(OnCallBack rewardFun, OnCallBack cancelFun, string VideoAdBlockId)
    {
    }
}
