/*
 * Runs a production notice popup. On start it clears leftover tutorial overlays, records itself as
 * the active game object, reloads the saved topic, language and manager number, then fills the
 * localized texts and the manager sprites. If Producing_controll.pro_buff is exactly plus or minus
 * 0.5, it shows tears with "ignore" and "select again" buttons; otherwise it shows only an OK
 * button. Ignoring posts a random reply and, two seconds later, restarts the production screen and
 * destroys the popup. Selecting again clears pro_buff, destroys the popup and adds one to a saved
 * counter.
 */
using UnityEngine;
using UnityEngine.UI;

public class produ_notifi_controll : MonoBehaviour
{
    /// <summary>
    /// Static, so it outlives this popup; ignore_2 sets it to 1 just before rerunning the
    /// production scripts' start routines.
    /// </summary>
    public static int reopen;
    public GameObject btn_selet_agian, btn_lgnore, btn_ok;
    public GameObject tears;
    public Text talk_text, talk2_text, select_again_text, ignore_text, ok_text;
    public GameObject m_hair, m_clo, m_leg1, m_leg2;
    producing_text _producing_text;
    Producing_controll _Producing_controll;
    void Start() // 시작할 때.
    {
        // Leftover tutorial clones are destroyed only while Tutorial_N is 0.
        if (Tutorial_controll.Tutorial_N == 0 && GameObject.Find("TUTO_pro_COOL(Clone)"))
        {
            Destroy(GameObject.Find("TUTO_pro_COOL(Clone)"));
        }
        if (GameObject.Find("TUTO_editBtn(Clone)") && Tutorial_controll.Tutorial_N == 0)
        {
            Destroy(GameObject.Find("TUTO_editBtn(Clone)"));
        }

        Main_controll.GameOBJ_name = this.gameObject.name; // 게임 오브젝트 창

        topic_pick_controll.topic_select_N = PlayerPrefs.GetInt("topic_select_N"); // 저장된 토픽 번호 호출
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int"); // lang_int 번호 호출
        // Runs before change_lang, which reads text_controll.data using lang_int as the key.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2(); // 텍스트 교체
        change_lang(); // 텍스트 바꾸기

        manage_controll.manager_N = PlayerPrefs.GetInt("manager_N"); // 매니저 번호 호출
        // Paths are built from the manager number, e.g. manager 3 loads manager_hair_3 and
        // manager_clo_3; both legs use the same "_d" sprite.
        m_hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_" + manage_controll.manager_N); // 매니저 머리 스프라이트
        m_clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_" + manage_controll.manager_N); // 매니저 옷 스프라이트
        m_leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_" + manage_controll.manager_N + "_d"); // 매니저 옷 스프라이트
        m_leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_" + manage_controll.manager_N + "_d"); // 매니저 옷 스프라이트
    }
    public void ignore() // 오류 무시하기
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // The integer Random.Range excludes its upper bound, so _eMS is 0, 1 or 2, choosing text
        // 280, 281 or 282.
        int _eMS = Random.Range(0, 3); // 0에서 2까지...
        if (_eMS == 0)
        {
            talk2_text.text = string.Format("{0}", text_controll.data[280][setting_controll.lang_int]);
        }
        if (_eMS == 1)
        {
            talk2_text.text = string.Format("{0}", text_controll.data[281][setting_controll.lang_int]);
        }
        if (_eMS == 2)
        {
            talk2_text.text = string.Format("{0}", text_controll.data[282][setting_controll.lang_int]);
        }
        // Hiding both buttons stops them from being pressed again while the delayed call is
        // pending.
        GameObject.Find("Button_ignore").SetActive(false);
        GameObject.Find("Button_again").SetActive(false);
        // Invoke calls the method by its name string, so renaming ignore_2 would silently break
        // this call.
        Invoke("ignore_2", 2f);
    }
    public void ignore_2() // 오류 무시하기 2
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // During the tutorial, advances to the next tutorial step and moves Gray_panel under the
        // production panel's step_2.
        if (Tutorial_controll.Tutorial_N == 0)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
            GameObject.Find("Gray_panel").transform.SetParent(GameObject.Find("PRODUCING(Clone)/MAIN_PANEL/step_2").transform);
        }
        reopen = 1; // 다시 열림 1
        _producing_text = GameObject.Find("PRODUCING(Clone)").GetComponent<producing_text>(); // 생산 텍스트
        _Producing_controll = GameObject.Find("PRODUCING(Clone)").GetComponent<Producing_controll>(); // 생산 콘트롤러 불러오기
        _producing_text.Start_1();
        // Start is called here as an ordinary method to rebuild the production screen.
        _Producing_controll.Start();
        Main_controll.GameOBJ_name = "PRODUCING_Undo";
        Destroy(GameObject.Find("PRODU_NOTIFI(Clone)")); // 기다리는 중 오브젝트 파괴
    }
    public void select_again() // 다시 선택하기
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Main_controll.GameOBJ_name = "PRODUCING(Clone)";
        Destroy(GameObject.Find("PRODU_NOTIFI(Clone)")); // 기다리는 중 오브젝트 파괴

        Producing_controll.pro_buff = 0;
        int _managerButak = PlayerPrefs.GetInt("ManagersButak", 0);

        // The counter stops at 50. For example, a saved 49 becomes 50, so the next check passes in
        // the same call.
        if (_managerButak < 50)
        {
            _managerButak += 1;
            PlayerPrefs.SetInt("ManagersButak", _managerButak);
        }
        if (_managerButak >= 50)
        {
            // Topic 9 is offered only while its saved Topic_9 key is still 0.
            int Topic_9_before = PlayerPrefs.GetInt("Topic_9", 0);
            if (Topic_9_before == 0)
            {
                NewTopic.NewTopic_N = 9;
                date_controll.InstantNewTopic();
            }
        }
    }
    public void change_lang() // 언어 변경
    {
        talk_text.text = string.Format("{0}", text_controll.data[276][setting_controll.lang_int]);
        select_again_text.text = string.Format("{0}", text_controll.data[278][setting_controll.lang_int]);
        ignore_text.text = string.Format("{0}", text_controll.data[279][setting_controll.lang_int]);
        ok_text.text = string.Format("{0}", text_controll.data[103][setting_controll.lang_int]);

        // The non-short-circuit | evaluates both exact float comparisons. Only values of exactly
        // -0.5 or 0.5 take the warning branch.
        if (Producing_controll.pro_buff == -0.5f | Producing_controll.pro_buff == 0.5f)
        {
            // The same topic and concept as the previous result picks text 1209; any other
            // combination picks 277.
            if (produ_result_controll.Before_topic == topic_pick_controll.topic_select_N && produ_result_controll.Before_sub == Producing_controll.concetp_string)
            {
                talk2_text.text = string.Format("{0}", text_controll.data[1209][setting_controll.lang_int]);
            }
            else
            {
                talk2_text.text = string.Format("{0}", text_controll.data[277][setting_controll.lang_int]);
            }
            tears.SetActive(true);
            btn_selet_agian.SetActive(true);
            btn_lgnore.SetActive(true);
            btn_ok.SetActive(false);
        }
        else
        {
            // Every other pro_buff value, 0 included, shows text 1092 with only the OK button.
            talk2_text.text = string.Format("{0}", text_controll.data[1092][setting_controll.lang_int]);
            tears.SetActive(false);
            btn_selet_agian.SetActive(false);
            btn_lgnore.SetActive(false);
            btn_ok.SetActive(true);
        }
    }
}
