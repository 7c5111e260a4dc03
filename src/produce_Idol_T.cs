/*
 * Drives one selectable teacher row on the production screen for one major: vocal, dance, lyrics
 * or composition, picked by the number after '/' in the GameObject name. On Start the row reads
 * the stored hair and clothing IDs of the idol whose number ProducingIdol_controll holds for that
 * major, and draws the portrait. It then prices the offer by mapping that idol's score to a cost
 * and a bonus, which are kept in static fields. Clicking toggles the choice: selecting adds the
 * cost to Producing_controll.budget_total and the bonus to the matching score, and deselecting
 * subtracts both. After either change,
 * ProducingIdol_controll._Producing_controll.abilty_sco_Controll() is called. During the tutorial,
 * selection is accepted only at set steps, and static flags shared by the rows decide when the
 * next-step arrow appears.
 */
using UnityEngine;
using UnityEngine.UI;

public class produce_Idol_T : MonoBehaviour
{
    /// <summary>
    /// Portrait layers filled by setImg: head gets the hair sprite, clo the upper clothing sprite,
    /// and leg1 and leg2 both get the same '_d' clothing sprite.
    /// </summary>
    public Image head, clo, leg1, leg2;
    /// <summary>
    /// Overlay layers for special hair and clothing. Each needs an Animator component, because
    /// setImg turns it on or off to switch between an animated look and a still sprite.
    /// </summary>
    public Image SpHair, SpClo;
    /// <summary>
    /// Two checkbox sprites: index 0 means unselected and index 1 means selected. SelectBtn reads
    /// the row's state by comparing ChckBox.sprite against these two references, so the sprite is
    /// the only record of whether this row is chosen.
    /// </summary>
    public Sprite[] check_sp;

    public Image ChckBox;
    /// <summary>
    /// Marker shown while the row is selected. Start hides it, the four select methods show it, and
    /// deselection in SelectBtn hides it again.
    /// </summary>
    public GameObject RedLine;

    public Image Major_Icon;
    /// <summary>
    /// Icons indexed by Major_N_pv, so the array needs an entry for each index from 0 to 3, in the
    /// order vocal, dance, lyrics, composition that SetData uses.
    /// </summary>
    public Sprite[] Major_sp;
    /// <summary>
    /// Major index parsed from the object name. It decides which idol is shown, which price table
    /// result is used and which score a click changes.
    /// </summary>
    int Major_N_pv;

    /// <summary>
    /// Cost of each major's teacher, written by the SetAbilityRank methods. These are static, so
    /// every row of the same major shares one value and the last row to run SetData sets it. A
    /// click adds or subtracts whatever value is current at the moment of the click.
    /// </summary>
    public static long Budget_Idol_vocal_T, Budget_Idol_dance_T, Budget_Idol_lyric_T, Budget_Idol_comp_T;
    /// <summary>
    /// Bonus points a selection adds to the matching Producing_controll score; set by the same tier
    /// tables as the costs.
    /// </summary>
    public static long Plus_Idol_vocal_T, Plus_Idol_dance_T, Plus_Idol_lyric_T, Plus_Idol_comp_T;

    /// <summary>
    /// Labels for the cost (with text_controll.G_text appended) and for the bonus, both formatted
    /// with thousands grouping.
    /// </summary>
    public Text Budget_t, Point_t;

    /// <summary>
    /// Parts of the GameObject name split at '/'; only element 1 is read.
    /// </summary>
    string[] Name_N;

    /// <summary>
    /// Per-major selection flags. The select methods set them true and deselection in SelectBtn
    /// sets them false.
    /// </summary>
    public static bool Idol_vocal_T_Select, Idol_dance_T_Select, Idol_lyric_T_Select, Idol_comp_T_Select;

    /// <summary>
    /// Default hair and clothing IDs taken from the MainPlayerprefs tables. setImg compares them
    /// with HairID and CloID to choose between the default art and the idol art.
    /// </summary>
    string BasicHairID, BasicCloID;
    /// <summary>
    /// IDs used to build the idol art path when the stored look differs from the default.
    /// </summary>
    string NewHairID, NewCloID;
    /// <summary>
    /// Stored hair and clothing IDs, used only in the comparison against the default IDs.
    /// </summary>
    string HairID, CloID;
    /// <summary>
    /// Special overlay IDs. setImg treats an empty string as "no overlay" and shows the transparent
    /// sprite.
    /// </summary>
    string SpHairID, SpCloID;

    /// <summary>
    /// Number of the idol chosen as teacher for each major, parsed at selection time from the
    /// ProducingIdol_controll number strings.
    /// </summary>
    public static int SelectedIdolTeacher_vocal_N, SelectedIdolTeacher_dance_N, SelectedIdolTeacher_lyric_N, SelectedIdolTeacher_comp_N;

    // Start is called before the first frame update
    void Start()
    {
        // Calls the text controller found by name first, before this row writes any of its labels.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        // Every row starts unselected. SelectBtn depends on this sprite being check_sp[0] to treat
        // the first click as a selection.
        ChckBox.sprite = check_sp[0];
        RedLine.SetActive(false);
        // For a name like "Row/2", Name_N becomes {"Row", "2"} and Major_N_pv becomes 2. A name
        // without '/' makes Name_N[1] throw IndexOutOfRangeException, and a non-numeric part makes
        // int.Parse throw FormatException.
        Name_N = name.Split('/');
        Major_N_pv = int.Parse(Name_N[1]);
        // SetData must run after Major_N_pv is parsed, because the icon and every branch inside it
        // are keyed on that value.
        SetData();
    }//-------------

    /// <summary>
    /// Loads the look and the price for this row's idol, then draws it. The four branches do the
    /// same steps and differ only in which ProducingIdol_controll number they read and which
    /// SetAbilityRank method they call. The same number string serves both as the PlayerPrefs key
    /// suffix and, once parsed, as the index into the default tables.
    /// </summary>
    public void SetData()
    {
        Major_Icon.sprite = Major_sp[Major_N_pv];

        if (Major_N_pv == 0)
        {
            // For number "3" the keys read are "IdolHair3" and "IdolClo3". A missing key returns
            // an empty string here.
            HairID = PlayerPrefs.GetString("IdolHair" + ProducingIdol_controll.BestVocal_Number);
            CloID = PlayerPrefs.GetString("IdolClo" + ProducingIdol_controll.BestVocal_Number);

            SpHairID = PlayerPrefs.GetString("IdolSpHair" + ProducingIdol_controll.BestVocal_Number, null);
            SpCloID = PlayerPrefs.GetString("IdolSpClo" + ProducingIdol_controll.BestVocal_Number, null);

            // int.Parse needs the stored number to be numeric, and the result must be a valid
            // index into both MainPlayerprefs default tables.
            BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(ProducingIdol_controll.BestVocal_Number)];
            BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(ProducingIdol_controll.BestVocal_Number)];

            // Read on every call but used only when the stored ID differs from the default (see
            // setImg).
            NewHairID = PlayerPrefs.GetString("NewHair" + ProducingIdol_controll.BestVocal_Number);
            NewCloID = PlayerPrefs.GetString("NewClo" + ProducingIdol_controll.BestVocal_Number);

            // Prices the offer from the same idol's score and writes both labels before the
            // portrait is drawn.
            SetAbilityRank_vocal();
        }//-------

        // Dance follows the same steps as vocal, keyed on BestDancer_Number.
        if (Major_N_pv == 1)
        {
            HairID = PlayerPrefs.GetString("IdolHair" + ProducingIdol_controll.BestDancer_Number);
            CloID = PlayerPrefs.GetString("IdolClo" + ProducingIdol_controll.BestDancer_Number);

            SpHairID = PlayerPrefs.GetString("IdolSpHair" + ProducingIdol_controll.BestDancer_Number, null);
            SpCloID = PlayerPrefs.GetString("IdolSpClo" + ProducingIdol_controll.BestDancer_Number, null);

            BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(ProducingIdol_controll.BestDancer_Number)];
            BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(ProducingIdol_controll.BestDancer_Number)];

            NewHairID = PlayerPrefs.GetString("NewHair" + ProducingIdol_controll.BestDancer_Number);
            NewCloID = PlayerPrefs.GetString("NewClo" + ProducingIdol_controll.BestDancer_Number);

            SetAbilityRank_dance();
        }//-------

        // Lyrics follows the same steps, keyed on BestWriter_Number.
        if (Major_N_pv == 2)
        {
            HairID = PlayerPrefs.GetString("IdolHair" + ProducingIdol_controll.BestWriter_Number);
            CloID = PlayerPrefs.GetString("IdolClo" + ProducingIdol_controll.BestWriter_Number);

            SpHairID = PlayerPrefs.GetString("IdolSpHair" + ProducingIdol_controll.BestWriter_Number, null);
            SpCloID = PlayerPrefs.GetString("IdolSpClo" + ProducingIdol_controll.BestWriter_Number, null);

            BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(ProducingIdol_controll.BestWriter_Number)];
            BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(ProducingIdol_controll.BestWriter_Number)];

            NewHairID = PlayerPrefs.GetString("NewHair" + ProducingIdol_controll.BestWriter_Number);
            NewCloID = PlayerPrefs.GetString("NewClo" + ProducingIdol_controll.BestWriter_Number);

            SetAbilityRank_lyric();
        }//-------

        // Composition follows the same steps, keyed on BestComposer_Number.
        if (Major_N_pv == 3)
        {
            HairID = PlayerPrefs.GetString("IdolHair" + ProducingIdol_controll.BestComposer_Number);
            CloID = PlayerPrefs.GetString("IdolClo" + ProducingIdol_controll.BestComposer_Number);

            SpHairID = PlayerPrefs.GetString("IdolSpHair" + ProducingIdol_controll.BestComposer_Number, null);
            SpCloID = PlayerPrefs.GetString("IdolSpClo" + ProducingIdol_controll.BestComposer_Number, null);

            BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(ProducingIdol_controll.BestComposer_Number)];
            BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(ProducingIdol_controll.BestComposer_Number)];

            NewHairID = PlayerPrefs.GetString("NewHair" + ProducingIdol_controll.BestComposer_Number);
            NewCloID = PlayerPrefs.GetString("NewClo" + ProducingIdol_controll.BestComposer_Number);

            SetAbilityRank_comp();
        }//-------

        // Drawing comes last, so the portrait shows the ID fields just set above.
        setImg();
    }//------------

    /// <summary>
    /// Builds the portrait from Resources paths. For hair and for clothing, the Trains folder with
    /// the default ID is used when the stored ID equals the default; otherwise the Idols folder
    /// with the New ID is used. The suffix '_b' is for hair, '_a' for upper clothing and '_d' for
    /// the legs. Resources.Load returns null for a path that does not exist, and that null is
    /// assigned to the Image.
    /// </summary>
    public void setImg()
    {
        // Example: with default "h1" and stored "h1", Character/Trains/Train_hair/h1_b is loaded.
        // With a stored "h7", the art named by NewHairID is loaded instead, whatever that value
        // is.
        if (BasicHairID == HairID)
        {
            head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        }//---
        else
        {
            head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }//---

        if (BasicCloID == CloID)
        {
            clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_a");
            // Both legs take the same '_d' sprite, so a single asset serves the two leg images.
            leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
            leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
        }//---
        else
        {
            clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_a");
            leg1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
            leg2.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
        }//---

        // A non-empty ID selects either an animation or a still sprite. An empty ID falls to the
        // transparent branch below.
        if (SpHairID.Length > 0)
        {
            // Only these two hair IDs are animated. The Animator is enabled and given the
            // controller of the same name from the Anim folder. The 'as' cast gives null if the
            // loaded asset is not a RuntimeAnimatorController.
            if (SpHairID == "Sh_co_3" || SpHairID == "Sh_p_3")
            {//------애니메이션
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Character/Idols/Sp_Hair/Anim/" + SpHairID) as RuntimeAnimatorController;
            }//---

            // The Animator is switched off before a still sprite is set, which undoes an animated
            // setting from an earlier call. setImg is public and can run again on the same row.
            if (SpHairID != "Sh_co_3" && SpHairID != "Sh_p_3")
            {//--------사진
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHairID + "_b");  
            }//------
        }//---
        else
        {
            SpHair.GetComponent<Animator>().enabled = false;
            // A blank overlay is made with a transparent sprite, so the layer stays in place but
            // shows nothing.
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant"); 
        }//---

        if (SpCloID.Length > 0)
        {
            // Only this clothing ID is animated. Every other non-empty ID loads a still '_a'
            // sprite from Sp_Clo.
            if (SpCloID == "Sc_co_0")
            {
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Character/Idols/Sp_Clo/Anim/" + SpCloID) as RuntimeAnimatorController;
            }//---
            else
            {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpCloID+"_a");
            }//---
        }//---
        else
        {
            // Same blank handling as the hair overlay: the Animator is off and the transparent
            // sprite is set.
            SpClo.GetComponent<Animator>().enabled = false;
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }//---
    }//-------

    /// <summary>
    /// Applies a vocal selection. Example: with budget_total at 1,000,000 and a teacher priced at
    /// 180,000 with bonus 110, budget_total becomes 1,180,000 and vocal_Sco rises by 110.
    /// abilty_sco_Controll runs after both changes, so it sees the new totals.
    /// </summary>
    public void Vocal()
    {//------
        Idol_vocal_T_Select = true;
        Producing_controll.budget_total = Producing_controll.budget_total + Budget_Idol_vocal_T;
        Producing_controll.vocal_Sco = Producing_controll.vocal_Sco + Plus_Idol_vocal_T;//--
        ProducingIdol_controll._Producing_controll.abilty_sco_Controll();

        // Records which idol was chosen. Deselection in SelectBtn does not clear this value, so
        // read it together with Idol_vocal_T_Select.
        SelectedIdolTeacher_vocal_N = int.Parse(ProducingIdol_controll.BestVocal_Number);

        // Count of vocal teachers chosen. SelectBtn decrements it on deselection, so each
        // selection must be matched by at most one deselection.
        Producing_controll.NumofVocalT++;
        // Switching the sprite is what makes the next SelectBtn click take the deselect path.
        ChckBox.sprite = check_sp[1];
        RedLine.SetActive(true);
    }//-------------
    /// <summary>
    /// Dance version of Vocal, with the same order of steps, applied to dance_Sco and NumofDanceT.
    /// </summary>
    public void Dance()
    {//------
        Idol_dance_T_Select = true;
        Producing_controll.budget_total = Producing_controll.budget_total + Budget_Idol_dance_T;
        Producing_controll.dance_Sco = Producing_controll.dance_Sco + Plus_Idol_dance_T;//--
        ProducingIdol_controll._Producing_controll.abilty_sco_Controll();

        SelectedIdolTeacher_dance_N = int.Parse(ProducingIdol_controll.BestDancer_Number);

        Producing_controll.NumofDanceT++;
        ChckBox.sprite = check_sp[1];
        RedLine.SetActive(true);
    }//------------
    /// <summary>
    /// Lyrics version of Vocal, applied to lyr_Sco and NumofLyricT.
    /// </summary>
    public void Lyric()
    {//------ 
        Idol_lyric_T_Select = true;
        Producing_controll.budget_total = Producing_controll.budget_total + Budget_Idol_lyric_T;
        Producing_controll.lyr_Sco = Producing_controll.lyr_Sco + Plus_Idol_lyric_T;//--
        ProducingIdol_controll._Producing_controll.abilty_sco_Controll();

        SelectedIdolTeacher_lyric_N = int.Parse(ProducingIdol_controll.BestWriter_Number);
        
        Producing_controll.NumofLyricT++;
        ChckBox.sprite = check_sp[1];
        RedLine.SetActive(true);
    }//--------------
    /// <summary>
    /// Composition version of Vocal, applied to com_Sco and NumofCompT.
    /// </summary>
    public void Comp()
    {//------
        Idol_comp_T_Select = true;
        Producing_controll.budget_total = Producing_controll.budget_total + Budget_Idol_comp_T;
        Producing_controll.com_Sco = Producing_controll.com_Sco + Plus_Idol_comp_T;//--
        ProducingIdol_controll._Producing_controll.abilty_sco_Controll();

        SelectedIdolTeacher_comp_N = int.Parse(ProducingIdol_controll.BestComposer_Number);
        
        Producing_controll.NumofCompT++;
        ChckBox.sprite = check_sp[1];
        RedLine.SetActive(true);
    }//-----------
    /// <summary>
    /// Click handler that toggles this row. An unselected row (check_sp[0]) is selected through
    /// Vocal, Dance, Lyric or Comp. A selected row (check_sp[1]) is reverted by subtracting the
    /// static cost and bonus. If the sprite matches neither, the click only plays the sound and
    /// sets BudgetArrow.
    /// </summary>
    public void SelectBtn()
    {//-------
        // The click sound plays on every call, even when the tutorial blocks the selection.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Producing_controll.BudgetArrow = true;//----생산 예산 수정 됫을때 화살표 표시 하기 위해
        // The major is parsed again from the name on each click, so it always follows the object's
        // current name.
        Name_N = name.Split('/');
        Major_N_pv = int.Parse(Name_N[1]);

        if (ChckBox.sprite == check_sp[0])
        {//-----

            if (Major_N_pv == 0)
            {
                // Tutorial_N == 0 marks the tutorial. There, vocal and dance can be picked only at
                // step 53. At any other tutorial step neither this block nor the next one runs, so
                // the budget and scores stay unchanged.
                if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 53)
                {//-----
                    // Static flag shared by every row. The dance row sets its own half, and
                    // whichever of the pair is picked second triggers the blue arrow.
                    Tutorial_vocal = true;

                    // The flags are never cleared in this class. Reselecting after a deselect
                    // calls TutorialSetBlueArrow again, and that call first removes the old arrow.
                    if (Tutorial_vocal == true && Tutorial_dance == true)
                    {//-
                        TutorialSetBlueArrow();
                    }//--

                    Vocal();
                }//-----
                // Outside the tutorial the selection goes through with no step check.
                if (Tutorial_controll.Tutorial_N != 0)
                {
                    Vocal();
                }
            }//------

            if (Major_N_pv == 1)
            {
                if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 53)
                {//-----
                    Tutorial_dance = true;

                    if (Tutorial_vocal == true && Tutorial_dance == true)
                    {//--
                        TutorialSetBlueArrow();
                    }//--

                    Dance();
                }//----
                if (Tutorial_controll.Tutorial_N != 0)
                {
                    Dance();
                }
            }//-------

            if (Major_N_pv == 2)
            {
                // Lyrics and composition are the pair accepted at tutorial step 54.
                if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 54)
                {//-------
                    // Half of the step-54 pair; the composition row sets the other half.
                    Tutorial_lyric = true;

                    if (Tutorial_lyric == true && Tutorial_comp == true)
                    {//-
                        TutorialSetBlueArrow();
                    }//--

                    Lyric();
                }//-----
                if (Tutorial_controll.Tutorial_N != 0)
                {
                    Lyric();
                }
            }//-------

            if (Major_N_pv == 3)
            {
                if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 54)
                {
                    // Completes the step-54 pair when the lyrics flag is already set.
                    Tutorial_comp = true;
                    
                    if (Tutorial_lyric == true && Tutorial_comp == true)
                    {//-
                        TutorialSetBlueArrow();
                    }//--

                    Comp();
                }//--------
                if (Tutorial_controll.Tutorial_N != 0)
                {
                    Comp();
                }
            }//--------
        }//------

        else if (ChckBox.sprite == check_sp[1])
        {//----------
            // Deselection has no tutorial check. It subtracts the static cost and bonus as they
            // stand now, so the amounts taken off match the amounts added only if SetData has not
            // changed them for this major in between.
            ChckBox.sprite = check_sp[0];
            RedLine.SetActive(false);

            if (Major_N_pv == 0)
            {//---------
                Idol_vocal_T_Select = false;
                Producing_controll.budget_total = Producing_controll.budget_total - Budget_Idol_vocal_T;
                Producing_controll.vocal_Sco = Producing_controll.vocal_Sco - Plus_Idol_vocal_T;
                // Called after both totals are reverted, so the refresh sees the reduced values.
                ProducingIdol_controll._Producing_controll.abilty_sco_Controll();
                Producing_controll.NumofVocalT--;
            }//----


            if (Major_N_pv == 1)
            {//---------
                Idol_dance_T_Select = false;
                Producing_controll.budget_total = Producing_controll.budget_total - Budget_Idol_dance_T;
                Producing_controll.dance_Sco = Producing_controll.dance_Sco - Plus_Idol_dance_T;
                // Same refresh order for dance: totals first, then abilty_sco_Controll.
                ProducingIdol_controll._Producing_controll.abilty_sco_Controll();
                Producing_controll.NumofDanceT--;
            }//----

            if (Major_N_pv == 2)
            {//---------
                Idol_lyric_T_Select = false;
                Producing_controll.budget_total = Producing_controll.budget_total - Budget_Idol_lyric_T;
                Producing_controll.lyr_Sco = Producing_controll.lyr_Sco - Plus_Idol_lyric_T;
                // Same refresh order for lyrics.
                ProducingIdol_controll._Producing_controll.abilty_sco_Controll();
                Producing_controll.NumofLyricT--;
            }//----

            if (Major_N_pv == 3)
            {//---------
                Idol_comp_T_Select = false;
                Producing_controll.budget_total = Producing_controll.budget_total - Budget_Idol_comp_T;
                Producing_controll.com_Sco = Producing_controll.com_Sco - Plus_Idol_comp_T;
                // Same refresh order for composition.
                ProducingIdol_controll._Producing_controll.abilty_sco_Controll();
                Producing_controll.NumofCompT--;
            }//----
        }//---------
    }//--------

    /// <summary>
    /// Static, so any row can call it without an instance. It removes earlier arrow clones under
    /// Money_panel, creates a new arrow through TUTORIAL at a fixed local position, moves the
    /// tutorial's gray panel to the back of TUTORIAL(Clone), and adds one TUTO_pro_next object if
    /// none is found.
    /// </summary>
    public static void TutorialSetBlueArrow()
    {//튜토리얼중 현재 스탭에 맞는 생산자를 모두 선택했을때 파란색 화살표 표시함
        // Destroy is deferred to the end of the frame, so removing children inside this loop does
        // not disturb the enumeration over the transform.
        foreach (Transform tran in GameObject.Find("Money_panel").transform)
        {// 이전의 파란색 화살표가 있으면 제거
            if (tran.name == "Tuto_arrow(Clone)")
            {
                Destroy(tran.gameObject);
            }
        }//-------------

        // The arrow is read from TUTORIAL.TutorialArrow right after InstantBlueArrow, so that call
        // must leave the field assigned.
        TUTORIAL.InstantBlueArrow();
        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(560, -1321, 0);
        
        TUTORIAL tutorial = GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>();
        // Reparenting and then SetAsFirstSibling puts the gray panel first among TUTORIAL(Clone)'s
        // children. Unity UI draws that first child beneath its siblings.
        tutorial.Gray_panel.transform.SetParent(GameObject.Find("TUTORIAL(Clone)").transform);
        tutorial.Gray_panel.transform.SetAsFirstSibling();
        tutorial.Gray_panel.SetActive(true);

        // GameObject.Find only sees active objects, so this check stops a duplicate only while the
        // existing button is active.
        if (!GameObject.Find("TUTO_pro_next(Clone)"))
        {
            GameObject panel = GameObject.Find("TUTORIAL(Clone)");
            GameObject obj;
            GameObject obje;

            // obje is the prefab asset itself, loaded only so its scale can be read.
            obje = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_pro_next");
            obj = Instantiate(Resources.Load<GameObject>("Prefab/TUTORIAL/TUTO_pro_next"));
            // Setting transform.parent keeps the world transform, which can change the local
            // scale. Copying the prefab's localScale afterwards restores the size it was authored
            // with.
            obj.transform.parent = panel.transform;
            obj.transform.localPosition = new Vector3(590, -1484, 0);
            obj.transform.localScale = obje.transform.localScale;
        }//------
    }//------튜토

    /// <summary>
    /// Maps the vocal idol's score (the first entry of BestVocal_list) to a teacher cost and bonus
    /// by tier. Each tier covers [low, high), so a boundary value goes to the higher tier: 999
    /// gives 180,000 and 110, while 1000 gives 1,300,000 and 350. Scores of 10,000,000,000 and
    /// above take the top tier. A negative score matches no tier and leaves both statics at their
    /// previous values, which are 0 if never set.
    /// </summary>
    public void SetAbilityRank_vocal()
    {//-----
        // The collection must hold at least one entry, because [0] throws when it is empty.
        long pv_score = ProducingIdol_controll.BestVocal_list[0];

        if (pv_score >= 0 && pv_score < 100)
        {//-----
            Budget_Idol_vocal_T = 50000;
            Plus_Idol_vocal_T = 25;
        }//---

        if (pv_score >= 100 && pv_score < 500)
        {//-----
            Budget_Idol_vocal_T = 90000;
            Plus_Idol_vocal_T = 50;
        }//---

        if (pv_score >= 500 && pv_score < 1000)
        {//-----
            Budget_Idol_vocal_T = 180000;
            Plus_Idol_vocal_T = 110;
        }//--------

        // The cost rises sharply here: from 180,000 in the tier below to 1,300,000, while the
        // bonus goes from 110 to 350.
        if (pv_score >= 1000 && pv_score < 5000)
        {//-----
            Budget_Idol_vocal_T = 1300000;
            Plus_Idol_vocal_T = 350;
        }//--------

        if (pv_score >= 5000 && pv_score < 10000)
        {//-----
            Budget_Idol_vocal_T = 2800000;
            Plus_Idol_vocal_T = 500;
        }//--------

        if (pv_score >= 10000 && pv_score < 30000)
        {//-----
            Budget_Idol_vocal_T = 3200000;
            Plus_Idol_vocal_T = 1500;
        }//--------

        if (pv_score >= 30000 && pv_score < 50000)
        {//-----
            Budget_Idol_vocal_T = 4500000;
            Plus_Idol_vocal_T = 2300;
        }//--------

        if (pv_score >= 50000 && pv_score < 100000)
        {//-----
            Budget_Idol_vocal_T = 5000000;
            Plus_Idol_vocal_T = 3300;
        }//--------

        if (pv_score >= 100000 && pv_score < 200000)
        {//-----
            Budget_Idol_vocal_T = 5800000;
            Plus_Idol_vocal_T = 7700;
        }//--------
        if (pv_score >= 200000 && pv_score < 500000)
        {//-----
            Budget_Idol_vocal_T = 6300000;
            Plus_Idol_vocal_T = 15000;
        }//--------

        if (pv_score >= 500000 && pv_score < 1000000)
        {//-----
            Budget_Idol_vocal_T = 7000000;
            Plus_Idol_vocal_T = 17000;
        }//--------

        if (pv_score >= 1000000 && pv_score < 3000000)
        {//-----
            Budget_Idol_vocal_T = 8000000;
            Plus_Idol_vocal_T = 20000;
        }//--------

        if (pv_score >= 3000000 && pv_score < 5000000)
        {//-----
            Budget_Idol_vocal_T = 9000000;
            Plus_Idol_vocal_T = 30000;
        }//--------

        if (pv_score >= 5000000 && pv_score < 10000000)
        {//-----
            Budget_Idol_vocal_T = 10000000;
            Plus_Idol_vocal_T = 44000;
        }//--------

        if (pv_score >= 10000000 && pv_score < 20000000)
        {//-----
            Budget_Idol_vocal_T = 15000000;
            Plus_Idol_vocal_T = 90000;
        }//--------

        if (pv_score >= 20000000 && pv_score < 50000000)
        {//-----
            Budget_Idol_vocal_T = 30000000;
            Plus_Idol_vocal_T = 130000;
        }//--------

        if (pv_score >= 50000000 && pv_score < 100000000)
        {//-----
            Budget_Idol_vocal_T = 40000000;
            Plus_Idol_vocal_T = 350000;
        }//--------

        if (pv_score >= 100000000 && pv_score < 200000000)
        {//-----
            Budget_Idol_vocal_T = 50000000;
            Plus_Idol_vocal_T = 580000;
        }//--------

        if (pv_score >= 200000000 && pv_score < 500000000)
        {//-----
            Budget_Idol_vocal_T = 60000000;
            Plus_Idol_vocal_T = 2500000;
        }//--------

        if (pv_score >= 500000000 && pv_score < 1000000000)
        {//-----
            Budget_Idol_vocal_T = 70000000;
            Plus_Idol_vocal_T = 4000000;
        }//--------

        // The upper bound is beyond int range, so the literal is a long and the comparison is done
        // in long.
        if (pv_score >= 1000000000 && pv_score < 10000000000)
        {//-----
            Budget_Idol_vocal_T = 100000000;
            Plus_Idol_vocal_T = 10000000;
        }//--------

        if (pv_score >= 10000000000)
        {//-----
            Budget_Idol_vocal_T = 300000000;
            Plus_Idol_vocal_T = 50000000;
        }//--------

        // {0:n0} groups digits with the current culture's separator and shows no decimals. For
        // example, 1300000 shows as 1,300,000 in an English culture, followed by
        // text_controll.G_text.
        Budget_t.text = string.Format("{0:n0}",Budget_Idol_vocal_T)  + text_controll.G_text;
        Point_t.text = string.Format("{0:n0}", Plus_Idol_vocal_T);
    }//-----------

    /// <summary>
    /// Same tier table as SetAbilityRank_vocal, read from BestDancer_list[0] and stored in the
    /// dance statics. A dance score of 250,000 falls in [200,000, 500,000) and gives cost 6,300,000
    /// and bonus 15,000.
    /// </summary>
    public void SetAbilityRank_dance()
    {//-----
        long pv_score = ProducingIdol_controll.BestDancer_list[0];

        if (pv_score >= 0 && pv_score < 100)
        {//-----
            Budget_Idol_dance_T = 50000;
            Plus_Idol_dance_T = 25;
        }//---

        if (pv_score >= 100 && pv_score < 500)
        {//-----
            Budget_Idol_dance_T = 90000;
            Plus_Idol_dance_T = 50;
        }//---

        if (pv_score >= 500 && pv_score < 1000)
        {//-----
            Budget_Idol_dance_T = 180000;
            Plus_Idol_dance_T = 110;
        }//--------

        if (pv_score >= 1000 && pv_score < 5000)
        {//-----
            Budget_Idol_dance_T = 1300000;
            Plus_Idol_dance_T = 350;
        }//--------

        if (pv_score >= 5000 && pv_score < 10000)
        {//-----
            Budget_Idol_dance_T = 2800000;
            Plus_Idol_dance_T = 500;
        }//--------

        if (pv_score >= 10000 && pv_score < 30000)
        {//-----
            Budget_Idol_dance_T = 3200000;
            Plus_Idol_dance_T = 1500;
        }//--------

        if (pv_score >= 30000 && pv_score < 50000)
        {//-----
            Budget_Idol_dance_T = 4500000;
            Plus_Idol_dance_T = 2300;
        }//--------

        if (pv_score >= 50000 && pv_score < 100000)
        {//-----
            Budget_Idol_dance_T = 5000000;
            Plus_Idol_dance_T = 3300;
        }//--------

        if (pv_score >= 100000 && pv_score < 200000)
        {//-----
            Budget_Idol_dance_T = 5800000;
            Plus_Idol_dance_T = 7700;
        }//--------
        if (pv_score >= 200000 && pv_score < 500000)
        {//-----
            Budget_Idol_dance_T = 6300000;
            Plus_Idol_dance_T = 15000;
        }//--------

        if (pv_score >= 500000 && pv_score < 1000000)
        {//-----
            Budget_Idol_dance_T = 7000000;
            Plus_Idol_dance_T = 17000;
        }//--------

        if (pv_score >= 1000000 && pv_score < 3000000)
        {//-----
            Budget_Idol_dance_T = 8000000;
            Plus_Idol_dance_T = 20000;
        }//--------

        if (pv_score >= 3000000 && pv_score < 5000000)
        {//-----
            Budget_Idol_dance_T = 9000000;
            Plus_Idol_dance_T = 30000;
        }//--------

        if (pv_score >= 5000000 && pv_score < 10000000)
        {//-----
            Budget_Idol_dance_T = 10000000;
            Plus_Idol_dance_T = 44000;
        }//--------

        if (pv_score >= 10000000 && pv_score < 20000000)
        {//-----
            Budget_Idol_dance_T = 15000000;
            Plus_Idol_dance_T = 90000;
        }//--------

        if (pv_score >= 20000000 && pv_score < 50000000)
        {//-----
            Budget_Idol_dance_T = 30000000;
            Plus_Idol_dance_T = 130000;
        }//--------

        if (pv_score >= 50000000 && pv_score < 100000000)
        {//-----
            Budget_Idol_dance_T = 40000000;
            Plus_Idol_dance_T = 350000;
        }//--------

        if (pv_score >= 100000000 && pv_score < 200000000)
        {//-----
            Budget_Idol_dance_T = 50000000;
            Plus_Idol_dance_T = 580000;
        }//--------

        if (pv_score >= 200000000 && pv_score < 500000000)
        {//-----
            Budget_Idol_dance_T = 60000000;
            Plus_Idol_dance_T = 2500000;
        }//--------

        if (pv_score >= 500000000 && pv_score < 1000000000)
        {//-----
            Budget_Idol_dance_T = 70000000;
            Plus_Idol_dance_T = 4000000;
        }//--------

        if (pv_score >= 1000000000 && pv_score < 10000000000)
        {//-----
            Budget_Idol_dance_T = 100000000;
            Plus_Idol_dance_T = 10000000;
        }//--------

        if (pv_score >= 10000000000)
        {//-----
            Budget_Idol_dance_T = 300000000;
            Plus_Idol_dance_T = 50000000;
        }//--------

        // Writes the dance price to this row's labels.
        Budget_t.text = string.Format("{0:n0}", Budget_Idol_dance_T) + text_controll.G_text;
        Point_t.text = string.Format("{0:n0}", Plus_Idol_dance_T);
    }//-----------

    /// <summary>
    /// Same tier table, read from BestWriter_list[0] and stored in the lyrics statics. A score of
    /// 42 falls in [0, 100) and gives cost 50,000 and bonus 25.
    /// </summary>
    public void SetAbilityRank_lyric()
    {//-----
        long pv_score = ProducingIdol_controll.BestWriter_list[0];

        if (pv_score >= 0 && pv_score < 100)
        {//-----
            Budget_Idol_lyric_T = 50000;
            Plus_Idol_lyric_T = 25;
        }//---

        if (pv_score >= 100 && pv_score < 500)
        {//-----
            Budget_Idol_lyric_T = 90000;
            Plus_Idol_lyric_T = 50;
        }//---

        if (pv_score >= 500 && pv_score < 1000)
        {//-----
            Budget_Idol_lyric_T = 180000;
            Plus_Idol_lyric_T = 110;
        }//--------

        if (pv_score >= 1000 && pv_score < 5000)
        {//-----
            Budget_Idol_lyric_T = 1300000;
            Plus_Idol_lyric_T = 350;
        }//--------

        if (pv_score >= 5000 && pv_score < 10000)
        {//-----
            Budget_Idol_lyric_T = 2800000;
            Plus_Idol_lyric_T = 500;
        }//--------

        if (pv_score >= 10000 && pv_score < 30000)
        {//-----
            Budget_Idol_lyric_T = 3200000;
            Plus_Idol_lyric_T = 1500;
        }//--------

        if (pv_score >= 30000 && pv_score < 50000)
        {//-----
            Budget_Idol_lyric_T = 4500000;
            Plus_Idol_lyric_T = 2300;
        }//--------

        if (pv_score >= 50000 && pv_score < 100000)
        {//-----
            Budget_Idol_lyric_T = 5000000;
            Plus_Idol_lyric_T = 3300;
        }//--------

        if (pv_score >= 100000 && pv_score < 200000)
        {//-----
            Budget_Idol_lyric_T = 5800000;
            Plus_Idol_lyric_T = 7700;
        }//--------
        if (pv_score >= 200000 && pv_score < 500000)
        {//-----
            Budget_Idol_lyric_T = 6300000;
            Plus_Idol_lyric_T = 15000;
        }//--------

        if (pv_score >= 500000 && pv_score < 1000000)
        {//-----
            Budget_Idol_lyric_T = 7000000;
            Plus_Idol_lyric_T = 17000;
        }//--------

        if (pv_score >= 1000000 && pv_score < 3000000)
        {//-----
            Budget_Idol_lyric_T = 8000000;
            Plus_Idol_lyric_T = 20000;
        }//--------

        if (pv_score >= 3000000 && pv_score < 5000000)
        {//-----
            Budget_Idol_lyric_T = 9000000;
            Plus_Idol_lyric_T = 30000;
        }//--------

        if (pv_score >= 5000000 && pv_score < 10000000)
        {//-----
            Budget_Idol_lyric_T = 10000000;
            Plus_Idol_lyric_T = 44000;
        }//--------

        if (pv_score >= 10000000 && pv_score < 20000000)
        {//-----
            Budget_Idol_lyric_T = 15000000;
            Plus_Idol_lyric_T = 90000;
        }//--------

        if (pv_score >= 20000000 && pv_score < 50000000)
        {//-----
            Budget_Idol_lyric_T = 30000000;
            Plus_Idol_lyric_T = 130000;
        }//--------

        if (pv_score >= 50000000 && pv_score < 100000000)
        {//-----
            Budget_Idol_lyric_T = 40000000;
            Plus_Idol_lyric_T = 350000;
        }//--------

        if (pv_score >= 100000000 && pv_score < 200000000)
        {//-----
            Budget_Idol_lyric_T = 50000000;
            Plus_Idol_lyric_T = 580000;
        }//--------

        if (pv_score >= 200000000 && pv_score < 500000000)
        {//-----
            Budget_Idol_lyric_T = 60000000;
            Plus_Idol_lyric_T = 2500000;
        }//--------

        if (pv_score >= 500000000 && pv_score < 1000000000)
        {//-----
            Budget_Idol_lyric_T = 70000000;
            Plus_Idol_lyric_T = 4000000;
        }//--------

        if (pv_score >= 1000000000 && pv_score < 10000000000)
        {//-----
            Budget_Idol_lyric_T = 100000000;
            Plus_Idol_lyric_T = 10000000;
        }//--------

        if (pv_score >= 10000000000)
        {//-----
            Budget_Idol_lyric_T = 300000000;
            Plus_Idol_lyric_T = 50000000;
        }//--------

        // Writes the lyrics price to this row's labels.
        Budget_t.text = string.Format("{0:n0}", Budget_Idol_lyric_T) + text_controll.G_text;
        Point_t.text = string.Format("{0:n0}", Plus_Idol_lyric_T);
    }//-----------

    /// <summary>
    /// Same tier table, read from BestComposer_list[0] and stored in the composition statics. A
    /// score of exactly 5,000,000 falls in [5,000,000, 10,000,000) and gives cost 10,000,000 and
    /// bonus 44,000.
    /// </summary>
    public void SetAbilityRank_comp()
    {//-----
        long pv_score = ProducingIdol_controll.BestComposer_list[0];

        if (pv_score >= 0 && pv_score < 100)
        {//-----
            Budget_Idol_comp_T = 50000;
            Plus_Idol_comp_T = 25;
        }//---

        if (pv_score >= 100 && pv_score < 500)
        {//-----
            Budget_Idol_comp_T = 90000;
            Plus_Idol_comp_T = 50;
        }//---

        if (pv_score >= 500 && pv_score < 1000)
        {//-----
            Budget_Idol_comp_T = 180000;
            Plus_Idol_comp_T = 110;
        }//--------

        if (pv_score >= 1000 && pv_score < 5000)
        {//-----
            Budget_Idol_comp_T = 1300000;
            Plus_Idol_comp_T = 350;
        }//--------

        if (pv_score >= 5000 && pv_score < 10000)
        {//-----
            Budget_Idol_comp_T = 2800000;
            Plus_Idol_comp_T = 500;
        }//--------

        if (pv_score >= 10000 && pv_score < 30000)
        {//-----
            Budget_Idol_comp_T = 3200000;
            Plus_Idol_comp_T = 1500;
        }//--------

        if (pv_score >= 30000 && pv_score < 50000)
        {//-----
            Budget_Idol_comp_T = 4500000;
            Plus_Idol_comp_T = 2300;
        }//--------

        if (pv_score >= 50000 && pv_score < 100000)
        {//-----
            Budget_Idol_comp_T = 5000000;
            Plus_Idol_comp_T = 3300;
        }//--------

        if (pv_score >= 100000 && pv_score < 200000)
        {//-----
            Budget_Idol_comp_T = 5800000;
            Plus_Idol_comp_T = 7700;
        }//--------
        if (pv_score >= 200000 && pv_score < 500000)
        {//-----
            Budget_Idol_comp_T = 6300000;
            Plus_Idol_comp_T = 15000;
        }//--------

        if (pv_score >= 500000 && pv_score < 1000000)
        {//-----
            Budget_Idol_comp_T = 7000000;
            Plus_Idol_comp_T = 17000;
        }//--------

        if (pv_score >= 1000000 && pv_score < 3000000)
        {//-----
            Budget_Idol_comp_T = 8000000;
            Plus_Idol_comp_T = 20000;
        }//--------

        if (pv_score >= 3000000 && pv_score < 5000000)
        {//-----
            Budget_Idol_comp_T = 9000000;
            Plus_Idol_comp_T = 30000;
        }//--------

        if (pv_score >= 5000000 && pv_score < 10000000)
        {//-----
            Budget_Idol_comp_T = 10000000;
            Plus_Idol_comp_T = 44000;
        }//--------

        if (pv_score >= 10000000 && pv_score < 20000000)
        {//-----
            Budget_Idol_comp_T = 15000000;
            Plus_Idol_comp_T = 90000;
        }//--------

        if (pv_score >= 20000000 && pv_score < 50000000)
        {//-----
            Budget_Idol_comp_T = 30000000;
            Plus_Idol_comp_T = 130000;
        }//--------

        if (pv_score >= 50000000 && pv_score < 100000000)
        {//-----
            Budget_Idol_comp_T = 40000000;
            Plus_Idol_comp_T = 350000;
        }//--------

        if (pv_score >= 100000000 && pv_score < 200000000)
        {//-----
            Budget_Idol_comp_T = 50000000;
            Plus_Idol_comp_T = 580000;
        }//--------

        if (pv_score >= 200000000 && pv_score < 500000000)
        {//-----
            Budget_Idol_comp_T = 60000000;
            Plus_Idol_comp_T = 2500000;
        }//--------

        if (pv_score >= 500000000 && pv_score < 1000000000)
        {//-----
            Budget_Idol_comp_T = 70000000;
            Plus_Idol_comp_T = 4000000;
        }//--------

        if (pv_score >= 1000000000 && pv_score < 10000000000)
        {//-----
            Budget_Idol_comp_T = 100000000;
            Plus_Idol_comp_T = 10000000;
        }//--------

        if (pv_score >= 10000000000)
        {//-----
            Budget_Idol_comp_T = 300000000;
            Plus_Idol_comp_T = 50000000;
        }//--------

        // Writes the composition price to this row's labels.
        Budget_t.text = string.Format("{0:n0}", Budget_Idol_comp_T) + text_controll.G_text;
        Point_t.text = string.Format("{0:n0}", Plus_Idol_comp_T);
    }//-----------

    /// <summary>
    /// Tutorial selection flags shared by all rows: vocal and dance form the pair for step 53, and
    /// lyrics and composition the pair for step 54. SelectBtn sets them, and nothing in this class
    /// resets them.
    /// </summary>
    public static bool Tutorial_vocal, Tutorial_dance, Tutorial_comp, Tutorial_lyric;

}//----
