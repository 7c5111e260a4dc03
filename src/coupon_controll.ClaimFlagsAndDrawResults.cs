/*
 * Loads claim flags for coupons and purchases from PlayerPrefs, closes the coupon popup, and
 * stores the results of item and idol draws. For a drawn special hair or clothing item, CheckHair
 * or CheckClo scans the owned list kept in PlayerPrefs under MySHair_i or MySClo_i, with
 * NumOfSHair or NumOfSClo as its count. An owned item gets base stat increments added to its
 * stored stats; an unowned item is appended and flagged as new. CheckResult advances a
 * trainee-pick quest counter, then searches idol groups and then trainees for the drawn number,
 * stacking stats on a match or calling ResultIdolAdd otherwise. The drawn numbers arrive through
 * static fields (Sangin_Item_Box.ResultHair_N, ResultClo_N, gacha_controll.Result_Numbers_i), so
 * callers must set them before calling.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.Text;
using System.Xml.Serialization;
using DG.Tweening;
using UnityEngine.Purchasing;

public partial class coupon_controll : MonoBehaviour {
    /// <summary>
    /// Copies each stored flag into the field of the same name. Calls without a default return 0
    /// for a key that was never written, so 0 means not yet claimed or not yet set.
    /// </summary>
    public void coupon_check_get()
    {
        buff_auto_delet = PlayerPrefs.GetInt("buff_auto_delet");
        buff_speed_delet = PlayerPrefs.GetInt("buff_speed_delet");
        buff_all_delet = PlayerPrefs.GetInt("buff_all_delet");
        buff_ads_delet = PlayerPrefs.GetInt("buff_ads_delet");
        // Unlike its neighbours, this flag's key comes from Main_controll.key3 rather than from a
        // literal, so it follows whatever that key holds.
        zalrelix_gems50=PlayerPrefs.GetInt(Main_controll.key3,0);
        Zyum4UuVVKbyT9 = PlayerPrefs.GetInt("Zyum4UuVVKbyT9",0);
        zYcx9jZ3uTuWqe = PlayerPrefs.GetInt("zYcx9jZ3uTuWqe",0);
        DwUL38qXIebm6H = PlayerPrefs.GetInt("DwUL38qXIebm6H",0);
        GgnzrbIZ6hYLe6 = PlayerPrefs.GetInt("GgnzrbIZ6hYLe6",0);
            W6mK6fXWEQmNX2= PlayerPrefs.GetInt("W6mK6fXWEQmNX2", 0);
            cyEk6hWWPMun99 = PlayerPrefs.GetInt("cyEk6hWWPMun99", 0);
            SHAP1000GEM = PlayerPrefs.GetInt("SHAP1000GEM");
        RTEVENTGEM = PlayerPrefs.GetInt("RTEVENTGEM");
        F100event= PlayerPrefs.GetInt("F100event");
        buff_body = PlayerPrefs.GetInt("buff_body");
        buff_speed= PlayerPrefs.GetInt("buff_speed");
        buff_auto = PlayerPrefs.GetInt("buff_auto");
        buff_exp = PlayerPrefs.GetInt("buff_exp");
        buff_income = PlayerPrefs.GetInt("buff_income");
        buff_ads = PlayerPrefs.GetInt("buff_ads");
        buff_pack_1 = PlayerPrefs.GetInt("buff_pack_1");//Package
        test_coupon = PlayerPrefs.GetInt("test_coupon");//Test
        LIV51 = PlayerPrefs.GetInt("LIV51");
        LIV251 = PlayerPrefs.GetInt("LIV251");
        LIV1251 = PlayerPrefs.GetInt("LIV1251");
        LIV12513 = PlayerPrefs.GetInt("LIV12513");
        LIV125130 = PlayerPrefs.GetInt("LIV125130");
        LIV2513 = PlayerPrefs.GetInt("LIV2513");
        PLIV5112 = PlayerPrefs.GetInt("PLIV5112");
        PLIV251234 = PlayerPrefs.GetInt("PLIV251234");
        PLIV12513455 = PlayerPrefs.GetInt("PLIV12513455");
        ALONE51 = PlayerPrefs.GetInt("ALONE51");
        ALONE251 = PlayerPrefs.GetInt("ALONE251");
        ALONE1251 = PlayerPrefs.GetInt("ALONE1251");
        ALONE7251 = PlayerPrefs.GetInt("ALONE7251");
        ALONE9251 = PlayerPrefs.GetInt("ALONE9251");
        ALONE19251 = PlayerPrefs.GetInt("ALONE19251");
        ALONE75251 = PlayerPrefs.GetInt("ALONE75251");
        ALONE95251 = PlayerPrefs.GetInt("ALONE95251");
        HPMAXRESET = PlayerPrefs.GetInt("HPMAXRESET");
        goodwinter = PlayerPrefs.GetInt("goodwinter");//굿윈터
        lastmonth= PlayerPrefs.GetInt("lastmonth");//라스트먼쓰
        newyear2019 = PlayerPrefs.GetInt("newyear2019");//newyear
        NewItemPackage = PlayerPrefs.GetInt("NewItemPackage");
        PMLOUNSEY = PlayerPrefs.GetInt("PMLOUNSEY");
        
        GSSETSIX= PlayerPrefs.GetInt("GSSETSIX");
        HOJUN_7= PlayerPrefs.GetInt("HOJUN_7");
        SSOSORRYBUG= PlayerPrefs.GetInt("SSOSORRYBUG");
        GSSETRA= PlayerPrefs.GetInt("GSSETRA");
        GSSETRBA = PlayerPrefs.GetInt("GSSETRBA");
        GSSETRSsS = PlayerPrefs.GetInt("GSSETRSsS");
        GSSETRSsS3 = PlayerPrefs.GetInt("GSSETRSsS3");
        aa = PlayerPrefs.GetInt("aa");
        CONGRATSDD= PlayerPrefs.GetInt("CONGRATSDD");
        CONGRATSDD0 = PlayerPrefs.GetInt("CONGRATSDD0");
        GSSETRSsSPP = PlayerPrefs.GetInt("GSSETRSsSPP");
        THANKTARA = PlayerPrefs.GetInt("THANKTARA");
        FIXITEM = PlayerPrefs.GetInt("FIXITEM");
        asDestroy = PlayerPrefs.GetInt("asDestroy");
        csDestroy = PlayerPrefs.GetInt("csDestroy");
        sDestroy = PlayerPrefs.GetInt("sDestroy");
        checkintreset = PlayerPrefs.GetInt("checkintreset");
        asDestroyAG = PlayerPrefs.GetInt("asDestroyAG");
        csDestroyAG = PlayerPrefs.GetInt("csDestroyAG");
        sDestroyAG = PlayerPrefs.GetInt("sDestroyAG");
        checkintresetAG = PlayerPrefs.GetInt("checkintresetAG");
        f_0=PlayerPrefs.GetInt("f_0");
        f_1= PlayerPrefs.GetInt("f_1");
        f_2= PlayerPrefs.GetInt("f_2");
        f_3= PlayerPrefs.GetInt("f_3");
        f_4= PlayerPrefs.GetInt("f_4");
        f_5= PlayerPrefs.GetInt("f_5");
        f_6= PlayerPrefs.GetInt("f_6");
        f_7= PlayerPrefs.GetInt("f_7");
        f_8= PlayerPrefs.GetInt("f_8");
        f_9= PlayerPrefs.GetInt("f_9");
        f_10= PlayerPrefs.GetInt("f_10");
        f_11= PlayerPrefs.GetInt("f_11");
        f_12= PlayerPrefs.GetInt("f_12");
        f_13= PlayerPrefs.GetInt("f_13");
        f_14= PlayerPrefs.GetInt("f_14");
        m_0 = PlayerPrefs.GetInt("m_0");
        m_1 = PlayerPrefs.GetInt("m_1");
        m_2 = PlayerPrefs.GetInt("m_2");
        m_3 = PlayerPrefs.GetInt("m_3");
        m_4 = PlayerPrefs.GetInt("m_4");
        m_5 = PlayerPrefs.GetInt("m_5");
        m_6 = PlayerPrefs.GetInt("m_6");
        m_7 = PlayerPrefs.GetInt("m_7");
        m_8 = PlayerPrefs.GetInt("m_8");
        m_9 = PlayerPrefs.GetInt("m_9");
        m_10 = PlayerPrefs.GetInt("m_10");
        m_11 = PlayerPrefs.GetInt("m_11");
        m_12 = PlayerPrefs.GetInt("m_12");
        m_13 = PlayerPrefs.GetInt("m_13");
        m_14 = PlayerPrefs.GetInt("m_14");
                    FP_I = PlayerPrefs.GetInt("FP_I");
        Theme_G = PlayerPrefs.GetInt("Theme_G");
        Theme_B = PlayerPrefs.GetInt("Theme_B");
        Black_th_g = PlayerPrefs.GetInt("Black_th_g");
        Black_th_b = PlayerPrefs.GetInt("Black_th_b");
        Yellow_th_g= PlayerPrefs.GetInt("Yellow_th_g");
        Yellow_th_b = PlayerPrefs.GetInt("Yellow_th_b");
        Blue_th_g = PlayerPrefs.GetInt("Blue_th_g");
        Blue_th_b = PlayerPrefs.GetInt("Blue_th_b");
        STARTER1=PlayerPrefs.GetInt("STARTER1");
        STARTER2 = PlayerPrefs.GetInt("STARTER2");
        STARTER3 = PlayerPrefs.GetInt("STARTER3");
        NorvenoHead=PlayerPrefs.GetInt("NorvenoHead");
        AllMaxP = PlayerPrefs.GetInt("AllMaxP");

        geTAranK= PlayerPrefs.GetInt("geTAranK");
        geTBranK= PlayerPrefs.GetInt("geTBranK");
        geTCranK = PlayerPrefs.GetInt("geTCranK");
        SpCouponWG = PlayerPrefs.GetInt("SpCouponWG");
        GETTOPICEWG1 = PlayerPrefs.GetInt("GETTOPICEWG1");
        BM_0 = PlayerPrefs.GetInt("BM_0");
        BM_1 = PlayerPrefs.GetInt("BM_1");
        BM_2 = PlayerPrefs.GetInt("BM_2");
        BM_3 = PlayerPrefs.GetInt("BM_3");
        BM_1_0 = PlayerPrefs.GetInt("BM_1_0");
        BM_1_1 = PlayerPrefs.GetInt("BM_1_1");
        BM_1_2 = PlayerPrefs.GetInt("BM_1_2");
        BM_1_3 = PlayerPrefs.GetInt("BM_1_3");
        Skin_0 = PlayerPrefs.GetInt("Skin_0");
        Skin_1 = PlayerPrefs.GetInt("Skin_1");
        Skin_2 = PlayerPrefs.GetInt("Skin_2");
        Skin_3 = PlayerPrefs.GetInt("Skin_3");
        PRESTCHRIST = PlayerPrefs.GetInt("PRESTCHRIST");
        CONTESTGP = PlayerPrefs.GetInt("CONTESTGP");
        CONTESTG1 = PlayerPrefs.GetInt("CONTESTG1");
        CONTESTG2 = PlayerPrefs.GetInt("CONTESTG2");
        CONTESTG3 = PlayerPrefs.GetInt("CONTESTG3");
        CONTESTG31 = PlayerPrefs.GetInt("CONTESTG31");
        CONTESTSLP = PlayerPrefs.GetInt("CONTESTSLP");
        CONTESTSL1 = PlayerPrefs.GetInt("CONTESTSL1");
        CONTESTSL2 = PlayerPrefs.GetInt("CONTESTSL2");
        CONTESTSL3 = PlayerPrefs.GetInt("CONTESTSL3");
        CONTESTSL31 = PlayerPrefs.GetInt("CONTESTSL31");
        CONTEST_25 = PlayerPrefs.GetInt("CONTEST_25");
        CONTEST_10 = PlayerPrefs.GetInt("CONTEST_10");
        CONTEST_5 = PlayerPrefs.GetInt("CONTEST_5");
        CONTEST_2 = PlayerPrefs.GetInt("CONTEST_2");
    }
    /// <summary>
    /// Plays the shared click sound, then removes the popup. Unity names an instantiated prefab
    /// "&lt;prefab&gt;(Clone)", which is why the popup is found by that name.
    /// </summary>
    public void btn_exit()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Destroy(GameObject.Find("COUPON(Clone)"));
    }

    /// <summary>
    /// The prefab is loaded once as a template for its scale and instantiated separately. SetParent
    /// keeps world scale by default, which changes localScale, so the template's localScale is
    /// copied back after parenting; the card is then centred at the parent's local origin.
    /// </summary>
    public void InstantCard()
    {
        Card_r = (GameObject)Resources.Load("Prefab/Sangin/SanginResultCard");

        Card = (GameObject)Instantiate(Resources.Load("Prefab/Sangin/SanginResultCard"));
        Card.transform.SetParent(GameObject.Find("SETTING(Clone)").transform);
        Card.transform.localScale = Card_r.transform.localScale;
        Card.transform.localPosition = new Vector3(0, 0, 0);
    }
    /// <summary>
    /// Writes fixed stat strings for item numbers 239, 244 and 245, plus their model IDs. Values
    /// are stored as text because the Plus methods read stats back with int.Parse. The form "0.
    /// ToString()" is an int followed by member access with a space, so it writes "0" just like
    /// "0.ToString()".
    /// </summary>
    public void SetItemsData()
    {
        PlayerPrefs.SetString("BHD_N_" + 239 + "_cool", 0.ToString());
        PlayerPrefs.SetString("BHD_N_" + 239 + "_cute", 0.ToString());
        PlayerPrefs.SetString("BHD_N_" + 239 + "_pretty", 5.ToString());
        PlayerPrefs.SetString("BHD_N_" + 239 + "_sexy", 10.ToString());
        PlayerPrefs.SetString("Hair_N_" + 239 + "_cool",0. ToString());
        PlayerPrefs.SetString("Hair_N_" + 239 + "_cute",0.ToString());
        PlayerPrefs.SetString("Hair_N_" + 239 + "_pretty", 5. ToString());
        PlayerPrefs.SetString("Hair_N_" + 239 + "_sexy", 10. ToString());
        PlayerPrefs.SetString("Hair_N_" + 239 + "_HairID", "mh_s_30");

        PlayerPrefs.SetString("BAD_N_" + 239 + "_cool", 0.ToString());
        PlayerPrefs.SetString("BAD_N_" + 239 + "_cute", 0. ToString());
        PlayerPrefs.SetString("BAD_N_" + 239 + "_pretty", 5. ToString());
        PlayerPrefs.SetString("BAD_N_" + 239 + "_sexy", 10. ToString());
        PlayerPrefs.SetString("Clo_N_" + 239 + "_cool", 0. ToString());
        PlayerPrefs.SetString("Clo_N_" + 239 + "_cute", 0. ToString());
        PlayerPrefs.SetString("Clo_N_" + 239 + "_pretty",5. ToString());
        PlayerPrefs.SetString("Clo_N_" + 239 + "_sexy", 10. ToString());
        PlayerPrefs.SetString("Clo_N_" + 239 + "_CloID", "mc_s_29");

        PlayerPrefs.SetString("BAD_N_" + 244 + "_cool", 0. ToString());
        PlayerPrefs.SetString("BAD_N_" + 244 + "_cute", 0. ToString());
        PlayerPrefs.SetString("BAD_N_" + 244 + "_pretty", 5. ToString());
        PlayerPrefs.SetString("BAD_N_" + 244 + "_sexy", 10. ToString());
        PlayerPrefs.SetString("Clo_N_" + 244 + "_cool", 0. ToString());
        PlayerPrefs.SetString("Clo_N_" + 244 + "_cute", 0. ToString());
        PlayerPrefs.SetString("Clo_N_" + 244 + "_pretty", 5. ToString());
        PlayerPrefs.SetString("Clo_N_" + 244 + "_sexy", 10. ToString());
        PlayerPrefs.SetString("Clo_N_" + 244 + "_CloID", "fc_s_30");

        PlayerPrefs.SetString("BAD_N_" + 245 + "_cool", 5.ToString());
        PlayerPrefs.SetString("BAD_N_" + 245 + "_cute", 0. ToString());
        PlayerPrefs.SetString("BAD_N_" + 245 + "_pretty", 0. ToString());
        PlayerPrefs.SetString("BAD_N_" + 245 + "_sexy", 10.ToString());
        PlayerPrefs.SetString("Clo_N_" + 245 + "_cool", 5. ToString());
        PlayerPrefs.SetString("Clo_N_" + 245 + "_cute", 0. ToString());
        PlayerPrefs.SetString("Clo_N_" + 245 + "_pretty", 0. ToString());
        PlayerPrefs.SetString("Clo_N_" + 245 + "_sexy", 10. ToString());
        PlayerPrefs.SetString("Clo_N_" + 245 + "_CloID", "fc_s_31");
    }
    /// <summary>
    /// Each miss sets GotoResultSHair to true and a hit sets it to false and breaks, so after the
    /// loop the flag is true only if the item was not found. Example: owned numbers [12, 40] with
    /// result 40: index 0 misses (true), index 1 hits (false), PlusHairData runs and ResultNewHair
    /// is skipped.
    /// </summary>
    public void CheckHair()
    {
            Inventory.NumOfSHair = PlayerPrefs.GetInt("NumOfSHair", 0);
            if (Inventory.NumOfSHair > 0)
            {
                int HairOnBox;
                for (int i = 0; i < Inventory.NumOfSHair; i++)
                {
                    HairOnBox = PlayerPrefs.GetInt("MySHair_" + i);

                    if (HairOnBox == Sangin_Item_Box.ResultHair_N)
                    {
                        RandomShop.GotoResultSHair = false;
                        PlusHairData();
                        break;
                    }
                    else
                    {
                        RandomShop.GotoResultSHair = true;
                    }
                }
                if (RandomShop.GotoResultSHair)
                {
                    ResultNewHair();
                }
            }
            else
            {
                // With an empty hair inventory there is nothing to compare, so the item is treated
                // as new.
                RandomShop.GotoResultSHair = true;
                ResultNewHair();
            }
    }
    /// <summary>
    /// Stacks a duplicate hair draw: each stored stat is parsed, the per-item base from the BSHD
    /// arrays indexed by the item number is added, and the sum is written back. Example: stored
    /// cool "5" with BSHD_cool[n] = 3 gives "8". Each key must hold integer text for int.Parse to
    /// succeed.
    /// </summary>
    public void PlusHairData()
    {
        string Idol_Hairs_cool = PlayerPrefs.GetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_cool");
        string Idol_Hairs_cute = PlayerPrefs.GetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_cute");
        string Idol_Hairs_pretty = PlayerPrefs.GetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_pretty");
        string Idol_Hairs_sexy = PlayerPrefs.GetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_sexy");
 
        // Unity defers Destroy to the end of the frame, so the stat update below still runs after
        // the popup is queued for removal. The clothing path has no equivalent step.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Destroy(GameObject.Find("COUPON(Clone)"));


        result_hair_cool = (int.Parse(Idol_Hairs_cool) + MainPlayerprefs.BSHD_cool[Sangin_Item_Box.ResultHair_N]).ToString();
        result_hair_cute = (int.Parse(Idol_Hairs_cute) + MainPlayerprefs.BSHD_cute[Sangin_Item_Box.ResultHair_N]).ToString();
        result_hair_pretty = (int.Parse(Idol_Hairs_pretty) + MainPlayerprefs.BSHD_pretty[Sangin_Item_Box.ResultHair_N]).ToString();
        result_hair_sexy = (int.Parse(Idol_Hairs_sexy) + MainPlayerprefs.BSHD_sexy[Sangin_Item_Box.ResultHair_N]).ToString();
        PlayerPrefs.SetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_cool", result_hair_cool);
        PlayerPrefs.SetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_cute", result_hair_cute);
        PlayerPrefs.SetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_pretty", result_hair_pretty);
        PlayerPrefs.SetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_sexy", result_hair_sexy);
    }

    /// <summary>
    /// Persists the new-special-hair flag as 1 and reads it back, so NewSHair mirrors the stored
    /// value.
    /// </summary>
    public void CheckHairType()
    {
        string HairId = PlayerPrefs.GetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_HairID");
        string[] divide = HairId.Split(sp);

        PlayerPrefs.SetInt("NewSpHair", 1);
            NewSHair = PlayerPrefs.GetInt("NewSpHair");

    }

    /// <summary>
    /// The new number is written at the slot equal to the old count before the count is increased,
    /// so the list stays dense. Example: a count of 2 writes MySHair_2, and the count becomes 3.
    /// Unlike ResultNewClo, this does not raise the inventory notice.
    /// </summary>
    public void ResultNewHair()
    {
        PlayerPrefs.SetInt("MySHair_" + Inventory.NumOfSHair, Sangin_Item_Box.ResultHair_N);
        Inventory.NumOfSHair++;
        PlayerPrefs.SetInt("NumOfSHair", Inventory.NumOfSHair);
        CheckHairType();
    }
    //--------------------
    public void CheckClo()
    {
        // Same scan as CheckHair, applied to special clothing: GotoResultSClo ends true only if
        // the drawn number is absent from MySClo_0 to MySClo_(count-1).
        Inventory.NumOfSClo = PlayerPrefs.GetInt("NumOfSClo", 0);
        if (Inventory.NumOfSClo > 0)
        {
            int CloOnBox;
            for (int i = 0; i < Inventory.NumOfSClo; i++)
            {
                CloOnBox = PlayerPrefs.GetInt("MySClo_" + i);

                if (CloOnBox == Sangin_Item_Box.ResultClo_N)
                {
                    RandomShop.GotoResultSClo = false;
                    PlusCloData();
                    break;
                }
                else
                {
                    RandomShop.GotoResultSClo = true;
                }
            }
            if (RandomShop.GotoResultSClo)
            {
                ResultNewClo();
            }
        }
        else
        {
            // An empty clothing inventory goes straight to adding the item as new.
            RandomShop.GotoResultSClo = true;
            ResultNewClo();
        }
    }
    /// <summary>
    /// Adds the per-item base stats from the BSAD arrays to the stored clothing stats and writes
    /// the sums back as text. Example: stored sexy "10" with BSAD_sexy[n] = 10 gives "20". The
    /// popup is not closed on this path.
    /// </summary>
    public void PlusCloData()
    {
        string Idol_Clos_cool = PlayerPrefs.GetString("SClo_N_" + Sangin_Item_Box.ResultClo_N + "_cool");
        string Idol_Clos_cute = PlayerPrefs.GetString("SClo_N_" + Sangin_Item_Box.ResultClo_N + "_cute");
        string Idol_Clos_pretty = PlayerPrefs.GetString("SClo_N_" + Sangin_Item_Box.ResultClo_N + "_pretty");
        string Idol_Clos_sexy = PlayerPrefs.GetString("SClo_N_" + Sangin_Item_Box.ResultClo_N + "_sexy");
        result_clo_cool = (int.Parse(Idol_Clos_cool) + MainPlayerprefs.BSAD_cool[Sangin_Item_Box.ResultClo_N]).ToString();
        result_clo_cute = (int.Parse(Idol_Clos_cute) + MainPlayerprefs.BSAD_cute[Sangin_Item_Box.ResultClo_N]).ToString();
        result_clo_pretty = (int.Parse(Idol_Clos_pretty) + MainPlayerprefs.BSAD_pretty[Sangin_Item_Box.ResultClo_N]).ToString();
        result_clo_sexy = (int.Parse(Idol_Clos_sexy) + MainPlayerprefs.BSAD_sexy[Sangin_Item_Box.ResultClo_N]).ToString();

        PlayerPrefs.SetString("SClo_N_" + Sangin_Item_Box.ResultClo_N + "_cool", result_clo_cool);
        PlayerPrefs.SetString("SClo_N_" + Sangin_Item_Box.ResultClo_N + "_cute", result_clo_cute);
        PlayerPrefs.SetString("SClo_N_" + Sangin_Item_Box.ResultClo_N + "_pretty", result_clo_pretty);
        PlayerPrefs.SetString("SClo_N_" + Sangin_Item_Box.ResultClo_N + "_sexy", result_clo_sexy);
    }

    /// <summary>
    /// Persists the new-special-clothing flag as 1 and mirrors it into NewSClo.
    /// </summary>
    public void CheckCloType()
    {
        string CloId = PlayerPrefs.GetString("SClo_N_" + Sangin_Item_Box.ResultClo_N + "_CloID");

        string[] divide = CloId.Split(sp);
        
            PlayerPrefs.SetInt("NewSpClo", 1);
            NewSClo = PlayerPrefs.GetInt("NewSpClo");
    }
    /// <summary>
    /// Appends at the old count, then increments and saves the count, in the same order as
    /// ResultNewHair. It also raises the inventory notice.
    /// </summary>
    public void ResultNewClo()
    {
        PlayerPrefs.SetInt("MySClo_" + Inventory.NumOfSClo, Sangin_Item_Box.ResultClo_N);
        Inventory.NumOfSClo++;
        PlayerPrefs.SetInt("NumOfSClo", Inventory.NumOfSClo);
        CheckCloType();
        SetInvenNotice();
    }
    /// <summary>
    /// Stores the notice flag, mirrors it into RandomShop.S_InvenNotice, and asks the main
    /// controller to refresh its notice display.
    /// </summary>
    public void SetInvenNotice()
    {
        PlayerPrefs.SetInt("S_InvenNotice", 1);
        RandomShop.S_InvenNotice = PlayerPrefs.GetInt("S_InvenNotice");
        DebugExtension.DebugLog("SetInvenNotice");
        _Main_controll.SetInvenNotice();
    }
    //-------------------
    public void CheckResult()//아이돌 중복체크
    {
        // Every call counts as one pick, whether the idol is a duplicate or new. The progress is
        // stored as a float and re-read after saving. The target defaults to 10 when unset.
        // Example: progress 9 becomes 10, 10 >= 10, so Quest_Tq is set to 1 and Main_panel shows
        // the quest notice.
        QUEST.TQ_0_traineePick_pt = PlayerPrefs.GetFloat("TQ_0_traineePick_pt",0);
        QUEST.TQ_0_traineePick_pt++;
        PlayerPrefs.SetFloat("TQ_0_traineePick_pt", QUEST.TQ_0_traineePick_pt);
        QUEST.TQ_0_traineePick_pt = PlayerPrefs.GetFloat("TQ_0_traineePick_pt",0);
        QUEST.TQ_0_traineePick_max= PlayerPrefs.GetFloat("TQ_0_traineePick_max",10);
        if (QUEST.TQ_0_traineePick_pt>=QUEST.TQ_0_traineePick_max)
        {
            PlayerPrefs.SetInt("Quest_Tq", 1);
            GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
        }
        IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N");//현재 그룹 결과값 가져오기
        //먼저 아이돌그룹테스트 돌림
        manage_company.NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");//마이아이돌 결과값 가져오기
        // Each group k holds NumofIdols_k members. Members are compared as strings against the
        // drawn number's ToString, so stored text must match exactly: "07" would not match 7. A
        // match stacks stats and returns at once, which skips the trainee search and
        // ResultIdolAdd.
        if (manage_company.NumOfGroups > 0)
        {
            for (int k = 0; k < manage_company.NumOfGroups; k++)//마이아이돌에서 배포번호 비교
            {
                int HowManyMember = PlayerPrefs.GetInt("NumofIdols_" + k);
                for (int i = 0; i < HowManyMember; i++)
                {
                    string Sin_MembersNumber2222 = PlayerPrefs.GetString("Idol_Member_Numbers_" + k + "_" + i);
                    if (gacha_controll.Result_Numbers_i.ToString() == Sin_MembersNumber2222)
                    {
                        PlusSameData();//덧셈원장으로 가서 더함.
                        gacha_controll.GotoResult = false;
                        return;//끝에 도달
                    }
                    else
                    {
                        gacha_controll.GotoResult = true;
                    }
                }
            }
        }
        //다음 트레이니테스트 돌림
        manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);
        // The trainee list is checked only when no group member matched. A hit stacks stats and
        // returns; every miss leaves GotoResult true.
        if (manage_Trainee.NumofTrainees > 0)
        {
            for (int j = 0; j < manage_Trainee.NumofTrainees; j++)//배포번호 비교
            {
                string Sin_MembersNumber22221 = PlayerPrefs.GetString("Trainee_Numbers_" + j);
                if (gacha_controll.Result_Numbers_i.ToString() == Sin_MembersNumber22221)
                {
                    PlusSameData();//덧셈원장으로 가서 더함.
                    gacha_controll.GotoResult = false;
                    return;//끝에 도달
                }
                else
                {
                    gacha_controll.GotoResult = true;
                }
            }
        }
        // With no trainees the loop above never runs, so GotoResult is set here. This ensures it
        // is true even if only empty groups were scanned.
        if(manage_Trainee.NumofTrainees == 0)
        {
            gacha_controll.GotoResult = true;
        }

        // Reaching this point means no match was found in groups or trainees, so GotoResult is
        // true in every case and the drawn idol is added as new.
        if (gacha_controll.GotoResult)
        {
            ResultIdolAdd();
        }
    }
    public void PlusSameData()//중복뽑기시 기존 아이돌 데이터에 더해서 중첩캐릭으로 만들기
    {
        // Clears the flag here as well as in the caller, because the caller sets it only after
        // this method returns.
        gacha_controll.GotoResult = false;

        string sin_sing = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_sing");
        string sin_dance = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_dance");
        string sin_variety = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_variety");
        string sin_act = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_act");
        string sin_write = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_write");
        string sin_comp = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_comp");
        string sin_fan = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_fan");

        // Six stats are stored as whole-number text and parsed as long. The fan count is parsed as
        // float and truncated toward zero, so "1234.7" becomes 1234. Each key must hold numeric
        // text or the parse throws.
        long sin_sing_l = long.Parse(sin_sing);
        long sin_dance_l = long.Parse(sin_dance);
        long sin_act_l = long.Parse(sin_act);
        long sin_variety_l = long.Parse(sin_variety);
        long sin_write_l = long.Parse(sin_write);
        long sin_comp_l = long.Parse(sin_comp);
        fan_f = float.Parse(sin_fan);
        long sin_fan_l = (long)fan_f;

        // CalculRank is called after fan_f holds the stored fan value and before any new totals
        // are written.
        CalculRank();

        // Adds the per-idol base values from the BCD arrays, indexed by the drawn number, to each
        // stat and saves the sums as text. Example: sing "120" with BCD_sing[n] = 15 gives "135".
        // The fan total is saved as an integer, so any stored fraction is dropped.
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_sing", (sin_sing_l + MainPlayerprefs.BCD_sing[gacha_controll.Result_Numbers_i]).ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_dance", (sin_dance_l + MainPlayerprefs.BCD_dance[gacha_controll.Result_Numbers_i]).ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_variety", (sin_variety_l + MainPlayerprefs.BCD_variety[gacha_controll.Result_Numbers_i]).ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_act", (sin_act_l + MainPlayerprefs.BCD_act[gacha_controll.Result_Numbers_i]).ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_write", (sin_write_l + MainPlayerprefs.BCD_write[gacha_controll.Result_Numbers_i]).ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_comp", (sin_comp_l + MainPlayerprefs.BCD_comp[gacha_controll.Result_Numbers_i]).ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_fan", (sin_fan_l + MainPlayerprefs.BCD_fan[gacha_controll.Result_Numbers_i]).ToString());
    }
}
