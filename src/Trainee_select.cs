/*
 * Shows the owned trainees whose gender matches a group as a grid of selectable cards, tracks
 * which cards are picked, and on confirmation writes the picks into the group's member slots in
 * PlayerPrefs. Start finds the manager components in the scene and sizes Selected_Number from the
 * current group's member limit. SetTrainees then creates one Member prefab per matching trainee
 * and lays the cards out four to a row. The static counters instant_time and Select_N are shared
 * with other classes; instant_time is reset whenever the panel opens or closes. AtCompanyOK_Btn
 * handles three cases: a new group, the first group during the tutorial, or adding to an existing
 * group. Each accepted case ends in OK_Btn, which saves counts, fills member slots, rebuilds the
 * boxes and destroys this panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// Token: 0x02000083 RID: 131
public class Trainee_select : MonoBehaviour
{
    // Token: 0x040004F0 RID: 1264
    public UnityEngine.UI.Text select_text;

    // Token: 0x040004F1 RID: 1265
    public UnityEngine.UI.Text duplicate_text;

    // Token: 0x040004F2 RID: 1266
    public UnityEngine.UI.Text Ok_text;

    // Token: 0x040004F3 RID: 1267
    public GameObject List_parent;

    // Token: 0x040004F4 RID: 1268
    public string[] Selected_Number;

    // Token: 0x040004F5 RID: 1269
    public static int Select_N = 0;

    // Token: 0x040004F6 RID: 1270
    private manage_Trainee _manage_trainee;

    // Token: 0x040004F7 RID: 1271
    private manage_Group _manage_Group;

    // Token: 0x040004F8 RID: 1272
    private manage_company _manage_company;

    // Token: 0x040004F9 RID: 1273
    private manage_controll _manage_controll;

    // Token: 0x040004FA RID: 1274
    private setIdolsinOffice _setIdolsinOffice;

    // Token: 0x040004FB RID: 1275
    public int[] CheckGender;

    // Token: 0x040004FC RID: 1276
    private int NumofIdols;

    // Token: 0x040004FD RID: 1277
    private GameObject Trainees_r;

    // Token: 0x040004FE RID: 1278
    private GameObject Trainees;

    // Token: 0x040004FF RID: 1279
    public static int instant_time;

    // Token: 0x04000500 RID: 1280
    public static int All_instant_time;

    // Token: 0x04000501 RID: 1281
    private float Trainees_r_Px;

    // Token: 0x04000502 RID: 1282
    private float Trainees_r_Py;

    // Token: 0x04000503 RID: 1283
    public GameObject scroll_list;

    // Token: 0x04000504 RID: 1284
    private int SameGender_N;

    // Token: 0x04000505 RID: 1285
    private int fake_instant_time;

    // Token: 0x04000506 RID: 1286
    private int Idol_N_Length;

    // Token: 0x04000507 RID: 1287
    private int Selected_Number_Length;

    // Token: 0x04000508 RID: 1288
    private int a;

    // Token: 0x04000509 RID: 1289
    private int b;

    // Token: 0x0400050A RID: 1290
    private int Trainee;

    // Token: 0x0400050B RID: 1291
    public static int MadeFirstGroup;

    // Token: 0x0400050C RID: 1292
    public GameObject Alert_t;

    // Token: 0x0400050D RID: 1293
    private int New_NumofIdols;

    // Token: 0x06000473 RID: 1139 RVA: 0x00094C80 File Offset: 0x00092E80
    private void Start()
    {
        // instant_time is static and doubles as the grid index in SetTrainees_Position, so a count
        // left over from an earlier panel would push the first card off its origin.
        instant_time = 0;

        // Publishes this panel's object name through a shared static; Exit_Btn and AtCompanyOK_Btn
        // set it back to "MANAGE(Clone)".
        Main_controll.GameOBJ_name = this.gameObject.name;
        // Uses the office object when it is active; otherwise it tries the IDOLHOME clone, then
        // the CAFETERIA clone. If both clones exist, the later lookup overwrites the earlier one.
        if(Main_controll.OFFICE_OBj.activeInHierarchy)
        {
            _setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();
        }
        else 
        {
            if(GameObject.Find("IDOLHOME(Clone)"))
            {
                _setIdolsinOffice = GameObject.Find("IDOLHOME(Clone)").GetComponent<setIdolsinOffice>();
            }
            if(GameObject.Find("CAFETERIA(Clone)"))
            {
                _setIdolsinOffice = GameObject.Find("CAFETERIA(Clone)").GetComponent<setIdolsinOffice>();                
            }        
        }
        // All four manager components come from the same scene object, looked up once per
        // component.
        _manage_trainee = GameObject.Find("MANAGE(Clone)").GetComponent<manage_Trainee>();
        _manage_Group = GameObject.Find("MANAGE(Clone)").GetComponent<manage_Group>();
        _manage_company = GameObject.Find("MANAGE(Clone)").GetComponent<manage_company>();
        _manage_controll = GameObject.Find("MANAGE(Clone)").GetComponent<manage_controll>();

        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        // The language index is loaded and the text table is prepared before change_lang, so the
        // labels are shown in the stored language.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        change_lang();
        // Each group's member limit defaults to 5 when its key has never been written.
        manage_Group.Memeber_N_limit_0 = PlayerPrefs.GetInt("Memeber_N_limit_0", 5);
        manage_Group.Memeber_N_limit_1 = PlayerPrefs.GetInt("Memeber_N_limit_1", 5);
        manage_Group.Memeber_N_limit_2 = PlayerPrefs.GetInt("Memeber_N_limit_2", 5);

        // The selection array gets one slot per allowed member. For example, a limit of 5 gives
        // five null slots, which are filled from index 0.
        int Memeber_N = PlayerPrefs.GetInt("Memeber_N_limit_" + IdolGroup.NowGroup_N , 5);

        Selected_Number = new string[Memeber_N];
       
        SetTrainees();
        setScroll();
    }

    // Token: 0x06000474 RID: 1140 RVA: 0x00094D45 File Offset: 0x00092F45
    public void setScroll()
    {
        manage_Trainee.PlusTimes = PlayerPrefs.GetInt("PlusTimes", 0);
        // Reloads PlusTimes with a default of 0 and resets the list content to a fixed vertical
        // offset each time the panel is set up.
        this.scroll_list.GetComponent<RectTransform>().localPosition = new Vector3(0f, -7600f);
    }

    // Token: 0x06000475 RID: 1141 RVA: 0x00094D74 File Offset: 0x00092F74
    public void SetTrainees()
    {
        // CheckGender is sized from All_instant_time, a static that is not set in this class.
        this.CheckGender = new int[Trainee_select.All_instant_time];
        // At tutorial step 1 the three stored group genders are reloaded into the static copies
        // before filtering.
        if(Tutorial_controll.Tutorial_N == 1)
        {
            manage_Group.Group_Gender_0 = PlayerPrefs.GetString("Group_Gender_0");
            manage_Group.Group_Gender_1 = PlayerPrefs.GetString("Group_Gender_1");
            manage_Group.Group_Gender_2 = PlayerPrefs.GetString("Group_Gender_2");        
        }
                
        // Grid origin of the first card in List_parent's local space; later cards are offset from
        // it.
        this.Trainees_r_Px = -550f;
        this.Trainees_r_Py = 7382f;

        // SameGender_N is the trainee index. It is a field rather than a local because
        // InstantTrainees also reads it to name each card.
        int NumofTrainees = PlayerPrefs.GetInt("NumofTrainees");
        this.SameGender_N = 0;
        while (this.SameGender_N < NumofTrainees)
        {
            // Filter rule: during the first tutorial (Tutorial_N 0), or when GroupOn_b is set,
            // trainees are matched against MakeGroup.SelectedGender. Otherwise they are matched
            // against the gender stored for the current group.
            if(Tutorial_controll.Tutorial_N == 0)
            {
                if (this._manage_trainee.OwnTrainee_Sex[this.SameGender_N] == MakeGroup.SelectedGender)
                {
                    this.InstantReady();
                    // The count is raised after the card is created, so the first card is placed
                    // with index 0.
                    Trainee_select.instant_time++;
                }
            }
            else 
            {
                // The key is built from the current group, for example "Group_Gender_1" for group
                // 1, and it is re-read on every iteration.
                string Group_Gender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
                if(manage_controll.GroupOn_b == false)
                {
                    if (this._manage_trainee.OwnTrainee_Sex[this.SameGender_N] == Group_Gender)
                    {
                        this.InstantReady();
                        Trainee_select.instant_time++;
                    }
                }
                if(manage_controll.GroupOn_b)
                {
                    if (this._manage_trainee.OwnTrainee_Sex[this.SameGender_N] == MakeGroup.SelectedGender)
                    {
                        this.InstantReady();
                        Trainee_select.instant_time++;
                    }
                }
            }            
            this.SameGender_N++;
        }
        // When no trainee matched, notification 10 is shown and Exit_Btn closes the panel straight
        // away.
        if(Trainee_select.instant_time == 0)
        {
            notifi_10();
            Exit_Btn();
        }
    }

    public static void notifi_10()
    {
        // Sets the shared notification code before the notification prefab is created and parented
        // under Main_panel.
        notification_controll.notifi_N = 10;
        GameObject Notification_Parent = Instantiate(Resources.Load("Prefab/NOTIFICATION")) as GameObject;
        Notification_Parent.transform.SetParent(GameObject.Find("Main_panel").transform);
        // SetParent keeps the world transform by default, so the prefab's own local position and
        // scale are copied back after reparenting.
        Notification_Parent.transform.localPosition = ((GameObject)Resources.Load("Prefab/NOTIFICATION")).transform.localPosition;
        Notification_Parent.transform.localScale = ((GameObject)Resources.Load("Prefab/NOTIFICATION")).transform.localScale;              
    }

    // Token: 0x06000476 RID: 1142 RVA: 0x00094E9A File Offset: 0x0009309A
    public void InstantReady()
    {
        this.InstantTrainees();
    }

    // Token: 0x06000477 RID: 1143 RVA: 0x00094EB8 File Offset: 0x000930B8
    public void InstantTrainees()
    {
        // The loaded prefab asset is kept in Trainees_r only so SetTrainees_Position can copy its
        // scale; a second Resources.Load creates the instance.
        this.Trainees_r = Resources.Load("Prefab/MANAGE/Member") as GameObject;
        this.Trainees = Instantiate(Resources.Load("Prefab/MANAGE/Member")) as GameObject;
        this.Trainees.transform.SetParent(this.List_parent.transform);
        // The name uses the trainee index rather than the card count. For example, a card built
        // from trainee 7 is named "Trainees7" even when earlier trainees were skipped.
        this.Trainees.name = "Trainees" + this.SameGender_N;
        // Must run after SetParent, because the local position it sets is relative to List_parent.
        this.SetTrainees_Position();
    }

    // Token: 0x06000478 RID: 1144 RVA: 0x00094F28 File Offset: 0x00093128
    public void SetTrainees_Position()
    {
        int num;
        int num2;
        // Column is instant_time % 4 and row is instant_time / 4; the first branch gives the same
        // values for 0 to 3. For example, count 5 gives column 1 and row 1, so the card sits at
        // (-550+364, 7382-459) = (-186, 6923).
        if (Trainee_select.instant_time < 4)
        {
            num = Trainee_select.instant_time;
            num2 = 0;
        }
        else
        {
            num = Trainee_select.instant_time % 4;
            num2 = Trainee_select.instant_time / 4;
        }
        this.Trainees.transform.localPosition = new Vector3(this.Trainees_r_Px + (float)num * 364f, this.Trainees_r_Py - (float)num2 * 459f, 0f);
        // Restores the prefab's scale, which SetParent would otherwise have adjusted to keep the
        // world scale.
        this.Trainees.transform.localScale = this.Trainees_r.transform.localScale;
    }

    // Token: 0x06000479 RID: 1145 RVA: 0x00094FC4 File Offset: 0x000931C4
    public void Selected_remember()
    {
        // The loop indexes Idol_Numbers with the same index as Selected_Number, so Idol_Numbers
        // needs at least as many entries as the member limit.
        this.Idol_N_Length = this._manage_Group.Idol_Numbers.Count;
        for (int i = 0; i < this.Selected_Number.Length; i++)
        {
            // Fills only the first index where the group slot is non-null and the selection slot
            // is still empty. It then raises Select_N and returns, so each call records at most
            // one pick.
            if (this._manage_Group.Idol_Numbers[i] != null && this.Selected_Number[i] == null)
            {            
                this.Selected_Number[i] = Member.MemberNumber;
                DebugExtension.DebugLog("AAAAAAAAA" + Member.MemberNumber);
                // Also writes the same member number into the slot at Member.Select_limit - 1.
                this.Selected_Number[Member.Select_limit-1] = Member.MemberNumber.ToString();
                Trainee_select.Select_N++;
                return;
            }
        }
    }

    // Token: 0x0600047A RID: 1146 RVA: 0x0009502C File Offset: 0x0009322C
    public void Selected_Cancel()
    {
        this.Idol_N_Length = this._manage_Group.Idol_Numbers.Count;
        // Removal is attempted only when the last entry of Idol_Numbers is non-null. After that,
        // only the first slot equal to Member.MemberNumber is cleared.
        if (this._manage_Group.Idol_Numbers[this.Idol_N_Length - 1] != null)
        {
            for (int i = 0; i < this.Selected_Number.Length; i++)
            {
                if(this.Selected_Number[i] == Member.MemberNumber)
                {
                    this.Selected_Number[i] = null;
                    Trainee_select.Select_N--;
                    // Compacting right after clearing keeps the picks packed from index 0, which
                    // SetMembersToIdol relies on because it stops at the first null.
                    this.ResetArray();
                    return;
                }                        
            }
        }       
    }

    // Token: 0x0600047B RID: 1147 RVA: 0x000950B0 File Offset: 0x000932B0
    public void ResetArray()
    {
        // A single forward pass closes one gap. For example, ["3", null, "7", "9", null] becomes
        // ["3", "7", "9", null, null] as the gap ripples to the end. Selected_Cancel clears one
        // slot per call, so there is only one gap to close.
        for (int i = 0; i < this.Selected_Number.Length; i++)
        {
            if (this.Selected_Number[i] == null && i + 1 < this.Selected_Number.Length)
            {
                this.Selected_Number[i] = this.Selected_Number[i + 1];
                this.Selected_Number[i + 1] = null;
            }
        }
    }

    // Token: 0x0600047C RID: 1148 RVA: 0x00095100 File Offset: 0x00093300
    public void SetMembersToIdol()
    {
        // When GroupOn_b is set, every slot is first set to string.Empty, so the copy below starts
        // at slot 0 of the group.
        if (manage_controll.GroupOn_b)
        {
            for (int i = 0; i < this._manage_Group.Idol_Numbers.Count; i++)
            {
                this._manage_Group.Idol_Numbers[i] = string.Empty;
            }
        }
        // The outer loop finds the first empty slot a; the inner loop copies the picks in order
        // into slots starting there.
        this.a = 0;
        while (this.a < this._manage_Group.Idol_Numbers.Count)
        {
            if (this._manage_Group.Idol_Numbers[this.a] == string.Empty)
            {
                this.b = 0;
                while (this.b < this.Selected_Number.Length)
                {
                    // The picks are packed from index 0, so the first null marks the end of the
                    // selection and ends the whole method.
                    if (this.Selected_Number[this.b] == null)
                    {
                        return;
                    }
                    this._manage_Group.Idol_Numbers[this.a] = this.Selected_Number[this.b];                    
                    // Each slot is stored under a key built from the group and the slot index. For
                    // example, group 2, slot 0 uses "Idol_Member_Numbers_2_0". The value is then
                    // read back into the list.
                    PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + this.a, this.Selected_Number[this.b]);
                    this._manage_Group.Idol_Numbers[this.a] = PlayerPrefs.GetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + this.a);
                    this.Trainee = 0;
                    manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees");
                    while (this.Trainee < manage_Trainee.NumofTrainees)
                    {
                        // When the picked number matches an owned trainee, it is written again,
                        // slot a advances, and that trainee is passed to DeleteSelectedAtTrainee.
                        if (this._manage_Group.Idol_Numbers[this.a] == this._manage_trainee.OwnTrainee_Numbers[this.Trainee])
                        {
                            this._manage_Group.Idol_Numbers[this.a] = this._manage_trainee.OwnTrainee_Numbers[this.Trainee];
                            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + this.a, this._manage_trainee.OwnTrainee_Numbers[this.Trainee]);
                            // Caps a at the last index, so a further match overwrites the last
                            // slot instead of going past the end of the list.
                            if (this.a < this._manage_Group.Idol_Numbers.Count - 1)
                            {
                                this.a++;
                            }
                            this.DeleteSelectedAtTrainee();
                        }
                        this.Trainee++;
                    }
                    this.b++;
                }
                return;
            }
            this.a++;
        }
    }

    // Token: 0x0600047D RID: 1149 RVA: 0x000952F9 File Offset: 0x000934F9
    public void DeleteSelectedAtTrainee()
    {
        // Expulsion takes no argument, so the trainee to remove is handed over through the static
        // TraineeBox.ThisTraineeNumbers, which must be set first.
        TraineeBox.ThisTraineeNumbers = this.Selected_Number[this.b];        
        this._manage_trainee.Expulsion();
    }

    // Token: 0x0600047E RID: 1150 RVA: 0x00095313 File Offset: 0x00093513
    public void SetfalseAlert()
    {
        // Called by name through Invoke, so renaming this method silently stops the alert from
        // hiding after its 2 second delay.
        this.Alert_t.SetActive(false);
    }

    // Token: 0x0600047F RID: 1151 RVA: 0x00095324 File Offset: 0x00093524
    public void AtCompanyOK_Btn()
    {
        this.New_NumofIdols = 0;
        // Three cases: the group panel is open (a further group), the first tutorial (the first
        // group), or otherwise adding members to the current group.
        if (this._manage_controll.group_P.activeInHierarchy)
        {
            // Member.Select_limit below 1 shows alert text 431 for 2 seconds and leaves the panel
            // open.
            if(Member.Select_limit < 1)
            {
                this.Alert_t.GetComponent<UnityEngine.UI.Text>().text = string.Format("{0}", text_controll.data[431][setting_controll.lang_int]);
                this.Alert_t.SetActive(true);
                base.Invoke("SetfalseAlert", 2f);
            }
            else {

            // The new group's index becomes current, so every per-group key below is written under
            // it. For example, NewGroup_N 1 writes "ContractYear1" and "year_1".
            IdolGroup.NowGroup_N = MakeGroup.NewGroup_N;
            Main_controll.GameOBJ_name = "MANAGE(Clone)";            

            PlayerPrefs.SetInt("ContractYear" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("ContractCheck" + IdolGroup.NowGroup_N, 1);

            PlayerPrefs.SetInt("year_" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("month_" + IdolGroup.NowGroup_N, 1);
            date_controll.date_update();
            GameObject.Find("Text_cont").GetComponent<date_controll>().weather_controll();
            
            PlayerPrefs.SetInt("Eventfestival" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("Eventfestival_b" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("EventVera" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("EventVera_b" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("EventHomeMaster" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("EventHomMaster_b" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("NumofTitle" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetString("GroupTitleNumber" + IdolGroup.NowGroup_N, null);
            
            PlayerPrefs.SetString("all_RS_" + IdolGroup.NowGroup_N, "0");
            PlayerPrefs.SetString("Group_TotalProfit_" + IdolGroup.NowGroup_N, "0");
            PlayerPrefs.SetFloat("new_all_RS_" + IdolGroup.NowGroup_N, 0f);
            PlayerPrefs.SetFloat("new_all_MS_" + IdolGroup.NowGroup_N, 0f);
            PlayerPrefs.SetFloat("new_all_YV_" + IdolGroup.NowGroup_N, 0f);

            PlayerPrefs.SetInt("SanginApear_" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("AkYukDaeApear_" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("Sche_Made_" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("ConcertTimes_" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("album_N" + IdolGroup.NowGroup_N, 0);
            // The group count is raised in memory, saved, and read back, so the static and the
            // stored value agree.
            manage_company.NumOfGroups = manage_company.NumOfGroups + 1;
            this.New_NumofIdols = Member.Select_limit;            
            PlayerPrefs.SetInt("NumOfGroups", manage_company.NumOfGroups);
            manage_company.NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");

            // The new group starts with the default member limit of 5.
            PlayerPrefs.SetInt("Memeber_N_limit_" + IdolGroup.NowGroup_N, 5);
            
            PlayerPrefs.SetString("GroupName_" + IdolGroup.NowGroup_N, MakeGroup.NewGroupName);
            PlayerPrefs.SetString("Group_Gender_" + IdolGroup.NowGroup_N, MakeGroup.SelectedGender);
            // Reloads all three static group genders so the one just written for the new group is
            // visible to other classes.
            manage_Group.Group_Gender_0 = PlayerPrefs.GetString("Group_Gender_0");
            manage_Group.Group_Gender_1 = PlayerPrefs.GetString("Group_Gender_1");
            manage_Group.Group_Gender_2 = PlayerPrefs.GetString("Group_Gender_2");

            manage_company.Static_CompanyOperateP_setting();
            //회사 히스토리
            string CompanyHistory_st = PlayerPrefs.GetString("CompanyHistory_st", ".");
            // Appends a line of the form "period:name=1" to the stored history string, which
            // starts as "." if it was never written.
            PlayerPrefs.SetString("CompanyHistory_st", CompanyHistory_st + "\n" + manage_company.CompanyOperatingPeriod + ":" + MakeGroup.NewGroupName + "=1");

            // One-time flag: the first group created through this branch sets SecondGroup to 1 and
            // shows topic 11 if Topic_11 is still 0.
            int SecondGroup = PlayerPrefs.GetInt("SecondGroup",0);
            if(SecondGroup < 1)
            {
                SecondGroup++;
                PlayerPrefs.SetInt("SecondGroup", 1);
                int OldTopic_N = PlayerPrefs.GetInt("Topic_11",0);
                if(OldTopic_N == 0)
                {
                    NewTopic.NewTopic_N = 11;
                    date_controll.InstantNewTopic();                
                }
            }           

            // Unity defers Destroy until the end of the frame, so the two lines after OK_Btn still
            // run on this object.
            OK_Btn();
            manage_controll.NewGroup = true;
            _manage_controll.ChangeFanClubName_Panel_3();
            }                    
        }
        else if(Tutorial_controll.Tutorial_N == 0)
        {
            if(Member.Select_limit < 1)
            {
                this.Alert_t.GetComponent<UnityEngine.UI.Text>().text = string.Format("{0}", text_controll.data[431][setting_controll.lang_int]);
                this.Alert_t.SetActive(true);
                base.Invoke("SetfalseAlert", 2f);
            }
            else {
            GameObject.Find("Gray_panel").transform.SetParent(GameObject.Find("MANAGE(Clone)").transform);
            IdolGroup.NowGroup_N = MakeGroup.NewGroup_N;
            Main_controll.GameOBJ_name = "MANAGE(Clone)";

            PlayerPrefs.SetInt("ContractYear" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("ContractCheck" + IdolGroup.NowGroup_N, 1);

            PlayerPrefs.SetInt("year_" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("month_" + IdolGroup.NowGroup_N, 1);
            date_controll.date_update();
            GameObject.Find("Text_cont").GetComponent<date_controll>().weather_controll();

            PlayerPrefs.SetString("GroupName_" + IdolGroup.NowGroup_N, MakeGroup.NewGroupName);
            PlayerPrefs.SetString("Group_Gender_" + IdolGroup.NowGroup_N, MakeGroup.SelectedGender);
            manage_Group.Group_Gender_0 = PlayerPrefs.GetString("Group_Gender_0");
            manage_Group.Group_Gender_1 = PlayerPrefs.GetString("Group_Gender_1");
            manage_Group.Group_Gender_2 = PlayerPrefs.GetString("Group_Gender_2");

            this.New_NumofIdols = Member.Select_limit;

            // The first group sets the count to exactly 1 rather than raising it.
            manage_company.NumOfGroups = 1;
            this.New_NumofIdols = Member.Select_limit;
            PlayerPrefs.SetInt("NumOfGroups", manage_company.NumOfGroups);
            manage_company.NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");

            manage_company.Static_CompanyOperateP_setting();
            //회사 히스토리
            string CompanyHistory_st = PlayerPrefs.GetString("CompanyHistory_st", ".");
            PlayerPrefs.SetString("CompanyHistory_st", CompanyHistory_st + "\n" + manage_company.CompanyOperatingPeriod + ":" + MakeGroup.NewGroupName + "=1");

            if(Tutorial_controll.Tutorial_N == 0)
            {
                // Advances the tutorial before OK_Btn destroys the panel.
                GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();                              
            }
            OK_Btn();

            }
        }
        else 
        {
            Main_controll.GameOBJ_name = "MANAGE(Clone)";
            
            // The new total adds the picks to the stored count. For example, 3 existing members
            // plus 2 picks saves 5.
            int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
            this.New_NumofIdols = NumofIdols + Member.Select_limit;

            PlayerPrefs.SetInt("Sche_Made_" + IdolGroup.NowGroup_N, 0);

            OK_Btn();
        }
    }

    // Token: 0x06000480 RID: 1152 RVA: 0x000957EA File Offset: 0x000939EA
    public void InvokeFalseAlert_T()
    {
        // Public hook that schedules SetfalseAlert to hide the alert 2 seconds later.
        base.Invoke("SetfalseAlert", 2f);
    }

    // Token: 0x06000481 RID: 1153 RVA: 0x00095804 File Offset: 0x00093A04
    public void OK_Btn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();        
        // Stores the new member count under the current group, then refreshes the static counts of
        // groups 0 to 2 from the stored values.
        PlayerPrefs.SetInt("NumofIdols_" + IdolGroup.NowGroup_N, this.New_NumofIdols);
        manage_Group.NumofIdols_0 = PlayerPrefs.GetInt("NumofIdols_0");
        manage_Group.NumofIdols_1 = PlayerPrefs.GetInt("NumofIdols_1");
        manage_Group.NumofIdols_2 = PlayerPrefs.GetInt("NumofIdols_2");
        // During the first tutorial this unlocks the idol panel and the company button and marks
        // the first group as made.
        if (Tutorial_controll.Tutorial_N == 0)
        {
            Destroy(GameObject.Find("FirstMake_btn(Clone)"));
            PlayerPrefs.SetInt("MadeFirstGroup", 1);
            Trainee_select.MadeFirstGroup = PlayerPrefs.GetInt("MadeFirstGroup");
            this._manage_controll.idol_P.SetActive(true);
            this._manage_controll.btn_company.GetComponent<Button>().interactable = true;
            GameObject.Find("INFO").GetComponent<Company_controll>().SetFirstGroupName();
        }
        // SaveData may reset NowGroup_N to 0 during the tutorial, so it must run before
        // SetMembersToIdol writes member keys under that group index.
        SaveData();
        SetMembersToIdol();
        // The boxes are rebuilt only after the member slots are filled, so they show the new
        // members.
        this._manage_Group.DeleteCharacterBoxes();
        this._manage_Group.SetCharacterBoxes();
        this._manage_trainee.ReInstantBoxes();

        this._manage_Group.SetDataAtFirst();             
        IdolGroup.ChangedNowGroup = true;
        this._setIdolsinOffice.Manage_GetArray();
        this._manage_company.SetGroupText();
        // Resets the shared card counter before the panel is destroyed, so the next panel lays out
        // its grid from index 0.
        Trainee_select.instant_time = 0;
        Destroy(base.gameObject);
    }

    // Token: 0x06000482 RID: 1154 RVA: 0x00095974 File Offset: 0x00093B74
    public void SaveData()
    {
        // During the first tutorial the group index is forced to 0.
        if(Tutorial_controll.Tutorial_N == 0)
        {
            IdolGroup.NowGroup_N = 0;
        }
        // With GroupOn_b set, this saves the group count and the current group index and replaces
        // Idol_Numbers_List with a new empty array sized to the group count.
        if(manage_controll.GroupOn_b)
        {
            PlayerPrefs.SetInt("NumOfGroups", manage_company.NumOfGroups);
            manage_company.NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");
            GameObject.Find("INFO").GetComponent<Company_controll>().SetText();
            // Group thumbnails are rebuilt only at tutorial step 1.
            if(Tutorial_controll.Tutorial_N == 1)
            {
                this._manage_company.DeleteGroupPrefabs();
                this._manage_company.SetGroupsThumnails();
            }        
            PlayerPrefs.SetInt("NowGroup_N", IdolGroup.NowGroup_N);
            IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N");
            manage_company.Idol_Numbers_List = new string[manage_company.NumOfGroups];
        }
        // The member limits are reloaded with a default of 5, so the limit written for a new group
        // is picked up.
        manage_Group.Memeber_N_limit_0 = PlayerPrefs.GetInt("Memeber_N_limit_0", 5);
        manage_Group.Memeber_N_limit_1 = PlayerPrefs.GetInt("Memeber_N_limit_1", 5);
        manage_Group.Memeber_N_limit_2 = PlayerPrefs.GetInt("Memeber_N_limit_2", 5);
    }

    // Token: 0x06000483 RID: 1155 RVA: 0x00095AD6 File Offset: 0x00093CD6
    public void change_lang()
    {
        // Each label takes a row of the text table, indexed by the current language.
        this.select_text.text = string.Format("{0}", text_controll.data[434][setting_controll.lang_int]);
        this.duplicate_text.text = string.Format("{0}", text_controll.data[167][setting_controll.lang_int]);
        this.Ok_text.text = string.Format("{0}", text_controll.data[103][setting_controll.lang_int]);
    }

    // Token: 0x06000484 RID: 1156 RVA: 0x00095B10 File Offset: 0x00093D10
    public void Exit_Btn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // During the first tutorial, closing the panel sets the tutorial to step 9 and rebuilds
        // the tutorial prefab before the panel is destroyed.
        if(Tutorial_controll.Tutorial_N == 0)
        {
            TUTORIAL.Tuto_Step_N = 9;
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().SetPrafab();
        }
        Main_controll.GameOBJ_name = "MANAGE(Clone)";
        Trainee_select.instant_time = 0;
        Destroy(base.gameObject);
    }
}
