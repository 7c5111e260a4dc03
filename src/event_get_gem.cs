/*
 * Runs a ten-minute countdown panel. When it finishes, a claim adds 25 to Money_controll.alone and
 * plays the gem_ani effect. State is kept in PlayerPrefs: time_first_check_gem holds 0, 1 or 2
 * with the same meaning as the _pickhair timer, and the unsuffixed keys event_time and fill_int
 * hold the counters. Start resumes from the stored state. time_check ticks each second. btn_click
 * resets the saved state to 0 and calls start_2 to begin a new count.
 */
using UnityEngine.UI;
using UnityEngine;

public class event_get_gem : MonoBehaviour {

    public Text text_1;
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
        // This is the closed position. open and close move the panel between x = -1394 and x =
        // -249.
        this.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(-1394f, -973f, 0f);
        btn_open.SetActive(true);
        btn_cloes.SetActive(false);
        evnet_popup.SetActive(true);

        time_first_check = PlayerPrefs.GetInt("time_first_check_gem");
        if(time_first_check == 0) {
            btn_get.GetComponent<Image>().sprite = Resources.Load<Sprite>("_22_6");
            btn_get.GetComponent<Button>().enabled = false;
            // 600 seconds is ten minutes, matching the 600f divisor of the fill bar.
            event_time = 600;
            InvokeRepeating("time_check", 0f, 1f);
        }
        if(time_first_check == 1) {
            btn_get.GetComponent<Image>().sprite = Resources.Load<Sprite>("_22_6");
            btn_get.GetComponent<Button>().enabled = false;
            // These keys have no _gem suffix, unlike time_first_check_gem.
            event_time = PlayerPrefs.GetInt("event_time");
            fill_int = PlayerPrefs.GetInt("fill_int");
            InvokeRepeating("time_check", 0f, 1f);
        }
        if (time_first_check == 2)
        {
            fill_int = PlayerPrefs.GetInt("fill_int");
            event_time = PlayerPrefs.GetInt("event_time");
            popup_text.text = string.Format(LanguageNative.instance.GetText("GET"),0);
            panel.GetComponent<Image>().sprite = Resources.Load<Sprite>("_128_2");
            btn_get.GetComponent<Button>().enabled = true;
            btn_get.GetComponent<Image>().sprite = Resources.Load<Sprite>("_22_4");
            evnet_popup.SetActive(true);
        }      

        text_cont();
    }

    public void text_cont() {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        text_1.text = string.Format("{0} : ", text_controll.data[1227][setting_controll.lang_int]);
    }
    public void open() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        this.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(-249f, -973f, 0f);
        btn_open.SetActive(false);
        btn_cloes.SetActive(true);
        popup_int = 1;

        if(popup_int == 1) {
            evnet_popup.SetActive(false);
        }
    }
    public void close() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        this.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(-1394f, -973f, 0f);
        btn_open.SetActive(true);
        btn_cloes.SetActive(false);
    }
    public void time_check() {
        // A negative remaining time is reset to a full 600 before the tick is applied.
        if(event_time < 0) {
            event_time = 600;
        }

        // The bar is updated before the increment, so it trails by one tick, as in the hair timer.
        fill_time.fillAmount = fill_int / 600f;
        fill_int++;
        event_time--;

        // For example, event_time = 125 gives minute 2 and left_time 5, shown as "02:05". The
        // leading 0 is added for every value except exactly 60, which shows "1:00".
        int minute = event_time / 60;
        int left_time = (event_time - minute * 60);
        int second1 = (left_time / 10);
        int second2 = (left_time % 10);
        if(event_time == 60) {
            time_text.text = string.Format(minute.ToString() + ":" + second1.ToString() + second2.ToString(), 0);
        }else {
            time_text.text = string.Format("0" + minute.ToString() + ":" + second1.ToString() + second2.ToString(), 0);
        }

        // At zero only the state and fill count are written. The saved event_time keeps the value
        // 1 from the previous tick, and state 2 loads that value in Start.
        if (event_time == 0) {
            PlayerPrefs.SetInt("time_first_check_gem", 2);
            PlayerPrefs.SetInt("fill_int", fill_int);

            CancelInvoke("time_check");
            btn_on();
        } else {
            PlayerPrefs.SetInt("fill_int", fill_int);
            PlayerPrefs.SetInt("event_time", event_time);
            PlayerPrefs.SetInt("time_first_check_gem", 1);
        }
    }

    public void btn_on() {
        popup_text.text = string.Format(LanguageNative.instance.GetText("GET"), 0);
        panel.GetComponent<Image>().sprite = Resources.Load<Sprite>("_128_2");
        btn_get.GetComponent<Button>().enabled = true;
        btn_get.GetComponent<Image>().sprite = Resources.Load<Sprite>("_22_4");
        evnet_popup.SetActive(true);
    }
    public void btn_click() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();

        evnet_popup.SetActive(false);
        // Writing state 0 means a restart before start_2's first tick still begins a fresh
        // 600-second count.
        PlayerPrefs.SetInt("time_first_check_gem", 0);
        PlayerPrefs.SetInt("fill_int", 0);
        // The reward is added to the static total before G_controll runs, so G_controll sees the
        // new value.
        Money_controll.alone = Money_controll.alone + 25;
        Money_controll.G_controll();
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/gem_ani");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/gem_ani"));
        Main_controll._child.transform.SetParent(GameObject.Find("content").transform);
        // The effect is placed at a fixed local spot under "content". Its scale is copied from the
        // prefab asset, because SetParent keeps world values.
        Main_controll._child.transform.localPosition = new Vector3(-145f,-234.4f,0);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        start_2();
    }
    public void start_2() {
        panel.GetComponent<Image>().sprite = Resources.Load<Sprite>("_128");
        btn_get.GetComponent<Image>().sprite = Resources.Load<Sprite>("_22_6");
        btn_get.GetComponent<Button>().enabled = false;
        event_time = 600;
        fill_int = 0;
        // There is no CancelInvoke here. In state 2, Start starts no timer, and time_check cancels
        // itself when it reaches zero.
        InvokeRepeating("time_check", 0f, 1f);
    }
}
