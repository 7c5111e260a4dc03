/*
 * Applies the results of a fancy-shop draw for hair and clothing, and strips items off a trainee.
 * All state lives in PlayerPrefs keys and is mirrored into static fields on other classes. A drawn
 * clothing item enters through CheckClo_, which counts quest progress and then either raises an
 * owned item's stats with PlusCloData_ or appends the item with ResultNewClo_. PlusHairData_ and
 * ResultNewHair_ are the hair counterparts. Item and character stats are kept as decimal strings
 * in four categories (cool, cute, pretty, sexy), then parsed, summed and written back.
 */
using UnityEngine;

public partial class coupon_controll : MonoBehaviour
{
    /// <summary>
    /// Adds the base bonus of hair ResultHair_N to that hair's stored stats, and to every idol in
    /// any group whose equipped hair ID matches. For example, a stored cool of "12" with
    /// BHD_cool[ResultHair_N] of 3 is saved as "15". An empty or non-numeric stored value makes
    /// int.Parse throw, so these keys must exist before this runs.
    /// </summary>
    public void PlusHairData_()
    {
        string num1 = PlayerPrefs.GetString("Hair_N_"+ResultHair_N+"_cool");
        string num2 = PlayerPrefs.GetString("Hair_N_" + ResultHair_N + "_cute");
        string num3 = PlayerPrefs.GetString("Hair_N_" + ResultHair_N + "_pretty");
        string num4 = PlayerPrefs.GetString("Hair_N_" + ResultHair_N + "_sexy");

        result_hair_cool = (int.Parse(num1) + MainPlayerprefs.BHD_cool[ResultHair_N]).ToString();
        result_hair_cute = (int.Parse(num2) + MainPlayerprefs.BHD_cute[ResultHair_N]).ToString();
        result_hair_pretty = (int.Parse(num3) + MainPlayerprefs.BHD_pretty[ResultHair_N]).ToString();
        result_hair_sexy = (int.Parse(num4) + MainPlayerprefs.BHD_sexy[ResultHair_N]).ToString();

        PlayerPrefs.SetString("Hair_N_" + ResultHair_N + "_cool", result_hair_cool);
        PlayerPrefs.SetString("Hair_N_" + ResultHair_N + "_cute", result_hair_cute);
        PlayerPrefs.SetString("Hair_N_" + ResultHair_N + "_pretty", result_hair_pretty);
        PlayerPrefs.SetString("Hair_N_" + ResultHair_N + "_sexy", result_hair_sexy);

        int NumofMembers = PlayerPrefs.GetInt("NumofIdols_"+IdolGroup.NowGroup_N);
        // Idols store the hair's ID string, not its number, so members are matched by this ID.
        string searchHId = PlayerPrefs.GetString("Hair_N_" + ResultHair_N + "_HairID");

        // The group count is reloaded from PlayerPrefs so the loop covers every saved group.
        manage_company.NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");

        // Member numbers are stored as strings under Idol_Member_Numbers_{group}_{slot}. Each one
        // keys that idol's IdolHair and Char_N_ entries.
        for (int i = 0; i < manage_company.NumOfGroups; i++)
        {
            NumofMembers = PlayerPrefs.GetInt("NumofIdols_"+i);
            for (int j= 0; j < NumofMembers; j++ )
            { string NowMemberNum = PlayerPrefs.GetString("Idol_Member_Numbers_"+i+"_"+j);
                string getMyHairId = PlayerPrefs.GetString("IdolHair"+NowMemberNum);

                if (getMyHairId == searchHId)
                {
                    string num5 = PlayerPrefs.GetString("Char_N_"+NowMemberNum+"_cool");
                    string num6 = PlayerPrefs.GetString("Char_N_"+NowMemberNum+"_cute");
                    string num7 = PlayerPrefs.GetString("Char_N_"+NowMemberNum+"_pretty");
                    string num8 = PlayerPrefs.GetString("Char_N_"+NowMemberNum+"_sexy");

                    // Character stats are parsed as long while item stats use int. Each matching
                    // idol gets the same base bonus once.
                    PlayerPrefs.SetString("Char_N_" + NowMemberNum + "_cool", (long.Parse(num5) + MainPlayerprefs.BHD_cool[ResultHair_N]).ToString());
                    PlayerPrefs.SetString("Char_N_" + NowMemberNum + "_cute", (long.Parse(num6) + MainPlayerprefs.BHD_cute[ResultHair_N]).ToString());
                    PlayerPrefs.SetString("Char_N_" + NowMemberNum + "_pretty", (long.Parse(num7) + MainPlayerprefs.BHD_pretty[ResultHair_N]).ToString());
                    PlayerPrefs.SetString("Char_N_" + NowMemberNum + "_sexy", (long.Parse(num8) + MainPlayerprefs.BHD_sexy[ResultHair_N]).ToString());
                }
            }
        }
    }

    /// <summary>
    /// Splits the hair's ID on sp and uses the second part as a category code: co, ct, p or s
    /// selects the cool, cute, pretty or sexy flag. SelectGenderItem 0 sets the _m flags and 1 sets
    /// the _f flags; any other value sets nothing. An ID with no separator has no second part, so
    /// indexing it throws. Each flag is written as 1 and read back into the matching FancyShop
    /// static so both agree.
    /// </summary>
    public void CheckHairType_()
    {
        string createDescription = PlayerPrefs.GetString("Hair_N_" + ResultHair_N + "_HairID");
        string[] slicedText = createDescription.Split(sp);
        if (SelectGenderItem == 0)
        {
            if (slicedText[1] == "co")
            {
                PlayerPrefs.SetInt("NewHair_Cool_m", 1);
                FancyShop.NewHair_Cool_m = PlayerPrefs.GetInt("NewHair_Cool_m");
            }
            if (slicedText[1] == "ct")
            {
                PlayerPrefs.SetInt("NewHair_Cute_m", 1);
                FancyShop.NewHair_Cute_m = PlayerPrefs.GetInt("NewHair_Cute_m");
            }
            if (slicedText[1] == "p")
            {
                PlayerPrefs.SetInt("NewHair_Pretty_m", 1);
                FancyShop.NewHair_Pretty_m = PlayerPrefs.GetInt("NewHair_Pretty_m");
            }
            if (slicedText[1] == "s")
            {
                PlayerPrefs.SetInt("NewHair_Sexy_m", 1);
                FancyShop.NewHair_Sexy_m = PlayerPrefs.GetInt("NewHair_Sexy_m");
            }
        }
        if (SelectGenderItem == 1)
        {
            if (slicedText[1] == "co")
            {
                PlayerPrefs.SetInt("NewHair_Cool_f", 1);
                FancyShop.NewHair_Cool_f = PlayerPrefs.GetInt("NewHair_Cool_f");
            }
            if (slicedText[1] == "ct")
            {
                PlayerPrefs.SetInt("NewHair_Cute_f", 1);
                FancyShop.NewHair_Cute_f = PlayerPrefs.GetInt("NewHair_Cute_f");
            }
            if (slicedText[1] == "p")
            {
                PlayerPrefs.SetInt("NewHair_Pretty_f", 1);
                FancyShop.NewHair_Pretty_f = PlayerPrefs.GetInt("NewHair_Pretty_f");
            }
            if (slicedText[1] == "s")
            {
                PlayerPrefs.SetInt("NewHair_Sexy_f", 1);
                FancyShop.NewHair_Sexy_f = PlayerPrefs.GetInt("NewHair_Sexy_f");
            }
        }
    }

    /// <summary>
    /// Appends hair ResultHair_N at slot NumOfHair before incrementing. With a count of 3, it
    /// writes MyHair_3 and the count becomes 4. Saving the count after the increment keeps it equal
    /// to the number of MyHair_ slots.
    /// </summary>
    public void ResultNewHair_()
    {        
        PlayerPrefs.SetInt("MyHair_" + Inventory.NumOfHair, ResultHair_N);
        Inventory.NumOfHair++;
        PlayerPrefs.SetInt("NumOfHair", Inventory.NumOfHair);
 
        CheckHairType();
    }


    //옷 뽑고 -------------------------------
    public void CheckClo_()
    {
        //Fancy 퀘스트 진행
        QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt", 0);
        // Quest progress is a float read with default 0. It gains one per clothing draw and is
        // saved at once.
        QUEST.TQ_5_Fancy_pt++;
        PlayerPrefs.SetFloat("TQ_5_Fancy_pt", QUEST.TQ_5_Fancy_pt);

        QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt", 0);
        // The goal defaults to 10 if never saved. Reaching or passing it sets Quest_Tq to 1 and
        // has the Main_controll on the Main_panel object show the quest notice.
        QUEST.TQ_5_Fancy_max = PlayerPrefs.GetFloat("TQ_5_Fancy_max", 10);
        if (QUEST.TQ_5_Fancy_pt >= QUEST.TQ_5_Fancy_max)
        {
            PlayerPrefs.SetInt("Quest_Tq", 1);
            GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
        }


        // The owned count is reloaded from PlayerPrefs so the search covers every slot and
        // ResultNewClo_ writes to the next free one.
        Inventory.NumOfClo = PlayerPrefs.GetInt("NumOfClo");

        if (Inventory.NumOfClo > 0)
        {
            // GotoResultClo ends true only when no slot holds ResultClo_N: each miss sets it true,
            // and a match sets it false and breaks. With owned items [4, 7] and ResultClo_N 7,
            // slot 0 sets true, then slot 1 sets false and calls PlusCloData_.
            for (int i = 0; i < Inventory.NumOfClo; i++)
            {
                int CheckMyItemNumber = PlayerPrefs.GetInt("MyClo_" + i);
                if (CheckMyItemNumber == ResultClo_N)
                {
                    FancyShop.GotoResultClo = false;
                    PlusCloData_();
                    break;
                }
                else
                {
                    FancyShop.GotoResultClo = true;
                }
            }

            if (FancyShop.GotoResultClo)
            {
                ResultNewClo_();
            }
        }
        else
        {
            // With nothing owned there is nothing to compare, so the drawn item is always treated
            // as new.
            FancyShop.GotoResultClo = true;
            ResultNewClo_();
        }
    }

    /// <summary>
    /// Clothing counterpart of PlusHairData_. It adds the BAD_ base values of ResultClo_N to that
    /// item's stored stats and to each idol whose IdolClo entry equals the item's CloID. For
    /// example, a stored cute of "8" plus BAD_cute of 2 is saved as "10".
    /// </summary>
    public void PlusCloData_()
    {
        string num1 = PlayerPrefs.GetString("Clo_N_" + ResultClo_N + "_cool");
        string num2 = PlayerPrefs.GetString("Clo_N_" + ResultClo_N + "_cute");
        string num3 = PlayerPrefs.GetString("Clo_N_" + ResultClo_N + "_pretty");
        string num4 = PlayerPrefs.GetString("Clo_N_" + ResultClo_N + "_sexy");

        result_clo_cool = (int.Parse(num1) + MainPlayerprefs.BAD_cool[ResultClo_N]).ToString();
        result_clo_cute = (int.Parse(num2) + MainPlayerprefs.BAD_cute[ResultClo_N]).ToString();
        result_clo_pretty = (int.Parse(num3) + MainPlayerprefs.BAD_pretty[ResultClo_N]).ToString();
        result_clo_sexy = (int.Parse(num4) + MainPlayerprefs.BAD_sexy[ResultClo_N]).ToString();

        PlayerPrefs.SetString("Clo_N_" + ResultClo_N + "_cool", result_clo_cool);
        PlayerPrefs.SetString("Clo_N_" + ResultClo_N + "_cute", result_clo_cute);
        PlayerPrefs.SetString("Clo_N_" + ResultClo_N + "_pretty", result_clo_pretty);
        PlayerPrefs.SetString("Clo_N_" + ResultClo_N + "_sexy", result_clo_sexy);

        string searchCId = PlayerPrefs.GetString("Clo_N_" + ResultClo_N + "_CloID");

        int NumofMembers = PlayerPrefs.GetInt("NumofIdols_"+IdolGroup.NowGroup_N);

        // As with hair, every saved group is scanned, not only the current one.
        manage_company.NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");

        for (int i = 0; i < manage_company.NumOfGroups; i++)
        {
            NumofMembers = PlayerPrefs.GetInt("NumofIdols_"+i);
            for (int j = 0; j < NumofMembers; j++)
            {
                string NowMemberNum = PlayerPrefs.GetString("Idol_Member_Numbers_" + i + "_" + j);
                string getMyCloId = PlayerPrefs.GetString("IdolClo" + NowMemberNum);
            
                if (getMyCloId == searchCId)
                {
                    string num5 = PlayerPrefs.GetString("Char_N_"+NowMemberNum+"_cool");
                    string num6 = PlayerPrefs.GetString("Char_N_"+NowMemberNum+"_cute");
                    string num7 = PlayerPrefs.GetString("Char_N_"+NowMemberNum+"_pretty");
                    string num8 = PlayerPrefs.GetString("Char_N_"+NowMemberNum+"_sexy");

                    // The same base bonus is added once to each matching idol, with character
                    // stats parsed as long.
                    PlayerPrefs.SetString("Char_N_" + NowMemberNum + "_cool", (long.Parse(num5) + MainPlayerprefs.BAD_cool[ResultClo_N]).ToString());
                    PlayerPrefs.SetString("Char_N_" + NowMemberNum + "_cute", (long.Parse(num6) + MainPlayerprefs.BAD_cute[ResultClo_N]).ToString());
                    PlayerPrefs.SetString("Char_N_" + NowMemberNum + "_pretty", (long.Parse(num7) + MainPlayerprefs.BAD_pretty[ResultClo_N]).ToString());
                    PlayerPrefs.SetString("Char_N_" + NowMemberNum + "_sexy", (long.Parse(num8) + MainPlayerprefs.BAD_sexy[ResultClo_N]).ToString());
                }
            }
        }
    }
    /// <summary>
    /// Clothing counterpart of CheckHairType_. It uses the second sp-separated part of the CloID to
    /// set the NewClo_ flag for that category and gender in PlayerPrefs and FancyShop. It throws if
    /// the ID has no separator, and does nothing for gender values other than 0 and 1.
    /// </summary>
    public void CheckCloType_()
    {
        string createDescription = PlayerPrefs.GetString("Clo_N_" + ResultClo_N + "_CloID");
        string[] slicedText = createDescription.Split(sp);
        if (SelectGenderItem == 0)
        {
            if (slicedText[1] == "co")
            {
                PlayerPrefs.SetInt("NewClo_Cool_m", 1);
                FancyShop.NewClo_Cool_m = PlayerPrefs.GetInt("NewClo_Cool_m");
            }
            if (slicedText[1] == "ct")
            {
                PlayerPrefs.SetInt("NewClo_Cute_m", 1);
                FancyShop.NewClo_Cute_m = PlayerPrefs.GetInt("NewClo_Cute_m");
            }
            if (slicedText[1] == "p")
            {
                PlayerPrefs.SetInt("NewClo_Pretty_m", 1);
                FancyShop.NewClo_Pretty_m = PlayerPrefs.GetInt("NewClo_Pretty_m");
            }
            if (slicedText[1] == "s")
            {
                PlayerPrefs.SetInt("NewClo_Sexy_m", 1);
                FancyShop.NewClo_Sexy_m = PlayerPrefs.GetInt("NewClo_Sexy_m");
            }
        }
        if (SelectGenderItem == 1)
        {
            if (slicedText[1] == "co")
            {
                PlayerPrefs.SetInt("NewClo_Cool_f", 1);
                FancyShop.NewClo_Cool_f = PlayerPrefs.GetInt("NewClo_Cool_f");
            }
            if (slicedText[1] == "ct")
            {
                PlayerPrefs.SetInt("NewClo_Cute_f", 1);
                FancyShop.NewClo_Cute_f = PlayerPrefs.GetInt("NewClo_Cute_f");
            }
            if (slicedText[1] == "p")
            {
                PlayerPrefs.SetInt("NewClo_Pretty_f", 1);
                FancyShop.NewClo_Pretty_f = PlayerPrefs.GetInt("NewClo_Pretty_f");
            }
            if (slicedText[1] == "s")
            {
                PlayerPrefs.SetInt("NewClo_Sexy_f", 1);
                FancyShop.NewClo_Sexy_f = PlayerPrefs.GetInt("NewClo_Sexy_f");
            }
        }
    }
    /// <summary>
    /// Writes the item at slot NumOfClo before incrementing, so the new entry sits at the old
    /// count. Saving after the increment keeps NumOfClo equal to the number of MyClo_ slots;
    /// CheckClo_ reloads the count just before calling this.
    /// </summary>
    public void ResultNewClo_()
    {
        PlayerPrefs.SetInt("MyClo_" + Inventory.NumOfClo, ResultClo_N);
        Inventory.NumOfClo++;
        PlayerPrefs.SetInt("NumOfClo", Inventory.NumOfClo);

        CheckCloType();
    }

    //옷, 헤어 벗기기--------------
    public void TakeOFFClothes()
    {
        // Removes clothing and special items from trainee get_BackTraineeNum and saves the
        // recomputed stats, keeping the hair bonus. The base stats come from the BCD_ arrays
        // indexed by get_BackTraineeNum parsed as int, so a non-numeric value throws before
        // anything is written.
        long BasicFoodCool_int = MainPlayerprefs.BCD_cool[int.Parse(get_BackTraineeNum)];
        long BasicFoodCute_int = MainPlayerprefs.BCD_cute[int.Parse(get_BackTraineeNum)];
        long BasicFoodPretty_int = MainPlayerprefs.BCD_pretty[int.Parse(get_BackTraineeNum)];
        long BasicFoodSexy_int = MainPlayerprefs.BCD_sexy[int.Parse(get_BackTraineeNum)];

        //기본 옷 패럼 검사
        string NowCloId = PlayerPrefs.GetString("IdolClo_Number" + get_BackTraineeNum);
        string CloFood_Cool = "";
        string CloFood_Cute = "";
        string CloFood_Pretty = "";
        string CloFood_Sexy = "";

        // An empty equipped ID means no clothing, so its share is "0" and the long.Parse further
        // down still succeeds.
        if (NowCloId.Length > 0)
        {
            CloFood_Cool = PlayerPrefs.GetString("Clo_N_" + NowCloId + "_cool");
            CloFood_Cute = PlayerPrefs.GetString("Clo_N_" + NowCloId + "_cute");
            CloFood_Pretty = PlayerPrefs.GetString("Clo_N_" + NowCloId + "_pretty");
            CloFood_Sexy = PlayerPrefs.GetString("Clo_N_" + NowCloId + "_sexy");
        }
        else
        {
            CloFood_Cool = "0";
            CloFood_Cute = "0";
            CloFood_Pretty = "0";
            CloFood_Sexy = "0";
        }


        //기본 헤어패럼 검사
        string NowHairId = PlayerPrefs.GetString("IdolHair_Number" + get_BackTraineeNum);
        DebugExtension.DebugLog("NowHair" + NowHairId);
        string HairFood_Cool = "";
        string HairFood_Cute = "";
        string HairFood_Pretty = "";
        string HairFood_Sexy = "";

        // An empty hair ID likewise contributes "0" to every category.
        if (NowHairId.Length > 0)
        {
            HairFood_Cool = PlayerPrefs.GetString("Hair_N_" + NowHairId + "_cool");
            HairFood_Cute = PlayerPrefs.GetString("Hair_N_" + NowHairId + "_cute");
            HairFood_Pretty = PlayerPrefs.GetString("Hair_N_" + NowHairId + "_pretty");
            HairFood_Sexy = PlayerPrefs.GetString("Hair_N_" + NowHairId + "_sexy");
        }
        else
        {
            HairFood_Cool = "0";
            HairFood_Cute = "0";
            HairFood_Pretty = "0";
            HairFood_Sexy = "0";
        }

        //특별 헤어패럼 검사
        string SpH_on = PlayerPrefs.GetString("IdolSpHair" + get_BackTraineeNum);
        string SpHFood_Cool = "";
        string SpHFood_Cute = "";
        string SpHFood_Pretty = "";
        string SpHFood_Sexy = "";
        // Special hair counts only when the IdolSpHair marker is non-empty; the item ID itself is
        // read from IdolSpHair_Number.
        if (SpH_on.Length > 0)
        {
            string SpNowHairId = PlayerPrefs.GetString("IdolSpHair_Number" + get_BackTraineeNum);
            SpHFood_Cool = PlayerPrefs.GetString("SHair_N_" + SpNowHairId + "_cool");
            SpHFood_Cute = PlayerPrefs.GetString("SHair_N_" + SpNowHairId + "_cute");
            SpHFood_Pretty = PlayerPrefs.GetString("SHair_N_" + SpNowHairId + "_pretty");
            SpHFood_Sexy = PlayerPrefs.GetString("SHair_N_" + SpNowHairId + "_sexy");
        }
        else
        {
            SpHFood_Cool = "0";
            SpHFood_Cute = "0";
            SpHFood_Pretty = "0";
            SpHFood_Sexy = "0";
        }

        //특별 옷 검사
        string SpC_on = PlayerPrefs.GetString("IdolSpClo" + get_BackTraineeNum);
        string SpCFood_Cool = "";
        string SpCFood_Cute = "";
        string SpCFood_Pretty = "";
        string SpCFood_Sexy = "";
        // Special clothing follows the same rule, keyed by the IdolSpClo marker and
        // IdolSpClo_Number.
        if (SpC_on.Length > 0)
        {
            string SpNowCloId = PlayerPrefs.GetString("IdolSpClo_Number" + get_BackTraineeNum);
            SpCFood_Cool = PlayerPrefs.GetString("SClo_N_" + SpNowCloId + "_cool");
            SpCFood_Cute = PlayerPrefs.GetString("SClo_N_" + SpNowCloId + "_cute");
            SpCFood_Pretty = PlayerPrefs.GetString("SClo_N_" + SpNowCloId + "_pretty");
            SpCFood_Sexy = PlayerPrefs.GetString("SClo_N_" + SpNowCloId + "_sexy");
        }
        else
        {
            SpCFood_Cool = "0";
            SpCFood_Cute = "0";
            SpCFood_Pretty = "0";
            SpCFood_Sexy = "0";
        }


        //현재 캐릭터의 패럼
        string CharFood_Cool = PlayerPrefs.GetString("Char_N_" + get_BackTraineeNum + "_cool");
        // These are the trainee's current totals, which still include the base and every equipped
        // item.
        string CharFood_Cute = PlayerPrefs.GetString("Char_N_" + get_BackTraineeNum + "_cute");
        string CharFood_Pretty = PlayerPrefs.GetString("Char_N_" + get_BackTraineeNum + "_pretty");
        string CharFood_Sexy = PlayerPrefs.GetString("Char_N_" + get_BackTraineeNum + "_sexy");


        //기본 패럼에서 옷 패럼 빼기 
        long Food_Cool = long.Parse(CharFood_Cool) - BasicFoodCool_int - long.Parse(CloFood_Cool) - long.Parse(HairFood_Cool) - long.Parse(SpHFood_Cool) - long.Parse(SpCFood_Cool);
        // Each Food_ value is the part of the stat that comes from neither the base nor any item:
        // current total minus base, clothing, hair, special hair and special clothing. With a
        // total of 100, base 40, clothing 10, hair 5 and no special items, Food is 45.
        long Food_Cute = long.Parse(CharFood_Cute) - BasicFoodCute_int - long.Parse(CloFood_Cute) - long.Parse(HairFood_Cute) - long.Parse(SpHFood_Cute) - long.Parse(SpCFood_Cute);
        long Food_Pretty = long.Parse(CharFood_Pretty) - BasicFoodPretty_int - long.Parse(CloFood_Pretty) - long.Parse(HairFood_Pretty) - long.Parse(SpHFood_Pretty) - long.Parse(SpCFood_Pretty);
        long Food_Sexy = long.Parse(CharFood_Sexy) - BasicFoodSexy_int - long.Parse(CloFood_Sexy) - long.Parse(HairFood_Sexy) - long.Parse(SpHFood_Sexy) - long.Parse(SpCFood_Sexy);

        DebugExtension.DebugLog("Food_Cool" + Food_Cool + "Food_Cute" + Food_Cute + "Food_Pretty" + Food_Pretty + "Food_Sexy" + Food_Sexy);


        string CheckHId;
        string BackHairId;
        string loadId = PlayerPrefs.GetString("IdolHair" + get_BackTraineeNum);

        //헤어 아이디 불러와서 헤어 번호 찾기
        DebugExtension.DebugLog(loadId);
        if (loadId.Length >= 3)
        {
            BackHairId = loadId[0] + "_" + loadId[1] + "_" + loadId[2];

            int searchNum = PlayerPrefs.GetInt("SavedNumof_Hair", 0);
            for (int z = 0; z < searchNum; z++)
            {
                string HairIdNum = PlayerPrefs.GetString("Hair_N_" + z + "_HairID");
                if (HairIdNum == BackHairId)
                {
                    CheckHId = z.ToString();

                    break;
                }
            }
        }

        if (loadId.Length == 2)
        {
            //기본 헤어.
            BackHairId = loadId[0] + "_" + loadId[1];
            CheckHId = null;
        }

        

        //헤어패럼 더 해주기 -save-
        long Food_Cool_Final = BasicFoodCool_int + Food_Cool + (int.Parse(HairFood_Cool));
        // The final stats add back only the base and the hair, so clothing and special items drop
        // out while hair stays. Continuing the example, 40 + 45 + 5 gives 90.
        long Food_Cute_Final = BasicFoodCute_int + Food_Cute + (int.Parse(HairFood_Cute));
        long Food_Pretty_Final = BasicFoodPretty_int + Food_Pretty + (int.Parse(HairFood_Pretty));
        long Food_Sexy_Final = BasicFoodSexy_int + Food_Sexy + (int.Parse(HairFood_Sexy));

        // BCD_Basic_Clo supplies the default clothing ID that goes back into IdolClo once the
        // equipped item is removed.
        string BasicClothId = MainPlayerprefs.BCD_Basic_Clo[int.Parse(get_BackTraineeNum)];


        // These writes must come after the stat math, because it read these same keys to find what
        // to subtract. IdolHair and IdolHair_Number are left as they are, matching the hair bonus
        // kept in the final stats.
        PlayerPrefs.SetString("IdolClo_Number" + get_BackTraineeNum, null);
        PlayerPrefs.SetString("IdolClo" + get_BackTraineeNum, BasicClothId);
        PlayerPrefs.SetString("NewClo" + get_BackTraineeNum, null);
        

        PlayerPrefs.SetString("IdolSpClo_Number" + get_BackTraineeNum, null);
        PlayerPrefs.SetString("NewSpClo" + get_BackTraineeNum, null);
        PlayerPrefs.SetString("IdolSpClo" + get_BackTraineeNum, null);
        PlayerPrefs.SetString("IdolSpHair_Number" + get_BackTraineeNum, null);
        PlayerPrefs.SetString("NewSpHair" + get_BackTraineeNum, null);
        PlayerPrefs.SetString("IdolSpHair" + get_BackTraineeNum, null);
        // The recomputed totals replace the trainee's current stats as strings; the BCD_ base
        // arrays are not changed.
        PlayerPrefs.SetString("Char_N_" + get_BackTraineeNum + "_cool", Food_Cool_Final.ToString());
        PlayerPrefs.SetString("Char_N_" + get_BackTraineeNum + "_cute", Food_Cute_Final.ToString());
        PlayerPrefs.SetString("Char_N_" + get_BackTraineeNum + "_pretty", Food_Pretty_Final.ToString());
        PlayerPrefs.SetString("Char_N_" + get_BackTraineeNum + "_sexy", Food_Sexy_Final.ToString());
    }
}
