/*
 * Grants bundles of cosmetic items, trainees, currency and support slots, and persists coupon
 * flags. Each cosmetic grant method puts five fixed pairs of item numbers, one pair at a time,
 * into the ResultHair_N and ResultClo_N fields, then calls CheckHair_ and CheckClo_ with no
 * arguments, so each pair must be assigned before those calls run. Trainee grants work the same
 * way through the static gacha_controll result fields and CheckResult. Starter packs add to two
 * Money_controll balances. RESET_support rebuilds support entries in PlayerPrefs. The Notifi
 * methods spawn a notification prefab. coupon_check_set writes the coupon flag fields to
 * PlayerPrefs and then reloads them through coupon_check_get.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class coupon_controll : MonoBehaviour
{
    /// <summary>
    /// Each of the five loop passes matches exactly one if branch, so the two fields hold only that
    /// pass's pair when the checks run. For example, pass 2 sets hair 224 and clothing 169. Each
    /// pass overwrites the previous pair, so after return the fields still hold the last pair, 225
    /// and 265.
    /// </summary>
    public void RED_InAppItem_Girl()
    {
        for (int i = 0; i < 5; i++)
        {
            if (i == 0)
            {
                ResultHair_N = 242;
                ResultClo_N = 140;
            }
            if (i == 1)
            {
                ResultHair_N = 261;
                ResultClo_N = 141;
            }
            if (i == 2)
            {
                ResultHair_N = 224;
                ResultClo_N = 169;
            }
            if (i == 3)
            {
                ResultHair_N = 244;
                ResultClo_N = 193;
            }
            if (i == 4)
            {
                ResultHair_N = 225;
                ResultClo_N = 265;
            }
            // These calls take no parameters and must stay inside the loop after the assignments;
            // moved after the loop, they would see only the final pair and the other four grants
            // would be skipped.
            CheckHair_();
            CheckClo_();
        }
    }
    /// <summary>
    /// Same five-pass pattern with a different table. Pass 3 pairs hair 258 with clothing 10, and
    /// the fields end at 238 and 217.
    /// </summary>
    public void RED_InAppItem_Boy()
    {
        for (int i = 0; i < 5; i++)
        {
            if (i == 0)
            {
                ResultHair_N = 240;
                ResultClo_N = 43;
            }
            if (i == 1)
            {
                ResultHair_N = 237;
                ResultClo_N = 48;
            }
            if (i == 2)
            {
                ResultHair_N = 218;
                ResultClo_N = 68;
            }
            if (i == 3)
            {
                ResultHair_N = 258;
                ResultClo_N = 10;
            }
            if (i == 4)
            {
                ResultHair_N = 238;
                ResultClo_N = 217;
            }
            CheckHair_();
            CheckClo_();
        }
    }

    /// <summary>
    /// Pass 3 puts 223 in both fields. This is harmless because hair and clothing are handed to
    /// separate checks, so one number can name two different items.
    /// </summary>
    public void BLACK_InAppItem_Girl()
    {
        for (int i = 0; i < 5; i++)
        {
            if (i == 0)
            {
                ResultHair_N = 221;
                ResultClo_N = 185;
            }
            if (i == 1)
            {
                ResultHair_N = 271;
                ResultClo_N = 180;
            }
            if (i == 2)
            {
                ResultHair_N = 264;
                ResultClo_N = 105;
            }
            if (i == 3)
            {
                ResultHair_N = 223;
                ResultClo_N = 223;
            }
            if (i == 4)
            {
                ResultHair_N = 243;
                ResultClo_N = 275;
            }
            CheckHair_();
            CheckClo_();
        }
    }
    /// <summary>
    /// Same pattern; the final pass leaves hair 202 and clothing 70 in the fields.
    /// </summary>
    public void BLACK_InAppItem_Boy()
    {
        for (int i = 0; i < 5; i++)
        {
            if (i == 0)
            {
                ResultHair_N = 201;
                ResultClo_N = 65;
            }
            if (i == 1)
            {
                ResultHair_N = 266;
                ResultClo_N = 268;
            }
            if (i == 2)
            {
                ResultHair_N = 205;
                ResultClo_N = 207;
            }
            if (i == 3)
            {
                ResultHair_N = 203;
                ResultClo_N = 219;
            }
            if (i == 4)
            {
                ResultHair_N = 202;
                ResultClo_N = 70;
            }
            CheckHair_();
            CheckClo_();
        }
    }


    /// <summary>
    /// Same pattern; pass 1 sets hair 162 and clothing 168, and the last pass leaves 192 and 139.
    /// </summary>
    public void YELLOW_InAppItem_Girl()
    {
        for (int i = 0; i < 5; i++)
        {
            if (i == 0)
            {
                ResultHair_N = 168;
                ResultClo_N = 153;
            }
            if (i == 1)
            {
                ResultHair_N = 162;
                ResultClo_N = 168;
            }
            if (i == 2)
            {
                ResultHair_N = 272;
                ResultClo_N = 213;
            }
            if (i == 3)
            {
                ResultHair_N = 143;
                ResultClo_N = 190;
            }
            if (i == 4)
            {
                ResultHair_N = 192;
                ResultClo_N = 139;
            }
            CheckHair_();
            CheckClo_();
        }
    }
    /// <summary>
    /// Same pattern; pass 3 uses hair number 8, the smallest hair value in this file, paired with
    /// clothing 42.
    /// </summary>
    public void YELLOW_InAppItem_Boy()
    {
        for (int i = 0; i < 5; i++)
        {
            if (i == 0)
            {
                ResultHair_N = 70;
                ResultClo_N = 56;
            }
            if (i == 1)
            {
                ResultHair_N = 65;
                ResultClo_N = 33;
            }
            if (i == 2)
            {
                ResultHair_N = 67;
                ResultClo_N = 74;
            }
            if (i == 3)
            {
                ResultHair_N = 8;
                ResultClo_N = 42;
            }
            if (i == 4)
            {
                ResultHair_N = 94;
                ResultClo_N = 216;
            }
            CheckHair_();
            CheckClo_();
        }
    }
    /// <summary>
    /// Same pattern; pass 2 sets hair 171 and clothing 262.
    /// </summary>
    public void BLUE_InAppItem_Girl()
    {
        for (int i = 0; i < 5; i++)
        {
            if (i == 0)
            {
                ResultHair_N = 101;
                ResultClo_N = 192;
            }
            if (i == 1)
            {
                ResultHair_N = 118;
                ResultClo_N = 127;
            }
            if (i == 2)
            {
                ResultHair_N = 171;
                ResultClo_N = 262;
            }
            if (i == 3)
            {
                ResultHair_N = 152;
                ResultClo_N = 272;
            }
            if (i == 4)
            {
                ResultHair_N = 153;
                ResultClo_N = 110;
            }
            CheckHair_();
            CheckClo_();
        }
    }
    /// <summary>
    /// Same pattern; pass 3 pairs hair 259 with clothing 21, and the fields end at 95 and 94.
    /// </summary>
    public void BLUE_InAppItem_Boy()
    {
        for (int i = 0; i < 5; i++)
        {
            if (i == 0)
            {
                ResultHair_N = 68;
                ResultClo_N = 60;
            }
            if (i == 1)
            {
                ResultHair_N = 90;
                ResultClo_N = 64;
            }
            if (i == 2)
            {
                ResultHair_N = 47;
                ResultClo_N = 59;
            }
            if (i == 3)
            {
                ResultHair_N = 259;
                ResultClo_N = 21;
            }
            if (i == 4)
            {
                ResultHair_N = 95;
                ResultClo_N = 94;
            }
            CheckHair_();
            CheckClo_();
        }
    }


    /// <summary>
    /// Hair and clothing each take all five numbers 311 through 315 across the five passes, once
    /// each, but in different orders. For example, pass 0 pairs hair 311 with clothing 313.
    /// Together with the CONTEST_G_1 to CONTEST_G_31 methods, numbers 291 to 315 are covered with
    /// no overlap.
    /// </summary>
    public void CONTEST_G_P()
    {
        for (int i = 0; i < 5; i++)
        {
            if (i == 0)
            {
                ResultHair_N = 311;
                ResultClo_N = 313;
            }
            if (i == 1)
            {
                ResultHair_N = 314;
                ResultClo_N = 315;
            }
            if (i == 2)
            {
                ResultHair_N = 315;
                ResultClo_N = 314;
            }
            if (i == 3)
            {
                ResultHair_N = 313;
                ResultClo_N = 312;
            }
            if (i == 4)
            {
                ResultHair_N = 312;
                ResultClo_N = 311;
            }
            CheckHair_();
            CheckClo_();
        }
    }
    /// <summary>
    /// Hair and clothing receive the same number on each pass, counting up from 291 to 295.
    /// </summary>
    public void CONTEST_G_1()
    {
        for (int i = 0; i < 5; i++)
        {
            if (i == 0)
            {
                ResultHair_N = 291;
                ResultClo_N = 291;
            }
            if (i == 1)
            {
                ResultHair_N = 292;
                ResultClo_N = 292;
            }
            if (i == 2)
            {
                ResultHair_N = 293;
                ResultClo_N = 293;
            }
            if (i == 3)
            {
                ResultHair_N = 294;
                ResultClo_N = 294;
            }
            if (i == 4)
            {
                ResultHair_N = 295;
                ResultClo_N = 295;
            }
            CheckHair_();
            CheckClo_();
        }
    }
    /// <summary>
    /// Same equal-pair pattern for 296 through 300; it continues straight on from CONTEST_G_1.
    /// </summary>
    public void CONTEST_G_2()
    {
        for (int i = 0; i < 5; i++)
        {
            if (i == 0)
            {
                ResultHair_N = 296;
                ResultClo_N = 296;
            }
            if (i == 1)
            {
                ResultHair_N = 297;
                ResultClo_N = 297;
            }
            if (i == 2)
            {
                ResultHair_N = 298;
                ResultClo_N = 298;
            }
            if (i == 3)
            {
                ResultHair_N = 299;
                ResultClo_N = 299;
            }
            if (i == 4)
            {
                ResultHair_N = 300;
                ResultClo_N = 300;
            }
            CheckHair_();
            CheckClo_();
        }
    }
    /// <summary>
    /// Same equal-pair pattern for 301 through 305.
    /// </summary>
    public void CONTEST_G_3()
    {
        for (int i = 0; i < 5; i++)
        {
            if (i == 0)
            {
                ResultHair_N = 301;
                ResultClo_N = 301;
            }
            if (i == 1)
            {
                ResultHair_N = 302;
                ResultClo_N = 302;
            }
            if (i == 2)
            {
                ResultHair_N = 303;
                ResultClo_N = 303;
            }
            if (i == 3)
            {
                ResultHair_N = 304;
                ResultClo_N = 304;
            }
            if (i == 4)
            {
                ResultHair_N = 305;
                ResultClo_N = 305;
            }
            CheckHair_();
            CheckClo_();
        }
    }
    /// <summary>
    /// Same equal-pair pattern for 306 through 310; the next block of numbers, 311 to 315, is
    /// granted by CONTEST_G_P.
    /// </summary>
    public void CONTEST_G_31()
    {
        for (int i = 0; i < 5; i++)
        {
            if (i == 0)
            {
                ResultHair_N = 306;
                ResultClo_N = 306;
            }
            if (i == 1)
            {
                ResultHair_N = 307;
                ResultClo_N = 307;
            }
            if (i == 2)
            {
                ResultHair_N = 308;
                ResultClo_N = 308;
            }
            if (i == 3)
            {
                ResultHair_N = 309;
                ResultClo_N = 309;
            }
            if (i == 4)
            {
                ResultHair_N = 310;
                ResultClo_N = 310;
            }
            CheckHair_();
            CheckClo_();
        }
    }
    /// <summary>
    /// Adds to idol at twice the rate of alone. G_controll is called only after both additions, so
    /// it sees both new totals.
    /// </summary>
    public void StarterPACK_1()
    {
        Money_controll.alone += 1000;
        Money_controll.idol += 2000;
        Money_controll.G_controll();
    }
    /// <summary>
    /// Exactly double the amounts of StarterPACK_1: 2000 and 4000.
    /// </summary>
    public void StarterPACK_2()
    {
        Money_controll.alone += 2000;
        Money_controll.idol += 4000;
        Money_controll.G_controll();
    }
    /// <summary>
    /// Five times StarterPACK_1: 5000 and 10000.
    /// </summary>
    public void StarterPACK_3()
    {
        Money_controll.alone += 5000;
        Money_controll.idol += 10000;
        Money_controll.G_controll();
    }
    /// <summary>
    /// The room keys end with the current group number. For example, with NowGroup_N equal to 2 the
    /// keys "Room0_Sup2" through "Room4_Sup2" are blanked, and other groups' room entries stay
    /// untouched.
    /// </summary>
    public void RESET_support()
    {
        PlayerPrefs.SetString("Room0_Sup" + IdolGroup.NowGroup_N, "");
        PlayerPrefs.SetString("Room1_Sup" + IdolGroup.NowGroup_N, "");
        PlayerPrefs.SetString("Room2_Sup" + IdolGroup.NowGroup_N, "");
        PlayerPrefs.SetString("Room3_Sup" + IdolGroup.NowGroup_N, "");
        PlayerPrefs.SetString("Room4_Sup" + IdolGroup.NowGroup_N, "");
        // The old count is read before anything is rewritten, so every SupportID entry stored by
        // the last count is blanked. If that count was 0, the loop does nothing.
        int numofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
        for (int i = 0; i < numofSupport; ++i)
        {
            PlayerPrefs.SetString("SupportID" + i, "");
        }
        // Each of the 24 keys, four prefixes times suffixes 0 to 5, is given the value 10
        // regardless of its earlier value.
        PlayerPrefs.SetInt("sup_co_0", 10);
        PlayerPrefs.SetInt("sup_co_1", 10);
        PlayerPrefs.SetInt("sup_co_2", 10);
        PlayerPrefs.SetInt("sup_co_3", 10);
        PlayerPrefs.SetInt("sup_co_4", 10);
        PlayerPrefs.SetInt("sup_co_5", 10);
        PlayerPrefs.SetInt("sup_cu_0", 10);
        PlayerPrefs.SetInt("sup_cu_1", 10);
        PlayerPrefs.SetInt("sup_cu_2", 10);
        PlayerPrefs.SetInt("sup_cu_3", 10);
        PlayerPrefs.SetInt("sup_cu_4", 10);
        PlayerPrefs.SetInt("sup_cu_5", 10);
        PlayerPrefs.SetInt("sup_pt_0", 10);
        PlayerPrefs.SetInt("sup_pt_1", 10);
        PlayerPrefs.SetInt("sup_pt_2", 10);
        PlayerPrefs.SetInt("sup_pt_3", 10);
        PlayerPrefs.SetInt("sup_pt_4", 10);
        PlayerPrefs.SetInt("sup_pt_5", 10);
        PlayerPrefs.SetInt("sup_s_0", 10);
        PlayerPrefs.SetInt("sup_s_1", 10);
        PlayerPrefs.SetInt("sup_s_2", 10);
        PlayerPrefs.SetInt("sup_s_3", 10);
        PlayerPrefs.SetInt("sup_s_4", 10);
        PlayerPrefs.SetInt("sup_s_5", 10);
        // SupportID entries are rebuilt in blocks of six in the order co, cu, pt, s, so the index
        // equals block times six plus suffix. For example, index 14 is block 2 (pt) plus suffix 2,
        // giving "sup_pt_2".
        PlayerPrefs.SetString("SupportID" + 0, "sup_co_0");
        PlayerPrefs.SetString("SupportID" + 1, "sup_co_1");
        PlayerPrefs.SetString("SupportID" + 2, "sup_co_2");
        PlayerPrefs.SetString("SupportID" + 3, "sup_co_3");
        PlayerPrefs.SetString("SupportID" + 4, "sup_co_4");
        PlayerPrefs.SetString("SupportID" + 5, "sup_co_5");
        PlayerPrefs.SetString("SupportID" + 6, "sup_cu_0");
        PlayerPrefs.SetString("SupportID" + 7, "sup_cu_1");
        PlayerPrefs.SetString("SupportID" + 8, "sup_cu_2");
        PlayerPrefs.SetString("SupportID" + 9, "sup_cu_3");
        PlayerPrefs.SetString("SupportID" + 10, "sup_cu_4");
        PlayerPrefs.SetString("SupportID" + 11, "sup_cu_5");
        PlayerPrefs.SetString("SupportID" + 12, "sup_pt_0");
        PlayerPrefs.SetString("SupportID" + 13, "sup_pt_1");
        PlayerPrefs.SetString("SupportID" + 14, "sup_pt_2");
        PlayerPrefs.SetString("SupportID" + 15, "sup_pt_3");
        PlayerPrefs.SetString("SupportID" + 16, "sup_pt_4");
        PlayerPrefs.SetString("SupportID" + 17, "sup_pt_5");
        PlayerPrefs.SetString("SupportID" + 18, "sup_s_0");
        PlayerPrefs.SetString("SupportID" + 19, "sup_s_1");
        PlayerPrefs.SetString("SupportID" + 20, "sup_s_2");
        PlayerPrefs.SetString("SupportID" + 21, "sup_s_3");
        PlayerPrefs.SetString("SupportID" + 22, "sup_s_4");
        PlayerPrefs.SetString("SupportID" + 23, "sup_s_5");
        Interior_Support.NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);
        // 24 equals the number of SupportID entries written just above, 0 through 23. Saving it
        // means the clearing loop on the next reset blanks exactly those entries.
        Interior_Support.NumofSupport = 24;
        PlayerPrefs.SetInt("NumofSupport", Interior_Support.NumofSupport);
    }
    /// <summary>
    /// Outer pass c selects number 90 plus c, so numbers 90 through 109. CheckResult runs 300 times
    /// for each number, 6000 calls in all.
    /// </summary>
    public void GetB_Rank()
    {
        for (int c = 0; c < 20; c++)
        {
            for (int i = 0; i < 300; ++i)
            {
                // CheckResult takes no arguments and reads these static fields, so number, rank
                // and sex must all be set before every call.
                gacha_controll.Result_Numbers_i = 90 + c;
                gacha_controll.Result_Rank = "b";
                // With the threshold at 100, numbers 90 to 99 are marked "m" and 100 to 109 are
                // marked "f".
                if (gacha_controll.Result_Numbers_i >= 100)
                { gacha_controll.Result_Sex = "f"; }
                else
                {
                    gacha_controll.Result_Sex = "m";
                }
                CheckResult();
            }
        }
    }
    /// <summary>
    /// Covers numbers 110 through 119 at rank "a", with 400 CheckResult calls each, 4000 in all.
    /// </summary>
    public void GetA_Rank()
    {
        for (int c = 0; c < 10; c++)
        {
            for (int i = 0; i < 400; ++i)
            {
                gacha_controll.Result_Numbers_i = 110 + c;
                gacha_controll.Result_Rank = "a";
                if (gacha_controll.Result_Numbers_i >= 120)
                { gacha_controll.Result_Sex = "f"; }
                else
                {
                    gacha_controll.Result_Sex = "m";
                }
                CheckResult();
            }
        }
    }
    /// <summary>
    /// Covers numbers 60 through 89 at rank "c", with 200 calls each, 6000 in all.
    /// </summary>
    public void GetC_Rank()
    {
        for (int c = 0; c < 30; c++)
        {
            for (int i = 0; i < 200; ++i)
            {
                gacha_controll.Result_Numbers_i = 60 + c;
                gacha_controll.Result_Rank = "c";
                // With the threshold at 75, numbers 60 to 74 are marked "m" and 75 to 89 are
                // marked "f".
                if (gacha_controll.Result_Numbers_i >= 75)
                { gacha_controll.Result_Sex = "f"; }
                else
                {
                    gacha_controll.Result_Sex = "m";
                }
                CheckResult();
            }

        }
    }
    /// <summary>
    /// Two passes: rank "ss" numbers 140 to 145 with 30 calls each (180), then rank "s" numbers 130
    /// to 136 with 100 calls each (700).
    /// </summary>
    public void GetAllTrainee()
    {
        for (int c = 0; c < 6; c++)
        {
            for (int i = 0; i < 30; ++i)
            {
                gacha_controll.Result_Numbers_i = 140 + c;
                gacha_controll.Result_Rank = "ss";
                // For "ss", 140 to 142 are marked "m" and 143 to 145 are marked "f".
                if (gacha_controll.Result_Numbers_i >= 143)
                { gacha_controll.Result_Sex = "f"; }
                else
                {
                    gacha_controll.Result_Sex = "m";
                }
                CheckResult();
            }
        }
        for (int c = 0; c < 7; c++)
        {
            for (int i = 0; i < 100; ++i)
            {
                gacha_controll.Result_Numbers_i = 130 + c;
                gacha_controll.Result_Rank = "s";
                // For "s", 130 to 134 are marked "m" and 135 to 136 are marked "f".
                if (gacha_controll.Result_Numbers_i >= 135)
                { gacha_controll.Result_Sex = "f"; }
                else
                {
                    gacha_controll.Result_Sex = "m";
                }
                CheckResult();
            }
        }
    }
    /// <summary>
    /// Parents a new result card under the object named "SETTING(Clone)", the default name Unity
    /// gives an instantiated copy of a "SETTING" prefab. If no such object is active, Find returns
    /// null and the transform access throws.
    /// </summary>
    public void SetResultCard()
    {
        // The prefab asset itself is kept in _child2 only as the source of the local position and
        // scale copied below.
        Main_controll._child2 = Resources.Load("Prefab/ResultCard_trainee") as GameObject;
        Main_controll._child = Instantiate(Resources.Load("Prefab/ResultCard_trainee")) as GameObject;
        Main_controll._child.transform.SetParent(GameObject.Find("SETTING(Clone)").transform);
        // SetParent keeps the world transform by default, so the prefab's local position and scale
        // are copied over afterward to place the card where the prefab defines it relative to its
        // new parent.
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    /// <summary>
    /// notifi_N is set before Instantiate, so any script on the prefab that reads it in Awake or
    /// Start already sees 4.
    /// </summary>
    public void Notifi_4()
    {
        notification_controll.notifi_N = 4;
        // These shared instance fields are overwritten on every call, so only the newest
        // notification remains referenced here. The instance is parented under "Money_panel",
        // which must exist in the scene.
        _child2 = Resources.Load("Prefab/NOTIFICATION") as GameObject;
        _child = Instantiate(Resources.Load("Prefab/NOTIFICATION")) as GameObject;
        _child.transform.SetParent(GameObject.Find("Money_panel").transform);
        _child.transform.localPosition = _child2.transform.localPosition;
        _child.transform.localScale = _child2.transform.localScale;
    }
    /// <summary>
    /// Same as Notifi_4 but with code 5.
    /// </summary>
    public void Notifi_5()
    {
        notification_controll.notifi_N = 5;
        _child2 = Resources.Load("Prefab/NOTIFICATION") as GameObject;
        _child = Instantiate(Resources.Load("Prefab/NOTIFICATION")) as GameObject;
        _child.transform.SetParent(GameObject.Find("Money_panel").transform);
        _child.transform.localPosition = _child2.transform.localPosition;
        _child.transform.localScale = _child2.transform.localScale;
    }
    /// <summary>
    /// Same as Notifi_4 but with code 3.
    /// </summary>
    public void Notifi_3()
    {
        notification_controll.notifi_N = 3;
        _child2 = Resources.Load("Prefab/NOTIFICATION") as GameObject;
        _child = Instantiate(Resources.Load("Prefab/NOTIFICATION")) as GameObject;
        _child.transform.SetParent(GameObject.Find("Money_panel").transform);
        _child.transform.localPosition = _child2.transform.localPosition;
        _child.transform.localScale = _child2.transform.localScale;
    }
    /// <summary>
    /// Leaves notifi_N as it is, so the new notification uses whatever code the last caller set.
    /// </summary>
    public void Notifi_()
    {
        _child2 = Resources.Load("Prefab/NOTIFICATION") as GameObject;
        _child = Instantiate(Resources.Load("Prefab/NOTIFICATION")) as GameObject;
        _child.transform.SetParent(GameObject.Find("Money_panel").transform);
        _child.transform.localPosition = _child2.transform.localPosition;
        _child.transform.localScale = _child2.transform.localScale;
    }
    /// <summary>
    /// Most flags are stored under a key spelled like the field that holds them. coupon_check_get
    /// runs at the end, so the fields are read back from what was just written.
    /// </summary>
    public void coupon_check_set()
    {
        PlayerPrefs.SetInt("buff_auto_delet", buff_auto_delet);
        PlayerPrefs.SetInt("buff_speed_delet", buff_speed_delet);
        PlayerPrefs.SetInt("buff_all_delet", buff_all_delet);
        PlayerPrefs.SetInt("buff_ads_delet", buff_ads_delet);
        PlayerPrefs.SetInt("Zyum4UuVVKbyT9", Zyum4UuVVKbyT9);
        // This key comes from Main_controll.key3 rather than a literal, so it must match whatever
        // key coupon_check_get reads for this value.
        PlayerPrefs.SetInt(Main_controll.key3, zalrelix_gems50);
        PlayerPrefs.SetInt("zYcx9jZ3uTuWqe", zYcx9jZ3uTuWqe);
        PlayerPrefs.SetInt("DwUL38qXIebm6H", DwUL38qXIebm6H);
        PlayerPrefs.SetInt("GgnzrbIZ6hYLe6", GgnzrbIZ6hYLe6);
        PlayerPrefs.SetInt("W6mK6fXWEQmNX2", W6mK6fXWEQmNX2);
        PlayerPrefs.SetInt("cyEk6hWWPMun99", cyEk6hWWPMun99);
        PlayerPrefs.SetInt("F100event", F100event);
        PlayerPrefs.SetInt("SHAP1000GEM", SHAP1000GEM);
        PlayerPrefs.SetInt("RTEVENTGEM", RTEVENTGEM);
        PlayerPrefs.SetInt("buff_body", buff_body);
        PlayerPrefs.SetInt("buff_speed", buff_speed);
        PlayerPrefs.SetInt("buff_auto", buff_auto);
        PlayerPrefs.SetInt("buff_exp", buff_exp);
        PlayerPrefs.SetInt("buff_income", buff_income);
        PlayerPrefs.SetInt("buff_ads", buff_ads);
        PlayerPrefs.SetInt("buff_pack_1", buff_pack_1);
        PlayerPrefs.SetInt("test_coupon", test_coupon);
        PlayerPrefs.SetInt("LIV51", LIV51);
        PlayerPrefs.SetInt("LIV251", LIV251);
        PlayerPrefs.SetInt("LIV1251", LIV1251);
        PlayerPrefs.SetInt("LIV12513", LIV12513);
        PlayerPrefs.SetInt("LIV125130", LIV125130);
        PlayerPrefs.SetInt("PLIV5112", PLIV5112);
        PlayerPrefs.SetInt("PLIV251234", PLIV251234);
        PlayerPrefs.SetInt("PLIV12513455", PLIV12513455);
        PlayerPrefs.SetInt("LIV2513", LIV2513);
        PlayerPrefs.SetInt("ALONE51", ALONE51);
        PlayerPrefs.SetInt("ALONE251", ALONE251);
        PlayerPrefs.SetInt("ALONE1251", ALONE1251);
        PlayerPrefs.SetInt("ALONE7251", ALONE7251);
        PlayerPrefs.SetInt("ALONE9251", ALONE9251);
        PlayerPrefs.SetInt("ALONE19251", ALONE19251);
        PlayerPrefs.SetInt("ALONE75251", ALONE75251);
        PlayerPrefs.SetInt("ALONE95251", ALONE95251);
        PlayerPrefs.SetInt("HPMAXRESET", HPMAXRESET);
        PlayerPrefs.SetInt("newyear2019", newyear2019);
        PlayerPrefs.SetInt("goodwinter", goodwinter);
        PlayerPrefs.SetInt("lastmonth", lastmonth);
        PlayerPrefs.SetInt("NewItemPackage", NewItemPackage);
        PlayerPrefs.SetInt("PMLOUNSEY", PMLOUNSEY);
        PlayerPrefs.SetInt("GSSETSIX", GSSETSIX);
        PlayerPrefs.SetInt("HOJUN_7", HOJUN_7);
        PlayerPrefs.SetInt("SSOSORRYBUG", SSOSORRYBUG);
        PlayerPrefs.SetInt("GSSETRA", GSSETRA);
        PlayerPrefs.SetInt("GSSETRBA", GSSETRBA);
        PlayerPrefs.SetInt("GSSETRSsS", GSSETRSsS);
        PlayerPrefs.SetInt("aa", aa);
        PlayerPrefs.SetInt("GSSETRSsS3", GSSETRSsS3);
        PlayerPrefs.SetInt("CONGRATSDD", CONGRATSDD);
        PlayerPrefs.SetInt("CONGRATSDD0", CONGRATSDD0);
        PlayerPrefs.SetInt("GSSETRSsSPP", GSSETRSsSPP);
        PlayerPrefs.SetInt("THANKTARA", THANKTARA);
        PlayerPrefs.SetInt("FIXITEM", FIXITEM);
        PlayerPrefs.SetInt("asDestroy", asDestroy);
        PlayerPrefs.SetInt("csDestroy", csDestroy);
        PlayerPrefs.SetInt("sDestroy", sDestroy);
        PlayerPrefs.SetInt("checkintreset", checkintreset);
        PlayerPrefs.SetInt("asDestroyAG", asDestroyAG);
        PlayerPrefs.SetInt("csDestroyAG", csDestroyAG);
        PlayerPrefs.SetInt("sDestroyAG", sDestroyAG);
        PlayerPrefs.SetInt("checkintresetAG", checkintresetAG);
        // Fifteen f_ flags and fifteen m_ flags, numbered 0 to 14, each stored under its own name.
        PlayerPrefs.SetInt("f_0", f_0);
        PlayerPrefs.SetInt("f_1", f_1);
        PlayerPrefs.SetInt("f_2", f_2);
        PlayerPrefs.SetInt("f_3", f_3);
        PlayerPrefs.SetInt("f_4", f_4);
        PlayerPrefs.SetInt("f_5", f_5);
        PlayerPrefs.SetInt("f_6", f_6);
        PlayerPrefs.SetInt("f_7", f_7);
        PlayerPrefs.SetInt("f_8", f_8);
        PlayerPrefs.SetInt("f_9", f_9);
        PlayerPrefs.SetInt("f_10", f_10);
        PlayerPrefs.SetInt("f_11", f_11);
        PlayerPrefs.SetInt("f_12", f_12);
        PlayerPrefs.SetInt("f_13", f_13);
        PlayerPrefs.SetInt("f_14", f_14);
        PlayerPrefs.SetInt("m_0", m_0);
        PlayerPrefs.SetInt("m_1", m_1);
        PlayerPrefs.SetInt("m_2", m_2);
        PlayerPrefs.SetInt("m_3", m_3);
        PlayerPrefs.SetInt("m_4", m_4);
        PlayerPrefs.SetInt("m_5", m_5);
        PlayerPrefs.SetInt("m_6", m_6);
        PlayerPrefs.SetInt("m_7", m_7);
        PlayerPrefs.SetInt("m_8", m_8);
        PlayerPrefs.SetInt("m_9", m_9);
        PlayerPrefs.SetInt("m_10", m_10);
        PlayerPrefs.SetInt("m_11", m_11);
        PlayerPrefs.SetInt("m_12", m_12);
        PlayerPrefs.SetInt("m_13", m_13);
        PlayerPrefs.SetInt("m_14", m_14);

        // Theme flags come in g and b pairs for each color; each field is written to the key of
        // the same name.
        PlayerPrefs.SetInt("FP_I", FP_I);
        PlayerPrefs.SetInt("Theme_G", Theme_G);
        PlayerPrefs.SetInt("Theme_B", Theme_B);

        PlayerPrefs.SetInt("Black_th_g", Black_th_g);
        PlayerPrefs.SetInt("Black_th_b", Black_th_b);

        PlayerPrefs.SetInt("Yellow_th_g", Yellow_th_g);
        PlayerPrefs.SetInt("Yellow_th_b", Yellow_th_b);

        PlayerPrefs.SetInt("Blue_th_g", Blue_th_g);
        PlayerPrefs.SetInt("Blue_th_b", Blue_th_b);

        // STARTER1 to STARTER3 are stored next to other one-time flags; the StarterPACK methods in
        // this file do not change them.
        PlayerPrefs.SetInt("STARTER1", STARTER1);
        PlayerPrefs.SetInt("STARTER2", STARTER2);
        PlayerPrefs.SetInt("STARTER3", STARTER3);
        PlayerPrefs.SetInt("NorvenoHead", NorvenoHead);
        PlayerPrefs.SetInt("AllMaxP", AllMaxP);

        PlayerPrefs.SetInt("geTAranK", geTAranK);
        PlayerPrefs.SetInt("geTBranK", geTBranK);
        PlayerPrefs.SetInt("geTCranK", geTCranK);
        PlayerPrefs.SetInt("SpCouponWG", SpCouponWG);
        PlayerPrefs.SetInt("GETTOPICEWG1", GETTOPICEWG1);

        // BM_0 to BM_3, BM_1_0 to BM_1_3 and Skin_0 to Skin_3 are three sets of four flags, each
        // written under its own name.
        PlayerPrefs.SetInt("BM_0", BM_0);
        PlayerPrefs.SetInt("BM_1", BM_1);
        PlayerPrefs.SetInt("BM_2", BM_2);
        PlayerPrefs.SetInt("BM_3", BM_3);

        PlayerPrefs.SetInt("BM_1_0", BM_1_0);
        PlayerPrefs.SetInt("BM_1_1", BM_1_1);
        PlayerPrefs.SetInt("BM_1_2", BM_1_2);
        PlayerPrefs.SetInt("BM_1_3", BM_1_3);

        PlayerPrefs.SetInt("Skin_0", Skin_0);
        PlayerPrefs.SetInt("Skin_1", Skin_1);
        PlayerPrefs.SetInt("Skin_2", Skin_2);
        PlayerPrefs.SetInt("Skin_3", Skin_3);

        PlayerPrefs.SetInt("PRESTCHRIST", PRESTCHRIST);
        // The CONTEST flags are written here only as stored values; this file's CONTEST_G methods
        // do not set them.
        PlayerPrefs.SetInt("CONTESTGP", CONTESTGP);
        PlayerPrefs.SetInt("CONTESTG1", CONTESTG1);
        PlayerPrefs.SetInt("CONTESTG2", CONTESTG2);
        PlayerPrefs.SetInt("CONTESTG3", CONTESTG3);
        PlayerPrefs.SetInt("CONTESTG31", CONTESTG31);
        PlayerPrefs.SetInt("CONTESTSLP", CONTESTSLP);
        PlayerPrefs.SetInt("CONTESTSL1", CONTESTSL1);
        PlayerPrefs.SetInt("CONTESTSL2", CONTESTSL2);
        PlayerPrefs.SetInt("CONTESTSL3", CONTESTSL3);
        PlayerPrefs.SetInt("CONTESTSL31", CONTESTSL31);
        PlayerPrefs.SetInt("CONTEST_25", CONTEST_25);
        PlayerPrefs.SetInt("CONTEST_10", CONTEST_10);
        PlayerPrefs.SetInt("CONTEST_5", CONTEST_5);
        PlayerPrefs.SetInt("CONTEST_2", CONTEST_2);


        // Reading back right after writing makes the in-memory fields match the stored values
        // before the caller goes on.
        coupon_check_get();


    }
}
