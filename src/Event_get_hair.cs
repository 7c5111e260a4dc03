/*
 * Runs a two-hour countdown panel that slides in and out, and unlocks a claim button once the
 * timer reaches zero. Progress lives in the _pickhair PlayerPrefs keys. time_first_check_pickhair
 * is 0 before the first run, 1 while counting and 2 when a claim is waiting, and Start resumes
 * from whichever state was stored. time_check ticks once a second through InvokeRepeating,
 * updating the fill bar and the h:mm:ss label and saving each tick. Claiming opens a selection
 * prefab, and start_2 restarts the countdown.
 */
using UnityEngine;
using UnityEngine.UI;

public class Event_get_hair : MonoBehaviour {
    public Text text_1;
    public Text text_2;
    public GameObject btn_open;
    public GameObject btn_cloes;
    public GameObject evnet_popup;
    public Text popup_text;
    public int popup_int;
    public int event_time;
    public Text time_text;
    public int time_first_check;
    public Image fill_time;
    public int fill_int;
    public GameObject panel;
    public GameObject btn_get;
    void Start () {
        popup_text.text = string.Format("{0}", LanguageNative.instance.GetText("EVENT"));
        // This is the closed position. open and close move the panel between x = -1244 and x =
        // -407 on the same y.
        this.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(-1244f, -626f, 0f);         
        btn_open.SetActive(true);
        btn_cloes.SetActive(false);
        evnet_popup.SetActive(true);

        time_first_check = PlayerPrefs.GetInt("time_first_check_pickhair");
        if(time_first_check == 0) {
            btn_get.GetComponent<Image>().sprite = Resources.Load<Sprite>("_22_6");
            btn_get.GetComponent<Button>().enabled = false;
            // 7200 seconds is two hours, matching the 7200f divisor of the fill bar in time_check.
            event_time = 7200;
            InvokeRepeating("time_check", 0f, 1f);
        }
        if(time_first_check == 1) {
            btn_get.GetComponent<Image>().sprite = Resources.Load<Sprite>("_22_6");
            btn_get.GetComponent<Button>().enabled = false;
            // Resumes from the saved remaining time and elapsed count. Only time_check changes
            // these, so the countdown advances only while this component is running.
            event_time = PlayerPrefs.GetInt("event_time_pickhair");
            fill_int = PlayerPrefs.GetInt("fill_int_pickhair");
            InvokeRepeating("time_check", 0f, 1f);
        }
        // State 2 shows the ready claim button without starting the timer.
        if (time_first_check == 2)
        {
            fill_int = PlayerPrefs.GetInt("fill_int_pickhair");
            event_time = PlayerPrefs.GetInt("event_time_pickhair");
            popup_text.text = string.Format(LanguageNative.instance.GetText("GET"), 0);
            panel.GetComponent<Image>().sprite = Resources.Load<Sprite>("_128_5");
            btn_get.GetComponent<Button>().enabled = true;
            btn_get.GetComponent<Image>().sprite = Resources.Load<Sprite>("_22_4");
            evnet_popup.SetActive(true);
        }

        text_cont();
    }
    public void text_cont() {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        // Runs before the lookups below read entries 1227 and 715 of text_controll.data with the
        // language key just loaded.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        text_1.text = string.Format("{0} : ", text_controll.data[1227][setting_controll.lang_int]);
        text_2.text = string.Format("{0}", text_controll.data[715][setting_controll.lang_int]);
    }

    public void open() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        this.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(-407f, -626f, 0f);
        btn_open.SetActive(false);
        btn_cloes.SetActive(true);
        popup_int = 1;

        if (popup_int == 1) {
            evnet_popup.SetActive(false);
        }
    }
    public void close() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        this.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(-1244f, -626f, 0f);
        btn_open.SetActive(true);
        btn_cloes.SetActive(false);
    }
    public void time_check() {
        // The bar is set before fill_int is incremented, so it trails by one tick. The first tick
        // shows 0/7200, and the 7200th shows 7199/7200.
        fill_time.fillAmount = fill_int / 7200f;
        fill_int++;
        event_time--;

        // For example, event_time = 3725 gives hour 1, minute 2 and second 5, shown as "1:02:05".
        // Seconds are always two digits through second1 and second2, and minutes below 10 get a
        // leading 0.
        int hour      = event_time/3600;
        int minute    = (event_time - hour * 3600) / 60;
        int second    = event_time - hour * 3600 - minute * 60;
        int second1   = (second / 10);
        int second2   = (second % 10);
        if(minute >= 10) {
            time_text.text = string.Format(hour + ":" + minute.ToString() + ":" +  second1.ToString() + second2.ToString(), 0);
        }else {
            time_text.text = string.Format(hour + ":0" + minute.ToString() + ":" +  second1.ToString() + second2.ToString(), 0);
        }

        // At zero the state becomes 2, the repeat is cancelled and btn_on unlocks the claim.
        // Otherwise state 1 and both counters are written every second, so a restart resumes from
        // this tick.
        if(event_time == 0) {
            PlayerPrefs.SetInt("time_first_check_pickhair", 2);
            PlayerPrefs.SetInt("fill_int_pickhair", fill_int);
            PlayerPrefs.SetInt("event_time_pickhair", event_time);
            CancelInvoke("time_check");
            btn_on();
        } else {
            PlayerPrefs.SetInt("fill_int_pickhair", fill_int);
            PlayerPrefs.SetInt("event_time_pickhair", event_time);
            PlayerPrefs.SetInt("time_first_check_pickhair", 1);
        }
    }

    public void btn_on() {
        popup_text.text = string.Format(LanguageNative.instance.GetText("GET"), 0);
        panel.GetComponent<Image>().sprite = Resources.Load<Sprite>("_128_5");
        btn_get.GetComponent<Button>().enabled = true;
        btn_get.GetComponent<Image>().sprite = Resources.Load<Sprite>("_22_4");
        evnet_popup.SetActive(true);
    }

    /// <summary>
    /// Claiming only opens the selection prefab; its OK (HAIR_CLO_PAC_product.OkBtn) gives the chosen
    /// item and restarts the timer through start_2.
    /// </summary>
    public void btn_click() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
        evnet_popup.SetActive(false);
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        GameObject eventhairselect;
        GameObject Money_child;
        // The prefab asset is loaded only to copy its local position and scale onto the instance.
        // SetParent keeps world position by default, so without this the instance would not sit
        // where the prefab defines.
        Money_child = (GameObject)Resources.Load("Prefab/EVENTHAIR_SELECT");
        eventhairselect = (GameObject)Instantiate(Resources.Load("Prefab/EVENTHAIR_SELECT"));
        eventhairselect.transform.SetParent(GameObject.Find("Money_panel").transform);
        eventhairselect.transform.localPosition = Money_child.transform.localPosition;
        eventhairselect.transform.localScale = Money_child.transform.localScale;
    }
    public void start_2() {
        panel.GetComponent<Image>().sprite = Resources.Load<Sprite>("_128_4");
        btn_get.GetComponent<Image>().sprite = Resources.Load<Sprite>("_22_6");
        btn_get.GetComponent<Button>().enabled = false;
        // The reset values reach PlayerPrefs on the first tick, when time_check saves state 1.
        event_time = 7200;
        fill_int = 0;
        // Cancelling first stops a second InvokeRepeating from stacking on a running one and
        // doubling the tick rate.
        CancelInvoke("time_check");
        InvokeRepeating("time_check", 0f, 1f);
    }
}
