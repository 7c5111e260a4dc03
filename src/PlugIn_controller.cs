using System;
using UnityEngine;

public class PlugIn_controller : MonoBehaviour {
	private static U8SDKInterface.OnIncomplete OnIncompleteOnlyHandler ;
	private static U8SDKInterface.OnFailedToFetch OnFailedToFetchOnlyHandler;
	private static U8SDKInterface.OnFailedToShow OnFailedToShowOnlyHandler;
	void Start () {
		shop_controll.BUFF_AD = PlayerPrefs.GetInt ("BUFF_AD");
		string appId = "ca-app-pub-0000000000000000~0000000000";

		RequestRewardBasedVideo ();

		GPGS_controll.GPGS_Initialization ();
		GPGS_controll.Login ();
		
		U8SDKInterface.Instance.Init();
		U8SDKCallback.InitCallback();

		U8SDKInterface.Instance.OnCompleteCallback = delegate(string msg) {
			DebugExtension.DebugLog("lorveza:获得奖励");
			GetComponent< UnityAds_controller > ().HandleShowResult(UnityEngine.Advertisements.ShowResult.Finished);
		};
		U8SDKInterface.Instance.OnIncompleteCallback = delegate(string msg) {
			Debug.Log("steve广告提示3");
			notification_controll.notifi_N = 45;
			GameObject.Find ("PlugInCONT").GetComponent< UnityAds_controller > ().Notification ();
		};
		U8SDKInterface.Instance.OnFailedToFetchCallback = delegate(string msg) {
			Debug.Log("steve广告提示1");
			notification_controll.notifi_N = 45;
			GameObject.Find ("PlugInCONT").GetComponent<UnityAds_controller> ().Notification ();
		};
		U8SDKInterface.Instance.OnFailedToShowCallback = delegate(string msg) {
			Debug.Log("steve广告提示2");
			if(UnityAds_controller.VideoADs_N==1)
			{
				Umeng.Analytics.Event("adfail","castingad");
			}
			if(UnityAds_controller.VideoADs_N==2)
			{
				Umeng.Analytics.Event("adfail","default");
			}
			if(UnityAds_controller.VideoADs_N==3)
			{
				Umeng.Analytics.Event("adfail","resetad1");
			}
			if(UnityAds_controller.VideoADs_N==4)
			{
				Umeng.Analytics.Event("adfail","resetad2");
			}
			if(UnityAds_controller.VideoADs_N==5)
			{
				Umeng.Analytics.Event("adfail","hairad");
			}
			if(UnityAds_controller.VideoADs_N==6)
			{
				Umeng.Analytics.Event("adfail","cload");
			}
			if(UnityAds_controller.VideoADs_N==7)
			{
				Umeng.Analytics.Event("adfail","randomad");
			}
			if(UnityAds_controller.VideoADs_N==8)
			{
				Umeng.Analytics.Event("adfail","gemsad");
			}
			if(UnityAds_controller.VideoADs_N==9)
			{
				Umeng.Analytics.Event("adfail","finishalbumad");
			}
			if(UnityAds_controller.VideoADs_N==10)
			{
				Umeng.Analytics.Event("adfail","notificationad");
			}
			notification_controll.notifi_N = 45;
			GameObject.Find ("PlugInCONT").GetComponent<UnityAds_controller> ().Notification ();
		};
		U8SDKInterface.Instance.InitAds();
	}

	void ShowBannerAds()
	{
		U8SDKInterface.Instance.ShowBannerAds();
	}

	public void RequestRewardBasedVideo(){
		#if UNITY_ANDROID
		string adUnitId = "ca-app-pub-0000000000000000/0000000000";
		#elif UNITY_IPHONE
		string adUnitId = "ca-app-pub-0000000000000000/0000000000";
		#else
		string adUnitId = "unexpected_platform";
		#endif
	}

	public void RequestBanner(){
		if (shop_controll.BUFF_AD == 0 && !ExternalManager.IsHideBanner()) {
			U8SDKInterface.Instance.ShowBannerAds();
		}
	}

	public void HandleRewardBasedVideoClosed(object sender, EventArgs args) {
		RequestRewardBasedVideo();
	}

	public void Show_BannerAds () {
		RequestBanner ();
	}

	public void Destroy_BannerAds () {
		U8SDKInterface.Instance.CloseBanner();
	}

	public void ShowTapjoyReward(){
	}

	public void ShowRewardBasedVideo(){
	}
		

	public static void Reward() {
		if (UnityAds_controller.VideoADs_N == 1) {
			GameObject.Find ("CASTING(Clone)").GetComponent<casting_controll> ().CastingByAds_Result_ST ();
		}
		if (UnityAds_controller.VideoADs_N == 2) {
			GameObject.Find ("EVENT(Clone)").GetComponent<Event> ().event_Yes_Result ();
		}
		if (UnityAds_controller.VideoADs_N == 3) {
			GameObject.Find ("FANCY_SHOP").GetComponent<FancyShop> ().AdsResult_3 ();
		}
		if (UnityAds_controller.VideoADs_N == 4) {
			GameObject.Find ("FANCY_SHOP").GetComponent<FancyShop> ().AdsResult_4 ();
		}
		if (UnityAds_controller.VideoADs_N == 5) {
			GameObject.Find ("FANCY_SHOP").GetComponent<FancyShop> ().AdsResult_5 ();
		}
		if (UnityAds_controller.VideoADs_N == 6) {
			GameObject.Find ("FANCY_SHOP").GetComponent<FancyShop> ().AdsResult_6 ();
		}
		if (UnityAds_controller.VideoADs_N == 7) {
			GameObject.Find ("SCHE_NOTIFI(Clone)").GetComponent<sche_notifi_controll> ().AdsResult_7 ();
		}
		if (UnityAds_controller.VideoADs_N == 8) {
			cashshop_controll.AdsResult_8 ();
		}
		if (UnityAds_controller.VideoADs_N == 9) {
			GameObject.Find ("Album_sell(Clone)").GetComponent<album_sell_controll> ().to_finish_result ();
		}
		if (UnityAds_controller.VideoADs_N == 10) {
			GameObject.Find ("NOTIFICATION_AD(Clone)").GetComponent<NOTIFICATION_AD> ().AdsResult_10 ();
		}
		if (UnityAds_controller.VideoADs_N == 11) {
			Money_controll.alone = Money_controll.alone + 5;
			Money_controll.G_controll ();
		}

		UnityAds_controller.VideoADs_N = 0;
		UnityAds_controller.Add_AdQuest ();
	}
}
