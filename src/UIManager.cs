/*
 * Handles the social share buttons. Each button first checks network reachability. Offline, it
 * sets notification code 32 and spawns the notification prefab under Main_panel. Online, it plays
 * the button sound, opens a Facebook feed dialog or a Twitter intent in the browser, and then
 * credits the daily share quest through GetQuest. The share texts are filled in Start, so the
 * Facebook button relies on Start having run.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;


public class UIManager : MonoBehaviour
{
	private GameObject Noti;
	private GameObject Noti_r;

	private const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
	private const string FACEBOOK_URL = "http://www.facebook.com/dialog/feed";
	private const string TWITTER_ADDRESS = "http://twitter.com/intent/tweet";
	private string linkParameter;
	private string nameParameter;
	private string captionParameter;
	private string descriptionParameter;
	private string pictureParameter;

	private string redirectParamter = "http://www.facebook.com";

	public void Start()
	{
		linkParameter = "https://www.taptap.com/app/157211";
		nameParameter = string.Format("{0}", "월간아이돌");
		captionParameter = string.Format("{0}", "월간아이돌서브");
		descriptionParameter = string.Format("{0}", "월간아이돌설명");
		pictureParameter = "https://lh3.googleusercontent.com/Kdq_Q-Qe4h9HEIyN5aVEJGi0QAYRpZrPJMXZKOpUzGWVst7GWXnAAWyN_5IAmbBjujQ=s180-rw";
	}

	public void Notification()
	{
		// The loaded prefab supplies the local position and scale, which are copied after
		// SetParent because parenting keeps the world position by default.
		Noti_r = (GameObject)Resources.Load("Prefab/NOTIFICATION");
		Noti = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
		Noti.transform.SetParent(GameObject.Find("Main_panel").transform);
		Noti.transform.localPosition = Noti_r.transform.localPosition;
		Noti.transform.localScale = Noti_r.transform.localScale;
	}

	public static void ShareToFacebook(
		string linkParameter,
		string nameParameter,
		string captionParameter,
		string descriptionParameter,
		string pictureParameter,
		string redirectParameter)
	{
		Application.OpenURL(FACEBOOK_URL + "?app_id=" + FACEBOOK_APP_ID + "&link=" + WWW.EscapeURL(linkParameter) + "&name=" + WWW.EscapeURL(nameParameter)
		+ "&caption=" + WWW.EscapeURL(captionParameter) + "&description=" + WWW.EscapeURL(descriptionParameter) + "&picture=" + WWW.EscapeURL(pictureParameter) + "&redirect_uri=" + WWW.EscapeURL(redirectParameter));
	}

	public static void ShareToTwitter(
		string textToDisplay,
		string language)
	{
		Application.OpenURL(TWITTER_ADDRESS + "?text=" + WWW.EscapeURL(textToDisplay) + "&lang=" + WWW.EscapeURL(language));
	}

	public void OnBtnFaceBook()
	{
		if(Application.internetReachability == NetworkReachability.NotReachable)
		{
			notification_controll.notifi_N = 32;
			Notification();
		}
		else
		{			
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1 ();
			ShareToFacebook(linkParameter, nameParameter, captionParameter, descriptionParameter, pictureParameter, redirectParamter);
			GetQuest();
		}
	}

	public void OnBtnTwitter()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			notification_controll.notifi_N = 32;
			Notification();
		}
		else
		{
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
			
			// Language keys map to the tweet text: "1" gives the Korean hashtag, "2", "5" and "6"
			// English, "3" Portuguese and "4" Japanese. Any other key opens nothing, yet GetQuest
			// below still runs.
			if (setting_controll.lang_int == "1")
			{
				ShareToTwitter("https://www.taptap.com/app/157211 #월간아이돌", "kor");
			}
			if (setting_controll.lang_int == "2"|| setting_controll.lang_int == "5"|| setting_controll.lang_int == "6")
			{
				ShareToTwitter("https://www.taptap.com/app/157211 #monthlyidol", "en");
			}
			if (setting_controll.lang_int == "3")
			{
				ShareToTwitter("https://www.taptap.com/app/157211 #Ídolo Mensal", "port");
			}
			if (setting_controll.lang_int == "4")
			{
				ShareToTwitter("https://www.taptap.com/app/157211 #月刊アイドル", "jap");
			}
			GetQuest();
		}
	}

	public void GetQuest()
	{
		// The daily share quest counts only while DQ_5_Share_i is 0. With the defaults, pt starts
		// at 0 and max at 1, so pt becomes 1 and is saved. It is then reread and meets max, so
		// Quest_Dq is set to 1 and the quest notice is refreshed.
		QUEST.DQ_5_Share_i = PlayerPrefs.GetInt("DQ_5_Share_i", 0);
		if (QUEST.DQ_5_Share_i == 0)
		{
			QUEST.DQ_5_Share_pt = PlayerPrefs.GetFloat("DQ_5_Share_pt", 0);
			QUEST.DQ_5_Share_max = PlayerPrefs.GetFloat("DQ_5_Share_max", 1);

			// The cap stops repeated shares from pushing the saved count past the maximum.
			if (QUEST.DQ_5_Share_pt < QUEST.DQ_5_Share_max)
			{
				QUEST.DQ_5_Share_pt = QUEST.DQ_5_Share_pt + 1;
				PlayerPrefs.SetFloat("DQ_5_Share_pt", QUEST.DQ_5_Share_pt);
			}

			QUEST.DQ_5_Share_pt = PlayerPrefs.GetFloat("DQ_5_Share_pt", 0);
			QUEST.DQ_5_Share_max = PlayerPrefs.GetFloat("DQ_5_Share_max", 1);

			if (QUEST.DQ_5_Share_pt >= QUEST.DQ_5_Share_max)
			{
				PlayerPrefs.SetInt("Quest_Dq", 1);
				GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
			}
		}
	}

	public void Plusgold()
	{
		
	}
}
