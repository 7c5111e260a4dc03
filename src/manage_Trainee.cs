/*
 * Runs the trainee roster screen: it loads the trainee numbers, sexes and count from PlayerPrefs,
 * draws one box per trainee in a five-column grid, and lets the player expel trainees, merge their
 * stats into an idol, or buy a higher roster cap. Trainees live under indexed keys
 * Trainee_Numbers_i and Trainee_Sex_i, and NumofTrainees is the count. Each box name carries its
 * index and trainee number separated by '/', and later code splits the name to get the number
 * back. Array_fan_i chooses between stored order and the fan-descending order built by
 * FindBestTrainee. SelectExpultsion_b holds the selection mode, and Select_Ok_Btn opens the
 * ReallyExpulsion panel or the idol picker. SelectExpulsionGO and SelectExpulsion_go then call
 * Expulsion once per picked trainee, which rewrites the stored keys and rebuilds the grid.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;

public class manage_Trainee : MonoBehaviour
{
    /// <summary>
    /// Mirrors the PlayerPrefs key NumofTrainees and is re-read from storage in InstantTraineeBoxes
    /// and Expulsion. The box loop and the list loops all use it as their bound, so it has to match
    /// the length of OwnTrainee_Numbers.
    /// </summary>
    public static int NumofTrainees;
    /// <summary>
    /// Stored order: index i holds the value of key Trainee_Sex_i, and Expulsion removes the same
    /// index here as from OwnTrainee_Numbers so the two lists stay aligned.
    /// </summary>
    public List<string> OwnTrainee_Sex;
    /// <summary>
    /// Stored order: index i holds the value of key Trainee_Numbers_i, and it supplies the box
    /// names when Array_fan_i is 0.
    /// </summary>
    public List<string> OwnTrainee_Numbers;

    public Text NumofTrainee_t;
    public Text TraineeDEBUG_t;

    string DebugString;

    public static string AddedTrainee_N;
    /// <summary>
    /// Price of the next cap increase in the first currency. While the plus button is shown,
    /// SetNumofTrainee_T leaves exactly one of Plus_alone and Plus_living nonzero, and BuyOrnot
    /// reads which one that is.
    /// </summary>
    public static int Plus_alone = 0;
    /// <summary>
    /// Price of the next cap increase in the second currency, formatted into unit groups by
    /// money_text.
    /// </summary>
    public static long Plus_living = 0;

    GameObject TraineeBox_r;
    GameObject TraineeBox_;
    public GameObject TraineeBox_parent;

    float TraineeBoxsY;
    float TraineeBoxsX;
    /// <summary>
    /// Index of the box being built. InstantTraineeBoxes steps it, and InstantBoxes and
    /// SetTraineeBoxs_1 both read it, so those two must run in that order for the same value.
    /// </summary>
    public static int TrainBox_instant_time;
    public static bool Instanted;

    string SpecialIdol_Numbers;

    /// <summary>
    /// 0 means stored order and 1 means fan-descending order. It is persisted under Array_fan_i and
    /// mirrored by ArrayBtn's sprite, which Array_fan compares against check_sp to decide which way
    /// to toggle.
    /// </summary>
    int Array_fan_i;
    public Image ArrayBtn;
    public Sprite[] check_sp;

    /// <summary>
    /// Fan-descending view built by FindBestTrainee; Traineefan_list holds the sorted counts, and
    /// the two string lists below stay index-aligned with each other.
    /// </summary>
    public List<long> Traineefan_list = new List<long>();
    public List<string> TraineeNumberslist = new List<string>();
    public List<string> TraineeNumbersSEXlist = new List<string>();
    long TraineeFans;

    public Text Debug_t;

    public Image SelectExpulsionBtn;
    public Image SelectAbilityTransBtn;

    public Button Select_OK_Btn;

    /// <summary>
    /// Selection mode: 0 is none, 1 is picking trainees to expel, and 2 is picking trainees for
    /// ability transfer. Start resets it to 0, and SelectExpulsion and SelectAbilityTransfer switch
    /// between the values.
    /// </summary>
    public static int SelectExpultsion_b = 0;

    /// <summary>
    /// Trainee numbers picked in each mode; this class only resets, reads and clears these lists.
    /// </summary>
    public static List<string> SelectExpultsion_list = new List<string> { };
    public static List<string> SelectAbilityTransfer_list = new List<string> { };

    public GameObject SeleceIdolPanel;
    public GameObject IdolParent;
    int NumofIdols;

    /// <summary>
    /// Slash-joined list of the trainee numbers processed in the last action, shown in Debug_t.
    /// </summary>
    string List_St;

    /// <summary>
    /// Name of the idol box chosen in SelectBtn, split on '/'. Element 2 is the idol number that
    /// PlusAbility writes to, so SelectBtn must run before SelectExpulsion_go.
    /// </summary>
    string[] Selected_IdolNumber;

    /// <summary>
    /// Separator used both when naming boxes and when splitting those names back into index and
    /// number.
    /// </summary>
    char sp = '/';

    /// <summary>
    /// Loop index kept as a field so PlusAbility can read SelectAbilityTransfer_list[ab] for the
    /// trainee currently being merged.
    /// </summary>
    int ab;

    /// <summary>
    /// The *_Tr strings hold the current trainee's stats as loaded by SelectExpulsion_go, and
    /// PlusAbility parses them.
    /// </summary>
    string sing_Tr;
    string dance_Tr;
    string variety_Tr;
    string act_Tr;
    string write_Tr;
    string comp_Tr;
    string fan_Tr;

    /// <summary>
    /// The *_Id strings hold the receiving idol's stats, read fresh in each PlusAbility call.
    /// </summary>
    string sing_Id;
    string dance_Id;
    string variety_Id;
    string act_Id;
    string write_Id;
    string comp_Id;
    string fan_Id;
    int PlusAbility_i;

    /// <summary>
    /// Roster cap, shown as count/cap. It starts at 30, grows by 5 per purchase and is persisted
    /// under TraineeMaxint.
    /// </summary>
    public static int TraineeMaxint;
    /// <summary>
    /// Number of cap purchases, from 0 to 23; it drives the price, the scroll height and the plus
    /// button's position.
    /// </summary>
    public static int PlusTimes = 0;

    public Text Plus_price_t;
    public Image Plus_price_Icon;

    public GameObject Trainee_Plus_Btn;
    public GameObject scroll_list;

    private void Start()
    {
        // Every visit to the screen starts with no selection mode.
        SelectExpultsion_b = 0;
        NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);
        TraineeMaxint  = PlayerPrefs.GetInt("TraineeMaxint", 30);
        // Read without a default, so a missing key gives 0, which means stored order.
        Array_fan_i = PlayerPrefs.GetInt("Array_fan_i");
        // Must run before ReInstantBoxes, because the box names index OwnTrainee_Numbers or the
        // sorted lists.
        SetTraineeNameArray();

        if(Array_fan_i == 0)
        {
            ArrayBtn.sprite = check_sp[0];
        }

        if (Array_fan_i == 1)
        {
            // SetTraineeNameArray sorts only when there is at least one trainee; this call
            // rebuilds the sorted lists even when the roster is empty.
            FindBestTrainee();
            ArrayBtn.sprite = check_sp[1];
        }
        
        SetNumofTrainee_T();

        // The OK button only becomes usable after a selection mode is entered.
        Select_OK_Btn.interactable = false;

        ReInstantBoxes();

    }

    public void SetNumofTrainee_T()
    {
        // Re-read from storage so the price and layout follow the saved purchase count after
        // Btn_Trainee_Plus changes it.
        PlusTimes = PlayerPrefs.GetInt("PlusTimes", 0);      

        NumofTrainee_t.text = string.Format("{0}/{1}", NumofTrainees,TraineeMaxint);

        // The scroll content grows by one box row (427) per purchase; for example, PlusTimes 2
        // gives 2954 + 854 = 3808.
        float scroll = 2954f + (427f * PlusTimes);

        scroll_list.GetComponent<RectTransform>().sizeDelta = new Vector2(1642f, scroll);      

        // Below 23 purchases the button stays visible with the next price. The first 10 purchases
        // are priced in Plus_alone and later ones in Plus_living.
        if (PlusTimes < 23)
        {
            if (PlusTimes < 10)
            {
                Plus_price_Icon.sprite=Resources.Load<Sprite>("icon_12");
                Plus_living = 0;
                // Linear price: PlusTimes 0 costs 1,000 and PlusTimes 3 costs 4,000.
                Plus_alone = 1000 * (PlusTimes+1);
                Plus_price_t.text = string.Format("{0:n0}", Plus_alone);
            }

            if (PlusTimes >= 10)
            {
                Plus_price_Icon.sprite = Resources.Load<Sprite>("icon_14");
                Plus_alone = 0;
                // The literal is too large for int, so the product is computed as long. PlusTimes
                // 10 gives 100,000,000,000,000, and PlusTimes 22 gives 220,000,000,000,000.
                Plus_living = 10000000000000* PlusTimes;
            }


            if (PlusTimes >= 10)
            {
                // Only Plus_living needs the unit-grouped text; Plus_alone was already formatted
                // directly above.
                money_text();
            }

            // Moves the plus button down one row per purchase; for example, PlusTimes 2 places it
            // at y = -2754 - 854 = -3608.
            Trainee_Plus_Btn.transform.localPosition=new Vector3(0,-2754f+(PlusTimes*-427) ,0);
        }

        // From 23 purchases on, no further cap increase is offered.
        if (PlusTimes >= 23)
        {
            Trainee_Plus_Btn.SetActive(false);
        }
    }

   
    public void SetTraineeNameArray()
    {

        // The lists are replaced rather than appended, so repeated calls don't duplicate entries.
        // With NumofTrainees at 0 both lists stay empty, and the sorted lists are left as they
        // were.
        OwnTrainee_Numbers = new List<string> { };
        OwnTrainee_Sex = new List<string> { };

        if(NumofTrainees > 0)
        {
            for (int i = 0; i < NumofTrainees; i++)
            {
                OwnTrainee_Numbers.Add(PlayerPrefs.GetString("Trainee_Numbers_" + i));
                OwnTrainee_Sex.Add(PlayerPrefs.GetString("Trainee_Sex_" + i));

            }

            // Rebuilds the fan-ordered view from the same stored keys.
            FindBestTrainee();
        }

    }

    public void ReInstantBoxes()
    {
        // The plus button sits under the same parent and is kept by its name; every other child is
        // treated as a trainee box.
        foreach (Transform child in TraineeBox_parent.transform)
        {
            if (child.name != "trainee_plus_Btn")
            {
                Destroy(child.gameObject);
            }

        }
        // Destroy only takes effect at the end of the frame, so the rebuild is delayed; building
        // immediately would leave the old boxes alongside the new ones for that frame. A rebuild
        // still pending is dropped, so several calls in a row build one set of boxes.
        CancelInvoke("InstantTraineeBoxes");
        Invoke("InstantTraineeBoxes", 0.01f);
    }

    public void InstantTraineeBoxes()
    {
        // The special idol marker and the count are refreshed from storage, so the boxes follow
        // the saved state.
        SpecialIdol_Numbers = PlayerPrefs.GetString("SpecialIdol_Numbers");
        Trainee_window.SpecialIdol_Int = PlayerPrefs.GetInt("SpecialIdol_Int");
        NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);

        // Top-left box position; SetTraineeBoxs_1 offsets each box from it.
        TraineeBoxsX = -646f;
        TraineeBoxsY = -220f;

        TrainBox_instant_time = 0;

        // Each pass creates one box and then positions it, and both steps read
        // TrainBox_instant_time before it is incremented.
        while (TrainBox_instant_time < NumofTrainees)
        {
            InstantBoxes();
            SetTraineeBoxs_1();
            TrainBox_instant_time++;
        }

    }

    public void InstantBoxes()
    {
        // The prefab asset is kept only so its scale can be copied after parenting.
        TraineeBox_r = (GameObject)Resources.Load("Prefab/MANAGE/TraineeBox");
        TraineeBox_ = (GameObject)Instantiate(Resources.Load("Prefab/MANAGE/TraineeBox"));
        TraineeBox_.transform.SetParent(TraineeBox_parent.transform);

        // Re-read for each box so the name comes from the same list that orders the grid.
        Array_fan_i = PlayerPrefs.GetInt("Array_fan_i",0);
        if(Array_fan_i == 0)
        {
            // Name format is TraineeBox/index/number. In stored order the number comes from
            // OwnTrainee_Numbers, and in fan order from TraineeNumberslist, so index i is the i-th
            // box in the chosen order.
            TraineeBox_.name = "TraineeBox/" + TrainBox_instant_time + "/" + OwnTrainee_Numbers[TrainBox_instant_time];
        }
        if (Array_fan_i == 1)
        {
            TraineeBox_.name = "TraineeBox/" + TrainBox_instant_time + "/"+ TraineeNumberslist[TrainBox_instant_time];
        }

        // Only expel mode (1) gets the check mark restored on newly built boxes, for example on
        // the rebuild that follows each Expulsion.
        if(SelectExpultsion_b == 1)
        {
            TraineeBox_.GetComponent<TraineeBox>().RedCheck.gameObject.SetActive(true);
            TraineeBox_.GetComponent<TraineeBox>().RedCheck.sprite = Resources.Load<Sprite>("icon_44");
        }
    }

    public void SetTraineeBoxs_1()
    {
        int x, y;

        // Both branches give column index % 5 and row index / 5. For example, index 7 gives column
        // 2 and row 1, placed at (-646 + 648, -220 - 427) = (2, -647).
        if (TrainBox_instant_time < 5)
        {
            x = TrainBox_instant_time;
            y = 0;
        }
        else
        {
            x = TrainBox_instant_time % 5;
            y = TrainBox_instant_time / 5;
        }

        TraineeBox_.transform.localPosition = new Vector3(TraineeBoxsX + x * 324, TraineeBoxsY - y * 427, 0);

        // SetParent keeps world scale by default, so the local scale is reset to the prefab's.
        TraineeBox_.transform.localScale = TraineeBox_r.transform.localScale;

    }

   /// <summary>
   /// Removes the trainee named by TraineeBox.ThisTraineeNumbers from the stored roster, then
   /// refreshes the count, lists, grid and expulsion achievement counter. Callers must set that
   /// static field to a current trainee number first.
   /// </summary>
   public void Expulsion()
    {
        // Shortcut for the last stored trainee: its keys at index NumofTrainees-1 are overwritten
        // with default, and the last entries of both lists are dropped.
        if (TraineeBox.ThisTraineeNumbers== OwnTrainee_Numbers[OwnTrainee_Numbers.Count-1])
        {
            PlayerPrefs.SetString("Trainee_Sex_" + (NumofTrainees-1), default);
            OwnTrainee_Sex.RemoveAt(NumofTrainees-1);
            PlayerPrefs.SetString("Trainee_Numbers_" + (NumofTrainees-1), default);
            OwnTrainee_Numbers.RemoveAt(NumofTrainees-1);
        } 

        else
        {
            // Otherwise the first matching index is removed from both lists, and later entries
            // shift down one place.
            for (int i = 0; i < NumofTrainees; i++)
            {
                if (TraineeBox.ThisTraineeNumbers == OwnTrainee_Numbers[i])
                {
                    OwnTrainee_Sex.RemoveAt(i);
                    OwnTrainee_Numbers.RemoveAt(i);

                    break;
                }
            }
        }

        // Rewrites keys 0 to Count-1 from the shortened lists so stored indices match list indices
        // after the shift. For example, removing B from [A, B, C] stores A at 0 and C at 1.
        for (int i = 0; i < OwnTrainee_Numbers.Count; i++)
        {
            PlayerPrefs.SetString("Trainee_Sex_" + i, OwnTrainee_Sex[i]);
            PlayerPrefs.SetString("Trainee_Numbers_" + i, OwnTrainee_Numbers[i]);
        }

        // In fan order the sorted lists are trimmed as well. This matters when the roster becomes
        // empty, because SetTraineeNameArray then skips FindBestTrainee and leaves the sorted
        // lists untouched.
        if (Array_fan_i == 1)
        {
            DebugExtension.DebugLog(TraineeBox.ThisTraineeNumbers);

            // Same last-entry shortcut as above, applied to the fan-ordered lists.
            if (TraineeBox.ThisTraineeNumbers == TraineeNumberslist[NumofTrainees - 1])
            {
                TraineeNumberslist.RemoveAt(TraineeNumberslist.Count - 1);
                TraineeNumbersSEXlist.RemoveAt(TraineeNumbersSEXlist.Count - 1);
            }
            else
            {
                for (int i = 0; i < TraineeNumberslist.Count; i++)
                {
                    if (TraineeNumberslist[i] == TraineeBox.ThisTraineeNumbers)
                    {
                        TraineeNumberslist.RemoveAt(i);
                        TraineeNumbersSEXlist.RemoveAt(i);
                    }
                }
            }
        }

        Debug_t.text = string.Format("{0}ABILITY",List_St);

        // The count is saved before anything reloads, so SetTraineeNameArray and
        // InstantTraineeBoxes read the new value.
        NumofTrainees--;
        PlayerPrefs.SetInt("NumofTrainees", NumofTrainees);
       
        NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);
       SetNumofTrainee_T();
        // Reloads OwnTrainee_Numbers and OwnTrainee_Sex from the rewritten keys before the grid is
        // rebuilt from them.
        SetTraineeNameArray();    

        ReInstantBoxes();

        // The lifetime expulsion count is loaded, incremented and saved before Achieve_Expulsion
        // is called.
        GPGS_controll.GPGS_Achieve_7 = PlayerPrefs.GetInt("GPGS_Achieve_7", 0);
        GPGS_controll.GPGS_Achieve_7++;
        PlayerPrefs.SetInt("GPGS_Achieve_7", GPGS_controll.GPGS_Achieve_7);
        GPGS_controll.Achieve_Expulsion();
    }

    public void Array_fan()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // Switching the order drops any trainees already picked in either mode.
        SelectExpultsion_list = new List<string> { };
        SelectAbilityTransfer_list = new List<string> { };
        // The current sprite decides the direction. check_sp[0] means stored order, so the press
        // switches to fan order, and check_sp[1] switches back.
        if (ArrayBtn.sprite==check_sp[0])
        {
            Array_fan_i = 1;
            PlayerPrefs.SetInt("Array_fan_i", Array_fan_i);
            Array_fan_i = PlayerPrefs.GetInt("Array_fan_i", Array_fan_i);
            ArrayBtn.sprite = check_sp[1];
            // Runs in both directions so the sorted lists are current before the boxes are
            // rebuilt.
            FindBestTrainee();
           ReInstantBoxes();
        }

        else if (ArrayBtn.sprite == check_sp[1])
        {
            Array_fan_i = 0;
            PlayerPrefs.SetInt("Array_fan_i", Array_fan_i);
            Array_fan_i = PlayerPrefs.GetInt("Array_fan_i", Array_fan_i);
            ArrayBtn.sprite = check_sp[0];
            FindBestTrainee();

           ReInstantBoxes();
        }
    }

    /// <summary>
    /// Builds TraineeNumberslist and TraineeNumbersSEXlist in descending fan order from the stored
    /// keys, reading PlayerPrefs once per trainee and then once per trainee pair.
    /// </summary>
    public void FindBestTrainee()
    {
        Traineefan_list = new List<long> { };
        TraineeNumberslist = new List<string> { };
        TraineeNumbersSEXlist = new List<string> { };

        for (int i = 0; i < NumofTrainees; i++)
        {
            string Trainee_Numbers = PlayerPrefs.GetString("Trainee_Numbers_" + i);
            // Fan counts are stored as strings under Char_N_<number>_fan; float.Parse throws on a
            // value that isn't numeric.
            string fan_s = PlayerPrefs.GetString ("Char_N_"+ Trainee_Numbers + "_fan");
            float fan_f = float.Parse(fan_s);
            // The value is parsed through float and truncated to long, so large counts are rounded
            // to float precision. The matching loop below converts the same way, so equal strings
            // still compare equal.
            TraineeFans = (long)fan_f;
            Traineefan_list.Add(TraineeFans);
        }

        // Sort followed by Reverse gives descending order; for example, [200, 500, 500] becomes
        // [500, 500, 200].
        Traineefan_list.Sort();
        Traineefan_list.Reverse();
        
        // Trainees with equal fan counts match for every occurrence of that count, so a trainee
        // already listed is skipped.
        for (int i = 0; i < NumofTrainees; i++)
        {
            for (int j = 0; j < NumofTrainees; j++)
            { 
            string Trainee_Numbers_j = PlayerPrefs.GetString("Trainee_Numbers_" + j);
            string fan_s_j = PlayerPrefs.GetString("Char_N_"+ Trainee_Numbers_j  + "_fan");
            float fan_f_j = float.Parse(fan_s_j);

            // With A=500, B=200 and C=500, rank 0 (500) adds A and C in stored order, rank 1 adds
            // nothing, and rank 2 adds B, giving A, C, B.
            if (Traineefan_list[i] == (long)fan_f_j && !TraineeNumberslist.Contains(Trainee_Numbers_j))
            {
               TraineeNumberslist.Add(Trainee_Numbers_j);

               TraineeNumbersSEXlist.Add(PlayerPrefs.GetString("Trainee_Sex_" + j));

            }
            }

        }
    }

    public void SelectExpulsion()
    {
       
        // The debug line is cleared on every press.
        List_St = null;
        Debug_t.text = string.Format("{0}", List_St);
        // Does nothing while Tutorial_controll.Tutorial_N is 0.
        if (Tutorial_controll.Tutorial_N != 0)
        {
            // Entering or leaving expel mode always starts with an empty pick list.
            SelectExpultsion_list = new List<string> { };

            SelectExpultsion_list.Clear();
            SpecialIdol_Numbers = PlayerPrefs.GetString("SpecialIdol_Numbers");
            Trainee_window.SpecialIdol_Int = PlayerPrefs.GetInt("SpecialIdol_Int");
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
            // From none or transfer mode the press enters expel mode, and from expel mode it
            // returns to none. `|` evaluates both comparisons, which has no side effect here.
            if (SelectExpultsion_b == 0 | SelectExpultsion_b == 2)
            {
                SelectExpultsion_b = 1;
                SelectExpulsionBtn.sprite = Resources.Load<Sprite>("btn_16_Red");
                // Also resets the transfer button's sprite when switching directly from mode 2.
                SelectAbilityTransBtn.sprite = Resources.Load<Sprite>("btn_16");
                Select_OK_Btn.interactable = true;

                // The panel and tab are tinted red while in expel mode, and the exit branch below
                // restores white.
                GameObject.Find("MANAGE(Clone)/MAIN_PANEL_2").GetComponent<Image>().color = new Color32(255, 95, 97, 255);
                GameObject.Find("MANAGE(Clone)/btn_Trainee").GetComponent<Image>().color = new Color32(255, 95, 97, 255);

                foreach (Transform child in TraineeBox_parent.transform)
                {
                    if( child.name !="trainee_plus_Btn")
                    {
                        // Every trainee box gets the empty check mark and starts unselected.
                        child.GetComponent<TraineeBox>().RedCheck.gameObject.SetActive(true);
                        child.GetComponent<TraineeBox>().RedCheck.sprite = Resources.Load<Sprite>("icon_44");
                        child.GetComponent<TraineeBox>().DeleteLine.SetActive(false);
                        child.GetComponent<TraineeBox>().Selected = false;

                        // When a special idol is set, the box whose number (split index 2) equals
                        // SpecialIdol_Numbers shows no check mark.
                        if (Trainee_window.SpecialIdol_Int == 1)
                     {
                        string[] splitSTR;
                   
                        splitSTR = child.name.Split(sp);
                        if(splitSTR[2]==SpecialIdol_Numbers)                      
                        {
                            child.GetComponent<TraineeBox>().RedCheck.gameObject.SetActive(false);
                            child.GetComponent<TraineeBox>().DeleteLine.SetActive(false);
                        }
                     }

                    }                    
                }

            }
            else if (SelectExpultsion_b == 1)
            {
                // Leaving the mode hides the marks and clears each box's Selected flag.
                SelectExpultsion_b = 0;
                SelectExpulsionBtn.sprite = Resources.Load<Sprite>("btn_16");
                Select_OK_Btn.interactable = false;
                GameObject.Find("MANAGE(Clone)/MAIN_PANEL_2").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                GameObject.Find("MANAGE(Clone)/btn_Trainee").GetComponent<Image>().color =new Color32(255, 255, 255, 255);


                foreach (Transform child in TraineeBox_parent.transform)
                {
                    if (child.name!="trainee_plus_Btn")
                    {

                        child.GetComponent<TraineeBox>().RedCheck.gameObject.SetActive(false);
                        child.GetComponent<TraineeBox>().DeleteLine.SetActive(false);

                        child.GetComponent<TraineeBox>().Selected = false;
                    }
                    
                }

            }
        }
    }

    /// <summary>
    /// Mirror of SelectExpulsion for mode 2. It does the same reset of picks and boxes, but with
    /// the blue button sprite and a cyan tint.
    /// </summary>
    public void SelectAbilityTransfer()
    {
        List_St = null;
        Debug_t.text = string.Format("{0}", List_St);

        if (Tutorial_controll.Tutorial_N != 0)
        {

            SelectAbilityTransfer_list = new List<string> { };
            SelectAbilityTransfer_list.Clear();

            SpecialIdol_Numbers = PlayerPrefs.GetString("SpecialIdol_Numbers");
            Trainee_window.SpecialIdol_Int = PlayerPrefs.GetInt("SpecialIdol_Int");

            GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
            // From none or expel mode the press enters transfer mode, and from transfer mode it
            // returns to none.
            if (SelectExpultsion_b == 0 | SelectExpultsion_b == 1)
            {
                SelectExpultsion_b = 2;
                SelectExpulsionBtn.sprite = Resources.Load<Sprite>("btn_16");
                SelectAbilityTransBtn.sprite = Resources.Load<Sprite>("btn_16_Blue");
                Select_OK_Btn.interactable = true;

                GameObject.Find("MANAGE(Clone)/MAIN_PANEL_2").GetComponent<Image>().color = new Color32(51, 251, 255, 255);
                GameObject.Find("MANAGE(Clone)/btn_Trainee").GetComponent<Image>().color = new Color32(51, 251, 255, 255);

                foreach (Transform child in TraineeBox_parent.transform)
                {
                    if(child.name != "trainee_plus_Btn")
                    {
                        child.GetComponent<TraineeBox>().RedCheck.gameObject.SetActive(true);
                        child.GetComponent<TraineeBox>().RedCheck.sprite = Resources.Load<Sprite>("icon_44");
                        child.GetComponent<TraineeBox>().DeleteLine.SetActive(false);
                        child.GetComponent<TraineeBox>().Selected = false;

                        // As in expel mode, the special idol's box shows no check mark.
                        if (Trainee_window.SpecialIdol_Int == 1)
                        {
                            string[] splitSTR;

                            splitSTR = child.name.Split(sp);
                            if (splitSTR[2] == SpecialIdol_Numbers)
                            {
                                child.GetComponent<TraineeBox>().RedCheck.gameObject.SetActive(false);
                                child.GetComponent<TraineeBox>().DeleteLine.SetActive(false);
                            }
                        }
                    }                                                              
                }

            }
            else if (SelectExpultsion_b == 2)
            {
                // Leaving transfer mode restores the sprite, disables OK and clears the marks.
                SelectExpultsion_b = 0;
                SelectAbilityTransBtn.sprite = Resources.Load<Sprite>("btn_16");
                Select_OK_Btn.interactable = false;

                GameObject.Find("MANAGE(Clone)/MAIN_PANEL_2").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                GameObject.Find("MANAGE(Clone)/btn_Trainee").GetComponent<Image>().color = new Color32(255, 255, 255, 255);

                foreach (Transform child in TraineeBox_parent.transform)
                {
                    if (child.name != "trainee_plus_Btn")
                    {
                        child.GetComponent<TraineeBox>().RedCheck.gameObject.SetActive(false);
                        child.GetComponent<TraineeBox>().DeleteLine.SetActive(false);

                        child.GetComponent<TraineeBox>().Selected = false;
                    }
                }
            }
        }
    }

    public void Select_Ok_Btn()
    {
        
        // Idol count of the current group; InstantIdols uses it as its loop bound, so it is read
        // before that call.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // Acts only when the current mode has at least one pick; otherwise only the click sound
        // plays.
        if (SelectExpultsion_b == 1 && SelectExpultsion_list.Count > 0)
        {
            // Expel mode goes straight to the ReallyExpulsion panel with Expulsion_N set to 8.
            ReallyExpulsion.Expulsion_N = 8; 
            SetReally();                        
          
        }
        else if (SelectExpultsion_b == 2 && SelectAbilityTransfer_list.Count > 0)
        {            
            // Transfer mode first opens the idol picker to choose the receiving idol.
            Main_controll.GameOBJ_name = "SelectIdol_panel";
            SeleceIdolPanel.SetActive(true);
            InstantIdols();

            // Destroy in InstantIdols takes effect at the end of the frame, so this loop visits
            // the new boxes and the old ones still waiting for removal. All of them are reset to
            // the unchecked sprite.
            foreach (Transform child in IdolParent.transform)
            {
                child.GetComponent<AbilityIdol_member>().Check.sprite = child.GetComponent<AbilityIdol_member>().Check_sp[0];
                child.GetComponent<AbilityIdol_member>().RedLine.SetActive(false);
            }

        }
    }

    public void SelectExpulsionGO()
    {
        // List_St collects the expelled numbers; for example, picks A and B give "A/B/".
        List_St = null;

        for (int i=0; i < SelectExpultsion_list.Count; i++)
        {
            // Expulsion reads its target from this static field, so the field is set before each
            // call.
            TraineeBox.ThisTraineeNumbers = SelectExpultsion_list[i];
            List_St = List_St +SelectExpultsion_list[i] + "/";
            Expulsion();         
        }

        Debug_t.text = string.Format("{0}", List_St);

        // Cleared after use so a later OK press in the same mode has nothing to act on.
        SelectExpultsion_list.Clear();
    }

    public void ExitIdolPanel()
    {
        SeleceIdolPanel.SetActive(false);
    }

    public void InstantIdols()
    {
        foreach (Transform child in IdolParent.transform)
        {
            Destroy(child.gameObject);
        }
        // Idol boxes are laid out in one row from x = -1467 with 305 spacing; for example, i = 2
        // sits at -857.
        float box_x = 1467f;
        GameObject AbilityIdol, AbilityIdol_r;
        string IdolsNumbers;
        for (int i = 0; i < NumofIdols; i++)
        {
            // Reads setIdolsinOffice.Idol_Numbers by index, so that array needs at least
            // NumofIdols entries.
            IdolsNumbers = setIdolsinOffice.Idol_Numbers[i];
           
            AbilityIdol_r = (GameObject)Resources.Load("Prefab/MANAGE/AbilityIdol_member");
            AbilityIdol = (GameObject)Instantiate(Resources.Load("Prefab/MANAGE/AbilityIdol_member"));
            AbilityIdol.transform.SetParent(IdolParent.transform);
           
            AbilityIdol.transform.localPosition = new Vector3((box_x * -1) + 305 * i, 0, 0);
            AbilityIdol.transform.localScale = AbilityIdol_r.transform.localScale;
            // Same name format as the trainee boxes, AbilityIdol/index/number, which SelectBtn
            // splits later.
            AbilityIdol.name = "AbilityIdol/" + i + "/" + IdolsNumbers;
        }
    }

    public void SelectBtn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        foreach (Transform child in IdolParent.transform)
        {
            // The first idol box showing Check_sp[1] is taken; if none is checked, nothing
            // happens.
            if(child.GetComponent<AbilityIdol_member>().Check.sprite== child.GetComponent<AbilityIdol_member>().Check_sp[1])
            {
                Selected_IdolNumber = child.name.Split(sp);
                // Hands the idol number to the ReallyExpulsion panel with Expulsion_N 6, while
                // Selected_IdolNumber keeps it for PlusAbility.
                ReallyExpulsion.Selected_Idol_Number_2 = Selected_IdolNumber[2];
                ReallyExpulsion.Expulsion_N = 6;
                SetReally();
                break;
            }

        }

    }

    public void SetReally()
    {
        GameObject MainPanel, ReallyPanel,ReallyPanel_r;

        // The panel is parented under Main_panel and then given the prefab's local position and
        // scale, which SetParent would otherwise change.
        MainPanel = GameObject.Find("Main_panel");

        ReallyPanel_r = (GameObject)Resources.Load("Prefab/ReallyExpulsion");
        ReallyPanel = (GameObject)Instantiate(Resources.Load("Prefab/ReallyExpulsion"));
        ReallyPanel.transform.SetParent(MainPanel.transform);
        ReallyPanel.transform.localPosition = ReallyPanel_r.transform.localPosition;
        ReallyPanel.transform.localScale = ReallyPanel_r.transform.localScale;


        // Set on both the expel (8) and the transfer (6) paths.
        Trainee_window.PlusIdolAbility = true;
    }

    public void SelectExpulsion_go()
    {
        List_St = null;
        SeleceIdolPanel.SetActive(false);
        // Iterates with the ab field. PlusAbility removes the trainee from the roster but not from
        // SelectAbilityTransfer_list, so the indices stay valid during the loop.
        for (ab=0; ab < SelectAbilityTransfer_list.Count; ab++)
        {
            DebugExtension.DebugLog("SelectAbilityTransfer_list[i]" + SelectAbilityTransfer_list[ab]);
            List_St = List_St + SelectAbilityTransfer_list[ab] + "/";
            // All seven stat strings of the trainee are loaded before PlusAbility parses them.
            sing_Tr = PlayerPrefs.GetString("Char_N_" + SelectAbilityTransfer_list[ab] + "_sing");
            dance_Tr = PlayerPrefs.GetString("Char_N_" + SelectAbilityTransfer_list[ab] + "_dance");
            variety_Tr = PlayerPrefs.GetString("Char_N_" + SelectAbilityTransfer_list[ab] + "_variety");
            act_Tr = PlayerPrefs.GetString("Char_N_" + SelectAbilityTransfer_list[ab] + "_act");
            write_Tr = PlayerPrefs.GetString("Char_N_" + SelectAbilityTransfer_list[ab] + "_write");
            comp_Tr = PlayerPrefs.GetString("Char_N_" + SelectAbilityTransfer_list[ab] + "_comp");
            fan_Tr = PlayerPrefs.GetString("Char_N_" + SelectAbilityTransfer_list[ab] + "_fan");

            PlusAbility();
        }

        Debug_t.text = string.Format("{0}", List_St);
        // Cleared after the merge so a later OK press in transfer mode starts empty.
        SelectAbilityTransfer_list.Clear();

    }

    /// <summary>
    /// Adds half of each of the current trainee's stats to the idol named by
    /// Selected_IdolNumber[2], counts the transfer, and then expels the trainee.
    /// </summary>
    public void PlusAbility()
    {
        DebugExtension.DebugLog(" Selected_IdolNumber[2]" + Selected_IdolNumber[2]);
        sing_Id = PlayerPrefs.GetString("Char_N_" + Selected_IdolNumber[2] + "_sing");
        dance_Id = PlayerPrefs.GetString("Char_N_" + Selected_IdolNumber[2] + "_dance");
        variety_Id = PlayerPrefs.GetString("Char_N_" + Selected_IdolNumber[2] + "_variety");
        act_Id = PlayerPrefs.GetString("Char_N_" + Selected_IdolNumber[2] + "_act");
        write_Id = PlayerPrefs.GetString("Char_N_" + Selected_IdolNumber[2] + "_write");
        comp_Id = PlayerPrefs.GetString("Char_N_" + Selected_IdolNumber[2] + "_comp");
        fan_Id = PlayerPrefs.GetString("Char_N_" + Selected_IdolNumber[2] + "_fan");

        // Halving uses long integer division, so odd values round down: trainee sing 15 and idol
        // sing 40 give 15/2 + 40 = 47. long.Parse throws if a stat string isn't an integer.
        PlayerPrefs.SetString("Char_N_" + Selected_IdolNumber[2] + "_sing", ((long.Parse(sing_Tr)) / 2 + (long.Parse(sing_Id))).ToString());
        PlayerPrefs.SetString("Char_N_" + Selected_IdolNumber[2] + "_dance", ((long.Parse(dance_Tr)) / 2 + (long.Parse(dance_Id))).ToString());
        PlayerPrefs.SetString("Char_N_" + Selected_IdolNumber[2] + "_variety", ((long.Parse(variety_Tr)) / 2 + (long.Parse(variety_Id))).ToString());
        PlayerPrefs.SetString("Char_N_" + Selected_IdolNumber[2] + "_act", ((long.Parse(act_Tr)) / 2 + (long.Parse(act_Id))).ToString());
        PlayerPrefs.SetString("Char_N_" + Selected_IdolNumber[2] + "_write", ((long.Parse(write_Tr)) / 2 + (long.Parse(write_Id))).ToString());
        PlayerPrefs.SetString("Char_N_" + Selected_IdolNumber[2] + "_comp", ((long.Parse(comp_Tr)) / 2 + (long.Parse(comp_Id))).ToString());
        // Fans are parsed as float, as in FindBestTrainee, and truncated before halving; trainee
        // 301 and idol 1000 give 150 + 1000 = 1150.
        float fan_f_tr = float.Parse(fan_Tr);
        float fan_f_id = float.Parse(fan_Id);
        PlayerPrefs.SetString("Char_N_" + Selected_IdolNumber[2] + "_fan", (((long)fan_f_tr) / 2 + ((long)fan_f_id)).ToString());

        PlusAbility_i = PlayerPrefs.GetInt("PlusAbility_i", 0);

        // The counter stops at 100. Once it is there, every later transfer checks the topic flag
        // again.
        if (PlusAbility_i < 100)
        {
            PlusAbility_i++;
            PlayerPrefs.SetInt("PlusAbility_i", PlusAbility_i);
            PlusAbility_i = PlayerPrefs.GetInt("PlusAbility_i", 0);
        }

        if (PlusAbility_i == 100)
        {
            // While Topic_26 is 0, topic 26 is scheduled and InstantNewTopic opens it 5 seconds
            // later.
            int topic = PlayerPrefs.GetInt("Topic_26", 0);
            if (topic == 0)
            {
                NewTopic.NewTopic_N = 26;
                Invoke("InstantNewTopic", 5f);
            }
        }

        // Expulsion then removes the trainee whose stats were just merged.
        TraineeBox.ThisTraineeNumbers = SelectAbilityTransfer_list[ab];
        Debug_t.text = string.Format("{0}PLUSABILITY", List_St);
        Expulsion();
    }

    // Opens the new-topic window of NewTopic.NewTopic_N, as date_controll does (PlusAbility invokes it by name).
    public void InstantNewTopic()
    {
        date_controll.InstantNewTopic();
    }

    public void Btn_Trainee_Plus()
    {     
        // No cap increase is applied past 23 purchases.
        if (PlusTimes < 23)
        {
            // The cap is re-read from storage before the increase. After 3 purchases it is 30 + 15
            // = 45, and it tops out at 30 + 23 × 5 = 145.
            TraineeMaxint = PlayerPrefs.GetInt("TraineeMaxint",30);

            TraineeMaxint += 5;
            PlusTimes++;
            PlayerPrefs.SetInt("TraineeMaxint", TraineeMaxint);
            PlayerPrefs.SetInt("PlusTimes", PlusTimes);
            SetNumofTrainee_T();
            
        }
        if (PlusTimes == 23)
        {
            Trainee_Plus_Btn.SetActive(false);
        }
    }

    public void BuyOrnot()
    {
        // Marks this purchase type (6) for the BUYORNOT panel.
        BuyOrNot_controll.BuyOrNot_N = 6;
        // The currency index follows which price SetNumofTrainee_T left nonzero: 0 for Plus_living
        // and 1 for Plus_alone.
        if (Plus_living > 0)
        {
            BuyOrNot_controll.MonOrGem_i = 0;
        }
        if (Plus_alone > 0)
        {
            BuyOrNot_controll.MonOrGem_i = 1;
        }
       
        // Both amounts are passed, and the unused one is 0.
        BuyOrNot_controll.Amount_living = Plus_living;
        BuyOrNot_controll.Amount_alone = Plus_alone;
        GameObject BuyOrNotPanel, BuyOrNotPanel_r;
        GameObject MainPanel = GameObject.Find("Main_panel");

        // The panel gets the prefab's local position and scale after parenting, the same way as in
        // SetReally.
        BuyOrNotPanel_r = (GameObject)Resources.Load("Prefab/BUYORNOT");
        BuyOrNotPanel = (GameObject)Instantiate(Resources.Load("Prefab/BUYORNOT"));
        BuyOrNotPanel.transform.SetParent(MainPanel.transform);
        BuyOrNotPanel.transform.localPosition = BuyOrNotPanel_r.transform.localPosition;
        BuyOrNotPanel.transform.localScale = BuyOrNotPanel_r.transform.localScale;

    }

    /// <summary>
    /// Writes Plus_living into Plus_price_t split into unit groups, with suffixes from
    /// Money_controll (man_s, eok_s, jo_s) followed by text_controll.G_text.
    /// </summary>
    public void money_text()
    {
        
        // Language codes 1, 4, 5 and 6 group by powers of 10,000 (10^4, 10^8, 10^12); every other
        // code groups by powers of 1,000 (10^3, 10^6, 10^9).
        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {
            // These are remainders below each group boundary: jo / 10^8 gives the 10^8 group, eok
            // / 10^4 the 10^4 group, and man the last four digits. C# % keeps the sign of the
            // dividend, so the negative branches multiply the lower groups by -1.
            long jo = (Plus_living % 1000000000000);
            long eok = (Plus_living % 100000000);
            long man = (Plus_living % 10000);
            long dan = (Plus_living % 1);

            if (Plus_living < 0)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
                Plus_price_t.GetComponent<Text>().color = new Color32(255, 0, 0, 255);
            }

            // Within each range the zero checks run in order, and a later match overwrites earlier
            // text, so the format with the most trailing zero groups wins.
            if (Plus_living <= -1000000000000)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
                if (man == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", Plus_living / 1000000000000, Money_controll.jo_s, (jo / 100000000) * -1, Money_controll.eok_s, (eok / 10000) * -1, Money_controll.man_s, text_controll.G_text);
                }
                if (eok == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", Plus_living / 1000000000000, Money_controll.jo_s, (jo / 100000000) * -1, Money_controll.eok_s, text_controll.G_text);

                }
                if (jo == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1}{2}", Plus_living / 1000000000000, Money_controll.jo_s, text_controll.G_text);

                }
                if (man != 0 && eok != 0 && jo != 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", Plus_living / 1000000000000, Money_controll.jo_s, (jo / 100000000) * -1, Money_controll.eok_s, (eok / 10000) * -1, Money_controll.man_s, man * -1, text_controll.G_text);
                }
            }
            if (Plus_living > -1000000000000 && Plus_living <= -100000000)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
                if (man == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", Plus_living / 100000000, Money_controll.eok_s, (eok / 10000) * -1, Money_controll.man_s, text_controll.G_text);


                }
                if (eok == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1}{2}", Plus_living / 100000000, Money_controll.eok_s, text_controll.G_text);

                }
                if (man != 0 && eok != 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", Plus_living / 100000000, Money_controll.eok_s, (eok / 10000) * -1, Money_controll.man_s, man * -1, text_controll.G_text);

                }
            }
            if (Plus_living > -100000000 && Plus_living <= -10000)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
                if (man == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1}{2}", Plus_living / 10000, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3}", Plus_living / 10000, Money_controll.man_s, man * -1, text_controll.G_text);
                }
            }
            if (0 > Plus_living && Plus_living > -10000)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
                Plus_price_t.text = string.Format("{0:n0}{1}", Plus_living, text_controll.G_text);
            }

            // PlusTimes 10 gives 10^14, where jo, eok and man are all 0. The man, eok and jo
            // checks each overwrite the text, and the last one leaves 100 followed by jo_s and
            // G_text.
            if (Plus_living >= 1000000000000)
            {
                // In this language group every nonnegative range plays yeah(), so each call with a
                // nonnegative price plays a sound.
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
                if (man == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", Plus_living / 1000000000000, Money_controll.jo_s, jo / 100000000, Money_controll.eok_s, eok / 10000, Money_controll.man_s, text_controll.G_text);
                }
                if (eok == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", Plus_living / 1000000000000, Money_controll.jo_s, jo / 100000000, Money_controll.eok_s, text_controll.G_text);

                }
                if (jo == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1}{2}", Plus_living / 1000000000000, Money_controll.jo_s, text_controll.G_text);

                }
                if (man != 0 && eok != 0 && jo != 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", Plus_living / 1000000000000, Money_controll.jo_s, jo / 100000000, Money_controll.eok_s, eok / 10000, Money_controll.man_s, man, text_controll.G_text);
                }
            }
            if (Plus_living < 1000000000000 && Plus_living >= 100000000)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
                if (man == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", Plus_living / 100000000, Money_controll.eok_s, eok / 10000, Money_controll.man_s, text_controll.G_text);


                }
                if (eok == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1}{2}", Plus_living / 100000000, Money_controll.eok_s, text_controll.G_text);

                }
                if (man != 0 && eok != 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", Plus_living / 100000000, Money_controll.eok_s, eok / 10000, Money_controll.man_s, man, text_controll.G_text);

                }
            }
            // For example, 25,000 gives man = 5,000, which isn't zero, so the text is 2, then
            // man_s, then 5,000.
            if (Plus_living < 100000000 && Plus_living >= 10000)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
                if (man == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1}{2}", Plus_living / 10000, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3}", Plus_living / 10000, Money_controll.man_s, man, text_controll.G_text);
                }
            }
            // Values under one group unit are shown as they are.
            if (Plus_living >= 0 && Plus_living < 10000)
            {
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
                Plus_price_t.text = string.Format("{0:n0}{1}", Plus_living, text_controll.G_text);
            }

        }

        else
        {
            // Refreshes setting_controll.lang_int from storage; the check above only uses the new
            // value on the next call.
            setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
            // Same remainder scheme at powers of 1,000: jo / 10^6, eok / 10^3, and man as the last
            // three digits.
            long jo = (Plus_living % 1000000000);
            long eok = (Plus_living % 1000000);
            long man = (Plus_living % 1000);
            long dan = (Plus_living % 1);

            if (Plus_living <= -1000000000)
            {
                if (man == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", Plus_living / 1000000000, Money_controll.jo_s, jo / 1000000, Money_controll.eok_s, eok / 1000, Money_controll.man_s, text_controll.G_text);

                }
                if (eok == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", Plus_living / 1000000000, Money_controll.jo_s, jo / 1000000, Money_controll.eok_s, text_controll.G_text);

                }
                if (jo == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1}{2}", Plus_living / 1000000000, Money_controll.jo_s, text_controll.G_text);

                }
                if (man != 0 && eok != 0 && jo != 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", Plus_living / 1000000000, Money_controll.jo_s, jo / 1000000, Money_controll.eok_s, eok / 1000, Money_controll.man_s, man, text_controll.G_text);
                }
            }
            if (Plus_living > -1000000000 && Plus_living <= -1000000)
            {
                if (man == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", Plus_living / 1000000, Money_controll.eok_s, (eok / 1000) * -1, Money_controll.man_s, text_controll.G_text);

                }
                if (eok == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1}{2}", Plus_living / 1000000, Money_controll.eok_s, text_controll.G_text);

                }
                if (man != 0 && eok != 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", Plus_living / 1000000, Money_controll.eok_s, (eok / 1000) * -1, Money_controll.man_s, man * -1, text_controll.G_text);

                }
            }
            if (Plus_living > -1000000 && Plus_living <= -1000)
            {
                if (man == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1}{2}", Plus_living / 1000, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3}", Plus_living / 1000, Money_controll.man_s, man * -1, text_controll.G_text);
                }
            }
            if (0 > Plus_living && Plus_living > -1000)
            {
                Plus_price_t.text = string.Format("{0:n0}{1}", Plus_living, text_controll.G_text);
            }

            // In this grouping 10^14 is 100,000 units of 10^9 with every remainder zero, so the jo
            // check leaves 100,000 followed by jo_s and G_text.
            if (Plus_living >= 1000000000)
            {
                if (man == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", Plus_living / 1000000000, Money_controll.jo_s, jo / 1000000, Money_controll.eok_s, eok / 1000, Money_controll.man_s, text_controll.G_text);
                }
                if (eok == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", Plus_living / 1000000000, Money_controll.jo_s, jo / 1000000, Money_controll.eok_s, text_controll.G_text);

                }
                if (jo == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1}{2}", Plus_living / 1000000000, Money_controll.jo_s, text_controll.G_text);

                }
                if (man != 0 && eok != 0 && jo != 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", Plus_living / 1000000000, Money_controll.jo_s, jo / 1000000, Money_controll.eok_s, eok / 1000, Money_controll.man_s, man, text_controll.G_text);
                }
            }
            if (Plus_living < 1000000000 && Plus_living >= 1000000)
            {
                if (man == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", Plus_living / 1000000, Money_controll.eok_s, eok / 1000, Money_controll.man_s, text_controll.G_text);

                }
                if (eok == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1}{2}", Plus_living / 1000000, Money_controll.eok_s, text_controll.G_text);

                }
                if (man != 0 && eok != 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", Plus_living / 1000000, Money_controll.eok_s, eok / 1000, Money_controll.man_s, man, text_controll.G_text);

                }
            }
            if (Plus_living < 1000000 && Plus_living >= 1000)
            {
                if (man == 0)
                {
                    Plus_price_t.text = string.Format("{0:n0}{1}{2}", Plus_living / 1000, Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    Plus_price_t.text = string.Format("{0:n0}{1} {2:n0}{3}", Plus_living / 1000, Money_controll.man_s, man, text_controll.G_text);
                }
            }
            // Prices under 1,000 are shown as they are.
            if (Plus_living >= 0 && Plus_living < 1000)
            {
                Plus_price_t.text = string.Format("{0:n0}{1}", Plus_living, text_controll.G_text);
            }
        }

        // With either grouping, a negative price turns the text red and plays fail().
        if (Plus_living < 0)
        {
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().fail();
            Plus_price_t.GetComponent<Text>().color = new Color32(255, 0, 0, 255);
        }

    }
}
