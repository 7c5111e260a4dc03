/*
 * Builds the result screen for a finished album. Start reads the album's scores and choices from
 * PlayerPrefs into static fields of other controllers and writes localized labels. It then maps
 * eight scores to one of 22 grades, F- up to P, each with a point index from 0 to 21, and sums
 * those indexes into Point_rate. people_text combines Point_rate with the chosen concept scores to
 * pick four star ratings and journal_long, which SetRankImg turns into a badge and a marker.
 * RealExit, reached through btn_exit, closes the screen: it updates quest, pet and history records
 * in PlayerPrefs, advances the album number, may queue a new topic and runs the post-album events.
 */
using UnityEngine;
using UnityEngine.UI; // For Text, Image

/// <summary>
/// A MonoBehaviour whose Start drives a fixed chain: change_lang, then people_text, then the grade
/// chains, then Calcul_Point_rate, which calls people_text again, which calls SetRankImg. btn_exit
/// is the only method here that nothing in this class calls.
/// </summary>
public class album_completion_controll : MonoBehaviour
{
    public Text album_Num_text;
    public Text album_comple_text;
    public Text topic_text;
    public Text topic_select_text;
    public Text concept_text;
    public Text concept_select_text;
    public Text critic_Text;
    public Text journal_text;
    public Text netizen_text;
    public Text fan_text;
    /// <summary>
    /// These four rating texts first receive row 4 of text_controll.data in change_lang.
    /// people_text then replaces each one whenever that rating's input falls inside one of its
    /// bands.
    /// </summary>
    public Text critic_C_Text;
    public Text journal_C_text;
    public Text netizen_C_text;
    public Text fan_C_text;
    /// <summary>
    /// Both arrays need at least eight entries, indexed 0 lyric, 1 composition, 2 vocal, 3 dance, 4
    /// cool, 5 cute, 6 pretty and 7 sexy. Start writes all eight slots without checking the length.
    /// </summary>
    public Text[] ability_T;     // Texts showing the raw ability scores
    public Text[] ability_Sco_T; // Texts showing the ability grades
    public Text sexyText;
    public Text coolText;
    public Text prettyText;
    public Text cuteText;
    /// <summary>
    /// SetRankImg takes an Animator from this Image's object and uses it directly, so the object
    /// must carry one.
    /// </summary>
    public Image Rank_img;
    public Image Rank_plus_img;
    /// <summary>
    /// people_text fills slot 0 for the critic, 1 for the journal, 2 for netizens and 3 for fans,
    /// so the array needs four entries.
    /// </summary>
    public Image[] img_star = new Image[4];

    /// <summary>
    /// Sum of the eight grade indexes, from 0 up to 8 × 21 = 168. Because it is static it keeps its
    /// value between screens, so the first people_text call in Start sees whatever the previous
    /// album left here.
    /// </summary>
    public static long Point_rate = 0;
    /// <summary>
    /// Grade index from 0 to 21 for each category, set by the threshold chains in Start. A score
    /// that matches no branch, such as a negative one, leaves the index at its earlier value.
    /// </summary>
    private long Lyric_p = 0;
    private long Comp_p = 0;
    private long Vocal_p = 0;
    private long Dance_p = 0;
    private long Cool_p = 0;
    private long Cute_p = 0;
    private long Pretty_p = 0;
    private long Sexy_p = 0;
    /// <summary>
    /// Read in change_lang and reused by RealExit for the history entry, so RealExit relies on
    /// change_lang having run first.
    /// </summary>
    private string GroupName;
    private string History_st;
    /// <summary>
    /// Scores of the main concept and the sub concept, picked in people_text. If a concept string
    /// matches none of COOL, CUTE, PRETTY or SEXY, the field keeps its earlier value, which is 0 on
    /// a fresh instance.
    /// </summary>
    private int _concetp_int = 0;
    private int _sub_concetp_int = 0;
    /// <summary>
    /// _concept_all_plus is the sum of all four concept scores and drives the netizen rating.
    /// _concept_all_plus_2 is the main score plus half the sub score and drives the critic rating
    /// and journal_long.
    /// </summary>
    private int _concept_all_plus = 0;
    private int _concept_all_plus_2 = 0;
    /// <summary>
    /// Point_rate × _concept_all_plus_2. It drives the journal rating and the rank badge, and
    /// journal_string holds its text form saved to PlayerPrefs.
    /// </summary>
    public static long journal_long = 0;
    public static string journal_string;
    /// <summary>
    /// Assigned only in RealExit, from the Main_panel object.
    /// </summary>
    private Event_controller _Event_controller;

    /// <summary>
    /// The order matters: values are loaded, change_lang and people_text write labels, the eight
    /// grade chains fill the point indexes, and Calcul_Point_rate sums them and refreshes the
    /// ratings.
    /// </summary>
    private void Start()
    {
        // Paired with Event_controller.NoEventFalse in RealExit, which undoes it when the screen
        // closes.
        Event_controller.NoEventTrue();

        // Load the produced album's data.
        Main_controll.GameOBJ_name = gameObject.name;
        // These keys must have been written by earlier production steps; PlayerPrefs.GetInt
        // returns 0 for a missing key.
        ProducingIdol_controll.NumofProduce = PlayerPrefs.GetInt("NumofProduce");
        topic_pick_controll.topic_select_N = PlayerPrefs.GetInt("topic_select_N");
        producing_text.album_title_string = PlayerPrefs.GetString("title_text");
        // The key carries the current group number, so each group keeps its own album count.
        // RealExit increments the count and saves it under the same key.
        Producing_controll.album_N = PlayerPrefs.GetInt("album_N" + IdolGroup.NowGroup_N);
        produ_concept_cotroll.sub_concept = PlayerPrefs.GetString("sub_concept");

        // Scores stored as strings are parsed to long.
        string vocal_Sco_av = PlayerPrefs.GetString("vocal_Sco_av");
        // PlayerPrefs has no long type, so these scores are stored as text. long.Parse throws if
        // the text is not a valid integer, which would stop Start before any grade is shown.
        Producing_controll.vocal_Sco_av = long.Parse(vocal_Sco_av);
        string Dance_p_st = PlayerPrefs.GetString("Dance_p");
        Producing_controll.Dance_p = long.Parse(Dance_p_st);
        string Vera_p = PlayerPrefs.GetString("Vera_p");
        Producing_controll.Vera_p = long.Parse(Vera_p);
        string com_Sco_av = PlayerPrefs.GetString("com_Sco_av");
        Producing_controll.com_Sco_av = long.Parse(com_Sco_av);

        // The four concept scores are stored as int, unlike the long ability scores above.
        Producing_controll.COOL_Sco = PlayerPrefs.GetInt("COOL_Sco");
        Producing_controll.CUTE_Sco = PlayerPrefs.GetInt("CUTE_Sco");
        Producing_controll.PRETTY_Sco = PlayerPrefs.GetInt("PRETTY_Sco");
        Producing_controll.SEXY_Sco = PlayerPrefs.GetInt("SEXY_Sco");

        string vocal_Sco = PlayerPrefs.GetString("vocal_Sco");
        // vocal_Sco, dance_Sco, lyr_Sco and com_Sco are only displayed in ability_T. The grades
        // below are chosen from vocal_Sco_av, Dance_p, Vera_p and com_Sco_av instead.
        Producing_controll.vocal_Sco = long.Parse(vocal_Sco);
        string dance_Sco = PlayerPrefs.GetString("dance_Sco");
        Producing_controll.dance_Sco = long.Parse(dance_Sco);
        string lyr_Sco = PlayerPrefs.GetString("lyr_Sco");
        Producing_controll.lyr_Sco = long.Parse(lyr_Sco);
        string com_Sco = PlayerPrefs.GetString("com_Sco");
        Producing_controll.com_Sco = long.Parse(com_Sco);

        // people_text compares this string with COOL, CUTE, PRETTY and SEXY, and change_lang
        // passes it as a key to LanguageNative.
        Producing_controll.concetp_string = PlayerPrefs.GetString("concetp_string");
        // A string, not an int: it is the column key for every text_controll.data lookup and is
        // compared with "1" to "7" in change_lang.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        // GameObject.Find only sees an active object named Text_cont and returns null otherwise.
        // This call runs before change_lang, which reads text_controll.data.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        change_lang();
        // This call runs before the grade chains and Calcul_Point_rate, so it uses Point_rate as
        // left in the static field. Calcul_Point_rate at the end calls people_text again with the
        // new sum and overwrites these ratings.
        people_text();

        // The "n0" format adds group separators and no decimals, so 1234567 shows as 1,234,567
        // under an English culture; the separator follows the current culture.
        ability_T[0].text = string.Format("{0:n0}", Producing_controll.lyr_Sco);
        ability_T[1].text = string.Format("{0:n0}", Producing_controll.com_Sco);
        ability_T[2].text = string.Format("{0:n0}", Producing_controll.vocal_Sco);
        ability_T[3].text = string.Format("{0:n0}", Producing_controll.dance_Sco);
        ability_T[4].text = string.Format("{0:n0}", Producing_controll.COOL_Sco);
        ability_T[5].text = string.Format("{0:n0}", Producing_controll.CUTE_Sco);
        ability_T[6].text = string.Format("{0:n0}", Producing_controll.PRETTY_Sco);
        ability_T[7].text = string.Format("{0:n0}", Producing_controll.SEXY_Sco);

        // These labels come from LanguageNative keys rather than text_controll.data rows.
        coolText.text = string.Format("{0}", LanguageNative.instance.GetText("Cool"));
        cuteText.text = string.Format("{0}", LanguageNative.instance.GetText("Cute"));
        prettyText.text = string.Format("{0}", LanguageNative.instance.GetText("Pretty"));
        sexyText.text = string.Format("{0}", LanguageNative.instance.GetText("Sexy"));

        // Vocal
        if (Producing_controll.vocal_Sco_av >= 0 && Producing_controll.vocal_Sco_av < 100) { ability_Sco_T[2].text = string.Format("F-"); Vocal_p = 0; }
        // Each chain uses half-open ranges [low, high) that touch end to end, so exactly one
        // branch matches any non-negative value. For example, vocal_Sco_av = 250000 falls in
        // [200000, 500000), giving B- and Vocal_p = 9. Every branch is tested even after a match,
        // which costs time but does not change the result.
        if (Producing_controll.vocal_Sco_av >= 100 && Producing_controll.vocal_Sco_av < 500) { ability_Sco_T[2].text = string.Format("F"); Vocal_p = 1; }
        if (Producing_controll.vocal_Sco_av >= 500 && Producing_controll.vocal_Sco_av < 1000) { ability_Sco_T[2].text = string.Format("F+"); Vocal_p = 2; }
        if (Producing_controll.vocal_Sco_av >= 1000 && Producing_controll.vocal_Sco_av < 5000) { ability_Sco_T[2].text = string.Format("D-"); Vocal_p = 3; }
        if (Producing_controll.vocal_Sco_av >= 5000 && Producing_controll.vocal_Sco_av < 10000) { ability_Sco_T[2].text = string.Format("D"); Vocal_p = 4; }
        if (Producing_controll.vocal_Sco_av >= 10000 && Producing_controll.vocal_Sco_av < 30000) { ability_Sco_T[2].text = string.Format("D+"); Vocal_p = 5; }
        if (Producing_controll.vocal_Sco_av >= 30000 && Producing_controll.vocal_Sco_av < 50000) { ability_Sco_T[2].text = string.Format("C-"); Vocal_p = 6; }
        if (Producing_controll.vocal_Sco_av >= 50000 && Producing_controll.vocal_Sco_av < 100000) { ability_Sco_T[2].text = string.Format("C"); Vocal_p = 7; }
        if (Producing_controll.vocal_Sco_av >= 100000 && Producing_controll.vocal_Sco_av < 200000) { ability_Sco_T[2].text = string.Format("C+"); Vocal_p = 8; }
        if (Producing_controll.vocal_Sco_av >= 200000 && Producing_controll.vocal_Sco_av < 500000) { ability_Sco_T[2].text = string.Format("B-"); Vocal_p = 9; }
        if (Producing_controll.vocal_Sco_av >= 500000 && Producing_controll.vocal_Sco_av < 1000000) { ability_Sco_T[2].text = string.Format("B"); Vocal_p = 10; }
        if (Producing_controll.vocal_Sco_av >= 1000000 && Producing_controll.vocal_Sco_av < 3000000) { ability_Sco_T[2].text = string.Format("B+"); Vocal_p = 11; }
        if (Producing_controll.vocal_Sco_av >= 3000000 && Producing_controll.vocal_Sco_av < 5000000) { ability_Sco_T[2].text = string.Format("A-"); Vocal_p = 12; }
        if (Producing_controll.vocal_Sco_av >= 5000000 && Producing_controll.vocal_Sco_av < 10000000) { ability_Sco_T[2].text = string.Format("A"); Vocal_p = 13; }
        if (Producing_controll.vocal_Sco_av >= 10000000 && Producing_controll.vocal_Sco_av < 20000000) { ability_Sco_T[2].text = string.Format("A+"); Vocal_p = 14; }
        if (Producing_controll.vocal_Sco_av >= 20000000 && Producing_controll.vocal_Sco_av < 50000000) { ability_Sco_T[2].text = string.Format("S-"); Vocal_p = 15; }
        if (Producing_controll.vocal_Sco_av >= 50000000 && Producing_controll.vocal_Sco_av < 100000000) { ability_Sco_T[2].text = string.Format("S"); Vocal_p = 16; }
        if (Producing_controll.vocal_Sco_av >= 100000000 && Producing_controll.vocal_Sco_av < 200000000) { ability_Sco_T[2].text = string.Format("S+"); Vocal_p = 17; }
        if (Producing_controll.vocal_Sco_av >= 200000000 && Producing_controll.vocal_Sco_av < 500000000) { ability_Sco_T[2].text = string.Format("SS-"); Vocal_p = 18; }
        if (Producing_controll.vocal_Sco_av >= 500000000 && Producing_controll.vocal_Sco_av < 1000000000) { ability_Sco_T[2].text = string.Format("SS"); Vocal_p = 19; }
        if (Producing_controll.vocal_Sco_av >= 1000000000 && Producing_controll.vocal_Sco_av < 10000000000) { ability_Sco_T[2].text = string.Format("SS+"); Vocal_p = 20; }
        if (Producing_controll.vocal_Sco_av >= 10000000000) { ability_Sco_T[2].text = string.Format("P"); Vocal_p = 21; }

        // Dance
        if (Producing_controll.Dance_p >= 0 && Producing_controll.Dance_p < 100) { ability_Sco_T[3].text = string.Format("F-"); Dance_p = 0; }
        // Producing_controll.Dance_p is the input score. The bare Dance_p assigned in each branch
        // is this class's own field, which receives the index 0 to 21.
        if (Producing_controll.Dance_p >= 100 && Producing_controll.Dance_p < 500) { ability_Sco_T[3].text = string.Format("F"); Dance_p = 1; }
        if (Producing_controll.Dance_p >= 500 && Producing_controll.Dance_p < 1000) { ability_Sco_T[3].text = string.Format("F+"); Dance_p = 2; }
        if (Producing_controll.Dance_p >= 1000 && Producing_controll.Dance_p < 5000) { ability_Sco_T[3].text = string.Format("D-"); Dance_p = 3; }
        if (Producing_controll.Dance_p >= 5000 && Producing_controll.Dance_p < 10000) { ability_Sco_T[3].text = string.Format("D"); Dance_p = 4; }
        if (Producing_controll.Dance_p >= 10000 && Producing_controll.Dance_p < 30000) { ability_Sco_T[3].text = string.Format("D+"); Dance_p = 5; }
        if (Producing_controll.Dance_p >= 30000 && Producing_controll.Dance_p < 50000) { ability_Sco_T[3].text = string.Format("C-"); Dance_p = 6; }
        if (Producing_controll.Dance_p >= 50000 && Producing_controll.Dance_p < 100000) { ability_Sco_T[3].text = string.Format("C"); Dance_p = 7; }
        if (Producing_controll.Dance_p >= 100000 && Producing_controll.Dance_p < 200000) { ability_Sco_T[3].text = string.Format("C+"); Dance_p = 8; }
        if (Producing_controll.Dance_p >= 200000 && Producing_controll.Dance_p < 500000) { ability_Sco_T[3].text = string.Format("B-"); Dance_p = 9; }
        if (Producing_controll.Dance_p >= 500000 && Producing_controll.Dance_p < 1000000) { ability_Sco_T[3].text = string.Format("B"); Dance_p = 10; }
        if (Producing_controll.Dance_p >= 1000000 && Producing_controll.Dance_p < 3000000) { ability_Sco_T[3].text = string.Format("B+"); Dance_p = 11; }
        if (Producing_controll.Dance_p >= 3000000 && Producing_controll.Dance_p < 5000000) { ability_Sco_T[3].text = string.Format("A-"); Dance_p = 12; }
        if (Producing_controll.Dance_p >= 5000000 && Producing_controll.Dance_p < 10000000) { ability_Sco_T[3].text = string.Format("A"); Dance_p = 13; }
        if (Producing_controll.Dance_p >= 10000000 && Producing_controll.Dance_p < 20000000) { ability_Sco_T[3].text = string.Format("A+"); Dance_p = 14; }
        if (Producing_controll.Dance_p >= 20000000 && Producing_controll.Dance_p < 50000000) { ability_Sco_T[3].text = string.Format("S-"); Dance_p = 15; }
        if (Producing_controll.Dance_p >= 50000000 && Producing_controll.Dance_p < 100000000) { ability_Sco_T[3].text = string.Format("S"); Dance_p = 16; }
        if (Producing_controll.Dance_p >= 100000000 && Producing_controll.Dance_p < 200000000) { ability_Sco_T[3].text = string.Format("S+"); Dance_p = 17; }
        if (Producing_controll.Dance_p >= 200000000 && Producing_controll.Dance_p < 500000000) { ability_Sco_T[3].text = string.Format("SS-"); Dance_p = 18; }
        if (Producing_controll.Dance_p >= 500000000 && Producing_controll.Dance_p < 1000000000) { ability_Sco_T[3].text = string.Format("SS"); Dance_p = 19; }
        if (Producing_controll.Dance_p >= 1000000000 && Producing_controll.Dance_p < 10000000000) { ability_Sco_T[3].text = string.Format("SS+"); Dance_p = 20; }
        if (Producing_controll.Dance_p >= 10000000000) { ability_Sco_T[3].text = string.Format("P"); Dance_p = 21; }

        // Lyric (Vera_p)
        if (Producing_controll.Vera_p >= 0 && Producing_controll.Vera_p < 100) { ability_Sco_T[0].text = string.Format("F-"); Lyric_p = 0; }
        // The lyric grade is read from Vera_p, not lyr_Sco, and uses the same table as vocal. A
        // value of 10000000000 or more reaches P, index 21, because the last branch has no upper
        // bound.
        if (Producing_controll.Vera_p >= 100 && Producing_controll.Vera_p < 500) { ability_Sco_T[0].text = string.Format("F"); Lyric_p = 1; }
        if (Producing_controll.Vera_p >= 500 && Producing_controll.Vera_p < 1000) { ability_Sco_T[0].text = string.Format("F+"); Lyric_p = 2; }
        if (Producing_controll.Vera_p >= 1000 && Producing_controll.Vera_p < 5000) { ability_Sco_T[0].text = string.Format("D-"); Lyric_p = 3; }
        if (Producing_controll.Vera_p >= 5000 && Producing_controll.Vera_p < 10000) { ability_Sco_T[0].text = string.Format("D"); Lyric_p = 4; }
        if (Producing_controll.Vera_p >= 10000 && Producing_controll.Vera_p < 30000) { ability_Sco_T[0].text = string.Format("D+"); Lyric_p = 5; }
        if (Producing_controll.Vera_p >= 30000 && Producing_controll.Vera_p < 50000) { ability_Sco_T[0].text = string.Format("C-"); Lyric_p = 6; }
        if (Producing_controll.Vera_p >= 50000 && Producing_controll.Vera_p < 100000) { ability_Sco_T[0].text = string.Format("C"); Lyric_p = 7; }
        if (Producing_controll.Vera_p >= 100000 && Producing_controll.Vera_p < 200000) { ability_Sco_T[0].text = string.Format("C+"); Lyric_p = 8; }
        if (Producing_controll.Vera_p >= 200000 && Producing_controll.Vera_p < 500000) { ability_Sco_T[0].text = string.Format("B-"); Lyric_p = 9; }
        if (Producing_controll.Vera_p >= 500000 && Producing_controll.Vera_p < 1000000) { ability_Sco_T[0].text = string.Format("B"); Lyric_p = 10; }
        if (Producing_controll.Vera_p >= 1000000 && Producing_controll.Vera_p < 3000000) { ability_Sco_T[0].text = string.Format("B+"); Lyric_p = 11; }
        if (Producing_controll.Vera_p >= 3000000 && Producing_controll.Vera_p < 5000000) { ability_Sco_T[0].text = string.Format("A-"); Lyric_p = 12; }
        if (Producing_controll.Vera_p >= 5000000 && Producing_controll.Vera_p < 10000000) { ability_Sco_T[0].text = string.Format("A"); Lyric_p = 13; }
        if (Producing_controll.Vera_p >= 10000000 && Producing_controll.Vera_p < 20000000) { ability_Sco_T[0].text = string.Format("A+"); Lyric_p = 14; }
        if (Producing_controll.Vera_p >= 20000000 && Producing_controll.Vera_p < 50000000) { ability_Sco_T[0].text = string.Format("S-"); Lyric_p = 15; }
        if (Producing_controll.Vera_p >= 50000000 && Producing_controll.Vera_p < 100000000) { ability_Sco_T[0].text = string.Format("S"); Lyric_p = 16; }
        if (Producing_controll.Vera_p >= 100000000 && Producing_controll.Vera_p < 200000000) { ability_Sco_T[0].text = string.Format("S+"); Lyric_p = 17; }
        if (Producing_controll.Vera_p >= 200000000 && Producing_controll.Vera_p < 500000000) { ability_Sco_T[0].text = string.Format("SS-"); Lyric_p = 18; }
        if (Producing_controll.Vera_p >= 500000000 && Producing_controll.Vera_p < 1000000000) { ability_Sco_T[0].text = string.Format("SS"); Lyric_p = 19; }
        if (Producing_controll.Vera_p >= 1000000000 && Producing_controll.Vera_p < 10000000000) { ability_Sco_T[0].text = string.Format("SS+"); Lyric_p = 20; }
        if (Producing_controll.Vera_p >= 10000000000) { ability_Sco_T[0].text = string.Format("P"); Lyric_p = 21; }
        
        // Composition (com_Sco_av)
        if (Producing_controll.com_Sco_av >= 0 && Producing_controll.com_Sco_av < 100) { ability_Sco_T[1].text = string.Format("F-"); Comp_p = 0; }
        // Lower bounds are inclusive, so com_Sco_av = 1000 gives D-, Comp_p = 3, not F+.
        if (Producing_controll.com_Sco_av >= 100 && Producing_controll.com_Sco_av < 500) { ability_Sco_T[1].text = string.Format("F"); Comp_p = 1; }
        if (Producing_controll.com_Sco_av >= 500 && Producing_controll.com_Sco_av < 1000) { ability_Sco_T[1].text = string.Format("F+"); Comp_p = 2; }
        if (Producing_controll.com_Sco_av >= 1000 && Producing_controll.com_Sco_av < 5000) { ability_Sco_T[1].text = string.Format("D-"); Comp_p = 3; }
        if (Producing_controll.com_Sco_av >= 5000 && Producing_controll.com_Sco_av < 10000) { ability_Sco_T[1].text = string.Format("D"); Comp_p = 4; }
        if (Producing_controll.com_Sco_av >= 10000 && Producing_controll.com_Sco_av < 30000) { ability_Sco_T[1].text = string.Format("D+"); Comp_p = 5; }
        if (Producing_controll.com_Sco_av >= 30000 && Producing_controll.com_Sco_av < 50000) { ability_Sco_T[1].text = string.Format("C-"); Comp_p = 6; }
        if (Producing_controll.com_Sco_av >= 50000 && Producing_controll.com_Sco_av < 100000) { ability_Sco_T[1].text = string.Format("C"); Comp_p = 7; }
        if (Producing_controll.com_Sco_av >= 100000 && Producing_controll.com_Sco_av < 200000) { ability_Sco_T[1].text = string.Format("C+"); Comp_p = 8; }
        if (Producing_controll.com_Sco_av >= 200000 && Producing_controll.com_Sco_av < 500000) { ability_Sco_T[1].text = string.Format("B-"); Comp_p = 9; }
        if (Producing_controll.com_Sco_av >= 500000 && Producing_controll.com_Sco_av < 1000000) { ability_Sco_T[1].text = string.Format("B"); Comp_p = 10; }
        if (Producing_controll.com_Sco_av >= 1000000 && Producing_controll.com_Sco_av < 3000000) { ability_Sco_T[1].text = string.Format("B+"); Comp_p = 11; }
        if (Producing_controll.com_Sco_av >= 3000000 && Producing_controll.com_Sco_av < 5000000) { ability_Sco_T[1].text = string.Format("A-"); Comp_p = 12; }
        if (Producing_controll.com_Sco_av >= 5000000 && Producing_controll.com_Sco_av < 10000000) { ability_Sco_T[1].text = string.Format("A"); Comp_p = 13; }
        if (Producing_controll.com_Sco_av >= 10000000 && Producing_controll.com_Sco_av < 20000000) { ability_Sco_T[1].text = string.Format("A+"); Comp_p = 14; }
        if (Producing_controll.com_Sco_av >= 20000000 && Producing_controll.com_Sco_av < 50000000) { ability_Sco_T[1].text = string.Format("S-"); Comp_p = 15; }
        if (Producing_controll.com_Sco_av >= 50000000 && Producing_controll.com_Sco_av < 100000000) { ability_Sco_T[1].text = string.Format("S"); Comp_p = 16; }
        if (Producing_controll.com_Sco_av >= 100000000 && Producing_controll.com_Sco_av < 200000000) { ability_Sco_T[1].text = string.Format("S+"); Comp_p = 17; }
        if (Producing_controll.com_Sco_av >= 200000000 && Producing_controll.com_Sco_av < 500000000) { ability_Sco_T[1].text = string.Format("SS-"); Comp_p = 18; }
        if (Producing_controll.com_Sco_av >= 500000000 && Producing_controll.com_Sco_av < 1000000000) { ability_Sco_T[1].text = string.Format("SS"); Comp_p = 19; }
        if (Producing_controll.com_Sco_av >= 1000000000 && Producing_controll.com_Sco_av < 10000000000) { ability_Sco_T[1].text = string.Format("SS+"); Comp_p = 20; }
        if (Producing_controll.com_Sco_av >= 10000000000) { ability_Sco_T[1].text = string.Format("P"); Comp_p = 21; }
        
        // Cool Sco
        if (Producing_controll.COOL_Sco == 0) { ability_Sco_T[4].text = string.Format("F-"); Cool_p = 0; }
        // Concept scores use a smaller table. Only zero gives F-, 1 to 24 gives F, and P starts at
        // 3000. For example, COOL_Sco = 250 falls in [233, 267), giving B and Cool_p = 10.
        if (Producing_controll.COOL_Sco > 0 && Producing_controll.COOL_Sco < 25) { ability_Sco_T[4].text = string.Format("F"); Cool_p = 1; }
        if (Producing_controll.COOL_Sco >= 25 && Producing_controll.COOL_Sco < 50) { ability_Sco_T[4].text = string.Format("F+"); Cool_p = 2; }
        if (Producing_controll.COOL_Sco >= 50 && Producing_controll.COOL_Sco < 67) { ability_Sco_T[4].text = string.Format("D-"); Cool_p = 3; }
        if (Producing_controll.COOL_Sco >= 67 && Producing_controll.COOL_Sco < 83) { ability_Sco_T[4].text = string.Format("D"); Cool_p = 4; }
        if (Producing_controll.COOL_Sco >= 83 && Producing_controll.COOL_Sco < 100) { ability_Sco_T[4].text = string.Format("D+"); Cool_p = 5; }
        if (Producing_controll.COOL_Sco >= 100 && Producing_controll.COOL_Sco < 133) { ability_Sco_T[4].text = string.Format("C-"); Cool_p = 6; }
        if (Producing_controll.COOL_Sco >= 133 && Producing_controll.COOL_Sco < 167) { ability_Sco_T[4].text = string.Format("C"); Cool_p = 7; }
        if (Producing_controll.COOL_Sco >= 167 && Producing_controll.COOL_Sco < 200) { ability_Sco_T[4].text = string.Format("C+"); Cool_p = 8; }
        if (Producing_controll.COOL_Sco >= 200 && Producing_controll.COOL_Sco < 233) { ability_Sco_T[4].text = string.Format("B-"); Cool_p = 9; }
        if (Producing_controll.COOL_Sco >= 233 && Producing_controll.COOL_Sco < 267) { ability_Sco_T[4].text = string.Format("B"); Cool_p = 10; }
        if (Producing_controll.COOL_Sco >= 267 && Producing_controll.COOL_Sco < 300) { ability_Sco_T[4].text = string.Format("B+"); Cool_p = 11; }
        if (Producing_controll.COOL_Sco >= 300 && Producing_controll.COOL_Sco < 367) { ability_Sco_T[4].text = string.Format("A-"); Cool_p = 12; }
        if (Producing_controll.COOL_Sco >= 367 && Producing_controll.COOL_Sco < 433) { ability_Sco_T[4].text = string.Format("A"); Cool_p = 13; }
        if (Producing_controll.COOL_Sco >= 433 && Producing_controll.COOL_Sco < 500) { ability_Sco_T[4].text = string.Format("A+"); Cool_p = 14; }
        if (Producing_controll.COOL_Sco >= 500 && Producing_controll.COOL_Sco < 667) { ability_Sco_T[4].text = string.Format("S-"); Cool_p = 15; }
        if (Producing_controll.COOL_Sco >= 667 && Producing_controll.COOL_Sco < 833) { ability_Sco_T[4].text = string.Format("S"); Cool_p = 16; }
        if (Producing_controll.COOL_Sco >= 833 && Producing_controll.COOL_Sco < 1000) { ability_Sco_T[4].text = string.Format("S+"); Cool_p = 17; }
        if (Producing_controll.COOL_Sco >= 1000 && Producing_controll.COOL_Sco < 1667) { ability_Sco_T[4].text = string.Format("SS-"); Cool_p = 18; }
        if (Producing_controll.COOL_Sco >= 1667 && Producing_controll.COOL_Sco < 2333) { ability_Sco_T[4].text = string.Format("SS"); Cool_p = 19; }
        if (Producing_controll.COOL_Sco >= 2333 && Producing_controll.COOL_Sco < 3000) { ability_Sco_T[4].text = string.Format("SS+"); Cool_p = 20; }
        if (Producing_controll.COOL_Sco >= 3000) {ability_Sco_T[4].text = string.Format("P"); Cool_p = 21; }
        
        // Cute Sco
        if (Producing_controll.CUTE_Sco == 0) { ability_Sco_T[5].text = string.Format("F-"); Cute_p = 0; }
        // Same table as cool: CUTE_Sco = 100 falls in [100, 133), giving C- and Cute_p = 6.
        if (Producing_controll.CUTE_Sco > 0 && Producing_controll.CUTE_Sco < 25) { ability_Sco_T[5].text = string.Format("F"); Cute_p = 1; }
        if (Producing_controll.CUTE_Sco >= 25 && Producing_controll.CUTE_Sco < 50) { ability_Sco_T[5].text = string.Format("F+"); Cute_p = 2; }
        if (Producing_controll.CUTE_Sco >= 50 && Producing_controll.CUTE_Sco < 67) { ability_Sco_T[5].text = string.Format("D-"); Cute_p = 3; }
        if (Producing_controll.CUTE_Sco >= 67 && Producing_controll.CUTE_Sco < 83) { ability_Sco_T[5].text = string.Format("D"); Cute_p = 4; }
        if (Producing_controll.CUTE_Sco >= 83 && Producing_controll.CUTE_Sco < 100) { ability_Sco_T[5].text = string.Format("D+"); Cute_p = 5; }
        if (Producing_controll.CUTE_Sco >= 100 && Producing_controll.CUTE_Sco < 133) { ability_Sco_T[5].text = string.Format("C-"); Cute_p = 6; }
        if (Producing_controll.CUTE_Sco >= 133 && Producing_controll.CUTE_Sco < 167) { ability_Sco_T[5].text = string.Format("C"); Cute_p = 7; }
        if (Producing_controll.CUTE_Sco >= 167 && Producing_controll.CUTE_Sco < 200) { ability_Sco_T[5].text = string.Format("C+"); Cute_p = 8; }
        if (Producing_controll.CUTE_Sco >= 200 && Producing_controll.CUTE_Sco < 233) { ability_Sco_T[5].text = string.Format("B-"); Cute_p = 9; }
        if (Producing_controll.CUTE_Sco >= 233 && Producing_controll.CUTE_Sco < 267) { ability_Sco_T[5].text = string.Format("B"); Cute_p = 10; }
        if (Producing_controll.CUTE_Sco >= 267 && Producing_controll.CUTE_Sco < 300) { ability_Sco_T[5].text = string.Format("B+"); Cute_p = 11; }
        if (Producing_controll.CUTE_Sco >= 300 && Producing_controll.CUTE_Sco < 367) { ability_Sco_T[5].text = string.Format("A-"); Cute_p = 12; }
        if (Producing_controll.CUTE_Sco >= 367 && Producing_controll.CUTE_Sco < 433) { ability_Sco_T[5].text = string.Format("A"); Cute_p = 13; }
        if (Producing_controll.CUTE_Sco >= 433 && Producing_controll.CUTE_Sco < 500) { ability_Sco_T[5].text = string.Format("A+"); Cute_p = 14; }
        if (Producing_controll.CUTE_Sco >= 500 && Producing_controll.CUTE_Sco < 667) { ability_Sco_T[5].text = string.Format("S-"); Cute_p = 15; }
        if (Producing_controll.CUTE_Sco >= 667 && Producing_controll.CUTE_Sco < 833) { ability_Sco_T[5].text = string.Format("S"); Cute_p = 16; }
        if (Producing_controll.CUTE_Sco >= 833 && Producing_controll.CUTE_Sco < 1000) { ability_Sco_T[5].text = string.Format("S+"); Cute_p = 17; }
        if (Producing_controll.CUTE_Sco >= 1000 && Producing_controll.CUTE_Sco < 1667) { ability_Sco_T[5].text = string.Format("SS-"); Cute_p = 18; }
        if (Producing_controll.CUTE_Sco >= 1667 && Producing_controll.CUTE_Sco < 2333) { ability_Sco_T[5].text = string.Format("SS"); Cute_p = 19; }
        if (Producing_controll.CUTE_Sco >= 2333 && Producing_controll.CUTE_Sco < 3000) { ability_Sco_T[5].text = string.Format("SS+"); Cute_p = 20; }
        if (Producing_controll.CUTE_Sco >= 3000) { ability_Sco_T[5].text = string.Format("P"); Cute_p = 21; }
        
        // Pretty Sco
        if (Producing_controll.PRETTY_Sco == 0) { ability_Sco_T[6].text = string.Format("F-"); Pretty_p = 0; }
        // Same table as cool: PRETTY_Sco = 1000 starts SS-, Pretty_p = 18.
        if (Producing_controll.PRETTY_Sco > 0 && Producing_controll.PRETTY_Sco < 25) { ability_Sco_T[6].text = string.Format("F"); Pretty_p = 1; }
        if (Producing_controll.PRETTY_Sco >= 25 && Producing_controll.PRETTY_Sco < 50) { ability_Sco_T[6].text = string.Format("F+"); Pretty_p = 2; }
        if (Producing_controll.PRETTY_Sco >= 50 && Producing_controll.PRETTY_Sco < 67) { ability_Sco_T[6].text = string.Format("D-"); Pretty_p = 3; }
        if (Producing_controll.PRETTY_Sco >= 67 && Producing_controll.PRETTY_Sco < 83) { ability_Sco_T[6].text = string.Format("D"); Pretty_p = 4; }
        if (Producing_controll.PRETTY_Sco >= 83 && Producing_controll.PRETTY_Sco < 100) { ability_Sco_T[6].text = string.Format("D+"); Pretty_p = 5; }
        if (Producing_controll.PRETTY_Sco >= 100 && Producing_controll.PRETTY_Sco < 133) { ability_Sco_T[6].text = string.Format("C-"); Pretty_p = 6; }
        if (Producing_controll.PRETTY_Sco >= 133 && Producing_controll.PRETTY_Sco < 167) { ability_Sco_T[6].text = string.Format("C"); Pretty_p = 7; }
        if (Producing_controll.PRETTY_Sco >= 167 && Producing_controll.PRETTY_Sco < 200) { ability_Sco_T[6].text = string.Format("C+"); Pretty_p = 8; }
        if (Producing_controll.PRETTY_Sco >= 200 && Producing_controll.PRETTY_Sco < 233) { ability_Sco_T[6].text = string.Format("B-"); Pretty_p = 9; }
        if (Producing_controll.PRETTY_Sco >= 233 && Producing_controll.PRETTY_Sco < 267) { ability_Sco_T[6].text = string.Format("B"); Pretty_p = 10; }
        if (Producing_controll.PRETTY_Sco >= 267 && Producing_controll.PRETTY_Sco < 300) { ability_Sco_T[6].text = string.Format("B+"); Pretty_p = 11; }
        if (Producing_controll.PRETTY_Sco >= 300 && Producing_controll.PRETTY_Sco < 367) { ability_Sco_T[6].text = string.Format("A-"); Pretty_p = 12; }
        if (Producing_controll.PRETTY_Sco >= 367 && Producing_controll.PRETTY_Sco < 433) { ability_Sco_T[6].text = string.Format("A"); Pretty_p = 13; }
        if (Producing_controll.PRETTY_Sco >= 433 && Producing_controll.PRETTY_Sco < 500) { ability_Sco_T[6].text = string.Format("A+"); Pretty_p = 14; }
        if (Producing_controll.PRETTY_Sco >= 500 && Producing_controll.PRETTY_Sco < 667) { ability_Sco_T[6].text = string.Format("S-"); Pretty_p = 15; }
        if (Producing_controll.PRETTY_Sco >= 667 && Producing_controll.PRETTY_Sco < 833) { ability_Sco_T[6].text = string.Format("S"); Pretty_p = 16; }
        if (Producing_controll.PRETTY_Sco >= 833 && Producing_controll.PRETTY_Sco < 1000) { ability_Sco_T[6].text = string.Format("S+"); Pretty_p = 17; }
        if (Producing_controll.PRETTY_Sco >= 1000 && Producing_controll.PRETTY_Sco < 1667) { ability_Sco_T[6].text = string.Format("SS-"); Pretty_p = 18; }
        if (Producing_controll.PRETTY_Sco >= 1667 && Producing_controll.PRETTY_Sco < 2333) { ability_Sco_T[6].text = string.Format("SS"); Pretty_p = 19; }
        if (Producing_controll.PRETTY_Sco >= 2333 && Producing_controll.PRETTY_Sco < 3000) { ability_Sco_T[6].text = string.Format("SS+"); Pretty_p = 20; }
        if (Producing_controll.PRETTY_Sco >= 3000) { ability_Sco_T[6].text = string.Format("P"); Pretty_p = 21; }
        
        // Sexy Sco
        if (Producing_controll.SEXY_Sco == 0) { ability_Sco_T[7].text = string.Format("F-"); Sexy_p = 0; }
        // Same table as cool: SEXY_Sco = 50 gives D-, Sexy_p = 3.
        if (Producing_controll.SEXY_Sco > 0 && Producing_controll.SEXY_Sco < 25) { ability_Sco_T[7].text = string.Format("F"); Sexy_p = 1; }
        if (Producing_controll.SEXY_Sco >= 25 && Producing_controll.SEXY_Sco < 50) { ability_Sco_T[7].text = string.Format("F+"); Sexy_p = 2; }
        if (Producing_controll.SEXY_Sco >= 50 && Producing_controll.SEXY_Sco < 67) { ability_Sco_T[7].text = string.Format("D-"); Sexy_p = 3; }
        if (Producing_controll.SEXY_Sco >= 67 && Producing_controll.SEXY_Sco < 83) { ability_Sco_T[7].text = string.Format("D"); Sexy_p = 4; }
        if (Producing_controll.SEXY_Sco >= 83 && Producing_controll.SEXY_Sco < 100) { ability_Sco_T[7].text = string.Format("D+"); Sexy_p = 5; }
        if (Producing_controll.SEXY_Sco >= 100 && Producing_controll.SEXY_Sco < 133) { ability_Sco_T[7].text = string.Format("C-"); Sexy_p = 6; }
        if (Producing_controll.SEXY_Sco >= 133 && Producing_controll.SEXY_Sco < 167) { ability_Sco_T[7].text = string.Format("C"); Sexy_p = 7; }
        if (Producing_controll.SEXY_Sco >= 167 && Producing_controll.SEXY_Sco < 200) { ability_Sco_T[7].text = string.Format("C+"); Sexy_p = 8; }
        if (Producing_controll.SEXY_Sco >= 200 && Producing_controll.SEXY_Sco < 233) { ability_Sco_T[7].text = string.Format("B-"); Sexy_p = 9; }
        if (Producing_controll.SEXY_Sco >= 233 && Producing_controll.SEXY_Sco < 267) { ability_Sco_T[7].text = string.Format("B"); Sexy_p = 10; }
        if (Producing_controll.SEXY_Sco >= 267 && Producing_controll.SEXY_Sco < 300) { ability_Sco_T[7].text = string.Format("B+"); Sexy_p = 11; }
        if (Producing_controll.SEXY_Sco >= 300 && Producing_controll.SEXY_Sco < 367) { ability_Sco_T[7].text = string.Format("A-"); Sexy_p = 12; }
        if (Producing_controll.SEXY_Sco >= 367 && Producing_controll.SEXY_Sco < 433) { ability_Sco_T[7].text = string.Format("A"); Sexy_p = 13; }
        if (Producing_controll.SEXY_Sco >= 433 && Producing_controll.SEXY_Sco < 500) { ability_Sco_T[7].text = string.Format("A+"); Sexy_p = 14; }
        if (Producing_controll.SEXY_Sco >= 500 && Producing_controll.SEXY_Sco < 667) { ability_Sco_T[7].text = string.Format("S-"); Sexy_p = 15; }
        if (Producing_controll.SEXY_Sco >= 667 && Producing_controll.SEXY_Sco < 833) { ability_Sco_T[7].text = string.Format("S"); Sexy_p = 16; }
        if (Producing_controll.SEXY_Sco >= 833 && Producing_controll.SEXY_Sco < 1000) { ability_Sco_T[7].text = string.Format("S+"); Sexy_p = 17; }
        if (Producing_controll.SEXY_Sco >= 1000 && Producing_controll.SEXY_Sco < 1667) { ability_Sco_T[7].text = string.Format("SS-"); Sexy_p = 18; }
        if (Producing_controll.SEXY_Sco >= 1667 && Producing_controll.SEXY_Sco < 2333) { ability_Sco_T[7].text = string.Format("SS"); Sexy_p = 19; }
        if (Producing_controll.SEXY_Sco >= 2333 && Producing_controll.SEXY_Sco < 3000) { ability_Sco_T[7].text = string.Format("SS+"); Sexy_p = 20; }
        if (Producing_controll.SEXY_Sco >= 3000) { ability_Sco_T[7].text = string.Format("P"); Sexy_p = 21; }

        // Must come after all eight chains, because it sums the indexes they set.
        Calcul_Point_rate();
    }

    /// <summary>
    /// If all eight indexes are 10, Point_rate = 80, which people_text places in the top fan band
    /// (above 72). It finishes by calling people_text, so ratings and badge always follow the new
    /// sum.
    /// </summary>
    public void Calcul_Point_rate()
    {
        Point_rate = Lyric_p + Comp_p + Vocal_p + Dance_p + Cool_p + Cute_p + Pretty_p + Sexy_p;
        DebugExtension.DebugLog("Point_rate" + Point_rate);
        people_text(); // Calls the next step in processing after math.
    }

    /// <summary>
    /// Chooses the base badge and the plus or minus marker from journal_long, and the marker from
    /// journal_long's position inside each badge band.
    /// </summary>
    public void SetRankImg()
    {
        // Each of the five badge sprites is loaded from Resources on every call.
        Animator rankImgAnimator = Rank_img.GetComponent<Animator>();
        Sprite wood = Resources.Load<Sprite>("icon_102");
        Sprite silver = Resources.Load<Sprite>("icon_101");
        Sprite gold = Resources.Load<Sprite>("icon_100");
        Sprite platinum = Resources.Load<Sprite>("icon_99");
        Sprite diamond = Resources.Load<Sprite>("icon_98");
        
        // Each badge band is split into three equal journal_long ranges. The low range shows
        // "icon_104_1", the middle range hides the marker by clearing its colour, and the high
        // range shows "icon_104".
        if (journal_long >= 0 && journal_long <= 1600)
        {
            // The plain badge bands turn the animator off so the static sprite set below stays
            // visible.
            rankImgAnimator.enabled = false;
            // Resetting to white first makes a marker that an earlier call hid with Color.clear
            // show again.
            Rank_plus_img.color = Color.white;
            Rank_img.sprite = wood;
            // For example, journal_long = 400 is at most 533, so the wood badge gets the
            // icon_104_1 marker; 800 would get no visible marker, and 1200 would get icon_104.
            if (journal_long <= 533) { Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1"); }
            else if (journal_long > 533 && journal_long <= 1066) { Rank_plus_img.color = Color.clear; }
            else if (journal_long > 1066 && journal_long <= 1600) { Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104"); }
        }
        else if (journal_long > 1600 && journal_long <= 6400)
        {
            rankImgAnimator.enabled = false;
            Rank_plus_img.color = Color.white;
            Rank_img.sprite = silver;
            if (journal_long > 1600 && journal_long <= 3200) { Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1"); }
            else if (journal_long > 3200 && journal_long <= 4800) { Rank_plus_img.color = Color.clear; }
            else if (journal_long > 4800 && journal_long <= 6400) { Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104"); }
        }
        // Gold band, 6400 to 14400. Its thirds end at 9067, 11734 and 14400.
        if (journal_long >= 6400 && journal_long <= 14400)
        {
            rankImgAnimator.enabled = false;
            Rank_plus_img.color = Color.white;
            Rank_img.sprite = gold;
            if (journal_long > 6400 && journal_long <= 9067) { Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1"); }
            else if (journal_long > 9067 && journal_long <= 11734) { Rank_plus_img.color = Color.clear; }
            else if (journal_long > 11734 && journal_long <= 14400) { Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104"); }
        }
        else if (journal_long > 14400 && journal_long <= 38400)
        {
            rankImgAnimator.enabled = false;
            Rank_plus_img.color = Color.white;
            Rank_img.sprite = platinum;
            if (journal_long > 14400 && journal_long <= 22400) { Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1"); }
            else if (journal_long > 22400 && journal_long <= 30400) { Rank_plus_img.color = Color.clear; }
            else if (journal_long > 30400 && journal_long <= 38400) { Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104"); }
        }
        else if (journal_long > 38400 && journal_long <= 96000)
        {
            // Diamond band, 38400 to 96000, split into thirds of 19200.
            rankImgAnimator.enabled = false;
            Rank_plus_img.color = Color.white;
            Rank_img.sprite = diamond;
            if (journal_long > 38400 && journal_long <= 57600) { Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1"); }
            else if (journal_long > 57600 && journal_long <= 76800) { Rank_plus_img.color = Color.clear; }
            else if (journal_long > 76800 && journal_long <= 96000) { Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104"); }
        }
        // S mark animation
        else if (journal_long > 96000 && journal_long <= 230400)
        {
            // From 96000 up, the badge comes from an animator controller loaded from Resources;
            // Rank_img.sprite is not assigned in these bands.
            rankImgAnimator.enabled = true;
            rankImgAnimator.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/S_mark");
            Rank_plus_img.color = Color.white;
            if (journal_long > 96000 && journal_long <= 140800) { Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104_1"); }
            else if (journal_long > 140800 && journal_long <= 185600) { Rank_plus_img.color = Color.clear; }
            else if (journal_long > 185600 && journal_long <= 230400) { Rank_plus_img.sprite = Resources.Load<Sprite>("icon_104"); }
        }
        // SS mark animation
        else if (journal_long > 230400 && journal_long <= 614400)
        {
            // The SS band uses the icon_103 marker sprites instead of icon_104. Its three ranges
            // are 126000, 130000 and 128000 wide.
            rankImgAnimator.enabled = true;
            rankImgAnimator.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/SS_mark");
            Rank_plus_img.color = Color.white;
            if (journal_long > 230400 && journal_long <= 356400) { Rank_plus_img.sprite = Resources.Load<Sprite>("icon_103_1"); }
            else if (journal_long > 356400 && journal_long <= 486400) { Rank_plus_img.color = Color.clear; }
            else if (journal_long > 486400 && journal_long <= 614400) { Rank_plus_img.sprite = Resources.Load<Sprite>("icon_103"); }
        }
        // P mark animation
        else if (journal_long > 614400)
        {
            // Above 614400 the marker object is switched off, and nothing in this method switches
            // it back on.
            rankImgAnimator.enabled = true;
            rankImgAnimator.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/P_mark");
            Rank_plus_img.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Writes every static label and the album heading in the language chosen by lang_int, and
    /// stores the album title for the result controller.
    /// </summary>
    public void change_lang()
    {
        // A count of 0 is shown as album 1. This also lets RealExit's increment run, since it only
        // fires when album_N is at least 1.
        if (Producing_controll.album_N == 0)
        {
            Producing_controll.album_N = 1;
        }
        
        // text_controll.data is indexed first by row number and then by the lang_int string, and
        // each cell is cast to string.
        album_comple_text.text = string.Format("{0}", (string)text_controll.data[222][setting_controll.lang_int]);
        topic_text.text = string.Format("{0}", (string)text_controll.data[159][setting_controll.lang_int]);
        // The topic row is the topic number plus 174, so topic 1 reads row 175.
        topic_select_text.text = (string)text_controll.data[topic_pick_controll.topic_select_N + 174][setting_controll.lang_int];
        // Read per group, like the album count. RealExit reuses GroupName for the history entry.
        GroupName = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);

        // Only "1" to "7" are handled. Any other lang_int leaves album_Num_text unchanged, and the
        // "3" and "7" formats leave out the group name.
        if (setting_controll.lang_int == "1") { album_Num_text.text = $"{GroupName}의 {Producing_controll.album_N}집 앨범 <{producing_text.album_title_string}>"; }
        else if (setting_controll.lang_int == "2") { album_Num_text.text = $"{GroupName}'s Album{Producing_controll.album_N} <{producing_text.album_title_string}>"; }
        else if (setting_controll.lang_int == "3") { album_Num_text.text = $"Álbum{Producing_controll.album_N} <{producing_text.album_title_string}>"; }
        else if (setting_controll.lang_int == "4") { album_Num_text.text = $"{GroupName}の {Producing_controll.album_N}番目のアルバム <{producing_text.album_title_string}>"; }
        else if (setting_controll.lang_int == "5") { album_Num_text.text = $"{GroupName} 第{Producing_controll.album_N}张专辑 <{producing_text.album_title_string}>"; }
        else if (setting_controll.lang_int == "6") { album_Num_text.text = $"{GroupName} 第{Producing_controll.album_N}張專輯  <{producing_text.album_title_string}>"; }
        else if (setting_controll.lang_int == "7") { album_Num_text.text = $"อัลบั้ม{Producing_controll.album_N} <{producing_text.album_title_string}>"; }
        // Unlike the topic row, the selected concept is translated through LanguageNative with the
        // stored concept string as its key.
        concept_text.text = string.Format("{0}", (string)text_controll.data[160][setting_controll.lang_int]);
        concept_select_text.text = LanguageNative.instance.GetText(Producing_controll.concetp_string);
        critic_Text.text = string.Format("{0}", (string)text_controll.data[223][setting_controll.lang_int]);
        journal_text.text = string.Format("{0}", (string)text_controll.data[224][setting_controll.lang_int]);
        netizen_text.text = string.Format("{0}", (string)text_controll.data[225][setting_controll.lang_int]);
        fan_text.text = string.Format("{0}", (string)text_controll.data[226][setting_controll.lang_int]);
        // Row 4 is a first value for all four rating texts; people_text replaces them right after.
        critic_C_Text.text = string.Format("{0}", (string)text_controll.data[4][setting_controll.lang_int]);
        journal_C_text.text = string.Format("{0}", (string)text_controll.data[4][setting_controll.lang_int]);
        netizen_C_text.text = string.Format("{0}", (string)text_controll.data[4][setting_controll.lang_int]);
        fan_C_text.text = string.Format("{0}", (string)text_controll.data[4][setting_controll.lang_int]);

        // Saved under AlbumTitle so the title is kept after this screen closes.
        produ_result_controll.AlbumTitle = producing_text.album_title_string;
        PlayerPrefs.SetString("AlbumTitle", produ_result_controll.AlbumTitle);
    }

    /// <summary>
    /// Turns the stored concept choice into critic, journal, netizen and fan ratings, each shown as
    /// a text row and a star sprite, then saves journal_long and updates the badge.
    /// </summary>
    public void people_text()
    {
        // Main and sub concept scores.
        if (Producing_controll.concetp_string == "COOL") { _concetp_int = Producing_controll.COOL_Sco; }
        // If the main and sub concepts are the same, that score counts one and a half times in
        // _concept_all_plus_2.
        if (Producing_controll.concetp_string == "CUTE") { _concetp_int = Producing_controll.CUTE_Sco; }
        if (Producing_controll.concetp_string == "PRETTY") { _concetp_int = Producing_controll.PRETTY_Sco; }
        if (Producing_controll.concetp_string == "SEXY") { _concetp_int = Producing_controll.SEXY_Sco; }
        // The sub concept score is halved by integer division below, so 201 adds 100.
        if (produ_concept_cotroll.sub_concept == "COOL") { _sub_concetp_int = Producing_controll.COOL_Sco; }
        if (produ_concept_cotroll.sub_concept == "CUTE") { _sub_concetp_int = Producing_controll.CUTE_Sco; }
        if (produ_concept_cotroll.sub_concept == "PRETTY") { _sub_concetp_int = Producing_controll.PRETTY_Sco; }
        if (produ_concept_cotroll.sub_concept == "SEXY") { _sub_concetp_int = Producing_controll.SEXY_Sco; }

        // The sub concept counts half.
        _concept_all_plus_2 = _concetp_int + (_sub_concetp_int / 2);
        // Sum of all concept scores.
        _concept_all_plus = Producing_controll.COOL_Sco + Producing_controll.CUTE_Sco + Producing_controll.PRETTY_Sco + Producing_controll.SEXY_Sco;

        // For example, Point_rate 40, main concept 300 and sub concept 200 give 300 + 100 = 400
        // and journal_long = 40 × 400 = 16000.
        journal_long = Point_rate * _concept_all_plus_2;
         
        // Critic Rating
        if (_concept_all_plus_2 == 0) { critic_C_Text.text = string.Format("{0}", (string)text_controll.data[240][setting_controll.lang_int]); img_star[0].sprite = Resources.Load<Sprite>("icon_131"); }
        // Critic bands on _concept_all_plus_2 walk rows 240 down to 231 as the value rises. With
        // the 400 from the example, (300, 600] picks row 235 and icon_131_5.
        if (_concept_all_plus_2 > 0 && _concept_all_plus_2 <= 50) { critic_C_Text.text = string.Format("{0}", (string)text_controll.data[239][setting_controll.lang_int]); img_star[0].sprite = Resources.Load<Sprite>("icon_131_1"); }
        if (_concept_all_plus_2 > 50 && _concept_all_plus_2 <= 100) { critic_C_Text.text = string.Format("{0}", (string)text_controll.data[238][setting_controll.lang_int]); img_star[0].sprite = Resources.Load<Sprite>("icon_131_2"); }
        if (_concept_all_plus_2 > 100 && _concept_all_plus_2 <= 150) { critic_C_Text.text = string.Format("{0}", (string)text_controll.data[237][setting_controll.lang_int]); img_star[0].sprite = Resources.Load<Sprite>("icon_131_3"); }
        if (_concept_all_plus_2 > 150 && _concept_all_plus_2 <= 300) { critic_C_Text.text = string.Format("{0}", (string)text_controll.data[236][setting_controll.lang_int]); img_star[0].sprite = Resources.Load<Sprite>("icon_131_4"); }
        if (_concept_all_plus_2 > 300 && _concept_all_plus_2 <= 600) { critic_C_Text.text = string.Format("{0}", (string)text_controll.data[235][setting_controll.lang_int]); img_star[0].sprite = Resources.Load<Sprite>("icon_131_5"); }
        if (_concept_all_plus_2 > 600 && _concept_all_plus_2 <= 1200) { critic_C_Text.text = string.Format("{0}", (string)text_controll.data[234][setting_controll.lang_int]); img_star[0].sprite = Resources.Load<Sprite>("icon_131_6"); }
        if (_concept_all_plus_2 > 1200 && _concept_all_plus_2 <= 2400) { critic_C_Text.text = string.Format("{0}", (string)text_controll.data[233][setting_controll.lang_int]); img_star[0].sprite = Resources.Load<Sprite>("icon_131_7"); }
        if (_concept_all_plus_2 > 2400 && _concept_all_plus_2 <= 3000) { critic_C_Text.text = string.Format("{0}", (string)text_controll.data[232][setting_controll.lang_int]); img_star[0].sprite = Resources.Load<Sprite>("icon_131_8"); }
        if (_concept_all_plus_2 > 3000) { critic_C_Text.text = string.Format("{0}", (string)text_controll.data[231][setting_controll.lang_int]); img_star[0].sprite = Resources.Load<Sprite>("icon_131_9"); }

        // Journal Rating: based on 'journal_long' (points * concept score).
        if (journal_long >= 0 && journal_long <= 800) { journal_C_text.text = string.Format("{0}", (string)text_controll.data[250][setting_controll.lang_int]); img_star[1].sprite = Resources.Load<Sprite>("icon_131"); }
        // With journal_long = 16000, (7200, 19200] picks row 247 and icon_131_3. The rows run from
        // 250 down to 241 as the value grows.
        if (journal_long > 800 && journal_long <= 3200) { journal_C_text.text = string.Format("{0}", (string)text_controll.data[249][setting_controll.lang_int]); img_star[1].sprite = Resources.Load<Sprite>("icon_131_1"); }
        if (journal_long > 3200 && journal_long <= 7200) { journal_C_text.text = string.Format("{0}", (string)text_controll.data[248][setting_controll.lang_int]); img_star[1].sprite = Resources.Load<Sprite>("icon_131_2"); }
        if (journal_long > 7200 && journal_long <= 19200) { journal_C_text.text = string.Format("{0}", (string)text_controll.data[247][setting_controll.lang_int]); img_star[1].sprite = Resources.Load<Sprite>("icon_131_3"); }
        if (journal_long > 19200 && journal_long <= 48000) { journal_C_text.text = string.Format("{0}", (string)text_controll.data[246][setting_controll.lang_int]); img_star[1].sprite = Resources.Load<Sprite>("icon_131_4"); }
        if (journal_long > 48000 && journal_long <= 115200) { journal_C_text.text = string.Format("{0}", (string)text_controll.data[245][setting_controll.lang_int]); img_star[1].sprite = Resources.Load<Sprite>("icon_131_5"); }
        if (journal_long > 115200 && journal_long <= 307200) { journal_C_text.text = string.Format("{0}", (string)text_controll.data[244][setting_controll.lang_int]); img_star[1].sprite = Resources.Load<Sprite>("icon_131_6"); }
        if (journal_long > 307200 && journal_long <= 432000) { journal_C_text.text = string.Format("{0}", (string)text_controll.data[243][setting_controll.lang_int]); img_star[1].sprite = Resources.Load<Sprite>("icon_131_7"); }
        if (journal_long > 432000 && journal_long <= 864000) { journal_C_text.text = string.Format("{0}", (string)text_controll.data[242][setting_controll.lang_int]); img_star[1].sprite = Resources.Load<Sprite>("icon_131_8"); }
        if (journal_long > 864000) { journal_C_text.text = string.Format("{0}", (string)text_controll.data[241][setting_controll.lang_int]); img_star[1].sprite = Resources.Load<Sprite>("icon_131_9"); }

        // Saved as a string because PlayerPrefs has no long type.
        journal_string = journal_long.ToString();
        PlayerPrefs.SetString("journal_string", journal_string);

        // Netizen Rating: based on the sum of all concept scores.
        if (_concept_all_plus == 0) { netizen_C_text.text = string.Format("{0}", (string)text_controll.data[260][setting_controll.lang_int]); img_star[2].sprite = Resources.Load<Sprite>("icon_131"); }
        // For example, COOL 250, CUTE 100, PRETTY 0 and SEXY 50 add up to 400, so (300, 600] picks
        // row 256 and icon_131_4.
        if (_concept_all_plus > 0 && _concept_all_plus <= 100) { netizen_C_text.text = string.Format("{0}", (string)text_controll.data[259][setting_controll.lang_int]); img_star[2].sprite = Resources.Load<Sprite>("icon_131_1"); }
        if (_concept_all_plus > 100 && _concept_all_plus <= 200) { netizen_C_text.text = string.Format("{0}", (string)text_controll.data[258][setting_controll.lang_int]); img_star[2].sprite = Resources.Load<Sprite>("icon_131_2"); }
        if (_concept_all_plus > 200 && _concept_all_plus <= 300) { netizen_C_text.text = string.Format("{0}", (string)text_controll.data[257][setting_controll.lang_int]); img_star[2].sprite = Resources.Load<Sprite>("icon_131_3"); }
        if (_concept_all_plus > 300 && _concept_all_plus <= 600) { netizen_C_text.text = string.Format("{0}", (string)text_controll.data[256][setting_controll.lang_int]); img_star[2].sprite = Resources.Load<Sprite>("icon_131_4"); }
        if (_concept_all_plus > 600 && _concept_all_plus <= 1200) { netizen_C_text.text = string.Format("{0}", (string)text_controll.data[255][setting_controll.lang_int]); img_star[2].sprite = Resources.Load<Sprite>("icon_131_5"); }
        if (_concept_all_plus > 1200 && _concept_all_plus <= 2400) { netizen_C_text.text = string.Format("{0}", (string)text_controll.data[254][setting_controll.lang_int]); img_star[2].sprite = Resources.Load<Sprite>("icon_131_6"); }
        if (_concept_all_plus > 2400 && _concept_all_plus <= 4800) { netizen_C_text.text = string.Format("{0}", (string)text_controll.data[253][setting_controll.lang_int]); img_star[2].sprite = Resources.Load<Sprite>("icon_131_7"); }
        if (_concept_all_plus > 4800 && _concept_all_plus <= 6000) { netizen_C_text.text = string.Format("{0}", (string)text_controll.data[252][setting_controll.lang_int]); img_star[2].sprite = Resources.Load<Sprite>("icon_131_8"); }
        if (_concept_all_plus > 6000) { netizen_C_text.text = string.Format("{0}", (string)text_controll.data[251][setting_controll.lang_int]); img_star[2].sprite = Resources.Load<Sprite>("icon_131_9"); }

        // Fan Rating: based on the overall album point total.
        if (Point_rate == 0) { fan_C_text.text = string.Format("{0}", (string)text_controll.data[270][setting_controll.lang_int]); img_star[3].sprite = Resources.Load<Sprite>("icon_131"); }
        // Fan bands on Point_rate are 8 wide except (48, 64], which is 16 wide. A sum of 80
        // exceeds 72 and picks row 261 and icon_131_9.
        if (Point_rate > 0 && Point_rate <= 8) { fan_C_text.text = string.Format("{0}", (string)text_controll.data[269][setting_controll.lang_int]); img_star[3].sprite = Resources.Load<Sprite>("icon_131_1"); }
        if (Point_rate > 8 && Point_rate <= 16) { fan_C_text.text = string.Format("{0}", (string)text_controll.data[268][setting_controll.lang_int]); img_star[3].sprite = Resources.Load<Sprite>("icon_131_2"); }
        if (Point_rate > 16 && Point_rate <= 24) { fan_C_text.text = string.Format("{0}", (string)text_controll.data[267][setting_controll.lang_int]); img_star[3].sprite = Resources.Load<Sprite>("icon_131_3"); }
        if (Point_rate > 24 && Point_rate <= 32) { fan_C_text.text = string.Format("{0}", (string)text_controll.data[266][setting_controll.lang_int]); img_star[3].sprite = Resources.Load<Sprite>("icon_131_4"); }
        if (Point_rate > 32 && Point_rate <= 40) { fan_C_text.text = string.Format("{0}", (string)text_controll.data[265][setting_controll.lang_int]); img_star[3].sprite = Resources.Load<Sprite>("icon_131_5"); }
        if (Point_rate > 40 && Point_rate <= 48) { fan_C_text.text = string.Format("{0}", (string)text_controll.data[264][setting_controll.lang_int]); img_star[3].sprite = Resources.Load<Sprite>("icon_131_6"); }
        if (Point_rate > 48 && Point_rate <= 64) { fan_C_text.text = string.Format("{0}", (string)text_controll.data[263][setting_controll.lang_int]); img_star[3].sprite = Resources.Load<Sprite>("icon_131_7"); }
        if (Point_rate > 64 && Point_rate <= 72) { fan_C_text.text = string.Format("{0}", (string)text_controll.data[262][setting_controll.lang_int]); img_star[3].sprite = Resources.Load<Sprite>("icon_131_8"); }
        if (Point_rate > 72) { fan_C_text.text = string.Format("{0}", (string)text_controll.data[261][setting_controll.lang_int]); img_star[3].sprite = Resources.Load<Sprite>("icon_131_9"); }

        // Must come after journal_long is set above, since the badge is chosen from it.
        SetRankImg();
    }

    /// <summary>
    /// If Tutorial_N is 0 and the step is not 76, neither branch runs and the screen stays open. In
    /// the tutorial branch, the second check is false, so RealExit runs once.
    /// </summary>
    public void btn_exit()
    {
        // Tutorial branch: the tutorial overlay objects are cleared before the screen closes.
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 76)
        {
            TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(660f, 432f, 0f);
            // GameObject.Find only returns active objects, so this line needs Gray_panel to be
            // active at step 76.
            GameObject.Find("Gray_panel").SetActive(false);
            Destroy(GameObject.Find("TUTO_manage_Exit(Clone)"));
            RealExit();
        }
        // Outside this tutorial case, the button closes the screen directly.
        if (Tutorial_controll.Tutorial_N != 0)
        {
            RealExit();
        }
    }

    /// <summary>
    /// Closes the result screen and records the release. The order matters: notification, quest and
    /// pet counters, company history, then the album count, topic triggers and post-album events,
    /// with the result object destroyed last.
    /// </summary>
    public void RealExit()
    {
        // Cleared to match the name Start stored from gameObject.name.
        Main_controll.GameOBJ_name = string.Empty;

        // If an active Concert_sell(Clone) exists, its btn_1 runs before the screen closes.
        if (GameObject.Find("Concert_sell(Clone)"))
        {
            GameObject.Find("Concert_sell(Clone)").GetComponent<concert_sell>().btn_1();
        }
        
        // Undoes the NoEventTrue call made in Start.
        Event_controller.NoEventFalse();
        
        // Title storage cleaning operation.
        PlayerPrefs.SetInt("title_N", 0);
        // Clears the stored title number and title string together.
        album_title_controll.title_string = null;
        
        // Set before the NOTIFICATION prefab is instantiated below.
        notification_controll.notifi_N = 13;

        // _child2 holds the prefab asset so its localScale can be copied onto the instance.
        // SetParent keeps world scale by default, which changes the instance's localScale.
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
        Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
        Main_controll._child.transform.localPosition = new Vector3(0f, 0f, 0f);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        // The counter is read, raised by 1, saved and read back. With the default maximum of 10,
        // going from 9 to 10 meets the maximum, sets Quest_Tq to 1 and refreshes the quest notice.
        QUEST.TQ_3_Album_pt = PlayerPrefs.GetFloat("TQ_3_Album_pt", 0.0f);
        QUEST.TQ_3_Album_pt += 1.0f;
        PlayerPrefs.SetFloat("TQ_3_Album_pt", QUEST.TQ_3_Album_pt);
        QUEST.TQ_3_Album_pt = PlayerPrefs.GetFloat("TQ_3_Album_pt", 0.0f);

        QUEST.TQ_3_Album_max = PlayerPrefs.GetFloat("TQ_3_Album_max", 10f);
        if (QUEST.TQ_3_Album_pt >= QUEST.TQ_3_Album_max)
        {
            PlayerPrefs.SetInt("Quest_Tq", 1);
            GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
        }

        // Adds one point per released album, starting from 0 if the key is missing.
        int Pet_points = PlayerPrefs.GetInt("PetPoint_3", 0);
        Pet_points += 1;
        PlayerPrefs.SetInt("PetPoint_3", Pet_points);

        // Runs before the history line is built, which reads
        // manage_company.CompanyOperatingPeriod.
        manage_company.Static_CompanyOperateP_setting();

        string before_text = PlayerPrefs.GetString("CompanyHistory_st", "."); 
        // Produces, for example, Group/3/<Title>. The saved entry becomes the old text, a newline,
        // then period:Group/3/<Title>[COOL,CUTE]=2, with "." as the old text when the key is
        // missing.
        History_st = $"{GroupName}/{Producing_controll.album_N}/<{producing_text.album_title_string}>";
        PlayerPrefs.SetString("CompanyHistory_st", before_text + "\n" + manage_company.CompanyOperatingPeriod + ":" + History_st + "[" + Producing_controll.concetp_string + "," + produ_concept_cotroll.sub_concept + "]=2");
        
        // Album 3 becomes 4 and is saved under the group's key, so the next album opens with that
        // number. A count of 0 would stay 0, but change_lang has already raised it to 1.
        if (Producing_controll.album_N >= 1)
        {
            Producing_controll.album_N += 1;
        }
        PlayerPrefs.SetInt("album_N" + IdolGroup.NowGroup_N, Producing_controll.album_N);

        // Each topic trigger opens its new topic only while that topic's PlayerPrefs flag is still
        // 0, and marks an event as running.
        if (topic_pick_controll.topic_select_N == 32)
        {
            int asked = PlayerPrefs.GetInt("Topic_34", 0);
            if (asked == 0)
            {
                NewTopic.NewTopic_N = 34; 
                date_controll.InstantNewTopic();
                Event_controller.NowEvent = true;
            }
        }

        // Topic 1 leads to new topic 2 under the same flag rule.
        if (topic_pick_controll.topic_select_N == 1)
        {
            int asked = PlayerPrefs.GetInt("Topic_2", 0);
            if (asked == 0)
            {
                NewTopic.NewTopic_N = 2; 
                date_controll.InstantNewTopic();
                Event_controller.NowEvent = true;
            }
        }
        
        // Topic 29 with the CUTE concept
        if (topic_pick_controll.topic_select_N == 29 && Producing_controll.concetp_string == "CUTE")
        {
            // Topic 29 counts only with the main concept CUTE; the sub concept is not checked.
            int asked = PlayerPrefs.GetInt("Topic_22", 0);
            if (asked == 0)
            {
                NewTopic.NewTopic_N = 22;
                date_controll.InstantNewTopic();
                Event_controller.NowEvent = true;
            }
        }
        
        // Needs an active Main_panel with an Event_controller. EventFromAlbum runs while NowEvent
        // may still be true from a topic trigger above.
        _Event_controller = GameObject.Find("Main_panel").GetComponent<Event_controller>();
        _Event_controller.EventFromAlbum(); // Events triggered after the album release.
        
        // Cleared after EventFromAlbum, whichever branch set it.
        Event_controller.NowEvent = false;
        // Destroys the active object named PRODUCING_DONE(Clone), last so that every step above
        // has already run.
        Destroy(GameObject.Find("PRODUCING_DONE(Clone)"));
    }
}
