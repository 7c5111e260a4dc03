/*
 * Turns draw and coupon outcomes into saved game state, using PlayerPrefs as the store that every
 * method reads and writes through string keys built from indexes. CalculRank maps the fan total
 * fan_f to a letter rank on resultcard_trainee. ResultIdolAdd appends the character just drawn to
 * the trainee list and seeds its per-character keys, calling QuestCheck first. Expulsion disbands
 * the group chosen by ExpulsionCouponN: its members return to the trainee list, later groups shift
 * down one index, the group count drops and the current group resets to 0. CheckHair_ advances a
 * hair quest counter, then takes either the new-hair path or the duplicate-hair path.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using DG.Tweening;

public partial class coupon_controll : MonoBehaviour
{
    //============= function
    public void CalculRank()
    {
        // The value is truncated to a whole number and tested against tiers that each cover a
        // half-open range [low, high). Each tier holds three sub-ranges that give the minus, plain
        // and plus rank. Example: fan_f = 749999.9 gives 749999, which falls in 200000..3000000
        // and then in 500000..1000000, so OwnRank becomes "B". A negative value matches no branch,
        // so OwnRank keeps whatever it held before.
        long fan_l = (long)(fan_f);
        if (fan_l < 1000)
        {
            if (fan_l >= 0 && fan_l < 100)
            {
                resultcard_trainee.OwnRank = "F-";
            }
            if (fan_l >= 100 && fan_l < 500)
            {
                resultcard_trainee.OwnRank = "F"; 
            }
            if (fan_l >= 500 && fan_l < 1000)
            {
                resultcard_trainee.OwnRank = "F+";
            }
        }
        if (fan_l >= 1000 && fan_l < 30000)
        {
            if (fan_l >= 1000 && fan_l < 5000)
            {
                resultcard_trainee.OwnRank = "D-";
            }
            if (fan_l >= 5000 && fan_l < 10000)
            {
                resultcard_trainee.OwnRank = "D";
            }
            if (fan_l >= 10000 && fan_l < 30000)
            {
                resultcard_trainee.OwnRank = "D+";
            }
        }
        if (fan_l >= 30000 && fan_l < 200000)
        {
            if (fan_l >= 30000 && fan_l < 50000)
            {
                resultcard_trainee.OwnRank = "C-";
            }
            if (fan_l >= 50000 && fan_l < 100000)
            {
                resultcard_trainee.OwnRank = "C";
            }
            if (fan_l >= 100000 && fan_l < 200000)
            {
                resultcard_trainee.OwnRank = "C+";
            }
        }
        if (fan_l >= 200000 && fan_l < 3000000)
        {
            if (fan_l >= 200000 && fan_l < 500000)
            {
                resultcard_trainee.OwnRank = "B-";
            }
            if (fan_l >= 500000 && fan_l < 1000000)
            {
                resultcard_trainee.OwnRank = "B";
            }
            if (fan_l >= 1000000 && fan_l < 3000000)
            {
                resultcard_trainee.OwnRank = "B+";
            }
        }
        if (fan_l >= 3000000 && fan_l < 20000000)
        {
            if (fan_l >= 3000000 && fan_l < 5000000)
            {
                resultcard_trainee.OwnRank = "A-";
            }
            if (fan_l >= 5000000 && fan_l < 10000000)
            {
                resultcard_trainee.OwnRank = "A";
            }
            if (fan_l >= 10000000 && fan_l < 20000000)
            {
                resultcard_trainee.OwnRank = "A+";
            }
        }
        if (fan_l >= 20000000 && fan_l < 200000000)
        {
            if (fan_l >= 20000000 && fan_l < 50000000)
            {
                resultcard_trainee.OwnRank = "S-";
            }
            if (fan_l >= 50000000 && fan_l < 100000000)
            {
                resultcard_trainee.OwnRank = "S";
            }
            if (fan_l >= 100000000 && fan_l < 200000000)
            {
                resultcard_trainee.OwnRank = "S+";
            }
        }
        if (fan_l >= 200000000 && fan_l < 2000000000)
        {
            if (fan_l >= 200000000 && fan_l < 500000000)
            {
                resultcard_trainee.OwnRank = "SS-";
            }
            if (fan_l >= 500000000 && fan_l < 1000000000)
            {
                resultcard_trainee.OwnRank = "SS";
            }
            if (fan_l >= 1000000000 && fan_l < 2000000000)
            {
                resultcard_trainee.OwnRank = "SS+";
            }
        }
        // The top tier has no upper bound, so every value at or above 10000000000 gets "P+". The
        // literals 5000000000 and 10000000000 are beyond int range, so they are long literals
        // compared against the long fan_l.
        if (fan_l >= 2000000000)
        {
            if (fan_l >= 2000000000 && fan_l < 5000000000)
            {
                resultcard_trainee.OwnRank = "P-";
            }
            if (fan_l >= 5000000000 && fan_l < 10000000000)
            {
                resultcard_trainee.OwnRank = "P";
            }
            if (fan_l >=10000000000)
            {
                resultcard_trainee.OwnRank = "P+";
            }
        }
    }

    /// <summary>
    /// Registers the character numbered gacha_controll.Result_Numbers_i as a new trainee and writes
    /// its starting per-character keys. The quest flag is set first and GotoResult is raised before
    /// any save.
    /// </summary>
    public void ResultIdolAdd()
    {
        QuestCheck();
        gacha_controll.GotoResult = true;
        manage_Trainee.NumofTrainees++;
        PlayerPrefs.SetInt("NumofTrainees", manage_Trainee.NumofTrainees);
        // The count is incremented before the entry is written, so the new trainee lands at count
        // - 1. Example: with 3 trainees the count becomes 4 and the entry is saved under
        // Trainee_Numbers_3 and Trainee_Sex_3.
        PlayerPrefs.SetString("Trainee_Numbers_" + (manage_Trainee.NumofTrainees - 1), gacha_controll.Result_Numbers_i.ToString());
        PlayerPrefs.SetString("Trainee_Sex_" + (manage_Trainee.NumofTrainees - 1), gacha_controll.Result_Sex);
        // The base stats for sing, dance, variety, act, write, comp and fan are copied from the
        // MainPlayerprefs arrays at the character's number and stored as strings. They are keyed
        // by character number, not by trainee slot.
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_sing", MainPlayerprefs.BCD_sing[gacha_controll.Result_Numbers_i].ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_dance", MainPlayerprefs.BCD_dance[gacha_controll.Result_Numbers_i].ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_variety", MainPlayerprefs.BCD_variety[gacha_controll.Result_Numbers_i].ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_act", MainPlayerprefs.BCD_act[gacha_controll.Result_Numbers_i].ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_write", MainPlayerprefs.BCD_write[gacha_controll.Result_Numbers_i].ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_comp", MainPlayerprefs.BCD_comp[gacha_controll.Result_Numbers_i].ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_fan", MainPlayerprefs.BCD_fan[gacha_controll.Result_Numbers_i].ToString());
        // HP, its maximum and passion all start at 100, and age comes from BCD_age for the same
        // character number.
        PlayerPrefs.SetFloat("Me_Idol_HP_" + gacha_controll.Result_Numbers_i, 100);
        PlayerPrefs.SetFloat("Me_Idol_HPmax_" + gacha_controll.Result_Numbers_i, 100);
        PlayerPrefs.SetFloat("Me_Idol_Passion_" + gacha_controll.Result_Numbers_i, 100);
        PlayerPrefs.SetInt("Me_Idol_age_" + gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_age[gacha_controll.Result_Numbers_i]);
        //ownership form
        PlayerPrefs.SetString("IdolSpHair" + gacha_controll.Result_Numbers_i, null);
        PlayerPrefs.SetString("IdolSpClo" + gacha_controll.Result_Numbers_i, null);
        // Regular hair and clothing start from the character's basic entries, while the special
        // and numbered variants around them are written with null.
        PlayerPrefs.SetString("IdolHair" + gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_Basic_Hair[gacha_controll.Result_Numbers_i]);
        PlayerPrefs.SetString("IdolClo" + gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_Basic_Clo[gacha_controll.Result_Numbers_i]);
        PlayerPrefs.SetString("IdolHair_Number" + gacha_controll.Result_Numbers_i, null);
        PlayerPrefs.SetString("IdolClo_Number" + gacha_controll.Result_Numbers_i, null);
        PlayerPrefs.SetString("IdolSpHair_Number" + gacha_controll.Result_Numbers_i, null);
        PlayerPrefs.SetString("IdolSpClo_Number" + gacha_controll.Result_Numbers_i, null);
        //======== SNS
        PlayerPrefs.SetInt("SNS_have_Insta" + gacha_controll.Result_Numbers_i, 0);
        PlayerPrefs.SetInt("SNS_have_Face" + gacha_controll.Result_Numbers_i, 0);
        PlayerPrefs.SetInt("SNS_have_Twi" + gacha_controll.Result_Numbers_i, 0);
        PlayerPrefs.SetInt("SNS_have_You" + gacha_controll.Result_Numbers_i, 0);
        //=== Dialogue
        PlayerPrefs.SetInt("EventVera_s"+gacha_controll.Result_Numbers_i, 0);// DIALOGUE, Main_s
        PlayerPrefs.SetInt("EventVera_s_b"+gacha_controll.Result_Numbers_i, 0);// DIALOGUE

        //~~~~ Achievement
        GPGS_controll.GPGS_Achieve_1 = PlayerPrefs.GetInt("GPGS_Achieve_1", 0);
        // The achievement counter is reloaded from prefs before it changes. The per-character
        // GPGS_Casting_N flag lets it rise only the first time a given character number is cast;
        // later draws of the same character skip this block.
        int Trainee_Idol_CheckyerGP = PlayerPrefs.GetInt("GPGS_Casting_N" + gacha_controll.Result_Numbers_i, 0);
        if (Trainee_Idol_CheckyerGP == 0)
        {
            GPGS_controll.GPGS_Achieve_1++;
            PlayerPrefs.SetInt("GPGS_Achieve_1", GPGS_controll.GPGS_Achieve_1);
            PlayerPrefs.SetInt("GPGS_Casting_N" + gacha_controll.Result_Numbers_i, 1);
            // Achieve_casting is called only after the incremented counter and the per-character
            // flag have been saved.
            GPGS_controll.Achieve_casting();
        }
    }

    /// <summary>
    /// Writes 1 to the drawn character's quest key; repeated calls leave it at 1.
    /// </summary>
    public void QuestCheck()
    {
        PlayerPrefs.SetInt("Quest_Idol_N_" + gacha_controll.Result_Numbers_i, 1);
    }

    /// <summary>
    /// Shows a notification under the object named Money_panel. The static notifi_N is set before
    /// the instance is created.
    /// </summary>
    public void CannotCasting()
    {
        notification_controll.notifi_N = 11;
        // The prefab is loaded once as a template and instantiated separately. After reparenting,
        // the local position and scale are copied back from the template, because SetParent keeps
        // the world transform by default and would otherwise change the local values.
        Noti_r = Resources.Load("Prefab/NOTIFICATION") as GameObject;
        Noti = Instantiate(Resources.Load("Prefab/NOTIFICATION")) as GameObject;
        Noti.transform.SetParent(GameObject.Find("Money_panel").transform);
        Noti.transform.localPosition = Noti_r.transform.localPosition;
        Noti.transform.localScale = Noti_r.transform.localScale;
    }


    /// <summary>
    /// Disbands the group at index ExpulsionCouponN. NumOfGroups and NumofTrainees are reloaded
    /// from prefs first, so the method works from stored values rather than whatever the statics
    /// held. Removal of the group data happens only when the index is below NumOfGroups.
    /// </summary>
    public void Expulsion()
    {
        manage_company.NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");

        IdolGroup.NowGroup_N = ExpulsionCouponN;
        manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);
        string get_GroupSex = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
        // The member count is read before any key changes. It bounds both the return-to-trainee
        // loop and the later clearing of member slots.
        int get_Ido_sum = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        //================ Expulsion TraineeList
        {
            for (int i = 0; i < get_Ido_sum; i++)
            {
                // The member's number is placed in get_BackTraineeNum before TakeOFFClothes is
                // called, so the field holds this member at that moment.
                get_BackTraineeNum = PlayerPrefs.GetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + i);
                //TakeOFFClothes
                TakeOFFClothes();
                // Returned members are appended at the current trainee count, and every one takes
                // the group's gender. Example: with 5 trainees and 3 members, they go to indexes
                // 5, 6 and 7, and NumofTrainees ends at 8.
                PlayerPrefs.SetString("Trainee_Numbers_" + manage_Trainee.NumofTrainees, get_BackTraineeNum);
                PlayerPrefs.SetString("Trainee_Sex_" + manage_Trainee.NumofTrainees, get_GroupSex);
                manage_Trainee.NumofTrainees++;
                PlayerPrefs.SetInt("NumofTrainees", manage_Trainee.NumofTrainees);
            }
        }

        //=========== process
        manage_company.Static_CompanyOperateP_setting();

        //======== Record this group save
        string get_FormerRecord_ex = PlayerPrefs.GetString("CompanyHistory_st", ".");
        // The group name is read here, before the group's keys are shifted or cleared below. A
        // line in the form "period:name=3" is appended to CompanyHistory_st, which reads as "."
        // when the key is absent. The period value comes from the setting call just above.
        string get_ThisNow_GG = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
        PlayerPrefs.SetString("CompanyHistory_st", get_FormerRecord_ex + "\n" +
            (manage_company.CompanyOperatingPeriod + ":" + get_ThisNow_GG + "=" + 3));


        //======= Loads group data
        List<int> EventfestivalList = new List<int>();
        // Each list mirrors one per-group key. After the loading loop, entry i of every list holds
        // group i's value, so all lists have NumOfGroups entries and stay index-aligned.
        List<int> Eventfestival_bList = new List<int>();

        List<int> supervisor_List = new List<int>();
        List<int> supervisor_b_List = new List<int>();

        List<int> Event_homewoodMaster_list = new List<int>();
        List<int> Event_homewoodMaster_b_list = new List<int>();

        List<int> Num_contractY_List = new List<int>();
        List<int> Num_contractCK_List = new List<int>();

        List<int> YearsN_List = new List<int>();
        List<int> MonthsN_List = new List<int>();

        List<int> NumofTitles_List = new List<int>();

        List<string> Groupname_List = new List<string>();
        List<string> Group_Gender_List = new List<string>();
        List<string> FanClubName_List = new List<string>();

        List<string> ResultStick_ID_List = new List<string>();

        List<string> GroupTitleNumber_List = new List<string>();

        List<string> AllRS_Pt_List = new List<string>();

        List<string> Idol_fee_TotalProfit_List = new List<string>();

        List<float> NEW_allRS_pt_List = new List<float>();
        List<float> NEW_allMS_pt_List = new List<float>();
        List<float> NEW_allYV_pt_List = new List<float>();

        List<int> SanginApear_List = new List<int>();
        List<int> AkYukDaeApear_List = new List<int>();
        List<int> album_N_List = new List<int>();
        List<int> Sche_Made_List = new List<int>();

        List<int> Concert_Times_List = new List<int>();
        
        //=======  loads group data
        for (int i = 0; i < manage_company.NumOfGroups; i++)
        {
            // Absent keys read as 0, 0.0 or an empty string through the PlayerPrefs defaults, so
            // every group index gets an entry even when some keys were never written.
            Groupname_List.Add(PlayerPrefs.GetString("GroupName_" + i));

            int who_Ev= PlayerPrefs.GetInt("Eventfestival"+i);
            EventfestivalList.Add(who_Ev);
            int who_Ev_b = PlayerPrefs.GetInt("Eventfestival_b" + i);
            Eventfestival_bList.Add(who_Ev_b);

            int vi_Ev = PlayerPrefs.GetInt("EventVera"+i);
            supervisor_List.Add(vi_Ev);

            int vi_Ev_b = PlayerPrefs.GetInt("EventVera_b"+i);
            supervisor_b_List.Add(vi_Ev_b);


            int plus_Ev = PlayerPrefs.GetInt("EventHomeMaster"+i);
            Event_homewoodMaster_list.Add(plus_Ev);
            // This key is spelled EventHomMaster_b, without the "e" in Home. The write-back and
            // clearing code use the same spelling, so all three places must stay consistent.
            int plus_Ev_b = PlayerPrefs.GetInt("EventHomMaster_b"+i);
            Event_homewoodMaster_b_list.Add(plus_Ev_b);

            int get_contractY =
                PlayerPrefs.GetInt("ContractYear" + i);
            int get_contractCK =
                PlayerPrefs.GetInt("ContractCheck" + i);

            Num_contractY_List.Add(get_contractY);
            Num_contractCK_List.Add(get_contractCK);

            int get_ys = PlayerPrefs.GetInt("year_" + i);
            int get_ms = PlayerPrefs.GetInt("month_" + i);
            YearsN_List.Add(get_ys);
            MonthsN_List.Add(get_ms);


            int num_of_Title = PlayerPrefs.GetInt("NumofTitle" + i, 0);
            NumofTitles_List.Add(num_of_Title);

            string get_Groupsex = PlayerPrefs.GetString("Group_Gender_" + i);
            Group_Gender_List.Add(get_Groupsex);

            string get_gf_Name = PlayerPrefs.GetString("FanClubName_" + i);
            FanClubName_List.Add(get_gf_Name);


            string resultStick_id = PlayerPrefs.GetString("ResultStick_ID_" + i);
            ResultStick_ID_List.Add(resultStick_id);


            string get_GroupTitleNum = PlayerPrefs.GetString("GroupTitleNumber" + i);
            GroupTitleNumber_List.Add(get_GroupTitleNum);


            string all_RS_pt = PlayerPrefs.GetString("all_RS_" + i);
            AllRS_Pt_List.Add(all_RS_pt);


            string get_Idol_fee_TotalProfit = PlayerPrefs.GetString("Group_TotalProfit_" + i);
            Idol_fee_TotalProfit_List.Add(get_Idol_fee_TotalProfit);

            float NEW_all_RS_pt = PlayerPrefs.GetFloat("new_all_RS_" + i);
            NEW_allRS_pt_List.Add(NEW_all_RS_pt);
            float NEW_all_MS_pt = PlayerPrefs.GetFloat("new_all_MS_" + i);
            NEW_allMS_pt_List.Add(NEW_all_MS_pt);
            float NEW_all_YV_pt = PlayerPrefs.GetFloat("new_all_YV_" + i);
            NEW_allYV_pt_List.Add(NEW_all_YV_pt);

            //Concept story
            int SanginAppear = PlayerPrefs.GetInt("SanginApear_" + i);
            SanginApear_List.Add(SanginAppear);

            int AkYukDaeAppear = PlayerPrefs.GetInt("AkYukDaeApear_" + i);
            AkYukDaeApear_List.Add(AkYukDaeAppear);

            int AlbumNu = PlayerPrefs.GetInt("album_N" + i);
            album_N_List.Add(AlbumNu);

            int Sches = PlayerPrefs.GetInt("Sche_Made_" + i);
            Sche_Made_List.Add(Sches);

            int Concert_Timess=PlayerPrefs.GetInt("ConcertTimes_" + i);
            Concert_Times_List.Add(Concert_Timess);
        }

        //========= overwrites group data
        if (IdolGroup.NowGroup_N < manage_company.NumOfGroups - 1)
        {
            // For a group that is not last, its entry is removed from every list and later entries
            // move down one place. Example: with 4 groups and group 1 disbanded, each list becomes
            // old groups 0, 2 and 3.
            Groupname_List.RemoveAt(IdolGroup.NowGroup_N);
            Group_Gender_List.RemoveAt(IdolGroup.NowGroup_N);
            FanClubName_List.RemoveAt(IdolGroup.NowGroup_N);
            ResultStick_ID_List.RemoveAt(IdolGroup.NowGroup_N);

            supervisor_List.RemoveAt(IdolGroup.NowGroup_N);
            supervisor_b_List.RemoveAt(IdolGroup.NowGroup_N);

            Event_homewoodMaster_list.RemoveAt(IdolGroup.NowGroup_N);
            Event_homewoodMaster_b_list.RemoveAt(IdolGroup.NowGroup_N);

            Num_contractY_List.RemoveAt(IdolGroup.NowGroup_N);
            Num_contractCK_List.RemoveAt(IdolGroup.NowGroup_N);

            YearsN_List.RemoveAt(IdolGroup.NowGroup_N);
            MonthsN_List.RemoveAt(IdolGroup.NowGroup_N);

            NumofTitles_List.RemoveAt(IdolGroup.NowGroup_N);
            GroupTitleNumber_List.RemoveAt(IdolGroup.NowGroup_N);

            AllRS_Pt_List.RemoveAt(IdolGroup.NowGroup_N);

            Idol_fee_TotalProfit_List.RemoveAt(IdolGroup.NowGroup_N);

            NEW_allRS_pt_List.RemoveAt(IdolGroup.NowGroup_N);
            NEW_allMS_pt_List.RemoveAt(IdolGroup.NowGroup_N);
            NEW_allYV_pt_List.RemoveAt(IdolGroup.NowGroup_N);
            //====
            SanginApear_List.RemoveAt(IdolGroup.NowGroup_N);
            AkYukDaeApear_List.RemoveAt(IdolGroup.NowGroup_N);
            album_N_List.RemoveAt(IdolGroup.NowGroup_N);
            Sche_Made_List.RemoveAt(IdolGroup.NowGroup_N);

            Concert_Times_List.RemoveAt(IdolGroup.NowGroup_N);
            //=======
            EventfestivalList.RemoveAt(IdolGroup.NowGroup_N);
            Eventfestival_bList.RemoveAt(IdolGroup.NowGroup_N);
            //=======

            for (int i = 0; i < Eventfestival_bList.Count; i++)
            {
                // The write-back covers Count indexes, which is NumOfGroups - 1. In the example,
                // keys 0..2 now hold old groups 0, 2 and 3. The bound comes from one list, but all
                // lists have equal length after the removals. Keys at the old last index are not
                // written by this loop.
                PlayerPrefs.SetInt("Eventfestival_b" + i, Eventfestival_bList[i]);
                PlayerPrefs.SetInt("Eventfestival" + i, EventfestivalList[i]);

                PlayerPrefs.SetString("GroupName_" + i, Groupname_List[i]);

                PlayerPrefs.SetString("Group_Gender_" + i, Group_Gender_List[i]);
                PlayerPrefs.SetString("FanClubName_" + i, FanClubName_List[i]);
                PlayerPrefs.SetString("ResultStick_ID_" + i, ResultStick_ID_List[i]);

                PlayerPrefs.SetInt("EventVera" + i, supervisor_List[i]);
                PlayerPrefs.SetInt("EventVera_b" + i, supervisor_b_List[i]);

                PlayerPrefs.SetInt("EventHomeMaster" + i, Event_homewoodMaster_list[i]);
                PlayerPrefs.SetInt("EventHomMaster_b" + i, Event_homewoodMaster_b_list[i]);

                PlayerPrefs.SetInt("ContractYear" + i, Num_contractY_List[i]);
                PlayerPrefs.SetInt("ContractCheck" + i, Num_contractCK_List[i]);

                PlayerPrefs.SetInt("year_" + i, YearsN_List[i]);
                PlayerPrefs.SetInt("month_" + i, MonthsN_List[i]);

                PlayerPrefs.SetInt("NumofTitle" + i, NumofTitles_List[i]);
                PlayerPrefs.SetString("GroupTitleNumber" + i, GroupTitleNumber_List[i]);

                PlayerPrefs.SetString("all_RS_" + i, AllRS_Pt_List[i]);

                PlayerPrefs.SetString("Group_TotalProfit_" + i, Idol_fee_TotalProfit_List[i]);

                PlayerPrefs.SetFloat("new_all_RS_" + i, NEW_allRS_pt_List[i]);
                PlayerPrefs.SetFloat("new_all_MS_" + i, NEW_allMS_pt_List[i]);
                PlayerPrefs.SetFloat("new_all_YV_" + i, NEW_allYV_pt_List[i]);

                PlayerPrefs.SetInt("SanginApear_" + i, SanginApear_List[i]);
                PlayerPrefs.SetInt("AkYukDaeApear_" + i, AkYukDaeApear_List[i]);
                PlayerPrefs.SetInt("album_N" + i, album_N_List[i]);

                PlayerPrefs.SetInt("Sche_Made_" + i, Sche_Made_List[i]);
                PlayerPrefs.SetInt("ConcertTimes_" + i, Concert_Times_List[i]);
            }
        }
        if (IdolGroup.NowGroup_N == manage_company.NumOfGroups - 1)
        {
            //연예소속사 정보.
            PlayerPrefs.SetString("GroupName_" + IdolGroup.NowGroup_N, null);
            //그룹체인지 이벤트
            PlayerPrefs.SetInt("Eventfestival" + IdolGroup.NowGroup_N, 0);
            // For the last group, no later group needs to move, so its keys are reset in place to
            // 0 or null.
            PlayerPrefs.SetInt("Eventfestival_b" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("EventVera" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("EventVera_b" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("EventHomeMaster" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("EventHomMaster_b" + IdolGroup.NowGroup_N, 0);
            //연예소속사 계약정보
            PlayerPrefs.SetInt("ContractYear" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("ContractCheck" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("year_" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("month_" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("NumofTitle" + IdolGroup.NowGroup_N, 0);


            PlayerPrefs.SetString("Group_Gender_" + IdolGroup.NowGroup_N, null);
            PlayerPrefs.SetString("FanClubName_" + IdolGroup.NowGroup_N, null);
            PlayerPrefs.SetString("ResultStick_ID_" + IdolGroup.NowGroup_N, null);

            PlayerPrefs.SetString("GroupTitleNumber" + IdolGroup.NowGroup_N, null);
            PlayerPrefs.SetString("all_RS_" + IdolGroup.NowGroup_N, null);
            PlayerPrefs.SetString("Group_TotalProfit_" + IdolGroup.NowGroup_N, null);
            // Appending "" adds nothing; the key is the same as new_all_RS_ plus the index.
            PlayerPrefs.SetFloat("new_all_RS_" + IdolGroup.NowGroup_N + "", 0.0f);
            PlayerPrefs.SetFloat("new_all_MS_" + IdolGroup.NowGroup_N + "", 0.0f);
            PlayerPrefs.SetFloat("new_all_YV_" + IdolGroup.NowGroup_N + "", 0.0f);

            PlayerPrefs.SetInt("SanginApear_" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("AkYukDaeApear_" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("album_N" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("Sche_Made_" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("ConcertTimes_" + IdolGroup.NowGroup_N, 0);
        }
        //============ IDOL MEMBER instead
        if (IdolGroup.NowGroup_N < manage_company.NumOfGroups - 1)
        {
            // The disbanded group's member slots are cleared before the shift below. Only indexes
            // 0..get_Ido_sum-1 are cleared here.
            for (int i = 0; i < get_Ido_sum; i++)
            {
                PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + i, null);
            }
            //비우기.
            PlayerPrefs.SetInt("Memeber_N_limit_" + IdolGroup.NowGroup_N, 0);
            // The limit and count are set to 0 so that the zero checks in the shift loop take the
            // next group's values.
            PlayerPrefs.SetInt("NumofIdols_" + IdolGroup.NowGroup_N, 0);
            // For each group q from the disbanded one on, an empty member slot w is filled from the
            // same slot of group q + 1, and that source slot is then cleared. This moves the
            // following group's roster down one index.
            q = IdolGroup.NowGroup_N;
            // q runs from the disbanded index through NumOfGroups - 1, which is still the old
            // count, and each pass reads group q + 1. Each group has a fixed 10 slots (w below
            // 10), whatever NumofIdols says. Example: with groups 0..2 and group 1 disbanded, q=1
            // takes group 2's slots, limit and count and resets group 2's; q=2 then reads index 3.
            while (q < manage_company.NumOfGroups)
            {
                w = 0;
                while (w < 10)
                {
                    string get_gg = PlayerPrefs.GetString("Idol_Member_Numbers_" + q + "_" + w);
                    if (get_gg == string.Empty)
                    {
                        get_gg = PlayerPrefs.GetString("Idol_Member_Numbers_" + (q + 1) + "_" + w);
                        PlayerPrefs.SetString("Idol_Member_Numbers_" + q + "_" + w, get_gg);
                        PlayerPrefs.SetString("Idol_Member_Numbers_" + (q + 1) + "_" + w, null);
                    }
                    w++;
                }
                // The member limit and count move the same way as the slots: a group's value is
                // replaced by group q + 1's only when it is 0, and group q + 1's value is then set
                // to 0.
                int get_IdolN = PlayerPrefs.GetInt("NumofIdols_" + (q));
                int get_IdolNli = PlayerPrefs.GetInt("Memeber_N_limit_" + (q));
                if (get_IdolNli == 0)
                {
                    get_IdolNli = PlayerPrefs.GetInt("Memeber_N_limit_" + (q + 1));
                    PlayerPrefs.SetInt("Memeber_N_limit_" + (q), get_IdolNli);
                    PlayerPrefs.SetInt("Memeber_N_limit_" + (q + 1), 0);
                }
                if (get_IdolN == 0)
                {
                    get_IdolN = PlayerPrefs.GetInt("NumofIdols_" + (q + 1));
                    PlayerPrefs.SetInt("NumofIdols_" + (q), get_IdolN);
                    PlayerPrefs.SetInt("NumofIdols_" + (q + 1), 0);
                }
                q++;
            }
        }
        if (IdolGroup.NowGroup_N == manage_company.NumOfGroups - 1)
        {
            // For the last group, slots 0..get_Ido_sum-1 are cleared. The limit and count are
            // reset inside the loop, so they are written only when the group had at least one
            // member.
            w = 0;
            while (w < get_Ido_sum)
            {
                PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + w, null);

                PlayerPrefs.SetInt("Memeber_N_limit_" + IdolGroup.NowGroup_N, 0);
                PlayerPrefs.SetInt("NumofIdols_" + IdolGroup.NowGroup_N, 0);
                w++;
            }
        }
        //----------그룹카운트 수 조정
        manage_company.NumOfGroups--;
        // The count is decremented and saved, then reloaded so the static matches the stored
        // value.
        PlayerPrefs.SetInt("NumOfGroups", manage_company.NumOfGroups);
        manage_company.NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");


        // The current group resets to 0 whichever group was disbanded. The Sche_Made_ reset that
        // follows therefore applies to index 0, after the shift.
        PlayerPrefs.SetInt("NowGroup_N", 0);
        IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N");

        //GOING ALBUM PRODIOIN
        PlayerPrefs.SetInt("Sche_Made_" + IdolGroup.NowGroup_N, 0);

        // The array is reallocated at the new group count, and its previous contents are dropped.
        manage_company.Idol_Numbers_List = new string[manage_company.NumOfGroups];

        //==================
        date_controll.date_update();
        // Date and weather are refreshed after the group data is final. ProducingNow is reset,
        // saved and reloaded before SetProducingNow runs, so the main panel sees 0.
        GameObject.Find("Text_cont").GetComponent<date_controll>().weather_controll();
        Producing_controll.ProducingNow = 0;
        concert_notifi.concert_chcek_int = 0;
        PlayerPrefs.SetInt("ProducingNow", Producing_controll.ProducingNow);
        Producing_controll.ProducingNow = PlayerPrefs.GetInt("ProducingNow");
        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetProducingNow();
        // GameObject.Find returns null when no active object has that name, so the destroy runs
        // only when an Album_sell clone exists. The lookup is made twice.
        if (GameObject.Find("Album_sell(Clone)"))
        {
            Destroy(GameObject.Find("Album_sell(Clone)"));
        }
    }

    /// <summary>
    /// Handles a shop hair result. It first advances a quest counter, then checks whether the hair
    /// numbered ResultHair_N is already owned.
    /// </summary>
    public void CheckHair_()//Fanceyshop_push_setting
    {
        // The counter is read with a default of 0, incremented, saved and read back, and the
        // maximum defaults to 10. Example: at 9 with no stored maximum, the counter becomes 10, 10
        // >= 10 sets Quest_Tq to 1 and the notice refreshes. Every later call also passes the
        // check because the counter keeps rising.
        QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt", 0);
        QUEST.TQ_5_Fancy_pt++;
        PlayerPrefs.SetFloat("TQ_5_Fancy_pt", QUEST.TQ_5_Fancy_pt);
        QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt", 0);
        QUEST.TQ_5_Fancy_max = PlayerPrefs.GetFloat("TQ_5_Fancy_max", 10);
        if (QUEST.TQ_5_Fancy_pt >= QUEST.TQ_5_Fancy_max)
        {
            PlayerPrefs.SetInt("Quest_Tq", 1);
            GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
        }
        //----
        Inventory.NumOfHair = PlayerPrefs.GetInt("NumOfHair");
        if (Inventory.NumOfHair > 0)
        {
            int yet_have_num;

            // The owned hair numbers MyHair_0..NumOfHair-1 are scanned. A mismatch sets the flag
            // to true, and a match sets it to false, calls PlusHairData_ and breaks. Example:
            // owned [4, 7] with ResultHair_N 7 gives true at i=0 and then false at i=1, so
            // ResultNewHair_ is skipped.
            for (int i = 0; i < Inventory.NumOfHair; i++)
            {
                yet_have_num = PlayerPrefs.GetInt("MyHair_" + i);
                if (yet_have_num == ResultHair_N)
                {
                    FancyShop.GotoResultHair = false;
                    PlusHairData_();
                    break;
                }
                else
                {
                    FancyShop.GotoResultHair = true;
                }
            }
            // The flag is still true only when no owned entry matched, so only a hair not yet
            // owned reaches ResultNewHair_.
            if (FancyShop.GotoResultHair == true)
            {
                ResultNewHair_();
            }
        }
        else
        {
            // With no stored hair at all, the scan is skipped and the result is treated as new.
            FancyShop.GotoResultHair = true;
            ResultNewHair_();
        }
    }
}
