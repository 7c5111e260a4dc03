/*
 * Runs the rewarded video flow. A feature code from 1 to 10 sits in the static VideoADs_N when
 * ShowAds is called. Offline, the code is cleared and notification 32 is shown. Otherwise
 * ShowRewardedAd either shows an incentivized ad through U8SDKInterface or, when the saved
 * BUFF_VIDEO_AD flag is nonzero, passes straight to HandleShowResult as finished. A finished
 * result uses the same code to reward the feature that asked, logs analytics events, clears the
 * code and advances the ad-watching quests. Most steps find objects by name, such as PlugInCONT,
 * Main_panel and the feature panels, so those objects must exist in the scene.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAds_controller : MonoBehaviour
{
	PlugIn_controller _PlugIn_controller;
	VungleScript _VungleScript;


	/// <summary>
	/// Read as a feature code from 1 to 10 when logging and rewarding. A value of 0 matches no
	/// feature, and 0 is written whenever a request ends offline or finishes.
	/// </summary>
	public static int VideoADs_N = new int();

	void Start()
	{
		// Both components are looked up on the PlugInCONT object, which must carry them.
		_PlugIn_controller = GameObject.Find("PlugInCONT").GetComponent<PlugIn_controller>();
		_VungleScript = GameObject.Find("PlugInCONT").GetComponent<VungleScript>();
	}
	private GameObject Noti;
	private GameObject Noti_r;
	public void Notification()
	{
		Noti_r = (GameObject)Resources.Load("Prefab/NOTIFICATION");
		Noti = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
		Noti.transform.SetParent(GameObject.Find("Main_panel").transform);
		Noti.transform.localPosition = Noti_r.transform.localPosition;
		Noti.transform.localScale = Noti_r.transform.localScale;
	}
   
    /// <summary>
    /// Static so any script can start an ad. It reaches the instance methods through the
    /// UnityAds_controller found on PlugInCONT.
    /// </summary>
    public static void ShowAds()
	{
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            // With the code cleared, a finished result arriving later matches no feature branch.
            VideoADs_N = 0;
            notification_controll.notifi_N = 32;
            GameObject.Find("PlugInCONT").GetComponent<UnityAds_controller>().Notification();
        }
        else
        {
            GameObject.Find("PlugInCONT").GetComponent<UnityAds_controller>().ShowRewardedAd();
        }

	}


	public void ShowRewardedAd()
	{
		// A saved BUFF_VIDEO_AD of 0 means a real ad is shown. Any other value skips the ad and
		// grants the reward at once through HandleShowResult.
		shop_controll.BUFF_VIDEO_AD = PlayerPrefs.GetInt("BUFF_VIDEO_AD");

		if (shop_controll.BUFF_VIDEO_AD == 0)
		{
            // No reward is granted in this branch. Each check below only logs a ShowRewardedAd
            // event whose label names the feature code; for example, code 5 logs "hairad".
            U8SDKInterface.Instance.ShowIncentivizeAds();

            if (VideoADs_N == 1)
            {
                Umeng.Analytics.Event("ShowRewardedAd", "castingad");
            }
            if (VideoADs_N == 2)
            {
                Umeng.Analytics.Event("ShowRewardedAd", "default");
            }
            if (VideoADs_N == 3)
            {
                Umeng.Analytics.Event("ShowRewardedAd", "resetad1");
            }
            if (VideoADs_N == 4)
            {
                Umeng.Analytics.Event("ShowRewardedAd", "resetad2");
            }
            if (VideoADs_N == 5)
            {
                Umeng.Analytics.Event("ShowRewardedAd", "hairad");
            }
            if (VideoADs_N == 6)
            {
                Umeng.Analytics.Event("ShowRewardedAd", "cload");
            }
            if (VideoADs_N == 7)
            {
                Umeng.Analytics.Event("ShowRewardedAd", "randomad");
            }
            if (VideoADs_N == 8)
            {
                Umeng.Analytics.Event("ShowRewardedAd", "gemsad");
            }
            if (VideoADs_N == 9)
            {
                Umeng.Analytics.Event("ShowRewardedAd", "finishalbumad");
            }
            if (VideoADs_N == 10)
            {
                Umeng.Analytics.Event("ShowRewardedAd", "notificationad");
            }
        }
        else
		{
			HandleShowResult(ShowResult.Finished);
		}
	}

	public void HandleShowResult(ShowResult result)
	{
		// Only Finished does any work. Skipped and Failed leave VideoADs_N as it was, so the
		// pending code stays set.
		switch (result)
		{
			case ShowResult.Finished:

                    // Dispatch by code: 1 goes to casting_controll, 2 to Event, 3 to 6 to the
                    // matching FancyShop AdsResult method, 7 to sche_notifi_controll, 8 to the
                    // static cashshop_controll result, 9 to album_sell_controll and 10 to
                    // NOTIFICATION_AD. Every target except code 8 is found by its instance name,
                    // such as "CASTING(Clone)", so that panel must still be open.
                    if (VideoADs_N == 1)
                    {
                        GameObject.Find("CASTING(Clone)").GetComponent<casting_controll>().CastingByAds_Result_ST();
                    }
                    if (VideoADs_N == 2)
                    {
                        GameObject.Find("EVENT(Clone)").GetComponent<Event>().event_Yes_Result();
                    }
                    if (VideoADs_N == 3)
                    {
                        GameObject.Find("FANCY_SHOP").GetComponent<FancyShop>().AdsResult_3();
                    }
                    if (VideoADs_N == 4)
                    {
                        GameObject.Find("FANCY_SHOP").GetComponent<FancyShop>().AdsResult_4();
                    }
                    if (VideoADs_N == 5)
                    {
                        GameObject.Find("FANCY_SHOP").GetComponent<FancyShop>().AdsResult_5();
                    }
                    if (VideoADs_N == 6)
                    {
                        GameObject.Find("FANCY_SHOP").GetComponent<FancyShop>().AdsResult_6();
                    }
                    if (VideoADs_N == 7)
                    {
                        GameObject.Find("SCHE_NOTIFI(Clone)").GetComponent<sche_notifi_controll>().AdsResult_7();
                    }
                    if (VideoADs_N == 8)
                    {
                        cashshop_controll.AdsResult_8();
                    }
                    if (VideoADs_N == 9)
                    {
                        GameObject.Find("Album_sell(Clone)").GetComponent<album_sell_controll>().to_finish_result();
                    }
                    if (VideoADs_N == 10)
                    {
                        GameObject.Find("NOTIFICATION_AD(Clone)").GetComponent<NOTIFICATION_AD>().AdsResult_10();
                    }
                    // Success events use the same label per code as the ShowRewardedAd events
                    // above.
                    if (VideoADs_N == 1)
                    {
                        Umeng.Analytics.Event("adsuccess", "castingad");
                    }
                    if (VideoADs_N == 2)
                    {
                        Umeng.Analytics.Event("adsuccess", "default");
                    }
                    if (VideoADs_N == 3)
                    {
                        Umeng.Analytics.Event("adsuccess", "resetad1");
                    }
                    if (VideoADs_N == 4)
                    {
                        Umeng.Analytics.Event("adsuccess", "resetad2");
                    }
                    if (VideoADs_N == 5)
                    {
                        Umeng.Analytics.Event("adsuccess", "hairad");
                    }
                    if (VideoADs_N == 6)
                    {
                        Umeng.Analytics.Event("adsuccess", "cload");
                    }
                    if (VideoADs_N == 7)
                    {
                        Umeng.Analytics.Event("adsuccess", "randomad");
                    }
                    if (VideoADs_N == 8)
                    {
                        Umeng.Analytics.Event("adsuccess", "gemsad");
                    }
                    if (VideoADs_N == 9)
                    {
                        Umeng.Analytics.Event("adsuccess", "finishalbumad");
                    }
                    if (VideoADs_N == 10)
                    {
                        Umeng.Analytics.Event("adsuccess", "notificationad");
                    }

                    // Clearing the code makes a second Finished without a new request match no
                    // branch.
                    VideoADs_N = 0;
				Add_AdQuest();

				break;
			case ShowResult.Skipped:
				break;
			case ShowResult.Failed:

				break;
		}
	}


    /// <summary>
    /// Advances two ad-watching quests for each finished ad. The TQ_9 counter has no cap: pt 9 with
    /// the default max of 10 becomes 10 and sets Quest_Tq to 1. Further ads keep raising it and
    /// setting the flag again.
    /// </summary>
    public static void Add_AdQuest()
    {
        QUEST.TQ_9_adWatch_pt = PlayerPrefs.GetFloat("TQ_9_adWatch_pt", 0);
       
        QUEST.TQ_9_adWatch_max = PlayerPrefs.GetFloat("TQ_9_adWatch_max", 10);
        {
            QUEST.TQ_9_adWatch_pt = QUEST.TQ_9_adWatch_pt + 1;
            PlayerPrefs.SetFloat("TQ_9_adWatch_pt", QUEST.TQ_9_adWatch_pt);
        }
        if (QUEST.TQ_9_adWatch_pt >= QUEST.TQ_9_adWatch_max)
        {
            PlayerPrefs.SetInt("Quest_Tq", 1);
            {
				GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
            }
        }

        // The DQ_1 daily counter only moves while DQ_1_adWatch_i is 0, and it stops at its max
        // (default 10). It is reread from PlayerPrefs before the check, and Quest_Dq is set to 1
        // once pt reaches max.
        QUEST.DQ_1_adWatch_i = PlayerPrefs.GetInt("DQ_1_adWatch_i", 0);
        if (QUEST.DQ_1_adWatch_i == 0)
        {
            QUEST.DQ_1_adWatch_pt = PlayerPrefs.GetFloat("DQ_1_adWatch_pt", 0);
            QUEST.DQ_1_adWatch_max = PlayerPrefs.GetFloat("DQ_1_adWatch_max", 10);

            if (QUEST.DQ_1_adWatch_pt < QUEST.DQ_1_adWatch_max)
            {
                QUEST.DQ_1_adWatch_pt = QUEST.DQ_1_adWatch_pt + 1;
                PlayerPrefs.SetFloat("DQ_1_adWatch_pt", QUEST.DQ_1_adWatch_pt);
            }

            QUEST.DQ_1_adWatch_pt = PlayerPrefs.GetFloat("DQ_1_adWatch_pt", 0);
            QUEST.DQ_1_adWatch_max = PlayerPrefs.GetFloat("DQ_1_adWatch_max", 10);
            
            if (QUEST.DQ_1_adWatch_pt >= QUEST.DQ_1_adWatch_max)
            {
                PlayerPrefs.SetInt("Quest_Dq", 1);
                GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
            }
        }
    }
}
