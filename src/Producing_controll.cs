/*
 * Runs a four-step album producing screen. In step 1 the player sets the title, topic and main
 * concept. Steps 2 and 3 spawn the vocal/dance teacher lists and then the lyric/composition lists,
 * and step 4 starts the album. Most shared state lives in public static fields (ability sums,
 * concept scores, budget, step number) and in PlayerPrefs keys such as concetp_string,
 * topic_select_N and budget_total_string. Start turns the summed abilities into grades, formats
 * the budget and calls Start2 to set up panels and buttons. CheckRank and CheckConcept compare new
 * values with the ones last shown and spawn arrow prefabs, while the next buttons check counts and
 * budget before changing panels, and Realbtn_next4_controll saves the results to PlayerPrefs and
 * destroys the screen.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Meant to sit on the object named PRODUCING(Clone): StartAgain, Realbtn_next4_controll and
/// btn_exit look that object up by name. Start fetches a ProducingIdol_controll from the same
/// object, so both components must be on it.
/// </summary>
public class Producing_controll : MonoBehaviour
{
    // 아이돌 재주
    public static long vocal_Sco;
    /// <summary>
    /// These sums, together with vocal_Sco, are divided by ProducingIdol_controll.NumofProduce in
    /// abilty_sco_Controll to get per-member averages. Start shows a sum of exactly 0 as "-"
    /// instead of a grade, and btn_exit sets all four back to 0.
    /// </summary>
    public static long dance_Sco;
    public static long lyr_Sco;
    public static long com_Sco;

    // 아이돌 재주 평균
    public static long vocal_Sco_av;
    /// <summary>
    /// Dance_p and Vera_p hold the dance and lyric averages, beside vocal_Sco_av and com_Sco_av.
    /// The division is integer division and truncates: a dance sum of 1001 over 2 members gives
    /// 500, which is the F+ tier.
    /// </summary>
    public static long Dance_p;
    public static long Vera_p;
    public static long com_Sco_av;

    // 아이돌 컨셉 적합
    public static int COOL_Sco;
    /// <summary>
    /// Concept fit scores. SetCCPS_text shows them as plain integers, Realbtn_next4_controll saves
    /// them as ints, and abilty_sco_Controll_concept compares them with Now_cool and the others to
    /// spawn change arrows.
    /// </summary>
    public static int CUTE_Sco;
    public static int PRETTY_Sco;
    public static int SEXY_Sco;

    /// <summary>
    /// Grade labels. abilty_sco_Controll writes a letter here. Start then replaces it with "-" when
    /// the matching sum is 0, and tests all four for "-" to decide whether to zero the budget.
    /// </summary>
    public Text vocal_Sco_text;
    public Text dance_Sco_text;
    public Text lyr_Sco_text;
    public Text com_Sco_text;

    /// <summary>
    /// Labels that receive the four concept scores as plain integers from SetCCPS_text.
    /// </summary>
    public Text COOL_Sco_text;
    public Text CUTE_Sco_text;
    public Text PRETTY_Sco_text;
    public Text SEXY_Sco_text;

    // 생산 예산
    public static long budget_total;
    /// <summary>
    /// Filled by money_text with budget_total grouped into units. abilty_sco_Controll colours it
    /// black when Money_controll.living covers the budget and red when it does not.
    /// </summary>
    public Text budget_text;

    /// <summary>
    /// Decimal text of the last budget money_text handled; the same string is stored under the
    /// PlayerPrefs key budget_total_string.
    /// </summary>
    public static string budget_total_string;

    /// <summary>
    /// Fetched from the same object in Start. It spawns the teacher lists, computes fans at step 4,
    /// and owns ProduceIdolNumbers and the Idol_Parent whose children undo refreshes.
    /// </summary>
    private ProducingIdol_controll _ProducingIdol_controll;

    /// <summary>
    /// Current step, 1 to 4. Start2 and the next buttons set it, and btn_undo_controll reads it to
    /// go back one step at a time.
    /// </summary>
    public static int step_int;

    public GameObject btn_step1_next;
    public GameObject btn_step2_next;
    public GameObject btn_step3_next;
    public GameObject btn_step4_next;

    /// <summary>
    /// Step panels. Most step changes set all four at once so that only the target panel stays
    /// active. The move into step 4 through the sub concept picker leaves them as they are.
    /// </summary>
    public GameObject panel_step1;
    public GameObject panel_step2;
    public GameObject panel_step3;
    public GameObject panel_step4;

    /// <summary>
    /// Hidden on step 1 and shown from step 2 onward; it is re-shown by each forward move.
    /// </summary>
    public GameObject btn_undo;

    /// <summary>
    /// Grade indices 0 to 21 for each ability. New holds the tier just computed and Now the one
    /// last shown. CheckRank spawns an arrow where they differ, and the caller then copies New into
    /// Now.
    /// </summary>
    public int NowAB_vocal, NowAB_dance, NowRank_lyr, NowRank_comp;
    public int NewAB_vocal, NewAB_dance, NewRank_lyr, NewRank_comp;

    /// <summary>
    /// Static, so the last shown concept scores outlive any single instance of this screen.
    /// CheckConcept compares them with the per-instance New values.
    /// </summary>
    public static int Now_cool, Now_cute, Now_pretty, Now_sexy;
    public int New_cool, New_cute, New_pretty, New_sexy;

    /// <summary>
    /// Budget before and after the latest refresh. CheckRank compares them only while BudgetArrow
    /// is true.
    /// </summary>
    public long Now_Budget;
    public long New_Budget;
    /// <summary>
    /// Extra gate for the budget arrows in CheckRank; the ability arrows do not depend on it.
    /// </summary>
    public static bool BudgetArrow;

    /// <summary>
    /// Main concept, one of COOL, CUTE, PRETTY or SEXY. Start2 and concept_check_controll reload it
    /// from the PlayerPrefs key concetp_string. An empty value makes btn_next1_controll refuse step
    /// 1.
    /// </summary>
    public static string concetp_string;

    /// <summary>
    /// Two tab buttons; pressing either swaps the sprites _60_short and _61_short between them.
    /// </summary>
    public GameObject btn_hair;
    public GameObject btn_clo;

    /// <summary>
    /// btn_concept holds the four main concept buttons and btn_concept2 the second row, both
    /// indexed COOL, CUTE, PRETTY, SEXY. The chosen entry gets btn_12 (btn_12_ in the second row)
    /// and the others btn_12_1 (btn_12_1_).
    /// </summary>
    public GameObject[] btn_concept;
    public GameObject[] btn_concept2;

    /// <summary>
    /// False until the first abilty_sco_Controll on this instance finishes. Because of this, the
    /// first grading fills the Now values without spawning any arrows.
    /// </summary>
    bool ProducingOpen;

    /// <summary>
    /// Set to true by CheckConcept; cleared by Start and by btn_undo_controll.
    /// </summary>
    public static bool ConceptArrow;

    /// <summary>
    /// pro_arrow is the arrow most recently spawned by InstantArrowUnder and is the object the
    /// SetPosition methods move. pro_arrow_r is the loaded prefab asset whose scale is copied, and
    /// parent is Main_panel.
    /// </summary>
    GameObject pro_arrow;
    GameObject pro_arrow_r;
    GameObject parent;

    public static int album_N;

    /// <summary>
    /// Modifier chosen in btn_next1_controll from the topic and concept: 0.2 for a matching
    /// concept, 0.5 or -0.5 for a clashing one, and -0.5 for repeating the previous album. Undo
    /// from step 2 resets it to 0, and it is saved under pro_buff when the album starts.
    /// </summary>
    public static float pro_buff;

    /// <summary>
    /// Guards so the step 2 and step 3 teacher lists spawn only on the first visit to each step;
    /// btn_exit clears both.
    /// </summary>
    bool TeacherSelect_b_1;
    bool TeacherSelect_b_2;

    bool Step4_b;

    /// <summary>
    /// Check markers indexed COOL, CUTE, PRETTY, SEXY. concept_check_controll reads indices 0 to 3,
    /// so the array needs at least four entries.
    /// </summary>
    public GameObject[] concept_check = new GameObject[4];

    // 교사 생성
    public static int NumofVocalT, NumofDanceT, NumofLyricT, NumofCompT;
    /// <summary>
    /// Set to 0, 1, 2 or 3 just before each Instant_Idol_T call, paired with Instant_VocalT,
    /// Instant_DanceT, Instant_LyricT and Instant_CompT. The teacher counts declared with it must
    /// each be above 0 for the next buttons to advance.
    /// </summary>
    public static int Idol_T_major_N;

    // 생산 끝난지 확인
    public static int ProducingNow;

    /// <summary>
    /// Looked up again on PRODUCING(Clone) every time StartAgain runs.
    /// </summary>
    producing_text _producing_text;
    Producing_controll _Producing_controll;

    // 예산 할인
    public bool SaleBudget_b;
    /// <summary>
    /// Holds budget_total as a float while money_text takes 70% of it. SaleBudget_b turns the
    /// discount on, and Start turns it off.
    /// </summary>
    float SaleBudget_f;

    /// <summary>
    /// Discount badge and ad buttons. AD_MakeSaleBudget shows the badge and hides every ad button;
    /// Start hides the badge.
    /// </summary>
    public GameObject Discount_obj;
    public GameObject[] AdsBtns;

    /// <summary>
    /// Reloads the main concept and the sub concept from PlayerPrefs and lights the check marker
    /// for each. With main CUTE and sub SEXY, markers 1 and 3 show; when both are the same, only
    /// one marker shows. A value outside the four names lights nothing, and a missing key reads as
    /// an empty string.
    /// </summary>
    public void concept_check_controll()
    {
        concetp_string = PlayerPrefs.GetString("concetp_string");
        produ_concept_cotroll.sub_concept = PlayerPrefs.GetString("sub_concept");

        // All markers are cleared first so that an earlier choice does not stay lit.
        for (int j = 0; j < concept_check.Length; j++)
        {
            concept_check[j].SetActive(false);
        }

        if (concetp_string == "COOL")
        {
            concept_check[0].SetActive(true);
        }

        if (concetp_string == "CUTE")
        {
            concept_check[1].SetActive(true);
        }

        if (concetp_string == "PRETTY")
        {
            concept_check[2].SetActive(true);
        }

        if (concetp_string == "SEXY")
        {
            concept_check[3].SetActive(true);
        }

        // 서브 컨셉
        if (produ_concept_cotroll.sub_concept == "COOL")
        {
            // The sub concept uses the same index order and lights a marker alongside the main one
            // rather than replacing it.
            concept_check[0].SetActive(true);
        }

        if (produ_concept_cotroll.sub_concept == "CUTE")
        {
            concept_check[1].SetActive(true);
        }

        if (produ_concept_cotroll.sub_concept == "PRETTY")
        {
            concept_check[2].SetActive(true);
        }

        if (produ_concept_cotroll.sub_concept == "SEXY")
        {
            concept_check[3].SetActive(true);
        }
    }

    // Use this for initialization
    public void Start()
    {
        // Entry point, which StartAgain also reruns after a concept pick. It plays the producing
        // music, records this object's name in Main_controll.GameOBJ_name and grades abilities. It
        // then replaces zero sums with "-", turns off the discount and hands over to Start2.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().pdu_song();

        // 제목 변경
        Main_controll.GameOBJ_name = this.gameObject.name;

        // Topic and concept of the previous album. btn_next1_controll compares them with the
        // current choice to detect a repeat.
        produ_result_controll.Before_topic = PlayerPrefs.GetInt("Before_topic");
        produ_result_controll.Before_sub = PlayerPrefs.GetString("Before_sub");

        if (album_title_controll.title_N == 0)
        {
            album_title_controll.title_N = 0;
        }

        if (album_title_controll.title_N == 1)
        {
            album_title_controll.title_N = 1;
        }
        
        // 재주 점수
        abilty_sco_Controll();

        // A sum of exactly 0 shows "-" instead of the F- that abilty_sco_Controll wrote. This has
        // to come after the grading call, or the grade would overwrite it.
        if (vocal_Sco == 0)
        {
            vocal_Sco_text.text = string.Format("-");
        }

        if (dance_Sco == 0)
        {
            dance_Sco_text.text = string.Format("-");
        }

        if (lyr_Sco == 0)
        {
            lyr_Sco_text.text = string.Format("-");
        }

        if (com_Sco == 0)
        {
            com_Sco_text.text = string.Format("-");
        }

        // Clears the badge and flag set by AD_MakeSaleBudget. The money_text call inside
        // abilty_sco_Controll has already run with the flag's earlier value.
        Discount_obj.SetActive(false);
        SaleBudget_b = false;

        // Must be fetched before Start2: its resume path calls btn_next1_1_controll or
        // btn_next3_controll, and both use this reference.
        _ProducingIdol_controll = this.GetComponent<ProducingIdol_controll>();

        // Every label reads "-" only when all four sums are 0, and in that case the budget is set
        // to 0.
        if ((vocal_Sco_text.text == string.Format("-")) && (dance_Sco_text.text == string.Format("-")) && (lyr_Sco_text.text == string.Format("-")) && (com_Sco_text.text == string.Format("-")))
        {
            budget_total = 0;
        }

        // Start2 follows so that panels, step number and concept buttons match the stored concept.
        ConceptArrow = false;

        Start2();
    }

    /// <summary>
    /// Resets the view to step 1. It reads the topic from PlayerPrefs, shows only the first panel,
    /// clears the concept markers, and restyles the concept buttons from the stored concept and the
    /// second row to its first entry. It then resumes at step 2 or step 4 when
    /// produ_notifi_controll.reopen asks for it.
    /// </summary>
    public void Start2()
    {
        // 주제 고르기
        topic_pick_controll.topic_select_N = PlayerPrefs.GetInt("topic_select_N");

        panel_step1.SetActive(true);
        panel_step2.SetActive(false);
        panel_step3.SetActive(false);
        panel_step4.SetActive(false);

        // Removes the tutorial prompt on the COOL button if one exists. GameObject.Find returns
        // null when there is none, so the check keeps Destroy from running without a target.
        if (GameObject.Find("TUTO_pro_COOL(Clone)"))
        {
            Destroy(GameObject.Find("TUTO_pro_COOL(Clone)"));
        }

        // 전부 끄기
        for (int i = 0; i < concept_check.Length; i++)
        {
            concept_check[i].SetActive(false);
        }

        // A missing key reads as an empty string, which matches none of the four concept blocks
        // that follow.
        concetp_string = PlayerPrefs.GetString("concetp_string");

        if ((concetp_string != "COOL" | concetp_string != "CUTE" | concetp_string != "PRETTY" | concetp_string != "SEXY"))
        {
            // panel_step1 was activated just above, so this sets step 1 and hides undo. Every
            // concept button then gets btn_12, and a matching concept afterwards dims all but its
            // own.
            if (panel_step1.activeSelf)
            {
                step_int = 1;
                btn_undo.SetActive(false);
            }

            for (int i = 0; i < btn_concept.Length; i++)
            {
                btn_concept[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12");
            }
        }
        // 콘셉트
        if (concetp_string == "COOL")
        {
            // For a known concept, every button gets btn_12_1 and only the chosen index keeps
            // btn_12; for example, PRETTY leaves index 2 as btn_12.
            for (int i = 0; i < btn_concept.Length; i++)
            {
                btn_concept[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_1");
            }
            btn_concept[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12");
        }

        if (concetp_string == "CUTE")
        {
            for (int i = 0; i < btn_concept.Length; i++)
            {
                btn_concept[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_1");
            }
            btn_concept[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12");
        }

        if (concetp_string == "PRETTY")
        {
            for (int i = 0; i < btn_concept.Length; i++)
            {
                btn_concept[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_1");
            }
            btn_concept[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12");
        }

        if (concetp_string == "SEXY")
        {
            for (int i = 0; i < btn_concept.Length; i++)
            {
                btn_concept[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_1");
            }
            btn_concept[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12");
        }

        // 헤어 기본
        for (int i = 0; i < btn_concept2.Length; i++)
        {
            // Second row default: the first entry is highlighted with btn_12_ and the rest use
            // btn_12_1_.
            btn_concept2[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_1_");
        }
        btn_concept2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_");

        // 이어서 히팅일 경우
        if (produ_notifi_controll.reopen == 1)
        {
            // reopen 1 is cleared before jumping straight to step 2, so a later Start2 does not
            // jump again.
            produ_notifi_controll.reopen = 0;
            btn_next1_1_controll();
        }

        if (produ_notifi_controll.reopen == 2)
        {
            // With reopen 2, btn_next3_controll skips the sub concept picker, clears reopen and
            // shows panel 4, but only if its teacher and budget checks pass; otherwise reopen
            // stays 2.
            btn_next3_controll();
        }
    }

    /// <summary>
    /// Turns each ability sum into a per-member average and maps it to one of 22 tiers, F- through
    /// P, giving a label and an index from 0 to 21. It then refreshes the concept labels and the
    /// budget. Each tier block sets New, calls CheckRank and then copies New into Now, so an arrow
    /// appears only where a grade changed since the last call.
    /// </summary>
    public void abilty_sco_Controll()
    {
        // With no members, the averages, sums, New indices and concept scores are all zeroed
        // instead of dividing by zero. Every ability then lands in the lowest tier.
        if (ProducingIdol_controll.NumofProduce == 0)
        {
            vocal_Sco_av = 0;
            Dance_p = 0;
            Vera_p = 0;
            com_Sco_av = 0;

            vocal_Sco = 0;
            dance_Sco = 0;
            lyr_Sco = 0;
            com_Sco = 0;

            // The New indices are zeroed but the Now indices are kept. The tier blocks below
            // therefore compare the previously shown grade with index 0.
            NewAB_vocal = 0;
            NewAB_dance = 0;
            NewRank_lyr = 0;
            NewRank_comp = 0;

            // Concept scores are cleared as well; their labels are only redrawn by SetCCPS_text
            // near the end of this method.
            COOL_Sco = 0;
            CUTE_Sco = 0;
            PRETTY_Sco = 0;
            SEXY_Sco = 0;
        }
        else
        {
            // Integer division: a vocal sum of 12000 over 3 members gives 4000, which is the D-
            // tier (1000 to 4999, index 3).
            vocal_Sco_av = (vocal_Sco / ProducingIdol_controll.NumofProduce);
            Dance_p = (dance_Sco / ProducingIdol_controll.NumofProduce);
            Vera_p = (lyr_Sco / ProducingIdol_controll.NumofProduce);
            com_Sco_av = (com_Sco / ProducingIdol_controll.NumofProduce);
        }

        // 보컬

        if ((vocal_Sco_av >= 0) && (vocal_Sco_av < 100))
        {
            // Tiers are ranges that include the lower bound and exclude the upper one, checked in
            // ascending order. The bounds are 100, 500, 1000, 5000, 10000, 30000, 50000, 100000,
            // 200000, 500000, then 1, 3, 5, 10, 20, 50, 100, 200 and 500 million, then 1 and 10
            // billion. A negative average matches no tier and leaves both the label and the index
            // unchanged.
            vocal_Sco_text.text = string.Format("F-");
            NewAB_vocal = 0;
            // CheckRank compares all four Now/New pairs, not only vocal. Pairs that are already
            // equal spawn nothing, so calling it inside every tier only produces arrows for values
            // that differ.
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if ((vocal_Sco_av >= 100) && (vocal_Sco_av < 500))
        {
            vocal_Sco_text.text = string.Format("F");
            NewAB_vocal = 1;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if ((vocal_Sco_av >= 500) && (vocal_Sco_av < 1000))
        {
            // The upper bound is exclusive, so an average of 999 still shows F+ (index 2) and 1000
            // moves to D-.
            vocal_Sco_text.text = string.Format("F+");
            NewAB_vocal = 2;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if ((vocal_Sco_av >= 1000) && (vocal_Sco_av < 5000))
        {
            vocal_Sco_text.text = string.Format("D-");
            NewAB_vocal = 3;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if ((vocal_Sco_av >= 5000) && (vocal_Sco_av < 10000))
        {
            vocal_Sco_text.text = string.Format("D");
            NewAB_vocal = 4;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if ((vocal_Sco_av >= 10000) && (vocal_Sco_av < 30000))
        {
            vocal_Sco_text.text = string.Format("D+");
            NewAB_vocal = 5;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if ((vocal_Sco_av >= 30000) && (vocal_Sco_av < 50000))
        {
            // A vocal average of 30,000 is the first value of C- (index 6); 29,999 is still D+.
            vocal_Sco_text.text = string.Format("C-");
            NewAB_vocal = 6;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if ((vocal_Sco_av >= 50000) && (vocal_Sco_av < 100000))
        {
            vocal_Sco_text.text = string.Format("C") ;
            NewAB_vocal = 7;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if ((vocal_Sco_av >= 100000) && (vocal_Sco_av < 200000))
        {
            vocal_Sco_text.text = string.Format("C+");
            NewAB_vocal = 8;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if ((vocal_Sco_av >= 200000) && (vocal_Sco_av < 500000))
        {
            vocal_Sco_text.text = string.Format("B-");
            NewAB_vocal = 9;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if ((vocal_Sco_av >= 500000) && (vocal_Sco_av < 1000000))
        {
            // A vocal average of 750,000 lands here, showing B with index 10.
            vocal_Sco_text.text = string.Format("B");
            NewAB_vocal = 10;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if ((vocal_Sco_av >= 1000000) && (vocal_Sco_av < 3000000))
        {
            vocal_Sco_text.text = string.Format("B+");
            NewAB_vocal = 11;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if ((vocal_Sco_av >= 3000000) && (vocal_Sco_av < 5000000))
        {
            // The A bands start at 3,000,000: A- runs to 4,999,999, A to 9,999,999 and A+ to
            // 19,999,999.
            vocal_Sco_text.text = string.Format("A-");
            NewAB_vocal = 12;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if ((vocal_Sco_av >= 5000000) && (vocal_Sco_av < 10000000))
        {
            vocal_Sco_text.text = string.Format("A");
            NewAB_vocal = 13;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if ((vocal_Sco_av >= 10000000) && (vocal_Sco_av < 20000000))
        {
            vocal_Sco_text.text = string.Format("A+");
            NewAB_vocal = 14;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if ((vocal_Sco_av >= 20000000) && (vocal_Sco_av < 50000000))
        {
            vocal_Sco_text.text = string.Format("S-");
            NewAB_vocal = 15;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if ((vocal_Sco_av >= 50000000) && (vocal_Sco_av < 100000000))
        {
            vocal_Sco_text.text = string.Format("S");
            NewAB_vocal = 16;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if ((vocal_Sco_av >= 100000000) && (vocal_Sco_av < 200000000))
        {
            // S+ covers 100,000,000 up to 199,999,999 (index 17); the SS bands start at
            // 200,000,000.
            vocal_Sco_text.text = string.Format("S+");
            NewAB_vocal = 17;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if ((vocal_Sco_av >= 200000000) && (vocal_Sco_av < 500000000))
        {
            vocal_Sco_text.text = string.Format("SS-");
            NewAB_vocal = 18;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if ((vocal_Sco_av >= 500000000) && (vocal_Sco_av < 1000000000))
        {
            vocal_Sco_text.text = string.Format("SS");
            NewAB_vocal = 19;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if ((vocal_Sco_av >= 1000000000) && (vocal_Sco_av < 10000000000))
        {
            // SS+ spans a wide range, from 1,000,000,000 up to just below 10,000,000,000, with
            // index 20.
            vocal_Sco_text.text = string.Format("SS+");
            NewAB_vocal = 20;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        if (vocal_Sco_av >= 10000000000)
        {
            // The top tier has no upper bound: any average of 10,000,000,000 or more shows P with
            // index 21.
            vocal_Sco_text.text = string.Format("P");
            NewAB_vocal = 21;
            CheckRank();
            NowAB_vocal = NewAB_vocal;
        }

        // 댄스

        if ((Dance_p >= 0) && (Dance_p < 100))
        {
            // Dance uses the same 22 bounds and labels as vocal. It reads Dance_p and writes
            // NewAB_dance and NowAB_dance.
            dance_Sco_text.text = string.Format("F-");
            NewAB_dance = 0;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if ((Dance_p >= 100) && (Dance_p < 500))
        {
            dance_Sco_text.text = string.Format("F");
            NewAB_dance = 1;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if ((Dance_p >= 500) && (Dance_p < 1000))
        {
            dance_Sco_text.text = string.Format("F+");
            NewAB_dance = 2;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if ((Dance_p >= 1000) && (Dance_p < 5000))
        {
            // A dance average of exactly 1000 is the first value of D- (index 3); 999 stays in F+.
            dance_Sco_text.text = string.Format("D-");
            NewAB_dance = 3;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if ((Dance_p >= 5000) && (Dance_p < 10000))
        {
            dance_Sco_text.text = string.Format("D");
            NewAB_dance = 4;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if ((Dance_p >= 10000) && (Dance_p < 30000))
        {
            dance_Sco_text.text = string.Format("D+");
            NewAB_dance = 5;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if ((Dance_p >= 30000) && (Dance_p < 50000))
        {
            dance_Sco_text.text = string.Format("C-");
            NewAB_dance = 6;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if ((Dance_p >= 50000) && (Dance_p < 100000))
        {
            dance_Sco_text.text = string.Format("C");
            NewAB_dance = 7;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if ((Dance_p >= 100000) && (Dance_p < 200000))
        {
            dance_Sco_text.text = string.Format("C+");
            NewAB_dance = 8;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if ((Dance_p >= 200000) && (Dance_p < 500000))
        {
            dance_Sco_text.text = string.Format("B-");
            NewAB_dance = 9;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if ((Dance_p >= 500000) && (Dance_p < 1000000))
        {
            // A dance average of 500,000 opens the B tier (index 10); 499,999 shows B-.
            dance_Sco_text.text = string.Format("B");
            NewAB_dance = 10;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if ((Dance_p >= 1000000) && (Dance_p < 3000000))
        {
            dance_Sco_text.text = string.Format("B+");
            NewAB_dance = 11;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if ((Dance_p >= 3000000) && (Dance_p < 5000000))
        {
            dance_Sco_text.text = string.Format("A-");
            NewAB_dance = 12;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if ((Dance_p >= 5000000) && (Dance_p < 10000000))
        {
            dance_Sco_text.text = string.Format("A");
            NewAB_dance = 13;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if ((Dance_p >= 10000000) && (Dance_p < 20000000))
        {
            dance_Sco_text.text = string.Format("A+");
            NewAB_dance = 14;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if ((Dance_p >= 20000000) && (Dance_p < 50000000))
        {
            dance_Sco_text.text = string.Format("S-");
            NewAB_dance = 15;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if ((Dance_p >= 50000000) && (Dance_p < 100000000))
        {
            dance_Sco_text.text = string.Format("S");
            NewAB_dance = 16;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if ((Dance_p >= 100000000) && (Dance_p < 200000000))
        {
            dance_Sco_text.text = string.Format("S+");
            NewAB_dance = 17;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if ((Dance_p >= 200000000) && (Dance_p < 500000000))
        {
            dance_Sco_text.text = string.Format("SS-");
            NewAB_dance = 18;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if ((Dance_p >= 500000000) && (Dance_p < 1000000000))
        {
            dance_Sco_text.text = string.Format("SS");
            NewAB_dance = 19;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if ((Dance_p >= 1000000000) && (Dance_p < 10000000000))
        {
            dance_Sco_text.text = string.Format("SS+");
            NewAB_dance = 20;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        if (Dance_p >= 10000000000)
        {
            // Any dance average of 10,000,000,000 or more shows P with index 21.
            dance_Sco_text.text = string.Format("P");
            NewAB_dance = 21;
            CheckRank();
            NowAB_dance = NewAB_dance;
        }

        // 작사

        if ((Vera_p >= 0) && (Vera_p < 100))
        {
            // Lyric grading uses the same bounds, reading Vera_p and writing NewRank_lyr and
            // NowRank_lyr.
            lyr_Sco_text.text = string.Format("F-");
            NewRank_lyr = 0;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if ((Vera_p >= 100) && (Vera_p < 500))
        {
            lyr_Sco_text.text = string.Format("F");
            NewRank_lyr = 1;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if ((Vera_p >= 500) && (Vera_p < 1000))
        {
            lyr_Sco_text.text = string.Format("F+");
            NewRank_lyr = 2;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if ((Vera_p >= 1000) && (Vera_p < 5000))
        {
            lyr_Sco_text.text = string.Format("D-");
            NewRank_lyr = 3;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if ((Vera_p >= 5000) && (Vera_p < 10000))
        {
            // For example, a Vera_p of 7,500 shows D with index 4.
            lyr_Sco_text.text = string.Format("D");
            NewRank_lyr = 4;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if ((Vera_p >= 10000) && (Vera_p < 30000))
        {
            lyr_Sco_text.text = string.Format("D+");
            NewRank_lyr = 5;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if ((Vera_p >= 30000) && (Vera_p < 50000))
        {
            lyr_Sco_text.text = string.Format("C-");
            NewRank_lyr = 6;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if ((Vera_p >= 50000) && (Vera_p < 100000))
        {
            lyr_Sco_text.text = string.Format("C");
            NewRank_lyr = 7;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if ((Vera_p >= 100000) && (Vera_p < 200000))
        {
            lyr_Sco_text.text = string.Format("C+");
            NewRank_lyr = 8;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if ((Vera_p >= 200000) && (Vera_p < 500000))
        {
            lyr_Sco_text.text = string.Format("B-");
            NewRank_lyr = 9;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if ((Vera_p >= 500000) && (Vera_p < 1000000))
        {
            // A lyric average between 500,000 and 999,999 shows B with index 10.
            lyr_Sco_text.text = string.Format("B");
            NewRank_lyr = 10;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if ((Vera_p >= 1000000) && (Vera_p < 3000000))
        {
            lyr_Sco_text.text = string.Format("B+");
            NewRank_lyr = 11;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if ((Vera_p >= 3000000) && (Vera_p < 5000000))
        {
            lyr_Sco_text.text = string.Format("A-");
            NewRank_lyr = 12;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if ((Vera_p >= 5000000) && (Vera_p < 10000000))
        {
            lyr_Sco_text.text = string.Format("A");
            NewRank_lyr = 13;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if ((Vera_p >= 10000000) && (Vera_p < 20000000))
        {
            lyr_Sco_text.text = string.Format("A+");
            NewRank_lyr = 14;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if ((Vera_p >= 20000000) && (Vera_p < 50000000))
        {
            lyr_Sco_text.text = string.Format("S-");
            NewRank_lyr = 15;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if ((Vera_p >= 50000000) && (Vera_p < 100000000))
        {
            lyr_Sco_text.text = string.Format("S");
            NewRank_lyr = 16;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if ((Vera_p >= 100000000) && (Vera_p < 200000000))
        {
            lyr_Sco_text.text = string.Format("S+");
            NewRank_lyr = 17;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if ((Vera_p >= 200000000) && (Vera_p < 500000000))
        {
            lyr_Sco_text.text = string.Format("SS-");
            NewRank_lyr = 18;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if ((Vera_p >= 500000000) && (Vera_p < 1000000000))
        {
            lyr_Sco_text.text = string.Format("SS");
            NewRank_lyr = 19;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if ((Vera_p >= 1000000000) && (Vera_p < 10000000000))
        {
            lyr_Sco_text.text = string.Format("SS+");
            NewRank_lyr = 20;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        if (Vera_p >= 10000000000)
        {
            // The top lyric tier, like the others, has no upper bound.
            lyr_Sco_text.text = string.Format("P");
            NewRank_lyr = 21;
            CheckRank();
            NowRank_lyr = NewRank_lyr;
        }

        // 작곡

        if ((com_Sco_av >= 0) && (com_Sco_av < 100))
        {
            // Composition grading uses the same bounds, reading com_Sco_av and writing
            // NewRank_comp and NowRank_comp.
            com_Sco_text.text = string.Format("F-");
            NewRank_comp = 0;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if ((com_Sco_av >= 100) && (com_Sco_av < 500))
        {
            com_Sco_text.text = string.Format("F");
            NewRank_comp = 1;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if ((com_Sco_av >= 500) && (com_Sco_av < 1000))
        {
            com_Sco_text.text = string.Format("F+");
            NewRank_comp = 2;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if ((com_Sco_av >= 1000) && (com_Sco_av < 5000))
        {
            com_Sco_text.text = string.Format("D-");
            NewRank_comp = 3;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if ((com_Sco_av >= 5000) && (com_Sco_av < 10000))
        {
            com_Sco_text.text = string.Format("D");
            NewRank_comp = 4;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if ((com_Sco_av >= 10000) && (com_Sco_av < 30000))
        {
            com_Sco_text.text = string.Format("D+");
            NewRank_comp = 5;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if ((com_Sco_av >= 30000) && (com_Sco_av < 50000))
        {
            // A composition average of 30,000 shows C- with index 6, while 29,999 shows D+ with
            // index 5.
            com_Sco_text.text = string.Format("C-");
            NewRank_comp = 6;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if ((com_Sco_av >= 50000) && (com_Sco_av < 100000))
        {
            com_Sco_text.text = string.Format("C");
            NewRank_comp = 7;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if ((com_Sco_av >= 100000) && (com_Sco_av < 200000))
        {
            com_Sco_text.text = string.Format("C+");
            NewRank_comp = 8;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if ((com_Sco_av >= 200000) && (com_Sco_av < 500000))
        {
            com_Sco_text.text = string.Format("B-");
            NewRank_comp = 9;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if ((com_Sco_av >= 500000) && (com_Sco_av < 1000000))
        {
            com_Sco_text.text = string.Format("B");
            NewRank_comp = 10;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if ((com_Sco_av >= 1000000) && (com_Sco_av < 3000000))
        {
            com_Sco_text.text = string.Format("B+");
            NewRank_comp = 11;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if ((com_Sco_av >= 3000000) && (com_Sco_av < 5000000))
        {
            com_Sco_text.text = string.Format("A-");
            NewRank_comp = 12;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if ((com_Sco_av >= 5000000) && (com_Sco_av < 10000000))
        {
            com_Sco_text.text = string.Format("A");
            NewRank_comp = 13;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if ((com_Sco_av >= 10000000) && (com_Sco_av < 20000000))
        {
            com_Sco_text.text = string.Format("A+");
            NewRank_comp = 14;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if ((com_Sco_av >= 20000000) && (com_Sco_av < 50000000))
        {
            com_Sco_text.text = string.Format("S-");
            NewRank_comp = 15;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if ((com_Sco_av >= 50000000) && (com_Sco_av < 100000000))
        {
            com_Sco_text.text = string.Format("S");
            NewRank_comp = 16;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if ((com_Sco_av >= 100000000) && (com_Sco_av < 200000000))
        {
            com_Sco_text.text = string.Format("S+");
            NewRank_comp = 17;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if ((com_Sco_av >= 200000000) && (com_Sco_av < 500000000))
        {
            com_Sco_text.text = string.Format("SS-");
            NewRank_comp = 18;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if ((com_Sco_av >= 500000000) && (com_Sco_av < 1000000000))
        {
            com_Sco_text.text = string.Format("SS");
            NewRank_comp = 19;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if ((com_Sco_av >= 1000000000) && (com_Sco_av < 10000000000))
        {
            com_Sco_text.text = string.Format("SS+");
            NewRank_comp = 20;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        if (com_Sco_av >= 10000000000)
        {
            // Any composition average of 10,000,000,000 or more shows P with index 21.
            com_Sco_text.text = string.Format("P");
            NewRank_comp = 21;
            CheckRank();
            NowRank_comp = NewRank_comp;
        }

        // 예산
        SetCCPS_text();

        // The text turns red when Money_controll.living is below the budget. Outside the tutorial,
        // the same comparison blocks btn_next2_controll and btn_next3_controll.
        if (Money_controll.living >= budget_total)
        {
            budget_text.color = Color.black;
        }
        else
        {
            budget_text.color = Color.red;
        }

        // money_text may apply the discount and rewrite budget_total, so New_Budget is read only
        // after it runs.
        money_text();
        New_Budget = budget_total;

        // All four ability pairs were already made equal by the tier blocks, so only a budget
        // change can spawn an arrow in this call.
        CheckRank();
        Now_Budget = New_Budget;

        // Set at the very end so that the first pass stays silent and later refreshes can show
        // arrows, provided OpenProduce is also set.
        if (!ProducingOpen)
        {
            ProducingOpen = true;
        }
    }

    /// <summary>
    /// Copies the static concept scores into New, spawns arrows where they differ from the static
    /// Now values, then stores them as the new baseline and redraws the labels. Unlike the ability
    /// arrows, these are not gated by ProducingOpen or OpenProduce.
    /// </summary>
    public void abilty_sco_Controll_concept()
    {
        New_cool = COOL_Sco;
        New_cute = CUTE_Sco;
        New_pretty = PRETTY_Sco;
        New_sexy = SEXY_Sco;

        CheckConcept();

        // Now is updated only after CheckConcept; updating it first would make every pair equal
        // and hide every change.
        Now_cool = New_cool;
        Now_cute = New_cute;
        Now_pretty = New_pretty;
        Now_sexy = New_sexy;

        SetCCPS_text();
    }

    /// <summary>
    /// Writes the four concept scores as plain integers; other text is left unchanged.
    /// </summary>
    public void SetCCPS_text()
    {
        COOL_Sco_text.text = string.Format("{0}", COOL_Sco);
        CUTE_Sco_text.text = string.Format("{0}", CUTE_Sco);
        PRETTY_Sco_text.text = string.Format("{0}", PRETTY_Sco);
        SEXY_Sco_text.text = string.Format("{0}", SEXY_Sco);
    }

    /// <summary>
    /// For each concept it spawns arrow_0 when the score rose and arrow_1 when it fell, placed on
    /// the concept row; unchanged scores spawn nothing. For example, COOL going from 3 to 5 gives
    /// arrow_0 over the COOL column.
    /// </summary>
    public void CheckConcept()
    {
        ConceptArrow = true;

        if (Now_cool < New_cool)
        {
            // Arrow_plusminus must be set before InstantArrowUnder, which uses it in the arrow's
            // name. The position call must follow, because it moves the arrow just spawned.
            Pro_Arrow.Arrow_plusminus = 0;
            InstantArrowUnder();
            SetPosition_cool();
        }

        if (Now_cool > New_cool)
        {
            Pro_Arrow.Arrow_plusminus = 1;
            InstantArrowUnder();
            SetPosition_cool();
        }

        if (Now_cute < New_cute)
        {
            Pro_Arrow.Arrow_plusminus = 0;
            InstantArrowUnder();
            SetPosition_cute();
        }

        if (Now_cute > New_cute)
        {
            Pro_Arrow.Arrow_plusminus = 1;
            InstantArrowUnder();
            SetPosition_cute();
        }

        if (Now_pretty < New_pretty)
        {
            Pro_Arrow.Arrow_plusminus = 0;
            InstantArrowUnder();
            SetPosition_pretty();
        }

        if (Now_pretty > New_pretty)
        {
            Pro_Arrow.Arrow_plusminus = 1;
            InstantArrowUnder();
            SetPosition_pretty();
        }

        if (Now_sexy < New_sexy)
        {
            Pro_Arrow.Arrow_plusminus = 0;
            InstantArrowUnder();
            SetPosition_sexy();
        }

        if (Now_sexy > New_sexy)
        {
            Pro_Arrow.Arrow_plusminus = 1;
            InstantArrowUnder();
            SetPosition_sexy();
        }

    }

    /// <summary>
    /// Spawns arrows for grade changes only after this instance's first grading (ProducingOpen) and
    /// while ProducingIdol_controll.OpenProduce is set. A rise uses 0 and a fall uses 1; for
    /// example, vocal going from index 3 to 5 spawns arrow_0 over the vocal column.
    /// </summary>
    public void CheckRank()
    {
        if (ProducingOpen && ProducingIdol_controll.OpenProduce)
        {
            if (NowAB_vocal < NewAB_vocal)
            {
                Pro_Arrow.Arrow_plusminus = 0;
                InstantArrowUnder();
                SetPosition_vocal();
            }

            if (NowAB_vocal > NewAB_vocal)
            {
                Pro_Arrow.Arrow_plusminus = 1;
                InstantArrowUnder();
                SetPosition_vocal();
            }

            if (NowAB_dance < NewAB_dance)
            {
                Pro_Arrow.Arrow_plusminus = 0;
                InstantArrowUnder();
                SetPosition_dance();
            }

            if (NowAB_dance > NewAB_dance)
            {
                Pro_Arrow.Arrow_plusminus = 1;
                InstantArrowUnder();
                SetPosition_dance();
            }

            if (NowRank_lyr < NewRank_lyr)
            {
                Pro_Arrow.Arrow_plusminus = 0;
                InstantArrowUnder();
                SetPosition_lyric();
            }

            if (NowRank_lyr > NewRank_lyr)
            {
                Pro_Arrow.Arrow_plusminus = 1;
                InstantArrowUnder();
                SetPosition_lyric();
            }

            if (NowRank_comp < NewRank_comp)
            {
                Pro_Arrow.Arrow_plusminus = 0;
                InstantArrowUnder();
                SetPosition_comp();
            }

            if (NowRank_comp > NewRank_comp)
            {
                Pro_Arrow.Arrow_plusminus = 1;
                InstantArrowUnder();
                SetPosition_comp();
            }

            // Budget arrows also need BudgetArrow: a higher budget gets arrow_0 and a lower one
            // arrow_1.
            if (BudgetArrow)
            {
                // 예산
                if (Now_Budget < New_Budget)
                {
                    Pro_Arrow.Arrow_plusminus = 0;
                    InstantArrowUnder();
                    SetPosition_budget();
                }

                if (Now_Budget > New_Budget)
                {
                    Pro_Arrow.Arrow_plusminus = 1;
                    InstantArrowUnder();
                    SetPosition_budget();
                }
            }
        }
    }

    /// <summary>
    /// Spawns one arrow prefab under Main_panel and keeps it in pro_arrow for the SetPosition call
    /// that follows. An object named Main_panel must be in the scene.
    /// </summary>
    public void InstantArrowUnder()
    {
        parent = GameObject.Find("Main_panel");
        pro_arrow_r = (GameObject)Resources.Load("Prefab/PRODUCING/Pro_Arrow");
        pro_arrow = (GameObject)Instantiate(Resources.Load("Prefab/PRODUCING/Pro_Arrow"));

        // The name is arrow_0 for a rise and arrow_1 for a fall, following
        // Pro_Arrow.Arrow_plusminus.
        pro_arrow.name = "arrow_" + Pro_Arrow.Arrow_plusminus;
        pro_arrow.transform.SetParent(parent.transform);
        // SetParent keeps the world transform by default, which alters the local scale, so the
        // prefab asset's scale is copied back afterwards.
        pro_arrow.transform.localScale = pro_arrow_r.transform.localScale;
    }

    /// <summary>
    /// Ability row at y 821. The columns from left to right are vocal, dance, lyric and
    /// composition, at x -504, -47, 412 and 881.
    /// </summary>
    public void SetPosition_vocal()
    {
        pro_arrow.transform.localPosition = new Vector3(-504, 821, 0);
    }

    public void SetPosition_dance()
    {
        pro_arrow.transform.localPosition = new Vector3(-47, 821, 0);
    }

    public void SetPosition_lyric()
    {
        pro_arrow.transform.localPosition = new Vector3(412, 821, 0);
    }

    public void SetPosition_comp()
    {
        pro_arrow.transform.localPosition = new Vector3(881, 821, 0);
    }

    /// <summary>
    /// The budget arrow sits below both rows, at (858, 572).
    /// </summary>
    public void SetPosition_budget()
    {
        pro_arrow.transform.localPosition = new Vector3(858, 572, 0);
    }

    /// <summary>
    /// Concept row at y 703. The columns are COOL, CUTE, PRETTY and SEXY, at x -504, -46, 413 and
    /// 884.
    /// </summary>
    public void SetPosition_cool()
    {
        pro_arrow.transform.localPosition = new Vector3(-504, 703, 0);
    }

    public void SetPosition_cute()
    {
        pro_arrow.transform.localPosition = new Vector3(-46, 703, 0);
    }

    public void SetPosition_pretty()
    {
        pro_arrow.transform.localPosition = new Vector3(413, 703, 0);
    }

    public void SetPosition_sexy()
    {
        pro_arrow.transform.localPosition = new Vector3(884, 703, 0);
    }

    // 제목 및 주제 리셋
    public void open_topic()
    {
        // Opens the topic picker through Main_controll. In the tutorial it also moves the pointer
        // and removes the edit button prompt.
        Main_controll.open_producing_topic();

        if (Tutorial_controll.Tutorial_N == 0)
        {
            TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-495, 67, 0);
            Destroy(GameObject.Find("TUTO_editBtn(Clone)"));
        }
    }

    /// <summary>
    /// Opens the title editor the same way, with its own tutorial pointer position.
    /// </summary>
    public void open_title()
    {
        Main_controll.open_producing_title();

        if (Tutorial_controll.Tutorial_N == 0)
        {
            TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(570, 177, 0);
            Destroy(GameObject.Find("TUTO_editBtn(Clone)"));
        }
    }

    /// <summary>
    /// Checks step 1 and sets pro_buff from the topic and concept. A missing title, topic or
    /// concept, or zero members, shows notifi_7. Repeating the previous album's topic and concept
    /// gives -0.5 and the PRODU_NOTIFI dialog. Otherwise each topic from 0 to 39 has one matching
    /// concept (0.2 plus the dialog) and one clashing concept (one chance in ten of 0.5, else -0.5,
    /// plus the dialog); any other concept goes straight to step 2 with pro_buff unchanged.
    /// </summary>
    public void btn_next1_controll()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // 제목 확인
        if (album_title_controll.title_N == 0 | topic_pick_controll.TopicSelected == false | concetp_string == string.Empty)
        {
            // The non-short-circuit | evaluates all three conditions; any one of them being true
            // blocks the step.
            Main_controll.notifi_7();
        }
        else
        {
            // At least one member is also required; NumofProduce is the divisor used for the
            // ability averages.
            if (ProducingIdol_controll.NumofProduce <= 0)
            {
                Main_controll.notifi_7();
            }
            else
            {
                // 연속 녹음일 경우
                if ((produ_result_controll.Before_topic == topic_pick_controll.topic_select_N) && (produ_result_controll.Before_sub == concetp_string))
                {
                    // The repeat case is checked first and sets -0.5 before the topic table is
                    // consulted. It also skips the GameOBJ_name change and the tutorial steps at
                    // the end of the table branch.
                    Main_controll.PRODU_NOTIFI();
                    pro_buff = -0.5f;
                }
                else
                {
                    // 컨셉 제목 연결 스토리
                    if (topic_pick_controll.topic_select_N == 0)
                    {
                        // Topic 0: COOL matches and CUTE clashes.
                        if (concetp_string == "COOL")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "CUTE"))
                        {
                            // Random.Range(0, 10) returns 0 to 9, so a == 0 gives the 0.5 bonus
                            // one time in ten; drawing 4, for example, gives -0.5.
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    // Topics 1 to 9 also match COOL. Their clashing concept is SEXY for 1, 3, 4
                    // and 5, CUTE for 6, 8 and 9, and PRETTY for 2 and 7.
                    if (topic_pick_controll.topic_select_N == 1)
                    {
                        if (concetp_string == "COOL")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "SEXY"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 2)
                    {
                        if (concetp_string == "COOL")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "PRETTY"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 3)
                    {
                        if (concetp_string == "COOL")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "SEXY"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 4)
                    {
                        if (concetp_string == "COOL")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "SEXY"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 5)
                    {
                        if (concetp_string == "COOL")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "SEXY"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 6)
                    {
                        if (concetp_string == "COOL")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "CUTE"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 7)
                    {
                        if (concetp_string == "COOL")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "PRETTY"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 8)
                    {
                        if (concetp_string == "COOL")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "CUTE"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 9)
                    {
                        if (concetp_string == "COOL")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "CUTE"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    // Topics 10 and 20 to 29 match PRETTY. Their clashing concept is COOL, except
                    // SEXY for 21, 22 and 27, and CUTE for 23.
                    if (topic_pick_controll.topic_select_N == 10)
                    {
                        if (concetp_string == "PRETTY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "COOL"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    // Topics 11 to 19 match CUTE. The clashing concept is SEXY for 11, 14, 15, 16,
                    // 18 and 19, COOL for 12 and PRETTY for 13.
                    if (topic_pick_controll.topic_select_N == 11)
                    {
                        if (concetp_string == "CUTE")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "SEXY"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 12)
                    {
                        if (concetp_string == "CUTE")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "COOL"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 13)
                    {
                        if (concetp_string == "CUTE")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "PRETTY"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 14)
                    {
                        if (concetp_string == "CUTE")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "SEXY"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 15)
                    {
                        if (concetp_string == "CUTE")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "SEXY"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 16)
                    {
                        if (concetp_string == "CUTE")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "SEXY"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 17)
                    {
                        if (concetp_string == "CUTE")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "CUTE"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 18)
                    {
                        if (concetp_string == "CUTE")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "SEXY"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 19)
                    {
                        if (concetp_string == "CUTE")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "SEXY"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 20)
                    {
                        if (concetp_string == "PRETTY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "COOL"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 21)
                    {
                        if (concetp_string == "PRETTY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "SEXY"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 22)
                    {
                        if (concetp_string == "PRETTY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "SEXY"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 23)
                    {
                        if (concetp_string == "PRETTY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "CUTE"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 24)
                    {
                        if (concetp_string == "PRETTY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "COOL"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 25)
                    {
                        if (concetp_string == "PRETTY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "COOL"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 26)
                    {
                        if (concetp_string == "PRETTY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "COOL"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 27)
                    {
                        if (concetp_string == "PRETTY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "SEXY"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 28)
                    {
                        if (concetp_string == "PRETTY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "COOL"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 29)
                    {
                        if (concetp_string == "PRETTY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "COOL"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    // Topics 30 to 39 match SEXY. The clashing concept is PRETTY for 30, 34 and
                    // 37, CUTE for 31, 33 and 35, and COOL for 32, 36, 38 and 39.
                    if (topic_pick_controll.topic_select_N == 30)
                    {
                        if (concetp_string == "SEXY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "PRETTY"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 31)
                    {
                        if (concetp_string == "SEXY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "CUTE"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 32)
                    {
                        if (concetp_string == "SEXY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "COOL"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 33)
                    {
                        if (concetp_string == "SEXY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "CUTE"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 34)
                    {
                        if (concetp_string == "SEXY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "PRETTY"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 35)
                    {
                        if (concetp_string == "SEXY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "CUTE"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 36)
                    {
                        if (concetp_string == "SEXY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "COOL"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 37)
                    {
                        if (concetp_string == "SEXY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "PRETTY"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 38)
                    {
                        if (concetp_string == "SEXY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "COOL"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    if (topic_pick_controll.topic_select_N == 39)
                    {
                        if (concetp_string == "SEXY")
                        {
                            pro_buff = 0.2f;
                            Main_controll.PRODU_NOTIFI();
                        }
                        else if ((concetp_string == "COOL"))
                        {
                            int a = UnityEngine.Random.Range(0, 10);
                            if (a == 0)
                            {
                                pro_buff = 0.5f;
                            }
                            else
                            {
                                pro_buff = -0.5f;
                            }
                            Main_controll.PRODU_NOTIFI();
                        }
                        else
                        {
                            btn_next1_1_controll();
                        }
                    }

                    // Reached after the table whichever branch ran, including the direct jump to
                    // step 2. A topic outside 0 to 39 matches no block, so only this name change
                    // and the tutorial step happen. btn_undo_controll sets the name back to
                    // PRODUCING(Clone).
                    Main_controll.GameOBJ_name = "PRODUCING_Undo";

                    // Tutorial only: moves the pointer to the dialog's button and removes the
                    // next-button prompt.
                    if (Tutorial_controll.Tutorial_N == 0)
                    {
                        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(541, -199, 0);
                        Destroy(GameObject.Find("TUTO_pro_next(Clone)"));

                        // Gray_panel is moved under PRODU_NOTIFI(Clone) as its first child, so it
                        // draws behind the dialog's content; this needs that dialog to exist.
                        GameObject.Find("Gray_panel").transform.SetParent(GameObject.Find("PRODU_NOTIFI(Clone)").transform);
                        GameObject.Find("Gray_panel").transform.SetAsFirstSibling();
                    }
                }

            }
        }
    }

    /// <summary>
    /// Moves to step 2 and, on the first visit only, spawns the vocal teacher list and then the
    /// dance list. Idol_T_major_N is set before each Instant_Idol_T call, so it has to change
    /// between the two pairs. Called by btn_next1_controll and by Start2 when resuming.
    /// </summary>
    public void btn_next1_1_controll()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        step_int = 2;
        btn_undo.SetActive(true);

        panel_step1.SetActive(false);
        panel_step2.SetActive(true);
        panel_step3.SetActive(false);
        panel_step4.SetActive(false);

        // After the first visit, going back and forward again keeps the lists already spawned.
        if (TeacherSelect_b_1 == false)
        {
            Idol_T_major_N = 0;
            _ProducingIdol_controll.Instant_Idol_T();
            _ProducingIdol_controll.Instant_VocalT();

            Idol_T_major_N = 1;
            _ProducingIdol_controll.Instant_Idol_T();
            _ProducingIdol_controll.Instant_DanceT();

            TeacherSelect_b_1 = true;
        }
    }

    /// <summary>
    /// Moves from step 2 to step 3 once NumofVocalT and NumofDanceT are both above 0; otherwise it
    /// shows notifi_7. Outside the tutorial, a budget above Money_controll.living shows the
    /// NOTIFICATION prefab instead, and the tutorial skips that check. The lyric and composition
    /// lists spawn on the first visit only, with Idol_T_major_N 2 and then 3.
    /// </summary>
    public void btn_next2_controll()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (Tutorial_controll.Tutorial_N == 0)
        {
            // Tutorial path: there is no budget check, and NextBtn advances the tutorial before
            // the panels change.
            if (((NumofVocalT > 0) && (NumofDanceT > 0)))
            {
                if (Tutorial_controll.Tutorial_N == 0)
                {
                    GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
                }

                step_int = 3;
                btn_undo.SetActive(true);

                panel_step1.SetActive(false);
                panel_step2.SetActive(false);
                panel_step3.SetActive(true);
                panel_step4.SetActive(false);

                if (TeacherSelect_b_2 == false)
                {
                    Idol_T_major_N = 2;
                    _ProducingIdol_controll.Instant_Idol_T();
                    _ProducingIdol_controll.Instant_LyricT();

                    Idol_T_major_N = 3;
                    _ProducingIdol_controll.Instant_Idol_T();
                    _ProducingIdol_controll.Instant_CompT();
                    TeacherSelect_b_2 = true;
                }
            }
            else
            {
                Main_controll.notifi_7();
            }
        }
        else
        {
            // 예산 부족할 시
            if (budget_total > Money_controll.living)
            {
                // notifi_N is set to 1 before the NOTIFICATION prefab is created. The copy is kept
                // in Main_controll._child, centred under Main_panel, and given the prefab's scale
                // back.
                notification_controll.notifi_N = 1;
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
                Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
                Main_controll._child.transform.localPosition = new Vector3(0, 0, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
            else
            {
                // The budget check comes first, so a short budget shows the notification even when
                // the teacher counts are enough.
                if ((NumofVocalT > 0) && (NumofDanceT > 0))
                {
                    if (Tutorial_controll.Tutorial_N == 0)
                    {
                        GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
                        GameObject.Find("Gray_panel").transform.SetParent(GameObject.Find("TUTORIAL(Clone)").transform);
                        GameObject.Find("Gray_panel").transform.SetAsFirstSibling();
                    }

                    step_int = 3;
                    btn_undo.SetActive(true);

                    panel_step1.SetActive(false);
                    panel_step2.SetActive(false);
                    panel_step3.SetActive(true);
                    panel_step4.SetActive(false);

                    if (TeacherSelect_b_2 == false)
                    {
                        Idol_T_major_N = 2;
                        _ProducingIdol_controll.Instant_Idol_T();
                        _ProducingIdol_controll.Instant_LyricT();

                        Idol_T_major_N = 3;
                        _ProducingIdol_controll.Instant_Idol_T();
                        _ProducingIdol_controll.Instant_CompT();
                        TeacherSelect_b_2 = true;
                    }
                }
                else
                {
                    Main_controll.notifi_7();
                }
            }

        }
    }

    /// <summary>
    /// Moves from step 3 to step 4 when NumofLyricT and NumofCompT are both above 0. Normally it
    /// opens the sub concept picker through Main_controll; when resuming with reopen 2 it clears
    /// reopen and shows panel 4 directly. Outside the tutorial, the same budget check as
    /// btn_next2_controll comes first.
    /// </summary>
    public void btn_next3_controll()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (Tutorial_controll.Tutorial_N == 0)
        {
            if ((NumofLyricT > 0) && (NumofCompT > 0))
            {
                step_int = 4;
                btn_undo.SetActive(true);

                // The resume path from Start2 lands here and clears reopen only after the counts
                // check has passed.
                if (produ_notifi_controll.reopen == 2)
                {
                    produ_notifi_controll.reopen = 0;
                    panel_step1.SetActive(false);
                    panel_step2.SetActive(false);
                    panel_step3.SetActive(false);
                    panel_step4.SetActive(true);
                }
                else
                {
                    Main_controll.open_sub_concept_select();
                }

                // GetFan runs after every successful move to step 4, whether the picker opened or
                // panel 4 was shown.
                _ProducingIdol_controll.GetFan();

                // Tutorial step 54: points at the picker's button and moves Gray_panel under
                // PRODU_CONCEPT(Clone), so that object has to exist here.
                if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 54)
                {
                    TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(545, -202, 0);

                    TUTORIAL _TUTORIAL = GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>();
                    _TUTORIAL.Gray_panel.transform.SetParent(GameObject.Find("PRODU_CONCEPT(Clone)").transform);
                    _TUTORIAL.Gray_panel.transform.SetAsFirstSibling();

                    Destroy(GameObject.Find("TUTO_pro_next(Clone)"));
                }
            }
            else
            {
                Main_controll.notifi_7();
            }
        }
        else
        {
            // A budget above the available money blocks step 4 with notifi_N 1, exactly as in
            // btn_next2_controll.
            if (budget_total > Money_controll.living)
            {
                notification_controll.notifi_N = 1;
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
                Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
                Main_controll._child.transform.localPosition = new Vector3(0, 0, 0);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
            else
            {
                if ((NumofLyricT > 0) && (NumofCompT > 0))
                {
                    if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 54)
                    {
                        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(545, -202, 0);
                    }

                    step_int = 4;
                    btn_undo.SetActive(true);

                    if (produ_notifi_controll.reopen == 2)
                    {
                        produ_notifi_controll.reopen = 0;
                        panel_step1.SetActive(false);
                        panel_step2.SetActive(false);
                        panel_step3.SetActive(false);
                        panel_step4.SetActive(true);
                    }
                    else
                    {
                        Main_controll.open_sub_concept_select();
                    }

                    _ProducingIdol_controll.GetFan();
                }
                else
                {
                    Main_controll.notifi_7();
                }
            }
        }
    }

    /// <summary>
    /// In the tutorial it forces tutorial step 57, advances it, starts the album and removes the
    /// start prompt; outside the tutorial it starts the album directly. Both paths end in
    /// Realbtn_next4_controll.
    /// </summary>
    public void btn_next4_controll()
    {
        if (Tutorial_controll.Tutorial_N == 0)
        {
            // The tutorial step is set before NextBtn so the tutorial advances from step 57.
            TUTORIAL.Tuto_Step_N = 57;
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
            Realbtn_next4_controll();

            // Found by the exact name TUTO_pro_next_albumstart, without the (Clone) suffix the
            // other prompts use.
            Destroy(GameObject.Find("TUTO_pro_next_albumstart"));
        }

        if (Tutorial_controll.Tutorial_N != 0)
        {
            Realbtn_next4_controll();
        }
    }

    /// <summary>
    /// Starts album production. It switches music, saves the production values to PlayerPrefs,
    /// calls SetProducingNow on the Main_panel's Main_controll, saves each member number and
    /// destroys the producing screen.
    /// </summary>
    public void Realbtn_next4_controll()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().main_song();

        // ETC
        Event_controller.NoEventFalse();
        PlayerPrefs.SetFloat("pro_buff", pro_buff);
        // ProducingNow is stored as 1 and Producing_Sec as 60 for every album started here.
        PlayerPrefs.SetInt("ProducingNow", 1);

        PlayerPrefs.SetInt("Producing_Sec", 60);

        PlayerPrefs.SetInt("NumofProduce", ProducingIdol_controll.NumofProduce);

        // The long values go through strings because PlayerPrefs stores only int, float and
        // string.
        PlayerPrefs.SetString("vocal_Sco", vocal_Sco.ToString());
        PlayerPrefs.SetString("dance_Sco", dance_Sco.ToString());
        PlayerPrefs.SetString("lyr_Sco", lyr_Sco.ToString());
        PlayerPrefs.SetString("com_Sco", com_Sco.ToString());

        PlayerPrefs.SetString("vocal_Sco_av", vocal_Sco_av.ToString());
        PlayerPrefs.SetString("Dance_p", Dance_p.ToString());
        PlayerPrefs.SetString("Vera_p", Vera_p.ToString());
        PlayerPrefs.SetString("com_Sco_av", com_Sco_av.ToString());

        // Concept scores are ints and are stored directly.
        PlayerPrefs.SetInt("COOL_Sco", COOL_Sco);
        PlayerPrefs.SetInt("CUTE_Sco", CUTE_Sco);
        PlayerPrefs.SetInt("PRETTY_Sco", PRETTY_Sco);
        PlayerPrefs.SetInt("SEXY_Sco", SEXY_Sco);

        // An object named Main_panel with a Main_controll component is required; SetProducingNow
        // runs after the keys above are written.
        Main_controll roww = GameObject.Find("Main_panel").GetComponent<Main_controll>();
        roww.SetProducingNow();

        // 맴버 주소
        for (int i = 0; i < _ProducingIdol_controll.ProduceIdolNumbers.Length; i++)
        {
            // One key per array entry, ProduceIdolNumbers_0, ProduceIdolNumbers_1 and so on, in
            // array order.
            PlayerPrefs.SetString("ProduceIdolNumbers_" + i, _ProducingIdol_controll.ProduceIdolNumbers[i]);
        }

        // Destroy takes effect at the end of the frame, after this method has returned.
        Destroy(GameObject.Find("PRODUCING(Clone)"));
    }

    /// <summary>
    /// Outside the tutorial, goes back one step; in the tutorial it only clears ConceptArrow and
    /// plays the click. The step checks run in ascending order and each one lowers step_int, so a
    /// press moves back only one step. From step 3, for example, the step 2 check has already been
    /// passed when step_int becomes 2.
    /// </summary>
    public void btn_undo_controll()
    {
        ConceptArrow = false;

        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (step_int == 1)
            {
                btn_undo.SetActive(false);
            }

            if (step_int == 2)
            {
                // Leaving step 2 for step 1 clears pro_buff, so a later direct pass to step 2
                // keeps 0.
                pro_buff = 0.0f;
                step_int = 1;
                btn_undo.SetActive(false);

                panel_step1.SetActive(true);
                panel_step2.SetActive(false);
                panel_step3.SetActive(false);
                panel_step4.SetActive(false);

                // Each child of Idol_Parent must carry a produce_member component; its member
                // image is refreshed.
                foreach (Transform child in _ProducingIdol_controll.Idol_Parent.transform)
                {
                    child.GetComponent<produce_member>().SetIdolImg();
                }

                Main_controll.GameOBJ_name = "PRODUCING(Clone)";
            }

            // Going from step 3 back to step 2 keeps the teacher lists; only the panels change.
            if (step_int == 3)
            {
                step_int = 2;

                panel_step1.SetActive(false);
                panel_step2.SetActive(true);
                panel_step3.SetActive(false);
                panel_step4.SetActive(false);
            }

            if (step_int == 4)
            {
                step_int = 3;

                // Going back from step 4 clears the markers for the chosen main and sub concept.
                for (int i = 0; i < concept_check.Length; i++)
                {
                    concept_check[i].SetActive(false);
                }

                panel_step1.SetActive(false);
                panel_step2.SetActive(false);
                panel_step3.SetActive(true);
                panel_step4.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Highlights COOL, stores it under concetp_string and reruns the screen through StartAgain,
    /// which returns to step 1. COOL is the only concept button that responds during the tutorial,
    /// where it also moves the pointer and removes the COOL prompt.
    /// </summary>
    public void btn_concept_COOL()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        for (int i = 0; i < btn_concept.Length; i++)
        {
            btn_concept[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_1");
        }
        btn_concept[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12");

        // Start2 reads the concept only from PlayerPrefs, so it is saved before StartAgain runs.
        PlayerPrefs.SetString("concetp_string", "COOL");
        StartAgain();

        if (Tutorial_controll.Tutorial_N == 0)
        {
            // The tutorial pointer moves on and the COOL prompt is removed after the rerun.
            TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-675, -239, 0);
            Destroy(GameObject.Find("TUTO_pro_COOL(Clone)"));
        }
    }

    /// <summary>
    /// Does what the COOL button does, but for index 1; in the tutorial it only plays the click.
    /// </summary>
    public void btn_concept_CUTE()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (Tutorial_controll.Tutorial_N != 0)
        {
            for (int i = 0; i < btn_concept.Length; i++)
            {
                btn_concept[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_1");
            }
            btn_concept[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12");

            PlayerPrefs.SetString("concetp_string", "CUTE");
            StartAgain();

            if (Tutorial_controll.Tutorial_N == 0)
            {
                TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-675, -239, 0);
            }
        }
    }

    /// <summary>
    /// The PRETTY version uses index 2 and also does nothing beyond the click in the tutorial.
    /// </summary>
    public void btn_concept_PRETTY()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (Tutorial_controll.Tutorial_N != 0)
        {
            for (int i = 0; i < btn_concept.Length; i++)
            {
                btn_concept[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_1");
            }
            btn_concept[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12");

            PlayerPrefs.SetString("concetp_string", "PRETTY");
            StartAgain();

            if (Tutorial_controll.Tutorial_N == 0)
            {
                TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-675, -239, 0);
            }
        }
    }

    /// <summary>
    /// The SEXY version uses index 3 and also does nothing beyond the click in the tutorial.
    /// </summary>
    public void btn_concept_SEXY()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (Tutorial_controll.Tutorial_N != 0)
        {
            for (int i = 0; i < btn_concept.Length; i++)
            {
                btn_concept[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_1");
            }
            btn_concept[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12");

            PlayerPrefs.SetString("concetp_string", "SEXY");
            StartAgain();

            if (Tutorial_controll.Tutorial_N == 0)
            {
                TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-675, -239, 0);
            }
        }
    }

    /// <summary>
    /// Re-initialises both components on PRODUCING(Clone), producing_text first. Start then rereads
    /// PlayerPrefs, regrades, may spawn change arrows and returns to step 1.
    /// </summary>
    public void StartAgain()
    {
        _producing_text = GameObject.Find("PRODUCING(Clone)").GetComponent<producing_text>();
        _Producing_controll = GameObject.Find("PRODUCING(Clone)").GetComponent<Producing_controll>();

        _producing_text.Start_1();
        // Calling Start directly reruns the whole initialisation, including the music call and the
        // ProducingIdol_controll lookup.
        _Producing_controll.Start();
    }

    /// <summary>
    /// Gives the hair tab _60_short and the clothes tab _61_short, then resets the second concept
    /// row to its first entry.
    /// </summary>
    public void btn_hair_controll()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        btn_hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("_60_short");
        btn_clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("_61_short");

        // 초기셋팅
        for (int i = 0; i < btn_concept.Length; i++)
        {
            btn_concept2[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_1_");
        }
        btn_concept2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_");
    }

    /// <summary>
    /// Same as the hair button with the two sprites swapped.
    /// </summary>
    public void btn_clo_controll()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        btn_hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("_61_short");
        btn_clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("_60_short");

        // 초기셋팅
        for (int i = 0; i < btn_concept.Length; i++)
        {
            btn_concept2[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_1_");
        }
        btn_concept2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_");
    }

    /// <summary>
    /// Highlights index 0 of the second row. Like the other three buttons in that row, it only
    /// changes sprites and stores nothing.
    /// </summary>
    public void btn_concept2_COOL()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        for (int i = 0; i < btn_concept.Length; i++)
        {
            btn_concept2[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_1_");
        }
        btn_concept2[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_");
    }

    public void btn_concept2_CUTE()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        for (int i = 0; i < btn_concept.Length; i++)
        {
            btn_concept2[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_1_");
        }
        btn_concept2[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_");
    }

    public void btn_concept2_PRETTY()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        for (int i = 0; i < btn_concept.Length; i++)
        {
            btn_concept2[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_1_");
        }
        btn_concept2[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_");
    }

    public void btn_concept2_SEXY()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        for (int i = 0; i < btn_concept.Length; i++)
        {
            btn_concept2[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_1_");
        }
        btn_concept2[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("btn_12_");
    }

    /// <summary>
    /// Outside the tutorial, leaves the screen. It resets the event state, clears GameOBJ_name,
    /// zeroes the shared scores, clears the teacher guards and OpenProduce, resets the budget and
    /// stored keys, and destroys PRODUCING(Clone). In the tutorial it only plays the click and the
    /// main music.
    /// </summary>
    public void btn_exit()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().main_song();

        if (Tutorial_controll.Tutorial_N != 0)
        {
            Event_controller.NoEventFalse();

            Main_controll.GameOBJ_name = string.Empty;

            // Only the sums and concept scores are zeroed; the averages keep their last values
            // until the next abilty_sco_Controll.
            COOL_Sco = 0;
            CUTE_Sco = 0;
            PRETTY_Sco = 0;
            SEXY_Sco = 0;

            vocal_Sco = 0;
            dance_Sco = 0;
            lyr_Sco = 0;
            com_Sco = 0;

            // Clearing these guards makes the next visit spawn fresh teacher lists.
            TeacherSelect_b_1 = false;
            TeacherSelect_b_2 = false;

            ProducingIdol_controll.OpenProduce = false;

            budget_total = 0;
            // The stored budget, concept and title strings are reset, and topic_select_N goes back
            // to 0, which Start2 reads next time.
            PlayerPrefs.SetString("budget_total_string", null);
            PlayerPrefs.SetString("concetp_string", null);

            PlayerPrefs.SetString("title_text", null);
            PlayerPrefs.SetInt("topic_select_N", 0);

            Destroy(GameObject.Find("PRODUCING(Clone)"));
        }
    }

    /// <summary>
    /// Outside the tutorial, turns on the budget discount, redraws the budget through money_text
    /// and hides every ad button.
    /// </summary>
    public void AD_MakeSaleBudget()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (Tutorial_controll.Tutorial_N != 0)
        {
            Discount_obj.SetActive(true);
            SaleBudget_b = true;
            money_text();

            // Hiding every ad button leaves no button on this screen that can turn the discount on
            // again.
            for (int i = 0; i < AdsBtns.Length; i++)
            {
                AdsBtns[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Formats budget_total into budget_text using the unit strings from Money_controll and a
    /// trailing text_controll.G_text, then saves the value as budget_total_string.
    /// </summary>
    public void money_text()
    {
        if (SaleBudget_b)
        {
            SaleBudget_f = budget_total;
            // While the discount flag is set, budget_total is replaced by 70% of itself, rounded
            // down; for example, 12,345 becomes 8,641.
            budget_total = (long)Mathf.Floor(SaleBudget_f * 0.7f);
        }

        // Languages 1, 4, 5 and 6 group by ten thousand (man_s), hundred million (eok_s) and
        // trillion (jo_s). Other languages use the same three unit strings for groups of a
        // thousand, a million and a billion.
        if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
        {
            // jo, ok and man are the remainders below each unit. They supply the lower digits and
            // also decide which parts get printed.
            var jo = budget_total % 1000000000000;
            var ok = budget_total % 100000000;
            var man = budget_total % 10000;

            // These ifs are not exclusive, so later assignments overwrite earlier ones. When jo is
            // 0, ok and man are 0 too, so 2,000,000,000,000 ends as just 2 with jo_s and G_text.
            if (budget_total >= 1000000000000)
            {
                if (man == 0)
                {
                    // Example: 1,000,234,560,000 has man 0 and ok 34,560,000, so it prints 1 jo_s,
                    // 2 eok_s and 3,456 man_s, then G_text.
                    budget_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", (budget_total / 1000000000000), Money_controll.jo_s, (jo / 100000000), Money_controll.eok_s, (ok / 10000), Money_controll.man_s, text_controll.G_text);
                }
                if (ok == 0)
                {
                    budget_text.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", (budget_total / 1000000000000), Money_controll.jo_s, (jo / 100000000), Money_controll.eok_s, text_controll.G_text);
                }
                if (jo == 0)
                {
                    budget_text.text = string.Format("{0:n0}{1}{2}", (budget_total / 1000000000000), Money_controll.jo_s, text_controll.G_text);
                }
                if (man != 0 && ok != 0 && jo != 0)
                {
                    budget_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", (budget_total / 1000000000000), Money_controll.jo_s, (jo / 100000000), Money_controll.eok_s, (ok / 10000), Money_controll.man_s, man, text_controll.G_text);
                }
            }

            // Example: 123,450,000 gives ok 23,450,000 and man 0, so it prints 1 eok_s and 2,345
            // man_s. When ok and man are both nonzero, the leftover units follow man_s with no
            // unit of their own.
            if (budget_total < 1000000000000 && budget_total >= 100000000)
            {
                if (man == 0)
                {
                    budget_text.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", (budget_total / 100000000), Money_controll.eok_s, (ok / 10000), Money_controll.man_s, text_controll.G_text);
                }
                if (ok == 0)
                {
                    budget_text.text = string.Format("{0:n0}{1}{2}", (budget_total / 100000000), Money_controll.eok_s, text_controll.G_text);
                }
                if (man != 0 && ok != 0)
                {
                    budget_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", (budget_total / 100000000), Money_controll.eok_s, (ok / 10000), Money_controll.man_s, man, text_controll.G_text);
                }
            }

            // Between 10,000 and 99,999,999: for example, 56,789 prints 5 man_s, then 6,789 and
            // G_text.
            if (budget_total < 100000000 && budget_total >= 10000)
            {
                if (man == 0)
                {
                    budget_text.text = string.Format("{0:n0}{1}{2}", (budget_total / 10000), Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    budget_text.text = string.Format("{0:n0}{1} {2:n0}{3}", (budget_total / 10000), Money_controll.man_s, man, text_controll.G_text);
                }
            }

            // Below 10,000 the number is printed whole. A negative budget matches no band and
            // leaves the text as it was, though the string below is still saved.
            if (budget_total >= 0 && budget_total < 10000)
            {
                budget_text.text = string.Format("{0:n0}{1}", budget_total, text_controll.G_text);
            }
        }
        else
        {
            // Thousand-based split: oku, man and cheon are the remainders below a billion, a
            // million and a thousand.
            var oku = budget_total % 1000000000;
            var man = budget_total % 1000000;
            var cheon = budget_total % 1000;

            // Later assignments overwrite earlier ones here too: 3,000,000,000 has every remainder
            // 0, so the last one that matches prints only 3 with jo_s.
            if (budget_total >= 1000000000)
            {
                if (cheon == 0)
                {
                    budget_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", (budget_total / 1000000000), Money_controll.jo_s, (oku / 1000000), Money_controll.eok_s, (man / 1000), Money_controll.man_s, text_controll.G_text);
                }
                if (man == 0)
                {
                    budget_text.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", (budget_total / 1000000000), Money_controll.jo_s, (oku / 1000000), Money_controll.eok_s, text_controll.G_text);
                }
                if (oku == 0)
                {
                    budget_text.text = string.Format("{0:n0}{1}{2}", (budget_total / 1000000000), Money_controll.jo_s, text_controll.G_text);
                }
                if (cheon != 0 && man != 0 && oku != 0)
                {
                    budget_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", (budget_total / 1000000000), Money_controll.jo_s, (oku / 1000000), Money_controll.eok_s, (man / 1000), Money_controll.man_s, cheon, text_controll.G_text);
                }
            }

            // Example: 1,234,567 has cheon 567 and man 234,567, so it prints 1 eok_s, 234 man_s,
            // then 567 and G_text.
            if (budget_total < 1000000000 && budget_total >= 1000000)
            {
                if (cheon == 0)
                {
                    budget_text.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", (budget_total / 1000000), Money_controll.eok_s, (man / 1000), Money_controll.man_s, text_controll.G_text);
                }
                if (man == 0)
                {
                    budget_text.text = string.Format("{0:n0}{1}{2}", (budget_total / 1000000), Money_controll.eok_s, text_controll.G_text);
                }
                if (cheon != 0 && man != 0)
                {
                    budget_text.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", (budget_total / 1000000), Money_controll.eok_s, (man / 1000), Money_controll.man_s, cheon, text_controll.G_text);
                }
            }

            // Between 1,000 and 999,999: 45,000 has cheon 0 and prints 45 with man_s.
            if (budget_total < 1000000 && budget_total >= 1000)
            {
                if (cheon == 0)
                {
                    budget_text.text = string.Format("{0:n0}{1}{2}", (budget_total / 1000), Money_controll.man_s, text_controll.G_text);
                }
                else
                {
                    budget_text.text = string.Format("{0:n0}{1} {2:n0}{3}", (budget_total / 1000), Money_controll.man_s, cheon, text_controll.G_text);
                }
            }

            if (budget_total >= 0 && budget_total < 1000)
            {
                budget_text.text = string.Format("{0:n0}{1}", budget_total, text_controll.G_text);
            }
        }

        // Saved on every call, and holds the discounted value when the discount is active.
        budget_total_string = budget_total.ToString();
        PlayerPrefs.SetString("budget_total_string", budget_total_string);
    }

    /// <summary>
    /// Opens help page 0. Help_N is set before the HELP prefab is instantiated.
    /// </summary>
    public void InstantHelp()
    {
        HELP.Help_N = 0;

        GameObject _child;
        GameObject _child2;
        _child2 = (GameObject)Resources.Load("Prefab/HELP");
        _child = (GameObject)Instantiate(Resources.Load("Prefab/HELP"));
        // The copy goes under Money_panel, and the prefab's local position and scale are copied
        // back because SetParent keeps world values.
        _child.transform.SetParent(GameObject.Find("Money_panel").transform);
        _child.transform.localPosition = _child2.transform.localPosition;
        _child.transform.localScale = _child2.transform.localScale;
    }
}
