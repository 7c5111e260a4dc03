/*
 * Runs the lucky-box reward. Start plays an office-specific animation and, after four seconds,
 * freezes it on a golden bird that is randomly mirrored. first_btn plays the bird sound and,
 * outside tutorial step 0, opens a schedule notice. Btn reloads the owned-item counts and rolls
 * the present. It also calls Main_controll.Random_LuckyBox and advances the capped daily lucky-box
 * quest. The roll gives a special hair item about 10% of the time and a special outfit about 10%
 * of the time, and otherwise opens the lucky result window. A hair or outfit draw is added to the
 * owned list if new. If already owned, its stored stat strings grow by the base bonuses.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LuckyBox : MonoBehaviour
{
    public GameObject Img;
    private GameObject Card;
    private GameObject Card_r;

    /// <summary>
    /// Float roll from 0 to 100, read by SetPresent.
    /// </summary>
    private float ran_f;

    /// <summary>
    /// Reward branch: 0 for hair, 1 for outfit, 2 for the result window. Only SetPresent writes it,
    /// because Start, AnimStop and the Gatcha methods declare their own local ran.
    /// </summary>
    public static int ran;

    /// <summary>
    /// Separator passed to Split on stored item IDs.
    /// </summary>
    private char sp = '_';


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

    /// <summary>
    /// Set to the stored "NewSpHair" flag, which CheckHairType writes as 1.
    /// </summary>
    public int NewSHair;
    public int NewSClo;

    /// <summary>
    /// Pool of hair numbers that can be drawn, rebuilt on every GatchaHair call.
    /// </summary>
    private List<int> randomSpHairNumber = new List<int>();

 
    /// <summary>
    /// Static results of the last stat increase, written by PlusHairData and PlusCloData.
    /// </summary>
    public static string result_hair_cool;
    public static string result_hair_cute;
    public static string result_hair_pretty;
    public static string result_hair_sexy;

    public static string result_clo_cool;
    public static string result_clo_cute;
    public static string result_clo_pretty;
    public static string result_clo_sexy;

    // Use this for initialization

    public void Start()
    {
        int ran = UnityEngine.Random.Range(0, 2);
        // Plays the state "GB_room_<office>_1", so office 2 plays "GB_room_2_1". AnimStop is
        // scheduled by name and must keep that name.
        GetComponent<Animator>().Play("GB_room_" + office_controll.Office_N + "_" + 1);
        Invoke("AnimStop", 4f);
    }

    public void AnimStop()
    {
        // Both animators are turned off so neither keeps driving the image, which lets the bird
        // sprite set next stay visible.
        GetComponent<Animator>().enabled = false;
        Img.GetComponent<Animator>().enabled = false;
        Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("GoldenBird_0");

        // Range with int bounds excludes the top value, so ran is 0 or 1. Half the time the bird
        // is mirrored around the Y axis.
        int ran = UnityEngine.Random.Range(0, 2);
        if (ran == 1)
        {
            Img.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
        }

    }

    public void first_btn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().bird();
        // At tutorial step 0 only the sound plays and no notice opens.
        if (Tutorial_controll.Tutorial_N != 0)
        {
            GotoLiving.gift_int = 2;

            Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_NOTIFI");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHE_NOTIFI"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }

    }

    public void Btn()
    {
        // The counts are reloaded from PlayerPrefs before the roll, because CheckHair and CheckClo
        // scan and append using them.
        Inventory.NumOfSHair = PlayerPrefs.GetInt("NumOfSHair");
        Inventory.NumOfSClo = PlayerPrefs.GetInt("NumOfSClo");
        SetPresent();
       
        //**들뜨게 하는 머리 or 의상 랜덤적립
        Main_controll.Random_LuckyBox();
    

        // The quest only advances while DQ_2_luckybox_i is 0. The point is capped at the maximum,
        // which defaults to 3. With 2 of 3, the point rises to 3, the re-read values meet the
        // limit, and Quest_Dq is set to 1 before the notice refreshes.
        QUEST.DQ_2_luckybox_i = PlayerPrefs.GetInt("DQ_2_luckybox_i", 0);
        if (QUEST.DQ_2_luckybox_i == 0)
        {

            QUEST.DQ_2_luckybox_pt = PlayerPrefs.GetFloat("DQ_2_luckybox_pt", 0f);
            QUEST.DQ_2_luckybox_max = PlayerPrefs.GetFloat("DQ_2_luckybox_max", 3f);

            if (QUEST.DQ_2_luckybox_pt < QUEST.DQ_2_luckybox_max)
            {
                QUEST.DQ_2_luckybox_pt++;
                PlayerPrefs.SetFloat("DQ_2_luckybox_pt", QUEST.DQ_2_luckybox_pt);
            }

            QUEST.DQ_2_luckybox_pt = PlayerPrefs.GetFloat("DQ_2_luckybox_pt", 0f);
            QUEST.DQ_2_luckybox_max = PlayerPrefs.GetFloat("DQ_2_luckybox_max", 3f);
            if (QUEST.DQ_2_luckybox_pt >= QUEST.DQ_2_luckybox_max)
            {
                PlayerPrefs.SetInt("Quest_Dq", 1);

                GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
            }

        }
    }

    public void SetPresent()
    {
        FancyShop.ProductGender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);

        // The float range includes both ends. A roll of 15.3 falls in the second band and gives an
        // outfit, and 20.0 still counts as an outfit.
        ran_f = Random.Range(0, 100.0f);
        if (ran_f <= 10)        //머리장식품의상 10%확률
        {
            ran = 0;
            GatchaHair();
            InstantCard();
        }
        else if ((ran_f > 10) && (ran_f <= 20))
        {
            ran = 1;
            GatchaClo();
            InstantCard();
        }
        else if (ran_f > 20)    //신비한 알 80%확률
        {
            ran = 2;
            OpenWindow();
        }
    }

    public void GatchaHair()
    {
        // Thirteen numbers in total, 0 to 10 plus 14 and 15.
        randomSpHairNumber = new List<int>();
        randomSpHairNumber.Add(0);
        randomSpHairNumber.Add(1);
        randomSpHairNumber.Add(2);
        randomSpHairNumber.Add(3);
        randomSpHairNumber.Add(4);
        randomSpHairNumber.Add(5);
        randomSpHairNumber.Add(6);
        randomSpHairNumber.Add(7);
        randomSpHairNumber.Add(8);
        randomSpHairNumber.Add(9);
        randomSpHairNumber.Add(10);
        randomSpHairNumber.Add(14);
        randomSpHairNumber.Add(15);


        Sangin_Item_Box.TypeHair = true;
        // The index runs 0 to 12, so index 11 maps to hair number 14.
        int ran = Random.Range(0, randomSpHairNumber.Count);
        Sangin_Item_Box.ResultHair_N = randomSpHairNumber[ran];

        CheckHair();

    }

    public void CheckHair()
    {

        // Unlike the daily quest, this counter has no cap. It grows on every hair or outfit draw,
        // and its maximum defaults to 10.
        QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt", 0);
        QUEST.TQ_5_Fancy_pt += 1;
        PlayerPrefs.SetFloat("TQ_5_Fancy_pt", QUEST.TQ_5_Fancy_pt);

        QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt", 0);
        QUEST.TQ_5_Fancy_max = PlayerPrefs.GetFloat("TQ_5_Fancy_max", 10);
        if (QUEST.TQ_5_Fancy_pt >= QUEST.TQ_5_Fancy_max)
        {
            PlayerPrefs.SetInt("Quest_Tq", 1);

            GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
        }


        int tttt;

        // The owned slots "MySHair_0" onward are scanned. A match adds stats and stops, and
        // finishing the scan without a match appends the item. For owned [3, 14] and a draw of 14,
        // i = 0 sets the flag true, then i = 1 matches, clears it and adds stats.
        if (Inventory.NumOfSHair > 0)
        {
            for (int i = 0; i < Inventory.NumOfSHair; i++)
            {
                tttt = PlayerPrefs.GetInt("MySHair_" + i);

                if (tttt == Sangin_Item_Box.ResultHair_N)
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
            if (RandomShop.GotoResultSHair == true)
            {
                ResultNewHair();
            }
        }
        else
        {
            RandomShop.GotoResultSHair = true;
            ResultNewHair();
        }

    }

    public void PlusHairData()
    {
        // Stats are kept as integer text. If the stored cool value is "12" and the base bonus for
        // this number is 3, the value becomes "15".
        string ScoreOfhair_cool = PlayerPrefs.GetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_cool");
        string ScoreOfhair_cute = PlayerPrefs.GetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_cute");
        string ScoreOfhair_pretty = PlayerPrefs.GetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_pretty");
        string ScoreOfhair_sexy = PlayerPrefs.GetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_sexy");

        result_hair_cool = (int.Parse(ScoreOfhair_cool) + MainPlayerprefs.BSHD_cool[Sangin_Item_Box.ResultHair_N]).ToString();
        result_hair_cute = (int.Parse(ScoreOfhair_cute) + MainPlayerprefs.BSHD_cute[Sangin_Item_Box.ResultHair_N]).ToString();
        result_hair_pretty = (int.Parse(ScoreOfhair_pretty) + MainPlayerprefs.BSHD_pretty[Sangin_Item_Box.ResultHair_N]).ToString();
        result_hair_sexy = (int.Parse(ScoreOfhair_sexy) + MainPlayerprefs.BSHD_sexy[Sangin_Item_Box.ResultHair_N]).ToString();

        PlayerPrefs.SetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_cool", result_hair_cool);
        PlayerPrefs.SetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_cute", result_hair_cute);
        PlayerPrefs.SetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_pretty", result_hair_pretty);
        PlayerPrefs.SetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_sexy", result_hair_sexy);
    }

    public void CheckHairType()
    {
        // Marks that a new special hair is waiting by setting the flag to 1 and copying it into
        // NewSHair.
        string SpHair_ID = PlayerPrefs.GetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_HairID");
        string[] args = SpHair_ID.Split(sp);

        PlayerPrefs.SetInt("NewSpHair", 1);
        NewSHair = PlayerPrefs.GetInt("NewSpHair");
    }

    public void ResultNewHair()
    {
        // The new item is written at index = current count, and then the count rises. With 2
        // owned, it goes to "MySHair_2" and the count becomes 3.
        PlayerPrefs.SetInt("MySHair_" + Inventory.NumOfSHair, Sangin_Item_Box.ResultHair_N);
        Inventory.NumOfSHair += 1;
        PlayerPrefs.SetInt("NumOfSHair", Inventory.NumOfSHair);

        CheckHairType();
        SetInvenNotice();
    }





    public void GatchaClo()
    {
        Sangin_Item_Box.TypeHair = false;
        // Outfits are drawn from all of 0 to 9 with equal chance, with no pool list.
        int ran = Random.Range(0, 10);
        Sangin_Item_Box.ResultClo_N = ran;

        CheckClo();
    }

    public void CheckClo()
    {

        // Outfit draws feed the same fancy quest counter as hair draws.
        QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt", 0);
        QUEST.TQ_5_Fancy_pt += 1;
        PlayerPrefs.SetFloat("TQ_5_Fancy_pt", QUEST.TQ_5_Fancy_pt);

        QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt", 0);
        QUEST.TQ_5_Fancy_max = PlayerPrefs.GetFloat("TQ_5_Fancy_max", 10);
        if (QUEST.TQ_5_Fancy_pt >= QUEST.TQ_5_Fancy_max)
        {
            PlayerPrefs.SetInt("Quest_Tq", 1);

            GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
        }

        int tttt;

        // Works the same way as the hair scan, using the "MySClo_" keys and the outfit flag in
        // RandomShop.
        if (Inventory.NumOfSClo > 0)
        {

            for (int i = 0; i < Inventory.NumOfSClo; i++)
            {
                tttt = PlayerPrefs.GetInt("MySClo_" + i);

                if (tttt == Sangin_Item_Box.ResultClo_N)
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
            if (RandomShop.GotoResultSClo == true)
            {
                ResultNewClo();
            }
        }
        else
        {
            RandomShop.GotoResultSClo = true;
            ResultNewClo();
        }


    }

    public void PlusCloData()
    {
        // Outfit stats use the "SClo_N_" keys and the BSAD bonus tables.
        string ScoreOfclo_cool = PlayerPrefs.GetString("SClo_N_" + Sangin_Item_Box.ResultClo_N + "_cool");
        string ScoreOfclo_cute = PlayerPrefs.GetString("SClo_N_" + Sangin_Item_Box.ResultClo_N + "_cute");
        string ScoreOfclo_pretty = PlayerPrefs.GetString("SClo_N_" + Sangin_Item_Box.ResultClo_N + "_pretty");
        string ScoreOfclo_sexy = PlayerPrefs.GetString("SClo_N_" + Sangin_Item_Box.ResultClo_N + "_sexy");

        result_clo_cool = (int.Parse(ScoreOfclo_cool) + MainPlayerprefs.BSAD_cool[Sangin_Item_Box.ResultClo_N]).ToString();
        result_clo_cute = (int.Parse(ScoreOfclo_cute) + MainPlayerprefs.BSAD_cute[Sangin_Item_Box.ResultClo_N]).ToString();
        result_clo_pretty = (int.Parse(ScoreOfclo_pretty) + MainPlayerprefs.BSAD_pretty[Sangin_Item_Box.ResultClo_N]).ToString();
        result_clo_sexy = (int.Parse(ScoreOfclo_sexy) + MainPlayerprefs.BSAD_sexy[Sangin_Item_Box.ResultClo_N]).ToString();

        PlayerPrefs.SetString("SClo_N_" + Sangin_Item_Box.ResultClo_N + "_cool", result_clo_cool);
        PlayerPrefs.SetString("SClo_N_" + Sangin_Item_Box.ResultClo_N + "_cute", result_clo_cute);
        PlayerPrefs.SetString("SClo_N_" + Sangin_Item_Box.ResultClo_N + "_pretty", result_clo_pretty);
        PlayerPrefs.SetString("SClo_N_" + Sangin_Item_Box.ResultClo_N + "_sexy", result_clo_sexy);
    }

    public void CheckCloType()
    {
        string SpClo_ID = PlayerPrefs.GetString("SClo_N_" + Sangin_Item_Box.ResultClo_N + "_CloID");
        string[] args = SpClo_ID.Split(sp);

        // Sets the "NewSpClo" flag to 1 and copies it into NewSClo.
        PlayerPrefs.SetInt("NewSpClo", 1);
        NewSClo = PlayerPrefs.GetInt("NewSpClo");
    }

    public void ResultNewClo()
    {
        // Appends at the current count, then stores the incremented count.
        PlayerPrefs.SetInt("MySClo_" + Inventory.NumOfSClo, Sangin_Item_Box.ResultClo_N);
        Inventory.NumOfSClo += 1;
        PlayerPrefs.SetInt("NumOfSClo", Inventory.NumOfSClo);

        CheckCloType();
        SetInvenNotice();
    }


    public void SetInvenNotice()
    {
        // The flag is saved first and read back into RandomShop before the main panel redraws its
        // inventory notice.
        PlayerPrefs.SetInt("S_InvenNotice", 1);
        RandomShop.S_InvenNotice = PlayerPrefs.GetInt("S_InvenNotice");
        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetInvenNotice();
    }

    public void InstantCard()
    {
        Card_r = (GameObject)Resources.Load("Prefab/Sangin/SanginResultCard");
        // The card is placed at a fixed local position of (12, -35), while its scale is copied
        // from the prefab asset.
        Card = (GameObject)Instantiate(Resources.Load("Prefab/Sangin/SanginResultCard"));
        Card.transform.SetParent(GameObject.Find("Main_panel").transform);
        Card.transform.localScale = Card_r.transform.localScale;
        Card.transform.localPosition = new Vector3(12f, -35f, 0f);
    }


    public void OpenWindow()
    {
        GameObject _child;
        // The window is held only in locals, so nothing here keeps a reference to it afterwards.
        GameObject _child2 = (GameObject)Resources.Load("Prefab/LuckyResultCard");
        _child = (GameObject)Instantiate(Resources.Load("Prefab/LuckyResultCard"));
        _child.transform.SetParent(GameObject.Find("Main_panel").transform);
        _child.transform.localPosition = _child2.transform.localPosition;
        _child.transform.localScale = _child2.transform.localScale;

    }


}
