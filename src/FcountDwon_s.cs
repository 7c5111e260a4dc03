/*
 * Shows one schedule option for a single idol and, when its button is pressed, books it into the
 * first free slot of four weekly slots held in static arrays on schedule_controll. Awake picks the
 * idol before Start runs: either at random by group rank, or from the number saved earlier for the
 * group. That way Start can draw that idol's hair sprite. Start reads the group's cached profit
 * from PlayerPrefs, computes and caches it when the stored value is 0, and fills the labels from
 * text_controll.data in the current language. btn_choice greys the button after booking, and
 * FixedUpdate re-enables it once all four slots are empty again.
 */
using UnityEngine;
using UnityEngine.UI;

public class FcountDwon_s : MonoBehaviour
{
    public Text title_text,get_text,choice_text,profit_text;
    public GameObject btn;

    public Text fan_text,fan_T_text,hp_T_text;
    /// <summary>
    /// Static, so all instances share it. Start overwrites it with the current group's cached
    /// value, and btn_choice copies it into the booked slot's weekly money.
    /// </summary>
    public static int profit_N_FcountDwon_s;

    /// <summary>
    /// Fan bonus percent read from schedule_controll.fan_buff in Start. It is shown as, for
    /// example, "+5%" and is added to total_fan_buff when a press finds a free slot.
    /// </summary>
    public float fan_result;

    public Image Idol_head;
    /// <summary>
    /// ScheMade is the per-group flag read in Awake. SoloIdol_N is the chosen idol number, used for
    /// the hair lookups and stored with the booked slot.
    /// </summary>
    int ScheMade,SoloIdol_N;
    string BasicHairID , NewHairID ,HairID;
    /// <summary>
    /// Index into IDolNumberslist chosen by the rank branches in GetSoloIdolN.
    /// </summary>
    int i;

    public void Awake()
    {
        // A missing key reads as 0, which GetSoloIdolN treats as "pick a new idol". This must run
        // in Awake, before Start, because SetIdolHead in Start needs SoloIdol_N.
        ScheMade = PlayerPrefs.GetInt("Sche_Made_"+IdolGroup.NowGroup_N);
        GetSoloIdolN();
    }

    void Start()
    {
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        // Each of groups 0 to 4 has its own cached profit key. Any other group number leaves the
        // static value from the last instance unchanged.
        if(IdolGroup.NowGroup_N == 0)
        {
            profit_N_FcountDwon_s = PlayerPrefs.GetInt("profit_N_FcountDwon_s_0");
        }
        if(IdolGroup.NowGroup_N == 1)
        {
            profit_N_FcountDwon_s = PlayerPrefs.GetInt("profit_N_FcountDwon_s_1");
        }
        if(IdolGroup.NowGroup_N == 2)
        {
            profit_N_FcountDwon_s = PlayerPrefs.GetInt("profit_N_FcountDwon_s_2");
        }
        if(IdolGroup.NowGroup_N == 3)
        {
            profit_N_FcountDwon_s = PlayerPrefs.GetInt("profit_N_FcountDwon_s_3");
        }
        if(IdolGroup.NowGroup_N == 4)
        {
            profit_N_FcountDwon_s = PlayerPrefs.GetInt("profit_N_FcountDwon_s_4");
        }

        // 0 doubles as "not cached yet", since PlayerPrefs.GetInt returns 0 for a missing key. A
        // computed profit of 0 is therefore recomputed on every Start.
        if(profit_N_FcountDwon_s == 0)
        {
            // profit_controll_1 leaves its result in the shared sche_profit_use, which is read
            // straight after the call and cached for this group.
            schedule_controll.profit_controll_1();
            profit_N_FcountDwon_s = schedule_controll.sche_profit_use;
            if(IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("profit_N_FcountDwon_s_0",profit_N_FcountDwon_s);
            }
            if(IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("profit_N_FcountDwon_s_1",profit_N_FcountDwon_s);
            }
            if(IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("profit_N_FcountDwon_s_2",profit_N_FcountDwon_s);
            }
            if(IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("profit_N_FcountDwon_s_3",profit_N_FcountDwon_s);
            }
            if(IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("profit_N_FcountDwon_s_4",profit_N_FcountDwon_s);
            }
        }
        // The n0 format adds group separators and drops decimals. For example, 12345 shows as
        // "12,345", with the separator taken from the current culture, followed by G_text.
        profit_text.text = string.Format("{0:n0}{1}", profit_N_FcountDwon_s, text_controll.G_text);

        // fan_buff_controll fills the shared fan_buff, which is read back immediately. A fan_buff
        // of 2.5 shows as "+2.5%".
        schedule_controll.fan_buff_controll();
        fan_result = schedule_controll.fan_buff;
        fan_T_text.text = string.Format("+{0}%", fan_result);

        // Rows of text_controll.data are indexed first by entry, then by
        // setting_controll.lang_int. The title joins two entries with no separator.
        title_text.text = string.Format("{0}{1}", text_controll.data[297][setting_controll.lang_int], text_controll.data[316][setting_controll.lang_int]);
        get_text.text = string.Format("{0}", text_controll.data[120][setting_controll.lang_int]);
        choice_text.text = string.Format("{0}", text_controll.data[314][setting_controll.lang_int]);

        fan_text.text = string.Format("{0}", text_controll.data[131][setting_controll.lang_int]);
        // Called last, relying on Awake having already set SoloIdol_N.
        SetIdolHead();
    }
    
    public void GetSoloIdolN(){
        // 0 means no saved pick, so an idol is chosen by rank and saved. Otherwise the number
        // saved for this group is reused, so the same idol appears whenever this panel is built
        // again.
        if(ScheMade == 0){
            //自動生成なら
            if(schedule_controll.GroupRank_str == "F"){
                // F and D ranks take the first entry. Every rank branch assumes the list has at
                // least one entry.
                SoloIdol_N = int.Parse( schedule_controll.IDolNumberslist[0]);
            }
            if(schedule_controll.GroupRank_str == "D"){
                SoloIdol_N = int.Parse( schedule_controll.IDolNumberslist[0]);
            }
            if(schedule_controll.GroupRank_str == "C"){
                 // With ints, Random.Range excludes the upper bound, so Range(0, 2) gives 0 or 1.
                 // For C and B, a list of three or more still draws only from the first two
                 // entries.
                 if(schedule_controll.IDolNumberslist.Count == 1 ){ i = 0; }
                 if(schedule_controll.IDolNumberslist.Count == 2 ){ i = UnityEngine.Random.Range(0, 2); }
                 if(schedule_controll.IDolNumberslist.Count >= 3 ){ i = UnityEngine.Random.Range(0, 2); }
                SoloIdol_N = int.Parse( schedule_controll.IDolNumberslist[i]);    
            }
            if(schedule_controll.GroupRank_str == "B"){
                 if(schedule_controll.IDolNumberslist.Count == 1 ){ i = 0; }
                 if(schedule_controll.IDolNumberslist.Count == 2 ){ i = UnityEngine.Random.Range(0, 2); }
                 if(schedule_controll.IDolNumberslist.Count >= 3 ){ i = UnityEngine.Random.Range(0, 2); }
                SoloIdol_N = int.Parse( schedule_controll.IDolNumberslist[i]);    
            }
            // From A upward, a list of three or more draws from the first three entries via
            // Range(0, 3). For example, ["4","7","9","2"] yields idol 4, 7 or 9, never 2.
            if(schedule_controll.GroupRank_str == "A"){
                 if(schedule_controll.IDolNumberslist.Count == 1 ){ i = 0; }
                 if(schedule_controll.IDolNumberslist.Count == 2 ){ i = UnityEngine.Random.Range(0, 2); }
                 if(schedule_controll.IDolNumberslist.Count >= 3 ){ i = UnityEngine.Random.Range(0, 3); }
                SoloIdol_N = int.Parse( schedule_controll.IDolNumberslist[i]);    
            }
            if(schedule_controll.GroupRank_str == "S"){
                 if(schedule_controll.IDolNumberslist.Count == 1 ){ i = 0; }
                 if(schedule_controll.IDolNumberslist.Count == 2 ){ i = UnityEngine.Random.Range(0, 2); }
                 if(schedule_controll.IDolNumberslist.Count >= 3 ){ i = UnityEngine.Random.Range(0, 3); }
                SoloIdol_N = int.Parse( schedule_controll.IDolNumberslist[i]);    
            }
            if(schedule_controll.GroupRank_str == "SS"){
                 if(schedule_controll.IDolNumberslist.Count == 1 ){ i = 0; }
                 if(schedule_controll.IDolNumberslist.Count == 2 ){ i = UnityEngine.Random.Range(0, 2); }
                 if(schedule_controll.IDolNumberslist.Count >= 3 ){ i = UnityEngine.Random.Range(0, 3); }
                SoloIdol_N = int.Parse( schedule_controll.IDolNumberslist[i]);    
            }
            if(schedule_controll.GroupRank_str == "P"){
                 if(schedule_controll.IDolNumberslist.Count == 1 ){ i = 0; }
                 if(schedule_controll.IDolNumberslist.Count == 2 ){ i = UnityEngine.Random.Range(0, 2); }
                 if(schedule_controll.IDolNumberslist.Count >= 3 ){ i = UnityEngine.Random.Range(0, 3); }
                SoloIdol_N = int.Parse( schedule_controll.IDolNumberslist[i]);    
            }
            // A rank string matching none of the branches leaves SoloIdol_N as it was (0 on a
            // fresh component), and that value is saved.
            PlayerPrefs.SetInt("Solo_FcountDown_Numbers_"+IdolGroup.NowGroup_N , SoloIdol_N);
        }else{
            //スケジュール生成なら
            SoloIdol_N = PlayerPrefs.GetInt("Solo_FcountDown_Numbers_"+IdolGroup.NowGroup_N);
        }
    }

    public void CheckHairCloID(){
        // All three lookups are keyed by the idol number, so SoloIdol_N must be set first. HairID
        // is the stored current hair, and BasicHairID is that idol's entry in BCD_Basic_Hair.
        HairID = PlayerPrefs.GetString("IdolHair"+SoloIdol_N);
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[SoloIdol_N];
        NewHairID = PlayerPrefs.GetString("NewHair"+SoloIdol_N);
    }

    public void SetIdolHead(){
        CheckHairCloID();
        //頭
        if(BasicHairID == HairID)
        {
            Idol_head.sprite = Resources.Load<Sprite>
            ("Character/Trains/Train_hair/"+BasicHairID+"_b");
        }else{
            Idol_head.sprite = Resources.Load<Sprite>
            ("Character/Idols/Idol_Hair/"+NewHairID+"_b");
        }
    }

    void FixedUpdate()
    {
        // Only re-enables the button; btn_choice is what disables it. The button stays grey until
        // every one of the four slots is back to 0.
        if(schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0
        && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0){
            btn.GetComponent<Button>().enabled = true;
            btn.GetComponent<Image>().color = new Color32(255,255,255,255);
        }
    }

    /// <summary>
    /// Fills the first slot that is still 0 with job id 23. With all four full, nothing but the
    /// sound takes effect.
    /// </summary>
    public void btn_choice(){
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // Added only when a slot is still free, so a press with all slots taken adds no bonus.
        if(schedule_controll.choice_N[0] == 0 || schedule_controll.choice_N[1] == 0
        || schedule_controll.choice_N[2] == 0 || schedule_controll.choice_N[3] == 0){
            schedule_controll.total_fan_buff += fan_result;
        }
        // Slots are tried in order 0 to 3, so one press fills at most one slot. Each branch
        // records this idol beside the job, greys the button and persists the profit under a key
        // built from slot and group. For example, slot 1 in group 2 writes "save_week_money[1]_2".
        if(schedule_controll.choice_N[0] == 0){
            schedule_controll.choice_N[0] = 23;
            schedule_controll.choice_N_Idol_N[0] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130,130,130,255);
            schedule_controll.save_week_money[0] = profit_N_FcountDwon_s;
            // As in Start, only groups 0 to 4 are written to PlayerPrefs. Other groups keep the
            // value only in the static array.
            if(IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("save_week_money[0]_0",schedule_controll.save_week_money[0]);
            }
            if(IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("save_week_money[0]_1",schedule_controll.save_week_money[0]);
            }
            if(IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("save_week_money[0]_2",schedule_controll.save_week_money[0]);
            }
            if(IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("save_week_money[0]_3",schedule_controll.save_week_money[0]);
            }
            if(IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("save_week_money[0]_4",schedule_controll.save_week_money[0]);
            }
        }else if(schedule_controll.choice_N[1] == 0){
            schedule_controll.choice_N[1] = 23;
            schedule_controll.choice_N_Idol_N[1] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130,130,130,255);
            schedule_controll.save_week_money[1] = profit_N_FcountDwon_s;
            if(IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("save_week_money[1]_0",schedule_controll.save_week_money[1]);
            }
            if(IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("save_week_money[1]_1",schedule_controll.save_week_money[1]);
            }
            if(IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("save_week_money[1]_2",schedule_controll.save_week_money[1]);
            }
            if(IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("save_week_money[1]_3",schedule_controll.save_week_money[1]);
            }
            if(IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("save_week_money[1]_4",schedule_controll.save_week_money[1]);
            }
        }else if(schedule_controll.choice_N[2] == 0){
            schedule_controll.choice_N[2] = 23;
            schedule_controll.choice_N_Idol_N[2] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130,130,130,255);
            schedule_controll.save_week_money[2] = profit_N_FcountDwon_s;
            if(IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("save_week_money[2]_0",schedule_controll.save_week_money[2]);
            }
            if(IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("save_week_money[2]_1",schedule_controll.save_week_money[2]);
            }
            if(IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("save_week_money[2]_2",schedule_controll.save_week_money[2]);
            }
            if(IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("save_week_money[2]_3",schedule_controll.save_week_money[2]);
            }
            if(IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("save_week_money[2]_4",schedule_controll.save_week_money[2]);
            }
            // While Tutorial_N is 0, filling the third slot moves the tutorial arrow to a fixed
            // local position.
            if(Tutorial_controll.Tutorial_N == 0){
                TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (676,-326,0);
            }
        }else if(schedule_controll.choice_N[3] == 0){
            schedule_controll.choice_N[3] = 23;
            schedule_controll.choice_N_Idol_N[3] = SoloIdol_N;
            btn.GetComponent<Button>().enabled = false;
            btn.GetComponent<Image>().color = new Color32(130,130,130,255);
            schedule_controll.save_week_money[3] = profit_N_FcountDwon_s;
            if(IdolGroup.NowGroup_N == 0)
            {
                PlayerPrefs.SetInt("save_week_money[3]_0",schedule_controll.save_week_money[3]);
            }
            if(IdolGroup.NowGroup_N == 1)
            {
                PlayerPrefs.SetInt("save_week_money[3]_1",schedule_controll.save_week_money[3]);
            }
            if(IdolGroup.NowGroup_N == 2)
            {
                PlayerPrefs.SetInt("save_week_money[3]_2",schedule_controll.save_week_money[3]);
            }
            if(IdolGroup.NowGroup_N == 3)
            {
                PlayerPrefs.SetInt("save_week_money[3]_3",schedule_controll.save_week_money[3]);
            }
            if(IdolGroup.NowGroup_N == 4)
            {
                PlayerPrefs.SetInt("save_week_money[3]_4",schedule_controll.save_week_money[3]);
            }
            // Filling the fourth slot while Tutorial_N is 0 and the tutorial is at step 63
            // advances it by calling NextBtn on the spawned TUTORIAL object.
            if(Tutorial_controll.Tutorial_N == 0){
                if(TUTORIAL.Tuto_Step_N == 63){
                    GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
                }
            }
        }
    }
}
