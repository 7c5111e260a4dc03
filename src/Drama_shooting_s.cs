/*
 * Shows the drama shooting schedule option for the current group and lets the player put it into
 * the first free slot of four weekly schedule slots. Awake runs first and fixes which idol takes
 * the job. It either draws one from schedule_controll.IDolNumberslist by group rank or reloads the
 * earlier draw, so Start can then show that idol's hair sprite. Start loads or computes the
 * per-group profit and fills the labels. btn_choice writes the slot code, idol number and profit
 * into the static arrays of schedule_controll, and FixedUpdate turns the button back on once all
 * four slots read zero again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Drama_shooting_s : MonoBehaviour
{
    public Text title_text; //드라마 촬영 텍스트
    public Text get_text; //얻는 양 텍스트
    public Text choice_text; //선택하기 텍스트
    public Text profit_text; //상승량 텍스트   
    public GameObject btn; //행위 선택 버튼게임오브젝트
    public Text fan_text; //팬 텍스트
    public Text fan_T_text; //팬 증가율 텍스트
    public Text hp_T_text; //체력감소율 텍스트
    /// <summary>
    /// Static, so the value outlives this component and is shared with any other instance. Start
    /// reloads it only for group numbers 0 to 4; for any other group it keeps whatever it last
    /// held.
    /// </summary>
    public static int profit_N_Drama_shooting_s;
    /// <summary>
    /// Copied from schedule_controll.fan_buff in Start, right after fan_buff_controll has run, and
    /// shown only as a percent label.
    /// </summary>
    public float fan_result; //팬 증가율

    public Image Idol_head;
    /// <summary>
    /// ScheMade is read in Awake and decides whether GetSoloIdolN draws a new idol or reuses the
    /// saved one; i is the drawn index into IDolNumberslist.
    /// </summary>
    int ScheMade, SoloIdol_N, i;
    /// <summary>
    /// Filled by CheckHairCloID: HairID is the idol's current hair, BasicHairID the default from
    /// MainPlayerprefs.BCD_Basic_Hair, and NewHairID the sprite used when those two differ.
    /// </summary>
    string BasicHairID, NewHairID, HairID;

    /// <summary>
    /// Runs before Start, so SoloIdol_N is settled before SetIdolHead uses it. The key is per
    /// group, and PlayerPrefs returns 0 for a missing key, which counts here as not yet made.
    /// </summary>
    public void Awake()
    {
        ScheMade = PlayerPrefs.GetInt("Sche_Made_" + IdolGroup.NowGroup_N);
        GetSoloIdolN();
    }
    void Start()
    { 
        // Prepares the localized text table before the text_controll.data lookups below run; the
        // scene needs an object named Text_cont or this call throws.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();        
       
        // The profit is stored under one key per group, with the suffixes _0 to _4; for any other
        // group number nothing is read.
        if(IdolGroup.NowGroup_N == 0) {
            profit_N_Drama_shooting_s = PlayerPrefs.GetInt("profit_N_Drama_shooting_s_0"); //드라마 촬영 상승량 불러오기
        }
        if(IdolGroup.NowGroup_N == 1) {
            profit_N_Drama_shooting_s = PlayerPrefs.GetInt("profit_N_Drama_shooting_s_1"); //드라마 촬영 상승량 불러오기
        }
        if(IdolGroup.NowGroup_N == 2) {
            profit_N_Drama_shooting_s = PlayerPrefs.GetInt("profit_N_Drama_shooting_s_2"); //드라마 촬영 상승량 불러오기
        }
        if(IdolGroup.NowGroup_N == 3) {
            profit_N_Drama_shooting_s = PlayerPrefs.GetInt("profit_N_Drama_shooting_s_3"); //드라마 촬영 상승량 불러오기
        }
        if(IdolGroup.NowGroup_N == 4) {
            profit_N_Drama_shooting_s = PlayerPrefs.GetInt("profit_N_Drama_shooting_s_4"); //드라마 촬영 상승량 불러오기
        }
  
        // Zero means no stored value, or a stored zero. In that case profit_controll_2 computes a
        // new profit and leaves it in schedule_controll.sche_profit_use. It is then saved under
        // the same per-group key so later visits show the same amount.
        if (profit_N_Drama_shooting_s == 0) {

            schedule_controll.profit_controll_2();
            profit_N_Drama_shooting_s = schedule_controll.sche_profit_use;

            if(IdolGroup.NowGroup_N == 0) {
                PlayerPrefs.SetInt("profit_N_Drama_shooting_s_0", profit_N_Drama_shooting_s);
            }
            if(IdolGroup.NowGroup_N == 1) {
                PlayerPrefs.SetInt("profit_N_Drama_shooting_s_1", profit_N_Drama_shooting_s);
            }
            if(IdolGroup.NowGroup_N == 2) {
                PlayerPrefs.SetInt("profit_N_Drama_shooting_s_2", profit_N_Drama_shooting_s);
            }
            if(IdolGroup.NowGroup_N == 3) {
                PlayerPrefs.SetInt("profit_N_Drama_shooting_s_3", profit_N_Drama_shooting_s);
            }
            if(IdolGroup.NowGroup_N == 4) {
                PlayerPrefs.SetInt("profit_N_Drama_shooting_s_4", profit_N_Drama_shooting_s);
            }
        }

        // The n0 format adds group separators and drops decimals, so 12345 shows as 12,345 in a
        // culture that uses commas, followed by the currency text G_text.
        profit_text.text = string.Format("{0:n0}{1}", profit_N_Drama_shooting_s, text_controll.G_text);
        // fan_buff_controll must run before fan_buff is read, or the label shows a stale value; a
        // buff of 15 shows as +15%.
        schedule_controll.fan_buff_controll();
        fan_result = schedule_controll.fan_buff;
        fan_T_text.text = string.Format("+{0}%", fan_result);
        // The row number picks the entry in the localized table, and setting_controll.lang_int
        // picks the language column.
        title_text.text = string.Format("{0}", text_controll.data[304][setting_controll.lang_int]); //드라마 촬영 텍스트로딩
        get_text.text = string.Format("{0}", text_controll.data[120][setting_controll.lang_int]); //얻는 양 텍스트로딩
        choice_text.text = string.Format("{0}", text_controll.data[314][setting_controll.lang_int]); //선택 텍스트로딩
        fan_text.text = string.Format("{0}", text_controll.data[131][setting_controll.lang_int]); //팬 증가율 텍스트로딩

        // Runs last, after Awake has fixed SoloIdol_N, because the hair lookup is keyed by that
        // idol number.
        SetIdolHead();
    }

    /// <summary>
    /// Picks which idol does the job. With ScheMade 0 it draws from IDolNumberslist according to
    /// GroupRank_str and saves the idol number per group. Otherwise it reloads that saved number,
    /// so the same idol stays chosen across scene loads. A rank that matches none of the branches
    /// leaves SoloIdol_N at its default of 0.
    /// </summary>
    public void GetSoloIdolN() {
        if (ScheMade == 0) {
            // Ranks F and D always take the first listed idol, whatever the list length.
            if (schedule_controll.GroupRank_str == "F") {
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);
            }
            if (schedule_controll.GroupRank_str == "D") {
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);
            }
            // Random.Range with ints excludes the upper bound, so ranks C and B pick index 0 or 1
            // even when three or more idols are listed. With a single idol the index is 0.
            if (schedule_controll.GroupRank_str == "C") {
                if (schedule_controll.IDolNumberslist.Count == 1) { i = 0; }
                if (schedule_controll.IDolNumberslist.Count == 2) { i = Random.Range(0, 2); }
                if (schedule_controll.IDolNumberslist.Count >= 3) { i = Random.Range(0, 2); }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            if (schedule_controll.GroupRank_str == "B") {
                if (schedule_controll.IDolNumberslist.Count == 1) { i = 0; }
                if (schedule_controll.IDolNumberslist.Count == 2) { i = Random.Range(0, 2); }
                if (schedule_controll.IDolNumberslist.Count >= 3) { i = Random.Range(0, 2); }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            // Ranks A, S, SS and P widen the draw to index 0, 1 or 2 when at least three idols are
            // listed. A list of five idols, for example, still only uses its first three.
            if (schedule_controll.GroupRank_str == "A") {
                if (schedule_controll.IDolNumberslist.Count == 1) { i = 0; }
                if (schedule_controll.IDolNumberslist.Count == 2) { i = Random.Range(0, 2); }
                if (schedule_controll.IDolNumberslist.Count >= 3) { i = Random.Range(0, 3); }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            if (schedule_controll.GroupRank_str == "S") {
                if (schedule_controll.IDolNumberslist.Count == 1) { i = 0; }
                if (schedule_controll.IDolNumberslist.Count == 2) { i = Random.Range(0, 2); }
                if (schedule_controll.IDolNumberslist.Count >= 3) { i = Random.Range(0, 3); }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            if (schedule_controll.GroupRank_str == "SS") {
                if (schedule_controll.IDolNumberslist.Count == 1) { i = 0; }
                if (schedule_controll.IDolNumberslist.Count == 2) { i = Random.Range(0, 2); }
                if (schedule_controll.IDolNumberslist.Count >= 3) { i = Random.Range(0, 3); }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }
            if (schedule_controll.GroupRank_str == "P") {
                if (schedule_controll.IDolNumberslist.Count == 1) { i = 0; }
                if (schedule_controll.IDolNumberslist.Count == 2) { i = Random.Range(0, 2); }
                if (schedule_controll.IDolNumberslist.Count >= 3) { i = Random.Range(0, 3); }
                SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
            }

            // Saved so that the else branch returns this same idol while ScheMade is nonzero.
            PlayerPrefs.SetInt("Solo_Drama_shooting_Numbers_" + IdolGroup.NowGroup_N, SoloIdol_N);
        } else {
            SoloIdol_N = PlayerPrefs.GetInt("Solo_Drama_shooting_Numbers_" + IdolGroup.NowGroup_N);
        }
    }

    /// <summary>
    /// Reads the three hair IDs for SoloIdol_N that SetIdolHead compares. SoloIdol_N also indexes
    /// BCD_Basic_Hair, so it must lie within that collection.
    /// </summary>
    public void CheckHairCloID() {
        HairID = PlayerPrefs.GetString("IdolHair" + SoloIdol_N);
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[SoloIdol_N];
        NewHairID = PlayerPrefs.GetString("NewHair" + SoloIdol_N);
    }

    /// <summary>
    /// When the current hair equals the default, the default sprite is taken from the Train_hair
    /// folder; otherwise the NewHair ID is loaded from Idol_Hair. Both names get the _b suffix, and
    /// Resources.Load returns null when no sprite matches the path.
    /// </summary>
    public void SetIdolHead() {
        CheckHairCloID();
        if (BasicHairID == HairID) { //기본 헤어와 현재 헤어가 같다면
            Idol_head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        } else {
            Idol_head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }
    }   

    /// <summary>
    /// Only turns the button back on: when all four slots are 0 it is enabled and brightened. It
    /// never disables the button, so after a pick the button stays greyed until every slot has been
    /// cleared elsewhere.
    /// </summary>
    void FixedUpdate() {      
        if((schedule_controll.choice_N[0] == 0) && (schedule_controll.choice_N[1] == 0) && (schedule_controll.choice_N[2] == 0) && (schedule_controll.choice_N[3] == 0)) {
            btn.GetComponent<Button>().enabled = true; //버튼 기능 활성화
            btn.GetComponent<Image>().color = new Color32(255, 255, 255, 255); //버튼 색상 밝게
        }    
    }

    /// <summary>
    /// Fills the lowest slot whose code is 0; with slots 0 and 1 taken, for example, it writes slot
    /// 2. It stores code 29, the chosen idol and the profit in that slot, and saves the profit
    /// under save_week_money[slot]_group. When all four slots are full, only the click sound plays.
    /// </summary>
    public void btn_choice() { //행위 선택 버튼 누르면 발생
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if(schedule_controll.choice_N[0] == 0) {
            // 29 is the code this screen writes into choice_N; Fan_meeting writes 3 into the same
            // array.
            schedule_controll.choice_N[0] = 29;
            schedule_controll.choice_N_Idol_N[0] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false; //버튼 기능 비활성화
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255); //버튼 색상 어둡게
            // The slot's money is the profit that Start loaded or computed, the same number shown
            // in profit_text.
            schedule_controll.save_week_money[0] = profit_N_Drama_shooting_s;

            // Key pattern is save_week_money[slot]_group. For a group outside 0 to 4 the value
            // stays only in memory.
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

        } else
        if(schedule_controll.choice_N[1] == 0) {
            // Same steps as slot 0, reached only when slot 0 already holds a nonzero code.
            schedule_controll.choice_N[1] = 29;
            schedule_controll.choice_N_Idol_N[1] = SoloIdol_N; 
            btn.GetComponent<Button>().enabled = false; //버튼 기능 비활성화
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255); //버튼 색상 어둡게
            schedule_controll.save_week_money[1] = profit_N_Drama_shooting_s; 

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
        } else
        if(schedule_controll.choice_N[2] == 0) {
            // Third slot, used only when slots 0 and 1 are both taken.
            schedule_controll.choice_N[2] = 29;
            schedule_controll.choice_N_Idol_N[2] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false; //버튼 기능 비활성화
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255); //버튼 색상 어둡게
            schedule_controll.save_week_money[2] = profit_N_Drama_shooting_s;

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
            // Last slot; once it is filled, further clicks change nothing until FixedUpdate sees
            // all four slots cleared.
            schedule_controll.choice_N[3] = 29;
            schedule_controll.choice_N_Idol_N[3] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false; //버튼 기능 비활성화
            btn.GetComponent<Image>().color = new Color32(130, 130, 130, 255); //버튼 색상 어둡게
            schedule_controll.save_week_money[3] = profit_N_Drama_shooting_s;
     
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
