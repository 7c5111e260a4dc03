/*
 * Grants the hair-and-clothing item package: 1000 added to Money_controll.alone, 40 points toward
 * quest TQ_5, and two copies each of hair and clothing items 226 to 235. Buy_2_Hair and Buy_2_Clo
 * set the current item id in an instance field and call CheckHair or CheckClo twice. The first
 * call appends an unowned item to the PlayerPrefs inventory list, and the second finds it and
 * raises its stats. Raising an item's stats also raises those of each listed idol in each group
 * wearing it. Last, the new-item flags and the inventory notice are set.
 */
using UnityEngine;
using UnityEngine.UI;

public class cash_sell_itempackage : MonoBehaviour
{
    /// <summary>
    /// Separator between group index and member index in the Idol_Member_Numbers_ keys, as in
    /// Idol_Member_Numbers_2_5.
    /// </summary>
    private char sp = '_';
    /// <summary>
    /// Start sets this for the current group, but PlusHairData and PlusCloData overwrite it per
    /// group, so afterwards it holds the last group's count.
    /// </summary>
    private int NumofIdols;
    /// <summary>
    /// Item id being processed. Buy_2_Hair and Buy_2_Clo set these before each check call, and the
    /// Plus and ResultNew methods read them.
    /// </summary>
    private int ResultHair_N;
    private int ResultClo_N;
    /// <summary>
    /// True when the last scan found no owned entry with the current id; decides whether a new
    /// entry is appended.
    /// </summary>
    private bool GotoResultHair;
    private bool GotoResultClo;
    /// <summary>
    /// Last stat values written by PlusHairData and PlusCloData, held as strings as they are stored
    /// in PlayerPrefs.
    /// </summary>
    public static string result_hair_cool;
    public static string result_hair_cute;
    public static string result_hair_pretty;
    public static string result_hair_sexy;
    public static string result_clo_cool;
    public static string result_clo_cute;
    public static string result_clo_pretty;
    public static string result_clo_sexy;
    /// <summary>
    /// Each is set to 1 by CheckHairType or CheckCloType after the package is granted.
    /// </summary>
    public static int NewHair_Cool_m;
    public static int NewHair_Cute_m;
    public static int NewHair_Pretty_m;
    public static int NewHair_Sexy_m;
    public static int NewHair_Cool_f;
    public static int NewHair_Cute_f;
    public static int NewHair_Pretty_f;
    public static int NewHair_Sexy_f;
    public static int NewClo_Cool_m;
    public static int NewClo_Cute_m;
    public static int NewClo_Pretty_m;
    public static int NewClo_Sexy_m;
    public static int NewClo_Cool_f;
    public static int NewClo_Cute_f;
    public static int NewClo_Pretty_f;
    public static int NewClo_Sexy_f;

    public void Start()
    {
        this.NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + (object)IdolGroup.NowGroup_N);
    }

    public void GetItemPackage()
    {
        Money_controll.alone = Money_controll.alone + 1000;
        Money_controll.G_controll();
        // Reload, add 40 and save, then reload along with the threshold (default 10). Starting
        // from 0 the total is 40 ≥ 10, so Quest_Tq is set and Main_controll shows its quest
        // notice.
        QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt", 0.0f);
        QUEST.TQ_5_Fancy_pt = QUEST.TQ_5_Fancy_pt + 40f;
        PlayerPrefs.SetFloat("TQ_5_Fancy_pt", QUEST.TQ_5_Fancy_pt);
        QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt", 0.0f);
        QUEST.TQ_5_Fancy_max = PlayerPrefs.GetFloat("TQ_5_Fancy_max", 10f);
        if ((double)QUEST.TQ_5_Fancy_pt >= (double)QUEST.TQ_5_Fancy_max)
        {
            PlayerPrefs.SetInt("Quest_Tq", 1);
            GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
        }
        // Inventory changes come before the flag and notice updates.
        this.Buy_2_Hair();
        this.Buy_2_Clo();
        this.CheckHairType();
        this.CheckCloType();
        this.SetInvenNotice();
    }

    public void Buy_2_Hair()
    {
        // Ids 226 to 235, each processed twice. An unowned id is appended on the first pass and
        // gets its stat bonus on the second; an already owned id gets the bonus twice.
        for (int index1 = 0; index1 < 10; ++index1)
        {
            this.ResultHair_N = 226 + index1;
            for (int index2 = 0; index2 < 2; ++index2)
                this.CheckHair();
        }
    }

    public void Buy_2_Clo()
    {
        for (int index1 = 0; index1 < 10; ++index1)
        {
            this.ResultClo_N = 226 + index1;
            for (int index2 = 0; index2 < 2; ++index2)
                this.CheckClo();
        }
    }

    public void CheckHair()
    {
        // The count is re-read from PlayerPrefs on each call, so an entry appended by the previous
        // call is found by the next one.
        Inventory.NumOfHair = PlayerPrefs.GetInt("NumOfHair", 0);
        if (Inventory.NumOfHair > 0)
        {
            // Linear scan of MyHair_0 to MyHair_{count-1}. A match clears the flag, applies the
            // bonus and stops, while each non-match sets the flag, so after the loop it is true
            // only when nothing matched.
            for (int index = 0; index < Inventory.NumOfHair; ++index)
            {
                if (PlayerPrefs.GetInt("MyHair_" + (object)index, 0) == this.ResultHair_N)
                {
                    this.GotoResultHair = false;
                    this.PlusHairData();
                    break;
                }
                this.GotoResultHair = true;
            }
            if (!this.GotoResultHair)
                return;
            this.ResultNewHair();
        }
        else
        {
            // Empty inventory: the item is appended without a scan.
            this.GotoResultHair = true;
            this.ResultNewHair();
        }
    }

    public void PlusHairData()
    {
        // Each stat must already be stored as an integer string; int.Parse throws on the empty
        // default of a missing key.
        string str1 = PlayerPrefs.GetString("Hair_N_" + (object)this.ResultHair_N + "_cool", "");
        string str2 = PlayerPrefs.GetString("Hair_N_" + (object)this.ResultHair_N + "_cute", "");
        string str3 = PlayerPrefs.GetString("Hair_N_" + (object)this.ResultHair_N + "_pretty", "");
        string str4 = PlayerPrefs.GetString("Hair_N_" + (object)this.ResultHair_N + "_sexy", "");
        // New stat = stored value + table bonus for this id; a stored 30 with a BHD_cool bonus of
        // 5 becomes "35".
        cash_sell_itempackage.result_hair_cool = (int.Parse(str1) + MainPlayerprefs.BHD_cool[this.ResultHair_N]).ToString();
        cash_sell_itempackage.result_hair_cute = (int.Parse(str2) + MainPlayerprefs.BHD_cute[this.ResultHair_N]).ToString();
        cash_sell_itempackage.result_hair_pretty = (int.Parse(str3) + MainPlayerprefs.BHD_pretty[this.ResultHair_N]).ToString();
        cash_sell_itempackage.result_hair_sexy = (int.Parse(str4) + MainPlayerprefs.BHD_sexy[this.ResultHair_N]).ToString();
        PlayerPrefs.SetString("Hair_N_" + (object)this.ResultHair_N + "_cool", cash_sell_itempackage.result_hair_cool);
        PlayerPrefs.SetString("Hair_N_" + (object)this.ResultHair_N + "_cute", cash_sell_itempackage.result_hair_cute);
        PlayerPrefs.SetString("Hair_N_" + (object)this.ResultHair_N + "_pretty", cash_sell_itempackage.result_hair_pretty);
        PlayerPrefs.SetString("Hair_N_" + (object)this.ResultHair_N + "_sexy", cash_sell_itempackage.result_hair_sexy);
        // Idols whose IdolHair value equals this item's HairID get the same bonus added to their
        // own stats.
        string str5 = PlayerPrefs.GetString("Hair_N_" + (object)this.ResultHair_N + "_HairID", "");
        for (int index1 = 0; index1 < manage_company.NumOfGroups; ++index1)
        {
            this.NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + (object)index1);
            for (int index2 = 0; index2 < this.NumofIdols; ++index2)
            {
                // Member numbers come from Idol_Member_Numbers_{group}_{index} and key the
                // IdolHair and Char_N_ entries.
                string str6 = PlayerPrefs.GetString("Idol_Member_Numbers_" + (object)index1 + (object)this.sp + (object)index2, "");
                if (PlayerPrefs.GetString("IdolHair" + str6, "") == str5)
                {
                    string str7 = PlayerPrefs.GetString("Char_N_" + str6 + "_cool", "");
                    string str8 = PlayerPrefs.GetString("Char_N_" + str6 + "_cute", "");
                    string str9 = PlayerPrefs.GetString("Char_N_" + str6 + "_pretty", "");
                    string str10 = PlayerPrefs.GetString("Char_N_" + str6 + "_sexy", "");
                    // Character stats are parsed and summed as long, while the item stats above
                    // use int.
                    PlayerPrefs.SetString("Char_N_" + str6 + "_cool", (long.Parse(str7) + (long)MainPlayerprefs.BHD_cool[this.ResultHair_N]).ToString());
                    PlayerPrefs.SetString("Char_N_" + str6 + "_cute", (long.Parse(str8) + (long)MainPlayerprefs.BHD_cute[this.ResultHair_N]).ToString());
                    PlayerPrefs.SetString("Char_N_" + str6 + "_pretty", (long.Parse(str9) + (long)MainPlayerprefs.BHD_pretty[this.ResultHair_N]).ToString());
                    PlayerPrefs.SetString("Char_N_" + str6 + "_sexy", (long.Parse(str10) + (long)MainPlayerprefs.BHD_sexy[this.ResultHair_N]).ToString());
                }
            }
        }
    }

    public void CheckHairType()
    {
        // Writes 1 and reads it straight back, so each static ends up 1 and matches the stored
        // value.
        PlayerPrefs.SetInt("NewHair_Cool_m", 1);
        cash_sell_itempackage.NewHair_Cool_m = PlayerPrefs.GetInt("NewHair_Cool_m", 0);
        PlayerPrefs.SetInt("NewHair_Cute_m", 1);
        cash_sell_itempackage.NewHair_Cute_m = PlayerPrefs.GetInt("NewHair_Cute_m", 0);
        PlayerPrefs.SetInt("NewHair_Pretty_m", 1);
        cash_sell_itempackage.NewHair_Pretty_m = PlayerPrefs.GetInt("NewHair_Pretty_m", 0);
        PlayerPrefs.SetInt("NewHair_Sexy_m", 1);
        cash_sell_itempackage.NewHair_Sexy_m = PlayerPrefs.GetInt("NewHair_Sexy_m", 0);
        PlayerPrefs.SetInt("NewHair_Cool_f", 1);
        cash_sell_itempackage.NewHair_Cool_f = PlayerPrefs.GetInt("NewHair_Cool_f", 0);
        PlayerPrefs.SetInt("NewHair_Cute_f", 1);
        cash_sell_itempackage.NewHair_Cute_f = PlayerPrefs.GetInt("NewHair_Cute_f", 0);
        PlayerPrefs.SetInt("NewHair_Pretty_f", 1);
        cash_sell_itempackage.NewHair_Pretty_f = PlayerPrefs.GetInt("NewHair_Pretty_f", 0);
        PlayerPrefs.SetInt("NewHair_Sexy_f", 1);
        cash_sell_itempackage.NewHair_Sexy_f = PlayerPrefs.GetInt("NewHair_Sexy_f", 0);
    }

    public void ResultNewHair()
    {
        // Appends at index NumOfHair, keeping the MyHair_ keys contiguous from 0. This relies on
        // the count CheckHair just read from PlayerPrefs.
        PlayerPrefs.SetInt("MyHair_" + (object)Inventory.NumOfHair, this.ResultHair_N);
        ++Inventory.NumOfHair;
        PlayerPrefs.SetInt("NumOfHair", Inventory.NumOfHair);
    }

    public void SetInvenNotice()
    {
        // Both notice flags are stored and cached as 1 before Main_controll refreshes its
        // inventory notice.
        PlayerPrefs.SetInt("InvenNotice_m", 1);
        FancyShop.InvenNotice_m = PlayerPrefs.GetInt("InvenNotice_m", 0);
        PlayerPrefs.SetInt("InvenNotice_f", 1);
        FancyShop.InvenNotice_f = PlayerPrefs.GetInt("InvenNotice_f", 0);
        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetInvenNotice();
    }

    /// <summary>
    /// Same scan-then-append logic as CheckHair, over the MyClo_ entries and NumOfClo.
    /// </summary>
    public void CheckClo()
    {
        Inventory.NumOfClo = PlayerPrefs.GetInt("NumOfClo", 0);
        if (Inventory.NumOfClo > 0)
        {
            for (int index = 0; index < Inventory.NumOfClo; ++index)
            {
                if (PlayerPrefs.GetInt("MyClo_" + (object)index, 0) == this.ResultClo_N)
                {
                    this.GotoResultClo = false;
                    this.PlusCloData();
                    break;
                }
                this.GotoResultClo = true;
            }
            if (!this.GotoResultClo)
                return;
            this.ResultNewClo();
        }
        else
        {
            this.GotoResultClo = true;
            this.ResultNewClo();
        }
    }

    public void PlusCloData()
    {
        // Mirrors PlusHairData with Clo_N_ keys, the BAD_ bonus tables, the CloID and the IdolClo
        // match; int.Parse needs the same stored integer strings.
        string str1 = PlayerPrefs.GetString("Clo_N_" + (object)this.ResultClo_N + "_cool", "");
        string str2 = PlayerPrefs.GetString("Clo_N_" + (object)this.ResultClo_N + "_cute", "");
        string str3 = PlayerPrefs.GetString("Clo_N_" + (object)this.ResultClo_N + "_pretty", "");
        string str4 = PlayerPrefs.GetString("Clo_N_" + (object)this.ResultClo_N + "_sexy", "");
        cash_sell_itempackage.result_clo_cool = (int.Parse(str1) + MainPlayerprefs.BAD_cool[this.ResultClo_N]).ToString();
        cash_sell_itempackage.result_clo_cute = (int.Parse(str2) + MainPlayerprefs.BAD_cute[this.ResultClo_N]).ToString();
        cash_sell_itempackage.result_clo_pretty = (int.Parse(str3) + MainPlayerprefs.BAD_pretty[this.ResultClo_N]).ToString();
        cash_sell_itempackage.result_clo_sexy = (int.Parse(str4) + MainPlayerprefs.BAD_sexy[this.ResultClo_N]).ToString();
        PlayerPrefs.SetString("Clo_N_" + (object)this.ResultClo_N + "_cool", cash_sell_itempackage.result_clo_cool);
        PlayerPrefs.SetString("Clo_N_" + (object)this.ResultClo_N + "_cute", cash_sell_itempackage.result_clo_cute);
        PlayerPrefs.SetString("Clo_N_" + (object)this.ResultClo_N + "_pretty", cash_sell_itempackage.result_clo_pretty);
        PlayerPrefs.SetString("Clo_N_" + (object)this.ResultClo_N + "_sexy", cash_sell_itempackage.result_clo_sexy);
        string str5 = PlayerPrefs.GetString("Clo_N_" + (object)this.ResultClo_N + "_CloID", "");
        for (int index1 = 0; index1 < manage_company.NumOfGroups; ++index1)
        {
            this.NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + (object)index1);
            for (int index2 = 0; index2 < this.NumofIdols; ++index2)
            {
                string str6 = PlayerPrefs.GetString("Idol_Member_Numbers_" + (object)index1 + (object)this.sp + (object)index2, "");
                if (PlayerPrefs.GetString("IdolClo" + str6, "") == str5)
                {
                    string str7 = PlayerPrefs.GetString("Char_N_" + str6 + "_cool", "");
                    string str8 = PlayerPrefs.GetString("Char_N_" + str6 + "_cute", "");
                    string str9 = PlayerPrefs.GetString("Char_N_" + str6 + "_pretty", "");
                    string str10 = PlayerPrefs.GetString("Char_N_" + str6 + "_sexy", "");
                    PlayerPrefs.SetString("Char_N_" + str6 + "_cool", (long.Parse(str7) + (long)MainPlayerprefs.BAD_cool[this.ResultClo_N]).ToString());
                    PlayerPrefs.SetString("Char_N_" + str6 + "_cute", (long.Parse(str8) + (long)MainPlayerprefs.BAD_cute[this.ResultClo_N]).ToString());
                    PlayerPrefs.SetString("Char_N_" + str6 + "_pretty", (long.Parse(str9) + (long)MainPlayerprefs.BAD_pretty[this.ResultClo_N]).ToString());
                    PlayerPrefs.SetString("Char_N_" + str6 + "_sexy", (long.Parse(str10) + (long)MainPlayerprefs.BAD_sexy[this.ResultClo_N]).ToString());
                }
            }
        }
    }

    public void CheckCloType()
    {
        // Same write-then-read pattern as CheckHairType, for the clothing flags.
        PlayerPrefs.SetInt("NewClo_Cool_m", 1);
        cash_sell_itempackage.NewClo_Cool_m = PlayerPrefs.GetInt("NewClo_Cool_m", 0);
        PlayerPrefs.SetInt("NewClo_Cute_m", 1);
        cash_sell_itempackage.NewClo_Cute_m = PlayerPrefs.GetInt("NewClo_Cute_m", 0);
        PlayerPrefs.SetInt("NewClo_Pretty_m", 1);
        cash_sell_itempackage.NewClo_Pretty_m = PlayerPrefs.GetInt("NewClo_Pretty_m", 0);
        PlayerPrefs.SetInt("NewClo_Sexy_m", 1);
        cash_sell_itempackage.NewClo_Sexy_m = PlayerPrefs.GetInt("NewClo_Sexy_m", 0);
        PlayerPrefs.SetInt("NewClo_Cool_f", 1);
        cash_sell_itempackage.NewClo_Cool_f = PlayerPrefs.GetInt("NewClo_Cool_f", 0);
        PlayerPrefs.SetInt("NewClo_Cute_f", 1);
        cash_sell_itempackage.NewClo_Cute_f = PlayerPrefs.GetInt("NewClo_Cute_f", 0);
        PlayerPrefs.SetInt("NewClo_Pretty_f", 1);
        cash_sell_itempackage.NewClo_Pretty_f = PlayerPrefs.GetInt("NewClo_Pretty_f", 0);
        PlayerPrefs.SetInt("NewClo_Sexy_f", 1);
        cash_sell_itempackage.NewClo_Sexy_f = PlayerPrefs.GetInt("NewClo_Sexy_f", 0);
    }

    public void ResultNewClo()
    {
        // Same append rule as ResultNewHair, for the MyClo_ list.
        PlayerPrefs.SetInt("MyClo_" + (object)Inventory.NumOfClo, this.ResultClo_N);
        ++Inventory.NumOfClo;
        PlayerPrefs.SetInt("NumOfClo", Inventory.NumOfClo);
    }
}
