/*
 * Popup offering a rewarded video ad: AD_btn sets UnityAds_controller.VideoADs_N to 10 and shows
 * an ad, and AdsResult_10 then, in mode 0, sets Event.Calculate_AD, runs the spawned event's yes
 * result and destroys the popup.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class NOTIFICATION_AD : MonoBehaviour
{
    public Text Content_t;
    private Event _Event;
    public static int NOTIFICATION_AD_N;
    // Start is called before the first frame update
    void Start()
    {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        text_controll.CustomProcess();
        if (NOTIFICATION_AD_N == 0)
        {
            Content_t.text = string.Format("{0}", text_controll.data[1226][setting_controll.lang_int]);
        }
    }

    public void AD_btn()
    {
        UnityAds_controller.VideoADs_N = 10;
        UnityAds_controller.ShowAds();
    }
    public void AdsResult_10()
    {
        if (NOTIFICATION_AD_N == 0)
        {
            // Needs an active object named "EVENT(Clone)" with an Event component, otherwise
            // GetComponent is called on a null result.
            _Event = GameObject.Find("EVENT(Clone)").GetComponent<Event>();
            Event.Calculate_AD = true;
            _Event.event_Yes_Result();
        }
        Exit_Btn();
    }
    public void Exit_Btn()
    {
        Destroy(this.gameObject);
    }
}
