/*
 * Shows the fan meeting schedule option for the current group and lets the player place it in the
 * first free slot of four weekly schedule slots. It follows the same flow as the drama shooting
 * screen, but without an idol pick. Start loads the per-group profit or computes it through
 * schedule_controll.profit_controll_1 and saves it, then fills the labels. btn_choice writes code
 * 3, the profit and an experience value into the shared schedule_controll arrays, and moves the
 * tutorial along while it runs. FixedUpdate turns the button back on once all four slots are zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Fan_meeting : MonoBehaviour
{
    public Text title_text; //팬 미팅 텍스트
    public Text hp_text;
    public Text exp_text;
    public Text get_text; //얻는 양 텍스트
    public Text choice_text; //선택하기 텍스트
    public Text profit_text; //상승량 텍스트   
    public GameObject btn; //행위 선택 버튼게임오브젝트
    public Image img_EXP;
    public Text lv_text;

    /// <summary>
    /// btn_choice stores EXP_lv + 1 as the slot's experience, so level 2 stores 3.
    /// </summary>
    public int EXP_lv;
    public float now_EXP;


    /// <summary>
    /// Static, so the value is shared across instances and survives a scene change. Start only
    /// reloads it for group numbers 0 to 4.
    /// </summary>
    public static int profit_N_Fan_meeting;
    void Start()
    { 
        // Prepares the localized text table before the text_controll.data lookups at the end of
        // Start; the scene needs an object named Text_cont.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();        

        // One key per group, with the suffixes _0 to _4; for any other group number nothing is
        // read and the static keeps its last value.
        if(IdolGroup.NowGroup_N == 0) {
            profit_N_Fan_meeting = PlayerPrefs.GetInt("profit_N_Fan_meeting_0"); //팬 미팅 상승량 불러오기
        }
        if(IdolGroup.NowGroup_N == 1) {
            profit_N_Fan_meeting = PlayerPrefs.GetInt("profit_N_Fan_meeting_1"); //팬 미팅 상승량 불러오기
        }
        if(IdolGroup.NowGroup_N == 2) {
            profit_N_Fan_meeting = PlayerPrefs.GetInt("profit_N_Fan_meeting_2"); //팬 미팅 상승량 불러오기
        }
        if(IdolGroup.NowGroup_N == 3) {
            profit_N_Fan_meeting = PlayerPrefs.GetInt("profit_N_Fan_meeting_3"); //팬 미팅 상승량 불러오기
        }
        if(IdolGroup.NowGroup_N == 4) {
            profit_N_Fan_meeting = PlayerPrefs.GetInt("profit_N_Fan_meeting_4"); //팬 미팅 상승량 불러오기
        }

        // Zero means no saved value yet. profit_controll_1 leaves its result in sche_profit_use,
        // which is copied here and saved under the same per-group key, so later visits reuse that
        // amount instead of computing a new one.
        if (profit_N_Fan_meeting == 0) {          

            schedule_controll.profit_controll_1();           
            profit_N_Fan_meeting = schedule_controll.sche_profit_use;

            if(IdolGroup.NowGroup_N == 0) {
                PlayerPrefs.SetInt("profit_N_Fan_meeting_0", profit_N_Fan_meeting);
            }
            if(IdolGroup.NowGroup_N == 1) {
                PlayerPrefs.SetInt("profit_N_Fan_meeting_1", profit_N_Fan_meeting);
            }
            if(IdolGroup.NowGroup_N == 2) {
                PlayerPrefs.SetInt("profit_N_Fan_meeting_2", profit_N_Fan_meeting);
            }
            if(IdolGroup.NowGroup_N == 3) {
                PlayerPrefs.SetInt("profit_N_Fan_meeting_3", profit_N_Fan_meeting);
            }
            if(IdolGroup.NowGroup_N == 4) {
                PlayerPrefs.SetInt("profit_N_Fan_meeting_4", profit_N_Fan_meeting);
            }
        }

        // The n0 format adds group separators and no decimals, so 5000 shows as 5,000 in a comma
        // culture, followed by the currency text G_text.
        profit_text.text = string.Format("{0:n0}{1}", profit_N_Fan_meeting, text_controll.G_text);
        title_text.text = string.Format("{0}", text_controll.data[307][setting_controll.lang_int]); //팬 미팅 텍스트로딩
        get_text.text = string.Format("{0}", text_controll.data[120][setting_controll.lang_int]); //얻는 양 텍스트로딩
        choice_text.text = string.Format("{0}", text_controll.data[314][setting_controll.lang_int]); //선택 텍스트로딩
    }

    /// <summary>
    /// Only re-enables the button, and only when all four slots are 0; after a pick it stays greyed
    /// until every slot has been cleared elsewhere.
    /// </summary>
    void FixedUpdate() {      
        if((schedule_controll.choice_N[0] == 0) && (schedule_controll.choice_N[1] == 0) && (schedule_controll.choice_N[2] == 0) && (schedule_controll.choice_N[3] == 0)) {
            btn.GetComponent<Button>().enabled = true; //버튼 기능 활성화
            btn.GetComponent<Image>().color = new Color32(255, 255, 255, 255); //버튼 색상 밝게
        }    
    }

    /// <summary>
    /// Takes the lowest slot still at 0 and writes code 3, the profit and EXP_lv + 1 there. Only
    /// the money is written to PlayerPrefs here; the experience value stays in
    /// schedule_controll.save_week_exp. If every slot is taken, only the click sound plays.
    /// </summary>
    public void btn_choice() { //행위 선택 버튼 누르면 발생
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if(schedule_controll.choice_N[0] == 0) {
            schedule_controll.choice_N[0] = 3;
            btn.GetComponent<Button>().enabled = false; //버튼 기능 비활성화
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255); //버튼 색상 어둡게
            schedule_controll.save_week_money[0] = profit_N_Fan_meeting;
            // Experience is one more than EXP_lv, so a level of 0 still stores 1.
            schedule_controll.save_week_exp[0] = EXP_lv + 1;

            if(IdolGroup.NowGroup_N == 0) {
                PlayerPrefs.SetInt("save_week_money[0]_0", schedule_controll.save_week_money[0]);
            }
            if(IdolGroup.NowGroup_N == 1) {
                PlayerPrefs.SetInt("save_week_money[0]_1", schedule_controll.save_week_money[0]);
            }
            if(IdolGroup.NowGroup_N == 2) {
                PlayerPrefs.SetInt("save_week_money[0]_2", schedule_controll.save_week_money[0]);
            }
            if(IdolGroup.NowGroup_N == 3) {
                PlayerPrefs.SetInt("save_week_money[0]_3", schedule_controll.save_week_money[0]);
            }
            if(IdolGroup.NowGroup_N == 4) {
                PlayerPrefs.SetInt("save_week_money[0]_4", schedule_controll.save_week_money[0]);
            }

            // While Tutorial_N is 0, a pick into slot 0 moves the tutorial arrow to a fixed local
            // position.
            if(Tutorial_controll.Tutorial_N == 0) {
                TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(676, -326, 0);
            }

        } else
        if(schedule_controll.choice_N[1] == 0) {
            schedule_controll.choice_N[1] = 3;
            btn.GetComponent<Button>().enabled = false; //버튼 기능 비활성화
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255); //버튼 색상 어둡게
            schedule_controll.save_week_money[1] = profit_N_Fan_meeting;
            schedule_controll.save_week_exp[1] = EXP_lv + 1;

            if(IdolGroup.NowGroup_N == 0) {
                PlayerPrefs.SetInt("save_week_money[1]_0", schedule_controll.save_week_money[1]);
            }
            if(IdolGroup.NowGroup_N == 1) {
                PlayerPrefs.SetInt("save_week_money[1]_1", schedule_controll.save_week_money[1]);
            }
            if(IdolGroup.NowGroup_N == 2) {
                PlayerPrefs.SetInt("save_week_money[1]_2", schedule_controll.save_week_money[1]);
            }
            if(IdolGroup.NowGroup_N == 3) {
                PlayerPrefs.SetInt("save_week_money[1]_3", schedule_controll.save_week_money[1]);
            }
            if(IdolGroup.NowGroup_N == 4) {
                PlayerPrefs.SetInt("save_week_money[1]_4", schedule_controll.save_week_money[1]);
            }

            // A pick into slot 1 advances the tutorial only when it is at step 61, through the
            // TUTORIAL(Clone) object in the scene. Picks into slots 2 and 3 leave the tutorial
            // alone.
            if(Tutorial_controll.Tutorial_N == 0) {
                if(TUTORIAL.Tuto_Step_N == 61) {
                    GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn(); //튜토리얼 다음으로 
                }
            }

        } else
        if(schedule_controll.choice_N[2] == 0) {
            // Third slot, used only when slots 0 and 1 already hold nonzero codes.
            schedule_controll.choice_N[2] = 3;
            btn.GetComponent<Button>().enabled = false; //버튼 기능 비활성화
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255); //버튼 색상 어둡게
            schedule_controll.save_week_money[2] = profit_N_Fan_meeting;
            schedule_controll.save_week_exp[2] = EXP_lv + 1;

            if(IdolGroup.NowGroup_N == 0) {
                PlayerPrefs.SetInt("save_week_money[2]_0", schedule_controll.save_week_money[2]);
            }
            if(IdolGroup.NowGroup_N == 1) {
                PlayerPrefs.SetInt("save_week_money[2]_1", schedule_controll.save_week_money[2]);
            }
            if(IdolGroup.NowGroup_N == 2) {
                PlayerPrefs.SetInt("save_week_money[2]_2", schedule_controll.save_week_money[2]);
            }
            if(IdolGroup.NowGroup_N == 3) {
                PlayerPrefs.SetInt("save_week_money[2]_3", schedule_controll.save_week_money[2]);
            }
            if(IdolGroup.NowGroup_N == 4) {
                PlayerPrefs.SetInt("save_week_money[2]_4", schedule_controll.save_week_money[2]);
            }

        } else
        if(schedule_controll.choice_N[3] == 0) {
            // Last slot; once it is filled, later clicks only play the sound until the slots are
            // cleared.
            schedule_controll.choice_N[3] = 3;
            btn.GetComponent<Button>().enabled = false; //버튼 기능 비활성화
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255); //버튼 색상 어둡게
            schedule_controll.save_week_money[3] = profit_N_Fan_meeting;
            schedule_controll.save_week_exp[3] = EXP_lv + 1;

            if(IdolGroup.NowGroup_N == 0) {
                PlayerPrefs.SetInt("save_week_money[3]_0", schedule_controll.save_week_money[3]);
            }
            if(IdolGroup.NowGroup_N == 1) {
                PlayerPrefs.SetInt("save_week_money[3]_1", schedule_controll.save_week_money[3]);
            }
            if(IdolGroup.NowGroup_N == 2) {
                PlayerPrefs.SetInt("save_week_money[3]_2", schedule_controll.save_week_money[3]);
            }
            if(IdolGroup.NowGroup_N == 3) {
                PlayerPrefs.SetInt("save_week_money[3]_3", schedule_controll.save_week_money[3]);
            }
            if(IdolGroup.NowGroup_N == 4) {
                PlayerPrefs.SetInt("save_week_money[3]_4", schedule_controll.save_week_money[3]);
            }
        }
    } //선택 버튼 클릭
    
}
