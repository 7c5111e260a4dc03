/*
 * Shows a popup that proposes a random secondary concept to mix with the saved main concept, with
 * a character portrait beside the message. Start restores the main concept and the language code
 * from PlayerPrefs. It then calls change_lang, which picks sub_concept and fills the three text
 * fields, and SetImg, which draws the portrait. SetImg picks one of four lesson areas at random
 * and either loads a regular teacher's hair and clothes sprites or writes a selected idol
 * teacher's look into the ID fields for setImg to render. btn_okey saves the choice,
 * re-initialises and refreshes the PRODUCING(Clone) object's components, then destroys the
 * PRODU_CONCEPT(Clone) object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class produ_concept_cotroll : MonoBehaviour
{
    /// <summary>
    /// talk_text gets text entry 276, talk2_text the composed sentence naming both concepts, and
    /// Ok_text entry 103, each taken from the column of the current language code.
    /// </summary>
    public Text talk_text;
    public Text talk2_text;
    public Text Ok_text;
    /// <summary>
    /// change_lang sets this to COOL, CUTE, PRETTY or SEXY, and never to the value of
    /// Producing_controll.concetp_string when that holds one of those four. It is static, so it
    /// stays readable after this object is destroyed, and btn_okey also stores it under the
    /// "sub_concept" key.
    /// </summary>
    public static string sub_concept;

    /// <summary>
    /// Head and Clo receive either regular-teacher sprites or the idol's hair and clothes. leg1 and
    /// leg2 are only used for the idol look and share one sprite.
    /// </summary>
    public Image Head;
    public Image Clo;
    public Image leg1;
    public Image leg2;
    /// <summary>
    /// SpHair and SpClo each need an Animator component, because setImg switches it on or off
    /// depending on the special item ID.
    /// </summary>
    public Image SpHair;
    public Image SpClo;

    /// <summary>
    /// These component references are only looked up in btn_okey, from PRODUCING(Clone), and stay
    /// null until it runs.
    /// </summary>
    private producing_text _producing_text;
    private Producing_controll _Producing_controll;
    
    //선택된 Hair와 Clo = HairID, CloID
    private string BasicHairID;
    /// <summary>
    /// SetImg writes all eight ID fields for the chosen idol teacher before it calls setImg.
    /// BasicHairID and BasicCloID come from MainPlayerprefs tables; the rest come from PlayerPrefs
    /// keys ending in the idol number, such as "IdolHair3" for idol 3.
    /// </summary>
    private string BasicCloID;
    private string NewHairID;
    private string NewCloID;
    private string HairID;
    private string CloID;
    private string SpHairID;
    private string SpCloID;
    
    /// <summary>
    /// These lists hold teacher numbers per lesson area and are read by SetImg to build sprite
    /// paths. Each list needs at least one entry whenever SetImg takes its area's regular-teacher
    /// path, because Random.Range(0, 0) returns 0 and indexing an empty list throws.
    /// </summary>
    public static List<int> SelectedTeacher_vocal_N = new List<int>();
    public static List<int> SelectedTeacher_dance_N = new List<int>();
    public static List<int> SelectedTeacher_write_N = new List<int>();
    public static List<int> SelectedTeacher_comp_N = new List<int>();
    private ProducingIdol_controll _ProducingIdol_controll;


    void Start()
    {
        // The main concept must be restored before change_lang runs, because change_lang compares
        // against it and inserts it into the message. The language code likewise selects which
        // text column is read.
        Producing_controll.concetp_string = PlayerPrefs.GetString("concetp_string");
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");

        //본론 말풍선
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        // change_lang and SetImg each roll their own random case, so the proposed concept and the
        // portrait's lesson area are chosen independently of each other.
        change_lang();
        SetImg();
    }

    /// <summary>
    /// Rolls 0 to 3 (the upper bound is exclusive) to pick the vocal, dance, lyric or composition
    /// area. If the area has no idol teacher selected, the regular teacher is shown. If an idol
    /// teacher is selected and the area's regular-teacher flag is also set, a coin flip decides;
    /// with the idol alone, the idol is always shown. For example, case 1 with both dance flags
    /// true and rand_s 0 loads "prac_th_" plus SelectedTeacher_dance_N[rand].
    /// </summary>
    public void SetImg()
    {
        int case_num = UnityEngine.Random.Range(0, 4);
        if (case_num == 0)
        {
            // rand is drawn before any flag is checked, but the list is only indexed on the paths
            // that show a regular teacher.
            int rand = UnityEngine.Random.Range(0, SelectedTeacher_vocal_N.Count);
            if (produce_Idol_T.Idol_vocal_T_Select)
            {
                if (produce_VocalT.Vocal_T_select)
                {
                    // Gives 0 or 1 with even odds, since the integer overload of Random.Range
                    // excludes the upper bound.
                    int rand_s = UnityEngine.Random.Range(0, 2);
                    if (rand_s == 0)
                    {
                        // The regular-teacher path changes only Head and Clo. leg1, leg2, SpHair
                        // and SpClo keep whatever state and sprites they already had.
                        Head.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/reco_th_" + SelectedTeacher_vocal_N[rand]);
                        Clo.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/reco_tclo_" + SelectedTeacher_vocal_N[rand]);
                    }
                    if (rand_s == 1)
                    {
                        // The legs are switched on only on idol paths, since only setImg assigns
                        // them sprites.
                        leg1.gameObject.SetActive(true);
                        leg2.gameObject.SetActive(true);
                        HairID = PlayerPrefs.GetString("IdolHair" + produce_Idol_T.SelectedIdolTeacher_vocal_N);
                        CloID = PlayerPrefs.GetString("IdolClo" + produce_Idol_T.SelectedIdolTeacher_vocal_N );
                        // null is passed as the default for the special hair and clothes keys. A
                        // stored value is used as is, and setImg treats an empty string as "no
                        // special item".
                        SpHairID = PlayerPrefs.GetString("IdolSpHair" + produce_Idol_T.SelectedIdolTeacher_vocal_N, null);
                        SpCloID = PlayerPrefs.GetString("IdolSpClo" + produce_Idol_T.SelectedIdolTeacher_vocal_N , null);
                        // The idol number is both a key suffix and an index into the
                        // MainPlayerprefs arrays, so it must lie within those arrays' bounds.
                        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[produce_Idol_T.SelectedIdolTeacher_vocal_N];
                        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[produce_Idol_T.SelectedIdolTeacher_vocal_N];
                        NewHairID = PlayerPrefs.GetString("NewHair" + produce_Idol_T.SelectedIdolTeacher_vocal_N);
                        NewCloID = PlayerPrefs.GetString("NewClo" + produce_Idol_T.SelectedIdolTeacher_vocal_N );
                        // setImg reads the eight ID fields that were just written, so it must
                        // follow these assignments.
                        setImg();
                    }
                }

                // An idol teacher is selected but no regular vocal teacher, so the idol is always
                // shown, with the same field setup as the coin-flip branch.
                if (!produce_VocalT.Vocal_T_select)
                {
                    leg1.gameObject.SetActive(true);
                    leg2.gameObject.SetActive(true);
                    HairID = PlayerPrefs.GetString("IdolHair" + produce_Idol_T.SelectedIdolTeacher_vocal_N);
                    CloID = PlayerPrefs.GetString("IdolClo" + produce_Idol_T.SelectedIdolTeacher_vocal_N );
                    SpHairID = PlayerPrefs.GetString("IdolSpHair" + produce_Idol_T.SelectedIdolTeacher_vocal_N, null);
                    SpCloID = PlayerPrefs.GetString("IdolSpClo" + produce_Idol_T.SelectedIdolTeacher_vocal_N , null);
                    BasicHairID = MainPlayerprefs.BCD_Basic_Hair[produce_Idol_T.SelectedIdolTeacher_vocal_N];
                    BasicCloID = MainPlayerprefs.BCD_Basic_Clo[produce_Idol_T.SelectedIdolTeacher_vocal_N];
                    NewHairID = PlayerPrefs.GetString("NewHair" + produce_Idol_T.SelectedIdolTeacher_vocal_N);
                    NewCloID = PlayerPrefs.GetString("NewClo" + produce_Idol_T.SelectedIdolTeacher_vocal_N);
                    setImg();
                }
            }

            // With no idol vocal teacher, the regular teacher's "reco_" hair and clothes sprites
            // are always shown.
            if (!produce_Idol_T.Idol_vocal_T_Select)
            {
                Head.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/reco_th_" + SelectedTeacher_vocal_N[rand]);
                Clo.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/reco_tclo_" + SelectedTeacher_vocal_N[rand]);
            }
            
        }

        // The dance area follows the same three-way choice as vocal, using the "prac_" sprite
        // prefix, the dance flags and SelectedIdolTeacher_dance_N.
        if (case_num == 1)
        {
            int rand = UnityEngine.Random.Range(0, SelectedTeacher_dance_N.Count);
            if (produce_Idol_T.Idol_dance_T_Select)
            {
                if (produce_DanceT.Dance_T_select)
                {
                    int rand_s = UnityEngine.Random.Range(0, 2);
                    if (rand_s == 0)
                    {
                        Head.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/prac_th_" + SelectedTeacher_dance_N[rand]); 
                        Clo.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/prac_tclo_" + SelectedTeacher_dance_N[rand]);
                    }
                    if (rand_s == 1)
                    {
                        leg1.gameObject.SetActive(true);
                        leg2.gameObject.SetActive(true);
                        HairID = PlayerPrefs.GetString("IdolHair" + produce_Idol_T.SelectedIdolTeacher_dance_N);
                        CloID = PlayerPrefs.GetString("IdolClo" + produce_Idol_T.SelectedIdolTeacher_dance_N );
                        SpHairID = PlayerPrefs.GetString("IdolSpHair" + produce_Idol_T.SelectedIdolTeacher_dance_N, null);
                        SpCloID = PlayerPrefs.GetString("IdolSpClo" + produce_Idol_T.SelectedIdolTeacher_dance_N, null);
                        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[produce_Idol_T.SelectedIdolTeacher_dance_N];
                        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[produce_Idol_T.SelectedIdolTeacher_dance_N];
                        NewHairID = PlayerPrefs.GetString("NewHair" + produce_Idol_T.SelectedIdolTeacher_dance_N);
                        NewCloID = PlayerPrefs.GetString("NewClo" + produce_Idol_T.SelectedIdolTeacher_dance_N);
                        setImg();
                    }
                }

                if (!produce_DanceT.Dance_T_select)
                {
                    leg1.gameObject.SetActive(true);
                    leg2.gameObject.SetActive(true);
                    HairID = PlayerPrefs.GetString("IdolHair" + produce_Idol_T.SelectedIdolTeacher_dance_N);
                    CloID = PlayerPrefs.GetString("IdolClo" + produce_Idol_T.SelectedIdolTeacher_dance_N );
                    SpHairID = PlayerPrefs.GetString("IdolSpHair" + produce_Idol_T.SelectedIdolTeacher_dance_N, null);
                    SpCloID = PlayerPrefs.GetString("IdolSpClo" + produce_Idol_T.SelectedIdolTeacher_dance_N, null);
                    BasicHairID = MainPlayerprefs.BCD_Basic_Hair[produce_Idol_T.SelectedIdolTeacher_dance_N];
                    BasicCloID = MainPlayerprefs.BCD_Basic_Clo[produce_Idol_T.SelectedIdolTeacher_dance_N];
                    NewHairID = PlayerPrefs.GetString("NewHair" + produce_Idol_T.SelectedIdolTeacher_dance_N);
                    NewCloID = PlayerPrefs.GetString("NewClo" + produce_Idol_T.SelectedIdolTeacher_dance_N);
                    setImg();
                }
            }

            if (!produce_Idol_T.Idol_dance_T_Select)
            {
                Head.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/prac_th_" + SelectedTeacher_dance_N[rand]);
                Clo.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/prac_tclo_" + SelectedTeacher_dance_N[rand]);
            }
            
        }
        
        // The lyric area uses the "write_" prefix, SelectedTeacher_write_N and the lyric idol
        // number, with the same branching.
        if (case_num == 2)
        {
            int rand = UnityEngine.Random.Range(0, SelectedTeacher_write_N.Count);
            if (produce_Idol_T.Idol_lyric_T_Select)
            {
                if (produce_LyricT.Lyric_T_select)
                {
                    int rand_s = UnityEngine.Random.Range(0, 2);
                    if (rand_s == 0)
                    {
                        Head.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/write_th_" + SelectedTeacher_write_N[rand]);
                        Clo.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/write_tclo_" + SelectedTeacher_write_N[rand]);
                    }
                    if (rand_s == 1)
                    {
                        leg1.gameObject.SetActive(true);
                        leg2.gameObject.SetActive(true);
                        HairID = PlayerPrefs.GetString("IdolHair" + produce_Idol_T.SelectedIdolTeacher_lyric_N);
                        CloID = PlayerPrefs.GetString("IdolClo" + produce_Idol_T.SelectedIdolTeacher_lyric_N );
                        SpHairID = PlayerPrefs.GetString("IdolSpHair" + produce_Idol_T.SelectedIdolTeacher_lyric_N, null);
                        SpCloID = PlayerPrefs.GetString("IdolSpClo" + produce_Idol_T.SelectedIdolTeacher_lyric_N , null);
                        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[produce_Idol_T.SelectedIdolTeacher_lyric_N];
                        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[produce_Idol_T.SelectedIdolTeacher_lyric_N];
                        NewHairID = PlayerPrefs.GetString("NewHair" + produce_Idol_T.SelectedIdolTeacher_lyric_N);
                        NewCloID = PlayerPrefs.GetString("NewClo" + produce_Idol_T.SelectedIdolTeacher_lyric_N);
                        setImg();
                    }
                }

                if (!produce_LyricT.Lyric_T_select)
                {
                    leg1.gameObject.SetActive(true);
                    leg2.gameObject.SetActive(true);
                    HairID = PlayerPrefs.GetString("IdolHair" + produce_Idol_T.SelectedIdolTeacher_lyric_N);
                    CloID = PlayerPrefs.GetString("IdolClo" + produce_Idol_T.SelectedIdolTeacher_lyric_N );
                    SpHairID = PlayerPrefs.GetString("IdolSpHair" + produce_Idol_T.SelectedIdolTeacher_lyric_N, null);
                    SpCloID = PlayerPrefs.GetString("IdolSpClo" + produce_Idol_T.SelectedIdolTeacher_lyric_N , null);
                    BasicHairID = MainPlayerprefs.BCD_Basic_Hair[produce_Idol_T.SelectedIdolTeacher_lyric_N];
                    BasicCloID = MainPlayerprefs.BCD_Basic_Clo[produce_Idol_T.SelectedIdolTeacher_lyric_N];
                    NewHairID = PlayerPrefs.GetString("NewHair" + produce_Idol_T.SelectedIdolTeacher_lyric_N);
                    NewCloID = PlayerPrefs.GetString("NewClo" + produce_Idol_T.SelectedIdolTeacher_lyric_N);
                    setImg();
                }
            }

            if (!produce_Idol_T.Idol_lyric_T_Select)
            {
                Head.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/write_th_" + SelectedTeacher_write_N[rand]);
                Clo.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/write_tclo_" + SelectedTeacher_write_N[rand]);
            }
            
        }
        // The composition area uses the "comp_" prefix, SelectedTeacher_comp_N and the comp idol
        // number.
        if (case_num == 3)
        {
            int rand = UnityEngine.Random.Range(0, SelectedTeacher_comp_N.Count);
            if (produce_Idol_T.Idol_comp_T_Select)
            {
                if (produce_CompT.Comp_T_select)
                {
                    int rand_s = UnityEngine.Random.Range(0, 2);
                    if (rand_s == 0)
                    {
                        Head.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/comp_th_" + SelectedTeacher_comp_N[rand]);
                        Clo.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/comp_tclo_" + SelectedTeacher_comp_N[rand]);
                    }
                    if (rand_s == 1)
                    {
                        leg1.gameObject.SetActive(true);
                        leg2.gameObject.SetActive(true);
                        HairID = PlayerPrefs.GetString("IdolHair" + produce_Idol_T.SelectedIdolTeacher_comp_N);
                        CloID = PlayerPrefs.GetString("IdolClo" + produce_Idol_T.SelectedIdolTeacher_comp_N );
                        SpHairID = PlayerPrefs.GetString("IdolSpHair" + produce_Idol_T.SelectedIdolTeacher_comp_N, null);
                        SpCloID = PlayerPrefs.GetString("IdolSpClo" + produce_Idol_T.SelectedIdolTeacher_comp_N , null);
                        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[produce_Idol_T.SelectedIdolTeacher_comp_N];
                        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[produce_Idol_T.SelectedIdolTeacher_comp_N];
                        NewHairID = PlayerPrefs.GetString("NewHair" + produce_Idol_T.SelectedIdolTeacher_comp_N);
                        NewCloID = PlayerPrefs.GetString("NewClo" + produce_Idol_T.SelectedIdolTeacher_comp_N );
                        setImg();
                    }
                }

                if (!produce_CompT.Comp_T_select)
                {
                    leg1.gameObject.SetActive(true);
                    leg2.gameObject.SetActive(true);
                    HairID = PlayerPrefs.GetString("IdolHair" + produce_Idol_T.SelectedIdolTeacher_comp_N);
                    CloID = PlayerPrefs.GetString("IdolClo" + produce_Idol_T.SelectedIdolTeacher_comp_N );
                    SpHairID = PlayerPrefs.GetString("IdolSpHair" + produce_Idol_T.SelectedIdolTeacher_comp_N, null);
                    SpCloID = PlayerPrefs.GetString("IdolSpClo" + produce_Idol_T.SelectedIdolTeacher_comp_N, null);
                    BasicHairID = MainPlayerprefs.BCD_Basic_Hair[produce_Idol_T.SelectedIdolTeacher_comp_N];
                    BasicCloID = MainPlayerprefs.BCD_Basic_Clo[produce_Idol_T.SelectedIdolTeacher_comp_N];
                    NewHairID = PlayerPrefs.GetString("NewHair" + produce_Idol_T.SelectedIdolTeacher_comp_N);
                    NewCloID = PlayerPrefs.GetString("NewClo" + produce_Idol_T.SelectedIdolTeacher_comp_N);
                    setImg();
                }
            }

            if (!produce_Idol_T.Idol_comp_T_Select)
            {
                Head.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/comp_th_" + SelectedTeacher_comp_N[rand]);
                Clo.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/comp_tclo_" + SelectedTeacher_comp_N[rand]);
            }
            
        }
    }

    /// <summary>
    /// For hair and for clothes, compares the current ID with the idol's basic ID. If they are
    /// equal, the sprite is loaded from Character/Trains by the basic ID; otherwise it is loaded
    /// from Character/Idols by NewHairID or NewCloID, not by HairID or CloID. For example,
    /// BasicHairID "h1" equal to HairID "h1" loads "Character/Trains/Train_hair/h1_b". Suffix "_b"
    /// marks hair, "_a" clothes and "_d" legs.
    /// </summary>
    public void setImg()
    {
        if (BasicHairID == HairID)
        {
            Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        }
        else
        {
            Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }
        
        if (BasicCloID == CloID)
        {
            Clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_a");
            // Both legs load the same "_d" sprite, so leg1 and leg2 always match.
            leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
            leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
        }
        else
        {
            Clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_a");
            leg1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
            leg2.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
        }
        
        // A non-empty special hair ID is shown either as an animation or as a static sprite. An
        // empty ID shows the transparent sprite instead.
        if (SpHairID.Length > 0)
        {
            // These two IDs load an animator controller from Sp_Hair/Anim and set no sprite here,
            // leaving the animation to supply the image.
            if (SpHairID == "Sh_co_3"||SpHairID == "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + SpHairID);
            }
            
            if (SpHairID != "Sh_co_3" && SpHairID != "Sh_p_3")
            {
                // The Animator is switched off before the static sprite is set, so a controller
                // left over from an earlier animated ID no longer drives this image.
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHairID + "_b");
            }
        }
        else
        {
            // The slot is hidden by giving it the transparent sprite rather than by deactivating
            // its GameObject.
            SpHair.GetComponent<Animator>().enabled = false;
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
        
        if (SpCloID.Length > 0)
        {
            // For clothes, only "Sc_co_0" is animated; every other non-empty ID loads a static
            // "_a" sprite from Sp_Clo.
            if (SpCloID == "Sc_co_0")
            {
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + SpCloID);
            }
            else
            {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpCloID + "_a");
            }
        }
        else
        {
            SpClo.GetComponent<Animator>().enabled = false;
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
        
    }

    /// <summary>
    /// Runs in a fixed order: the tutorial step, saving the choice, re-running initialisation on
    /// PRODUCING(Clone), rebuilding the idol inventory, the concept check, and finally destroying
    /// the popup. producing_text.Start is called directly here, as an ordinary method call on top
    /// of Unity's own call.
    /// </summary>
    public void btn_okey()
    {
        // Only while Tutorial_N is 0, the tutorial advances and Gray_panel is moved under step_4
        // of the producing main panel. Both objects must exist then, because GameObject.Find
        // returns null otherwise and the chained call throws.
        if (Tutorial_controll.Tutorial_N == 0)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
            GameObject.Find("Gray_panel").transform
                .SetParent(GameObject.Find("PRODUCING(Clone)/MAIN_PANEL/step_4").transform);
        }

        // PlayerPrefs keeps the chosen sub concept under "sub_concept", where Start in a later
        // session does not read it back; it reads only "concetp_string".
        PlayerPrefs.SetString("sub_concept", sub_concept);

        produ_notifi_controll.reopen = 2;
        
        // All three components are fetched from the same PRODUCING(Clone) object, which must exist
        // when the OK button is pressed.
        _producing_text = GameObject.Find("PRODUCING(Clone)").GetComponent<producing_text>();
        _Producing_controll = GameObject.Find("PRODUCING(Clone)").GetComponent<Producing_controll>();
        _ProducingIdol_controll = GameObject.Find("PRODUCING(Clone)").GetComponent<ProducingIdol_controll>();
        

        _producing_text.Start();
        _Producing_controll.Start2();

        // The inventory is rebuilt in this order: Instantmembers, then removing the existing
        // producing inventory idols, then Pro_FindBestIdols picking the best ones again.
        _ProducingIdol_controll._Inventroy.GetComponent<Inventory>().Instantmembers();
        _ProducingIdol_controll._Inventroy.GetComponent<INVENTORY_Idol>().DestoryProInvenIdol();
        _ProducingIdol_controll._Inventroy.GetComponent<INVENTORY_Idol>().Pro_FindBestIdols();
        // Looks up the same Producing_controll component already held in _Producing_controll and
        // runs its concept check after the inventory rebuild.
        GameObject.Find("PRODUCING(Clone)").GetComponent<Producing_controll>().concept_check_controll();
        
        // Destroy takes effect at the end of the frame, so the statements above have finished
        // before the popup disappears.
        Destroy(GameObject.Find("PRODU_CONCEPT(Clone)"));
    }

    /// <summary>
    /// Rolls 0 to 3 for a candidate concept. If the candidate equals the main concept, one of the
    /// other three is picked instead. With main concept "COOL", case 0 (1/4) splits into CUTE,
    /// PRETTY and SEXY at 1/12 each, and cases 1 to 3 give those three at 1/4 each, so each comes
    /// out at 1/3. If the main concept is none of the four, sub_concept is simply the case's own
    /// concept.
    /// </summary>
    public void change_lang()
    {
        int case_num = UnityEngine.Random.Range(0, 4);
        if (case_num == 0)
        {
            // Each of the four cases has this same shape: keep the case's concept unless it is the
            // main one, and otherwise draw one of the remaining three.
            if (Producing_controll.concetp_string == "COOL")
            {
                int rand = UnityEngine.Random.Range(0, 3);
                
                if (rand == 0)
                {
                    sub_concept = "CUTE";
                }
                
                if (rand == 1)
                {
                    sub_concept = "PRETTY";
                }
                
                if (rand == 2)
                {
                    sub_concept = "SEXY";
                }
            }
            else
            {
                sub_concept = "COOL";
            }
        }

        if (case_num == 1)
        {
            if (Producing_controll.concetp_string == "CUTE")
            {
                int rand = UnityEngine.Random.Range(0, 3);
                
                if (rand == 0)
                {
                    sub_concept = "COOL";
                }
                
                if (rand == 1)
                {
                    sub_concept = "PRETTY";
                }

                if (rand == 2)
                {
                    sub_concept = "SEXY";
                }
            }
            else
            {
                sub_concept = "CUTE";
            }
        }

        if (case_num == 2)
        {
            if (Producing_controll.concetp_string == "PRETTY")
            {
                int rand = UnityEngine.Random.Range(0, 3);
                
                if (rand == 0)
                {
                    sub_concept = "COOL";
                }
                
                if (rand == 1)
                {
                    sub_concept = "CUTE";
                }
                
                if (rand == 2)
                {
                    sub_concept = "SEXY";
                }
            }
            else
            {
                sub_concept = "PRETTY";
            }
        }

        if (case_num == 3)
        {
            if (Producing_controll.concetp_string == "SEXY")
            {
                int rand = UnityEngine.Random.Range(0, 3);
                
                if (rand == 0)
                {
                    sub_concept = "COOL";
                }
                
                if (rand == 1)
                {
                    sub_concept = "CUTE";
                }
                
                if (rand == 2)
                {
                    sub_concept = "PRETTY";
                }
            }
            else
            {
                sub_concept = "SEXY";
            }
        }
        
        //현재상황
        talk_text.text = string.Format("{0}", text_controll.data[(276)][setting_controll.lang_int]);
        
        //본론
        if (setting_controll.lang_int == "1" || setting_controll.lang_int == "4")
        {
            // Language codes "1" and "4" put the main concept before the sub concept.
            // LanguageNative.instance.GetText turns each concept key into its display word, placed
            // between table entries 283, 284 and 285.
            talk2_text.text = string.Format("{0} {1}{2}\n{3}{4}",
                (string) text_controll.data[(283)][setting_controll.lang_int],
                LanguageNative.instance.GetText(Producing_controll.concetp_string),
                (string) text_controll.data[(284)][setting_controll.lang_int],
                LanguageNative.instance.GetText(produ_concept_cotroll.sub_concept),
                (string) text_controll.data[(285)][setting_controll.lang_int]);
        }

        // Codes "2", "7" and "3" put the sub concept first. The non-short-circuit "|" evaluates
        // both comparisons, which gives the same result as "||" here.
        if (setting_controll.lang_int == "2" | setting_controll.lang_int == "7")
        {
            talk2_text.text = string.Format("{0} {1}\n{2} {3}{4}",
                (string) text_controll.data[(283)][setting_controll.lang_int], 
                LanguageNative.instance.GetText(produ_concept_cotroll.sub_concept),
                (string) text_controll.data[(284)][setting_controll.lang_int],
                LanguageNative.instance.GetText(Producing_controll.concetp_string),
                (string) text_controll.data[(285)][setting_controll.lang_int]);
        }

        if (setting_controll.lang_int == "3")
        {
            talk2_text.text = string.Format("{0} {1}\n{2} {3}{4}",
                (string) text_controll.data[(283)][setting_controll.lang_int],
                LanguageNative.instance.GetText(produ_concept_cotroll.sub_concept),
                (string) text_controll.data[(284)][setting_controll.lang_int],
                LanguageNative.instance.GetText(Producing_controll.concetp_string),
                (string) text_controll.data[(285)][setting_controll.lang_int]);
        }

        // Code "4" also matched the first block, and this block writes the same layout again.
        if (setting_controll.lang_int == "4")
        {
            talk2_text.text = string.Format("{0} {1}{2}\n{3}{4}",
                (string) text_controll.data[(283)][setting_controll.lang_int],
                LanguageNative.instance.GetText(Producing_controll.concetp_string),
                (string) text_controll.data[(284)][setting_controll.lang_int],
                LanguageNative.instance.GetText(produ_concept_cotroll.sub_concept),
                (string) text_controll.data[(285)][setting_controll.lang_int]);
        }

        // Codes "5" and "6" skip entries 283 to 285 and use a fixed sentence in simplified or
        // traditional Chinese characters, with the main concept first. For any other code,
        // talk2_text keeps its previous text.
        if (setting_controll.lang_int == "5")
        {
            talk2_text.text = string.Format("在主基调{0}上, 将混合主题{1}",
                LanguageNative.instance.GetText(Producing_controll.concetp_string),
                LanguageNative.instance.GetText(produ_concept_cotroll.sub_concept));
        }

        if (setting_controll.lang_int == "6")
        {
            talk2_text.text = string.Format("在主基調{0}上, 將混合主題{1}",
                LanguageNative.instance.GetText(Producing_controll.concetp_string),
                LanguageNative.instance.GetText(produ_concept_cotroll.sub_concept));
        }
        
        //Second_text
        Ok_text.text = string.Format("{0}", text_controll.data[(103)][setting_controll.lang_int]);
    }

    /// <summary>
    /// Static, so it can be called without an instance. It destroys every child of the first object
    /// named check_folder. Destroy only marks each child and removes it at the end of the frame, so
    /// enumerating the transform is not disturbed. If no check_folder exists, Find returns null and
    /// the loop throws.
    /// </summary>
    public static void concept_prefab_delete()
    {
        foreach (Transform child in GameObject.Find("check_folder").transform)
        {
            GameObject.Destroy(child.gameObject);
        }
    }
}
