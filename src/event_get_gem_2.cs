/*
 * Runs a click-collection panel. After a 10-second delay and then every 30 seconds, time_check
 * spawns a click_event prefab at a random spot in event_panel. plus_click counts up to 50, saving
 * to "click_int" and driving the bar and "n/50" label. At 50, spawning is cancelled and btn_on
 * unlocks a claim. The claim adds 100 to Money_controll.alone, plays gem_ani, and calls start_2,
 * which zeroes the count and resumes spawning.
 */
using UnityEngine.UI;
using UnityEngine;

public class event_get_gem_2 : MonoBehaviour {
    public GameObject btn_open;
    public GameObject btn_cloes;
    public GameObject evnet_popup;
    public Text popup_text;
    public Text bar_Text;
    public int popup_int;
    public int click_int;
    public Image bar;
    public int fill_int;
    public GameObject panel;
    public GameObject btn_get;
    void Start () {
        popup_text.text = string.Format("{0}", LanguageNative.instance.GetText("EVENT"));

        click_int = PlayerPrefs.GetInt("click_int");
        bar.fillAmount = click_int / 50f;
        bar_Text.text = string.Format("{0}/50", click_int);
        // Start positions the object named event_get_gem_2(Clone), while open and close move
        // this.gameObject between x = -1394 and x = -249.
        GameObject.Find("event_get_gem_2(Clone)").GetComponent<RectTransform>().localPosition = new Vector3(-1394f, -776f, 0f);         
        btn_get.GetComponent<Image>().sprite = Resources.Load<Sprite>("_22_6");
        btn_get.GetComponent<Button>().enabled = false;
        btn_open.SetActive(true);
        btn_cloes.SetActive(false);
        evnet_popup.SetActive(true);

        // Spawning is scheduled before the saved count is checked. With 50 or more saved, the
        // claim unlocks at once, and the in-memory count is clamped to 50.
        InvokeRepeating("time_check", 10f, 30f);
        if (click_int >= 50)
        {
            click_int = 50;
            btn_on();
        }
        text_cont();
    }

    public void text_cont() {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
    }

    public void open() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        this.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(-249f, -776f, 0f);
        btn_open.SetActive(false);
        btn_cloes.SetActive(true);
        popup_int = 1;
        if (popup_int == 1)
        {
            evnet_popup.SetActive(false);
        }
    }
    public void close() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        this.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(-1394f, -776f, 0f);
        btn_open.SetActive(true);
        btn_cloes.SetActive(false);
    }
    public void time_check() {
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/click_event");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/click_event"));
        Main_controll._child.transform.SetParent(GameObject.Find("event_panel").transform);
        // Random.Range with floats includes both ends, so x falls in [-830, 830] and y in [-1576,
        // 1230] in event_panel's local space.
        float x = Random.Range(-830f, 830f);
        float y = Random.Range(-1576f, 1230f);
        Main_controll._child.transform.localPosition = new Vector3(x,y,0f);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    public void plus_click() {

        click_int++;        
        
        // The count is clamped so the bar never passes 1. For example, the 50th click gives
        // fillAmount 1 and "50/50", and it also stops spawning.
        if (click_int >= 50) {
            click_int = 50;
            bar.fillAmount = click_int / 50f;
            bar_Text.text = string.Format("{0}/50", click_int);
            CancelInvoke("time_check");
            btn_on();
        } else {
            bar.fillAmount = click_int / 50f;
            bar_Text.text = string.Format("{0}/50", click_int);
        }
        // The count is saved after every click, so Start restores progress.
        PlayerPrefs.SetInt("click_int", click_int);
    }

    public void btn_on() {
        popup_text.text = string.Format(LanguageNative.instance.GetText("GET"), 0);
        panel.GetComponent<Image>().sprite = Resources.Load<Sprite>("_128_1");
        btn_get.GetComponent<Button>().enabled = true;
        btn_get.GetComponent<Image>().sprite = Resources.Load<Sprite>("_22_4");
        evnet_popup.SetActive(true);
    }
    public void btn_click() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();

        evnet_popup.SetActive(false);
        Money_controll.alone = Money_controll.alone + 100;
        Money_controll.G_controll();
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/gem_ani");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/gem_ani"));
        Main_controll._child.transform.SetParent(GameObject.Find("content").transform);
        Main_controll._child.transform.localPosition = new Vector3(-145f,-234.4f,0); 
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        start_2();
    }
    public void start_2() {
        // Uses the same 10-second delay and 30-second interval as Start.
        InvokeRepeating("time_check", 10f, 30f);
        panel.GetComponent<Image>().sprite = Resources.Load<Sprite>("_128");
        btn_get.GetComponent<Image>().sprite = Resources.Load<Sprite>("_22_6");
        btn_get.GetComponent<Button>().enabled = false;
        // The count is zeroed in storage and read back, so the field, bar and label all restart at
        // 0.
        PlayerPrefs.SetInt("click_int", 0);

        click_int = PlayerPrefs.GetInt("click_int");
        bar.fillAmount = click_int / 50f;
        bar_Text.text = string.Format("{0}/50", click_int);
    }
}
