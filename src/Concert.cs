/*
 * Builds a concert line-up screen. On start it spawns one member card for each idol in the current
 * group and caches each idol's five stat strings from PlayerPrefs. The all-select toggle then
 * either adds every idol to ConcertMember and sums their stats into the static totals, or clears
 * both. After each toggle, SetAbility sorts the vocal, dance, variety and acting totals into 22
 * rank bands and spawns an arrow over each column whose band changed, plus one at the fan row. It
 * writes the fan total and a tenth of it as grouped unit text, then asks the concert controller to
 * recompute the ticket price. Ranking and arrow placement pass state through fields (Num, NowAB_*,
 * NewAB_*, pro_arrow) rather than parameters, so the call order inside SetAbility matters.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// Start runs once when the component first becomes active; the spawned cards become children of
/// Idol_parent, which the toggle later walks.
/// </summary>
public class Concert : MonoBehaviour {
    public GameObject Idol_parent;
    public Image AllSelectBtn;
    /// <summary>
    /// Idol numbers picked for the concert. Being static, the list outlives this component and is
    /// visible to other classes; Start recreates it empty and each toggle refills or clears it.
    /// </summary>
    public static List<string> ConcertMember;
    /// <summary>
    /// Idol count of the group in IdolGroup.NowGroup_N, read once in Start. It sizes the stat
    /// arrays and bounds both the spawn loop and the totals loop, so it must not exceed the length
    /// of setIdolsinOffice.Idol_Numbers or those loops index out of range.
    /// </summary>
    int NumofIdols;
    GameObject Idol, Idol_r;
    string Idol_Numbers;
    /// <summary>
    /// Loop index of InstantIdols kept as a field because GetData reads it to know which array slot
    /// to fill.
    /// </summary>
    int a;
    /// <summary>
    /// Raw stat strings per idol, in the same order as setIdolsinOffice.Idol_Numbers; they are
    /// parsed only when the toggle switches on.
    /// </summary>
    string[] sing, dance, vera, act, fan;
    /// <summary>
    /// Index 0 is the unchecked sprite and index 1 the checked one; RealAllBtn picks the toggle
    /// direction by comparing AllSelectBtn's current sprite against these two references.
    /// </summary>
    public Sprite[] Check_sp;
    public Text Vocal_t, Dance_t, Vera_t, Act_t, Fan_t, Budget_t;
    /// <summary>
    /// Summed stats of the selected members; static, so the values from the last toggle remain
    /// readable after this object is gone.
    /// </summary>
    public static long Vocal_p, Dance_p, Vera_p, Act_p, Fan_p;
    /// <summary>
    /// Fan total divided by ten, set in money_text_2.
    /// </summary>
    public static long spec;
    /// <summary>
    /// Controller on the object named CONCERT(Clone), found by name in Start and told to recompute
    /// the ticket price at the end of every SetAbility.
    /// </summary>
    concert_controll _concert_controll;
    void Start()
    {
        // The key joins a fixed prefix and the current group number, e.g. group 2 reads
        // NumofIdols_2; a missing key yields 0, so no cards are spawned.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);

        // When concert_notifi.concert_chcek_int is 2 the whole setup is skipped, leaving the stat
        // arrays and _concert_controll unset, and RealAllBtn and SetAbility both rely on them.
        if (concert_notifi.concert_chcek_int != 2) {
            _concert_controll = GameObject.Find("CONCERT(Clone)").GetComponent<concert_controll>();
            ConcertMember = new List<string>();
            // Fan text shows a dash until the first toggle fills it.
            Fan_t.text = string.Format("-");
            concert_controll.member_N = 0;
            // Starting from the unchecked sprite makes the first toggle select everyone.
            AllSelectBtn.sprite = Check_sp[0];

            // The arrays must exist before InstantIdols, because GetData writes into them during
            // the spawn loop.
            sing = new string[NumofIdols];
            dance = new string[NumofIdols];
            vera = new string[NumofIdols];
            act = new string[NumofIdols];
            fan = new string[NumofIdols];

            InstantIdols();
        }
    }
    /// <summary>
    /// Spawns one Concert_member card per idol and caches that idol's stats right after its card is
    /// placed.
    /// </summary>
    public void InstantIdols()
    {
        // The field a is used instead of a local so GetData can see the current index.
        for (a = 0; a < NumofIdols; a++)
        {
            // Idol_Numbers is also a field, read by GetData to build its PlayerPrefs keys.
            Idol_Numbers = setIdolsinOffice.Idol_Numbers[a];

            // The prefab asset is loaded here only to read its original scale.
            Idol_r = Resources.Load("Prefab/CONCERT/Concert_member") as GameObject;
            Idol = Instantiate(Resources.Load("Prefab/CONCERT/Concert_member")) as GameObject;
            // The name encodes slot and idol number, e.g. slot 2 holding idol 15 becomes
            // Idol/2/15.
            Idol.name = "Idol/" + a + "/" + Idol_Numbers;
            Idol.transform.SetParent(Idol_parent.transform);
            // Cards sit in one row 313 units apart, starting at x -1414: slot 0 at -1414, slot 1
            // at -1101, slot 4 at -162.
            Idol.transform.localPosition = new Vector3(-1414 + a * 313, 2, 0);
            // SetParent keeps world scale by default, so the prefab's local scale is copied back
            // afterwards.
            Idol.transform.localScale = Idol_r.transform.localScale;

            // Must run inside the loop, after a and Idol_Numbers are set for this idol.
            GetData();
        }
    }

    /// <summary>
    /// Copies the five stat strings of the idol in Idol_Numbers into slot a. It takes no
    /// parameters, so it only works when called from the InstantIdols loop. Keys follow
    /// Char_N_&lt;idol number&gt;_&lt;stat&gt;, and the variety stat is stored under _variety.
    /// </summary>
    public void GetData()
    {
        sing[a] = PlayerPrefs.GetString("Char_N_" + Idol_Numbers + "_sing");
        dance[a] = PlayerPrefs.GetString("Char_N_" + Idol_Numbers + "_dance");
        vera[a] = PlayerPrefs.GetString("Char_N_" + Idol_Numbers + "_variety");
        act[a] = PlayerPrefs.GetString("Char_N_" + Idol_Numbers + "_act");
        fan[a] = PlayerPrefs.GetString("Char_N_" + Idol_Numbers + "_fan");
    }
    /// <summary>
    /// Button handler: plays the click sound, advances tutorial 0 when it is waiting at step 89,
    /// then performs the toggle.
    /// </summary>
    public void AllBtn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 89)
        { GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn(); }

        RealAllBtn();
    }
    /// <summary>
    /// Toggles selection of all idols. The on/off state lives only in AllSelectBtn's sprite; if
    /// that sprite is neither Check_sp entry, nothing happens.
    /// </summary>
    public void RealAllBtn()
    {
        if (AllSelectBtn.sprite == Check_sp[0])//체크가 꺼져있을때
        {
            // Totals are zeroed first so repeated selections do not accumulate.
            Vocal_p = 0; Dance_p = 0; Vera_p = 0; Act_p = 0; Fan_p = 0;
            // Cleared before refilling so the list never holds an idol twice.
            ConcertMember.Clear();
            AllSelectBtn.sprite = Check_sp[1];
            for (int i = 0; i < NumofIdols; i++)
            {
                ConcertMember.Add(setIdolsinOffice.Idol_Numbers[i]);
                // long.Parse throws on text that is not a whole number, so each cached stat string
                // must be an integer.
                Vocal_p += long.Parse(sing[i]);
                Dance_p += long.Parse(dance[i]);
                Vera_p += long.Parse(vera[i]);
                Act_p += long.Parse(act[i]);

                // Fan counts are parsed as float and truncated toward zero by the cast, e.g. 12.7
                // adds 12.
                float ff = float.Parse(fan[i]);
                Fan_p += (long)ff;
            }
            // Every child of Idol_parent needs a concert_member component, or the Check and
            // RedLine access throws.
            foreach (Transform child in Idol_parent.transform)
            {
                child.GetComponent<concert_member>().Check.sprite = Check_sp[1];
                child.GetComponent<concert_member>().RedLine.SetActive(true);
            }
            // The selected count is published through the static concert_controll.member_N.
            concert_controll.member_N = NumofIdols;
            // Recomputes ranks, arrows and texts from the fresh totals.
            SetAbility();
        }
        else if (AllSelectBtn.sprite == Check_sp[1])//체크가 켜져있을때
        {
            // Deselect path: unchecks everything, then resets the count and totals before the
            // displays refresh.
            AllSelectBtn.sprite = Check_sp[0];
            ConcertMember.Clear();
            foreach (Transform child in Idol_parent.transform)
            {
                child.GetComponent<concert_member>().Check.sprite = Check_sp[0];
                child.GetComponent<concert_member>().RedLine.SetActive(false);
            }
            concert_controll.member_N = 0;
            // Zeroed totals put every stat in band 0, which makes CheckRank spawn an arrow for
            // each of the four columns.
            Vocal_p = 0; Dance_p = 0; Vera_p = 0; Act_p = 0; Fan_p = 0;
            SetAbility();
        }
    }
    /// <summary>
    /// Drives the display refresh. Num selects which stat CheckAbility ranks, from 1 for vocal to 4
    /// for act, and 5 marks the fan row; each value must be set before its CheckAbility call.
    /// </summary>
    public void SetAbility()
    {
        Num = 1; CheckAbility();
        Num = 2; CheckAbility();
        Num = 3; CheckAbility();
        Num = 4; CheckAbility();
        // Num is left at 5, so the test below always passes and a fan arrow is spawned on every
        // refresh, carrying whatever flag was last written to Pro_Arrow.Arrow_plusminus.
        Num = 5;
        // The language code is reloaded so both formatters pick the right unit system.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        money_text(); money_text_2();
        if (Num == 5)
        {
            // The fan arrow is spawned first and placed right after, because the SetPosition
            // methods move only the newest arrow.
            InstantArrowUnder();
            SetPosition_fan();
        }
        _concert_controll.ticket_price_controll();
    }
    /// <summary>
    /// Letter grade of the band most recently matched by CheckAbility.
    /// </summary>
    string AB_Rank;
    /// <summary>
    /// Num is the stat selector shared by SetAbility, CheckAbility and CheckRank. The NowAB_*
    /// fields hold each stat's band from the previous refresh and the NewAB_* fields the band just
    /// computed; all start at 0.
    /// </summary>
    int Num, NewAB_vocal, NowAB_vocal, NewAB_dance, NowAB_dance, NewAB_vera, NowAB_vera, NewAB_act, NowAB_act;
    /// <summary>
    /// Maps the total chosen by Num onto bands 0 (F-) to 21 (P). Bands are half-open and meet end
    /// to end, so at most one matches, and a negative total matches none and leaves that stat's
    /// bands unchanged. The matched band becomes NewAB, CheckRank compares it with NowAB, then it
    /// is stored as NowAB for the next refresh. Example: Vocal_p 7,500 falls in [5000, 10000),
    /// giving D and index 4.
    /// </summary>
    public void CheckAbility()
    {
        if (Num == 1)
        {
            if (0 <= Vocal_p && Vocal_p < 100) { AB_Rank = "F-"; NewAB_vocal = 0; CheckRank(); NowAB_vocal = NewAB_vocal; }
            if (100 <= Vocal_p && Vocal_p < 500) { AB_Rank = "F"; NewAB_vocal = 1; CheckRank(); NowAB_vocal = NewAB_vocal; }
            if (500 <= Vocal_p && Vocal_p < 1000) { AB_Rank = "F+"; NewAB_vocal = 2; CheckRank(); NowAB_vocal = NewAB_vocal; }
            if (1000 <= Vocal_p && Vocal_p < 5000) { AB_Rank = "D-"; NewAB_vocal = 3; CheckRank(); NowAB_vocal = NewAB_vocal; }
            if (5000 <= Vocal_p && Vocal_p < 10000) { AB_Rank = "D"; NewAB_vocal = 4; CheckRank(); NowAB_vocal = NewAB_vocal; }
            if (10000 <= Vocal_p && Vocal_p < 30000) { AB_Rank = "D+"; NewAB_vocal = 5; CheckRank(); NowAB_vocal = NewAB_vocal; }
            if (30000 <= Vocal_p && Vocal_p < 50000) { AB_Rank = "C-"; NewAB_vocal = 6; CheckRank(); NowAB_vocal = NewAB_vocal; }
            if (50000 <= Vocal_p && Vocal_p < 100000) { AB_Rank = "C"; NewAB_vocal = 7; CheckRank(); NowAB_vocal = NewAB_vocal; }
            if (100000 <= Vocal_p && Vocal_p < 200000) { AB_Rank = "C+"; NewAB_vocal = 8; CheckRank(); NowAB_vocal = NewAB_vocal; }
            if (200000 <= Vocal_p && Vocal_p < 500000) { AB_Rank = "B-"; NewAB_vocal = 9; CheckRank(); NowAB_vocal = NewAB_vocal; }
            if (500000 <= Vocal_p && Vocal_p < 1000000) { AB_Rank = "B"; NewAB_vocal = 10; CheckRank(); NowAB_vocal = NewAB_vocal; }
            if (1000000 <= Vocal_p && Vocal_p < 3000000) { AB_Rank = "B+"; NewAB_vocal = 11; CheckRank(); NowAB_vocal = NewAB_vocal; }
            if (3000000 <= Vocal_p && Vocal_p < 5000000) { AB_Rank = "A-"; NewAB_vocal = 12; CheckRank(); NowAB_vocal = NewAB_vocal; }
            if (5000000 <= Vocal_p && Vocal_p < 10000000) { AB_Rank = "A"; NewAB_vocal = 13; CheckRank(); NowAB_vocal = NewAB_vocal; }
            if (10000000 <= Vocal_p && Vocal_p < 20000000) { AB_Rank = "A+"; NewAB_vocal = 14; CheckRank(); NowAB_vocal = NewAB_vocal; }
            if (20000000 <= Vocal_p && Vocal_p < 50000000) { AB_Rank = "S-"; NewAB_vocal = 15; CheckRank(); NowAB_vocal = NewAB_vocal; }
            if (50000000 <= Vocal_p && Vocal_p < 100000000) { AB_Rank = "S"; NewAB_vocal = 16; CheckRank(); NowAB_vocal = NewAB_vocal; }
            if (100000000 <= Vocal_p && Vocal_p < 200000000) { AB_Rank = "S+"; NewAB_vocal = 17; CheckRank(); NowAB_vocal = NewAB_vocal; }
            if (200000000 <= Vocal_p && Vocal_p < 500000000) { AB_Rank = "SS-"; NewAB_vocal = 18; CheckRank(); NowAB_vocal = NewAB_vocal; }
            if (500000000 <= Vocal_p && Vocal_p < 1000000000) { AB_Rank = "SS"; NewAB_vocal = 19; CheckRank(); NowAB_vocal = NewAB_vocal; }
            if (1000000000 <= Vocal_p && Vocal_p < 10000000000) { AB_Rank = "SS+"; NewAB_vocal = 20; CheckRank(); NowAB_vocal = NewAB_vocal; }
            // Every total from ten billion up lands in the top band, 21.
            if (10000000000 <= Vocal_p) { AB_Rank = "P"; NewAB_vocal = 21; CheckRank(); NowAB_vocal = NewAB_vocal; }
        }
        // Dance uses the same thresholds and the same three-step pattern as vocal.
        if (Num == 2)
        {
            if (0 <= Dance_p && Dance_p < 100) { AB_Rank = "F-"; NewAB_dance = 0; CheckRank(); NowAB_dance = NewAB_dance; }
            if (100 <= Dance_p && Dance_p < 500) { AB_Rank = "F"; NewAB_dance = 1; CheckRank(); NowAB_dance = NewAB_dance; }
            if (500 <= Dance_p && Dance_p < 1000) { AB_Rank = "F+"; NewAB_dance = 2; CheckRank(); NowAB_dance = NewAB_dance; }
            if (1000 <= Dance_p && Dance_p < 5000) { AB_Rank = "D-"; NewAB_dance = 3; CheckRank(); NowAB_dance = NewAB_dance; }
            if (5000 <= Dance_p && Dance_p < 10000) { AB_Rank = "D"; NewAB_dance = 4; CheckRank(); NowAB_dance = NewAB_dance; }
            if (10000 <= Dance_p && Dance_p < 30000) { AB_Rank = "D+"; NewAB_dance = 5; CheckRank(); NowAB_dance = NewAB_dance; }
            if (30000 <= Dance_p && Dance_p < 50000) { AB_Rank = "C-"; NewAB_dance = 6; CheckRank(); NowAB_dance = NewAB_dance; }
            if (50000 <= Dance_p && Dance_p < 100000) { AB_Rank = "C"; NewAB_dance = 7; CheckRank(); NowAB_dance = NewAB_dance; }
            if (100000 <= Dance_p && Dance_p < 200000) { AB_Rank = "C+"; NewAB_dance = 8; CheckRank(); NowAB_dance = NewAB_dance; }
            if (200000 <= Dance_p && Dance_p < 500000) { AB_Rank = "B-"; NewAB_dance = 9; CheckRank(); NowAB_dance = NewAB_dance; }
            if (500000 <= Dance_p && Dance_p < 1000000) { AB_Rank = "B"; NewAB_dance = 10; CheckRank(); NowAB_dance = NewAB_dance; }
            if (1000000 <= Dance_p && Dance_p < 3000000) { AB_Rank = "B+"; NewAB_dance = 11; CheckRank(); NowAB_dance = NewAB_dance; }
            if (3000000 <= Dance_p && Dance_p < 5000000) { AB_Rank = "A-"; NewAB_dance = 12; CheckRank(); NowAB_dance = NewAB_dance; }
            if (5000000 <= Dance_p && Dance_p < 10000000) { AB_Rank = "A"; NewAB_dance = 13; CheckRank(); NowAB_dance = NewAB_dance; }
            if (10000000 <= Dance_p && Dance_p < 20000000) { AB_Rank = "A+"; NewAB_dance = 14; CheckRank(); NowAB_dance = NewAB_dance; }
            if (20000000 <= Dance_p && Dance_p < 50000000) { AB_Rank = "S-"; NewAB_dance = 15; CheckRank(); NowAB_dance = NewAB_dance; }
            if (50000000 <= Dance_p && Dance_p < 100000000) { AB_Rank = "S"; NewAB_dance = 16; CheckRank(); NowAB_dance = NewAB_dance; }
            if (100000000 <= Dance_p && Dance_p < 200000000) { AB_Rank = "S+"; NewAB_dance = 17; CheckRank(); NowAB_dance = NewAB_dance; }
            if (200000000 <= Dance_p && Dance_p < 500000000) { AB_Rank = "SS-"; NewAB_dance = 18; CheckRank(); NowAB_dance = NewAB_dance; }
            if (500000000 <= Dance_p && Dance_p < 1000000000) { AB_Rank = "SS"; NewAB_dance = 19; CheckRank(); NowAB_dance = NewAB_dance; }
            if (1000000000 <= Dance_p && Dance_p < 10000000000) { AB_Rank = "SS+"; NewAB_dance = 20; CheckRank(); NowAB_dance = NewAB_dance; }
            if (10000000000 <= Dance_p) { AB_Rank = "P"; NewAB_dance = 21; CheckRank(); NowAB_dance = NewAB_dance; }
        }
        // Variety, same thresholds as vocal.
        if (Num == 3)
        {
            if (0 <= Vera_p && Vera_p < 100) { AB_Rank = "F-"; NewAB_vera = 0; CheckRank(); NowAB_vera = NewAB_vera; }
            if (100 <= Vera_p && Vera_p < 500) { AB_Rank = "F"; NewAB_vera = 1; CheckRank(); NowAB_vera = NewAB_vera; }
            if (500 <= Vera_p && Vera_p < 1000) { AB_Rank = "F+"; NewAB_vera = 2; CheckRank(); NowAB_vera = NewAB_vera; }
            if (1000 <= Vera_p && Vera_p < 5000) { AB_Rank = "D-"; NewAB_vera = 3; CheckRank(); NowAB_vera = NewAB_vera; }
            if (5000 <= Vera_p && Vera_p < 10000) { AB_Rank = "D"; NewAB_vera = 4; CheckRank(); NowAB_vera = NewAB_vera; }
            if (10000 <= Vera_p && Vera_p < 30000) { AB_Rank = "D+"; NewAB_vera = 5; CheckRank(); NowAB_vera = NewAB_vera; }
            if (30000 <= Vera_p && Vera_p < 50000) { AB_Rank = "C-"; NewAB_vera = 6; CheckRank(); NowAB_vera = NewAB_vera; }
            if (50000 <= Vera_p && Vera_p < 100000) { AB_Rank = "C"; NewAB_vera = 7; CheckRank(); NowAB_vera = NewAB_vera; }
            if (100000 <= Vera_p && Vera_p < 200000) { AB_Rank = "C+"; NewAB_vera = 8; CheckRank(); NowAB_vera = NewAB_vera; }
            if (200000 <= Vera_p && Vera_p < 500000) { AB_Rank = "B-"; NewAB_vera = 9; CheckRank(); NowAB_vera = NewAB_vera; }
            if (500000 <= Vera_p && Vera_p < 1000000) { AB_Rank = "B"; NewAB_vera = 10; CheckRank(); NowAB_vera = NewAB_vera; }
            if (1000000 <= Vera_p && Vera_p < 3000000) { AB_Rank = "B+"; NewAB_vera = 11; CheckRank(); NowAB_vera = NewAB_vera; }
            if (3000000 <= Vera_p && Vera_p < 5000000) { AB_Rank = "A-"; NewAB_vera = 12; CheckRank(); NowAB_vera = NewAB_vera; }
            if (5000000 <= Vera_p && Vera_p < 10000000) { AB_Rank = "A"; NewAB_vera = 13; CheckRank(); NowAB_vera = NewAB_vera; }
            if (10000000 <= Vera_p && Vera_p < 20000000) { AB_Rank = "A+"; NewAB_vera = 14; CheckRank(); NowAB_vera = NewAB_vera; }
            if (20000000 <= Vera_p && Vera_p < 50000000) { AB_Rank = "S-"; NewAB_vera = 15; CheckRank(); NowAB_vera = NewAB_vera; }
            if (50000000 <= Vera_p && Vera_p < 100000000) { AB_Rank = "S"; NewAB_vera = 16; CheckRank(); NowAB_vera = NewAB_vera; }
            if (100000000 <= Vera_p && Vera_p < 200000000) { AB_Rank = "S+"; NewAB_vera = 17; CheckRank(); NowAB_vera = NewAB_vera; }
            if (200000000 <= Vera_p && Vera_p < 500000000) { AB_Rank = "SS-"; NewAB_vera = 18; CheckRank(); NowAB_vera = NewAB_vera; }
            if (500000000 <= Vera_p && Vera_p < 1000000000) { AB_Rank = "SS"; NewAB_vera = 19; CheckRank(); NowAB_vera = NewAB_vera; }
            if (1000000000 <= Vera_p && Vera_p < 10000000000) { AB_Rank = "SS+"; NewAB_vera = 20; CheckRank(); NowAB_vera = NewAB_vera; }
            if (10000000000 <= Vera_p) { AB_Rank = "P"; NewAB_vera = 21; CheckRank(); NowAB_vera = NewAB_vera; }
        }
        // Acting, same thresholds as vocal.
        if (Num == 4)
        {
            if (0 <= Act_p && Act_p < 100) { AB_Rank = "F-"; NewAB_act = 0; CheckRank(); NowAB_act = NewAB_act; }
            if (100 <= Act_p && Act_p < 500) { AB_Rank = "F"; NewAB_act = 1; CheckRank(); NowAB_act = NewAB_act; }
            if (500 <= Act_p && Act_p < 1000) { AB_Rank = "F+"; NewAB_act = 2; CheckRank(); NowAB_act = NewAB_act; }
            if (1000 <= Act_p && Act_p < 5000) { AB_Rank = "D-"; NewAB_act = 3; CheckRank(); NowAB_act = NewAB_act; }
            if (5000 <= Act_p && Act_p < 10000) { AB_Rank = "D"; NewAB_act = 4; CheckRank(); NowAB_act = NewAB_act; }
            if (10000 <= Act_p && Act_p < 30000) { AB_Rank = "D+"; NewAB_act = 5; CheckRank(); NowAB_act = NewAB_act; }
            if (30000 <= Act_p && Act_p < 50000) { AB_Rank = "C-"; NewAB_act = 6; CheckRank(); NowAB_act = NewAB_act; }
            if (50000 <= Act_p && Act_p < 100000) { AB_Rank = "C"; NewAB_act = 7; CheckRank(); NowAB_act = NewAB_act; }
            if (100000 <= Act_p && Act_p < 200000) { AB_Rank = "C+"; NewAB_act = 8; CheckRank(); NowAB_act = NewAB_act; }
            if (200000 <= Act_p && Act_p < 500000) { AB_Rank = "B-"; NewAB_act = 9; CheckRank(); NowAB_act = NewAB_act; }
            if (500000 <= Act_p && Act_p < 1000000) { AB_Rank = "B"; NewAB_act = 10; CheckRank(); NowAB_act = NewAB_act; }
            if (1000000 <= Act_p && Act_p < 3000000) { AB_Rank = "B+"; NewAB_act = 11; CheckRank(); NowAB_act = NewAB_act; }
            if (3000000 <= Act_p && Act_p < 5000000) { AB_Rank = "A-"; NewAB_act = 12; CheckRank(); NowAB_act = NewAB_act; }
            if (5000000 <= Act_p && Act_p < 10000000) { AB_Rank = "A"; NewAB_act = 13; CheckRank(); NowAB_act = NewAB_act; }
            if (10000000 <= Act_p && Act_p < 20000000) { AB_Rank = "A+"; NewAB_act = 14; CheckRank(); NowAB_act = NewAB_act; }
            if (20000000 <= Act_p && Act_p < 50000000) { AB_Rank = "S-"; NewAB_act = 15; CheckRank(); NowAB_act = NewAB_act; }
            if (50000000 <= Act_p && Act_p < 100000000) { AB_Rank = "S"; NewAB_act = 16; CheckRank(); NowAB_act = NewAB_act; }
            if (100000000 <= Act_p && Act_p < 200000000) { AB_Rank = "S+"; NewAB_act = 17; CheckRank(); NowAB_act = NewAB_act; }
            if (200000000 <= Act_p && Act_p < 500000000) { AB_Rank = "SS-"; NewAB_act = 18; CheckRank(); NowAB_act = NewAB_act; }
            if (500000000 <= Act_p && Act_p < 1000000000) { AB_Rank = "SS"; NewAB_act = 19; CheckRank(); NowAB_act = NewAB_act; }
            if (1000000000 <= Act_p && Act_p < 10000000000) { AB_Rank = "SS+"; NewAB_act = 20; CheckRank(); NowAB_act = NewAB_act; }
            if (10000000000 <= Act_p) { AB_Rank = "P"; NewAB_act = 21; CheckRank(); NowAB_act = NewAB_act; }
        }
    }
    /// <summary>
    /// Decides whether to spawn an arrow for the column chosen by Num by comparing the previous
    /// band NowAB with the new band NewAB. A rise sets flag 0, a fall sets flag 1, and band 0 also
    /// sets flag 1; equal nonzero bands spawn nothing. Example: vocal moving from band 4 to 6
    /// spawns one arrow with flag 0, while moving from 3 to 0 passes both the fall test and the
    /// band-0 test, so two arrows land at the vocal column.
    /// </summary>
    public void CheckRank()
    {
        if (Num == 1)
        {
            // The static flag is written before the arrow is instantiated, then the new arrow is
            // moved to its column.
            if (NowAB_vocal < NewAB_vocal) { Pro_Arrow.Arrow_plusminus = 0; InstantArrowUnder(); SetPosition_vocal(); }
            if (NowAB_vocal > NewAB_vocal) { Pro_Arrow.Arrow_plusminus = 1; InstantArrowUnder(); SetPosition_vocal(); }
            if (NewAB_vocal == 0) { Pro_Arrow.Arrow_plusminus = 1; InstantArrowUnder(); SetPosition_vocal(); }
        }
        if (Num == 2)
        {
            if (NowAB_dance < NewAB_dance) { Pro_Arrow.Arrow_plusminus = 0; InstantArrowUnder(); SetPosition_dance(); }
            if (NowAB_dance > NewAB_dance) { Pro_Arrow.Arrow_plusminus = 1; InstantArrowUnder(); SetPosition_dance(); }
            if (NewAB_dance == 0) { Pro_Arrow.Arrow_plusminus = 1; InstantArrowUnder(); SetPosition_dance(); }
        }
        if (Num == 3)
        {
            if (NowAB_vera < NewAB_vera) { Pro_Arrow.Arrow_plusminus = 0; InstantArrowUnder(); SetPosition_vera(); }
            if (NowAB_vera > NewAB_vera) { Pro_Arrow.Arrow_plusminus = 1; InstantArrowUnder(); SetPosition_vera(); }
            if (NewAB_vera == 0) { Pro_Arrow.Arrow_plusminus = 1; InstantArrowUnder(); SetPosition_vera(); }
        }
        if (Num == 4)
        {
            if (NowAB_act < NewAB_act) { Pro_Arrow.Arrow_plusminus = 0; InstantArrowUnder(); SetPosition_act(); }
            if (NowAB_act > NewAB_act) { Pro_Arrow.Arrow_plusminus = 1; InstantArrowUnder(); SetPosition_act(); }
            if (NewAB_act == 0) { Pro_Arrow.Arrow_plusminus = 1; InstantArrowUnder(); SetPosition_act(); }
        }
    }
    /// <summary>
    /// pro_arrow holds only the most recently spawned arrow; pro_arrow_r holds the prefab asset
    /// used to read its scale.
    /// </summary>
    GameObject pro_arrow, pro_arrow_r;
    /// <summary>
    /// Spawns one arrow under the object named Main_panel and restores the prefab's scale after
    /// reparenting. It does not set a position, so a SetPosition call has to follow.
    /// </summary>
    public void InstantArrowUnder()
    {
        pro_arrow_r = Resources.Load("Prefab/PRODUCING/Pro_Arrow") as GameObject;
        pro_arrow = Instantiate(Resources.Load("Prefab/PRODUCING/Pro_Arrow")) as GameObject;
        pro_arrow.transform.SetParent(GameObject.Find("Main_panel").transform);
        pro_arrow.transform.localScale = pro_arrow_r.transform.localScale;
    }
    /// <summary>
    /// Column anchors sit on y 821: vocal at x -504, dance -47, variety 412 and act 881. The fan
    /// arrow shares the act x one row lower, at y 703.
    /// </summary>
    public void SetPosition_vocal() { pro_arrow.transform.localPosition = new Vector3(-504, 821, 0); }
    public void SetPosition_dance() { pro_arrow.transform.localPosition = new Vector3(-47, 821, 0); }
    public void SetPosition_vera() { pro_arrow.transform.localPosition = new Vector3(412, 821, 0); }
    public void SetPosition_act() { pro_arrow.transform.localPosition = new Vector3(881, 821, 0); }
    public void SetPosition_fan() { pro_arrow.transform.localPosition = new Vector3(881, 703, 0); }
    /// <summary>
    /// Shows spec, the tenth of the fan total computed in money_text_2.
    /// </summary>
    public Text spec_t;
    /// <summary>
    /// Writes Fan_p into Fan_t as grouped units, followed by the string text_controll.data[373] for
    /// the current language.
    /// </summary>
    public void money_text()
    {
        // Codes 1, 4, 5 and 6 use ten-thousand grouping: jo_s per 10^12, eok_s per 10^8 and man_s
        // per 10^4.
        if (setting_controll.lang_int == "1" || setting_controll.lang_int == "4" || setting_controll.lang_int == "5" || setting_controll.lang_int == "6")
        {
            long jo, eok, man, won;
            // Each remainder keeps the part below its unit, and dividing it by the next smaller
            // unit gives that unit's count. Example: 123,456,789 gives eok 23,456,789 and man
            // 6,789, so the text reads 1, eok_s, 2,345, man_s, 6,789, then the suffix.
            jo = Fan_p % 1000000000000; eok = Fan_p % 100000000; man = Fan_p % 10000; won = Fan_p % 1;
            // The tests run in sequence and later ones overwrite earlier ones: a zero eok
            // remainder wins over a zero man remainder, and a zero jo remainder wins over both.
            // Example: exactly 2×10^12 shows only 2 and jo_s.
            if (Fan_p >= 1000000000000) { if (man == 0) { Fan_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", (Fan_p / 1000000000000), Money_controll.jo_s, (jo / 100000000), Money_controll.eok_s, (eok / 10000), Money_controll.man_s, (string)text_controll.data[373][setting_controll.lang_int]); } if (eok == 0) { Fan_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", (Fan_p / 1000000000000), Money_controll.jo_s, (jo / 100000000), Money_controll.eok_s, (string)text_controll.data[373][setting_controll.lang_int]); } if (jo == 0) { Fan_t.text = string.Format("{0:n0}{1}{2}", (Fan_p / 1000000000000), Money_controll.jo_s, (string)text_controll.data[373][setting_controll.lang_int]); } if (man != 0 && eok != 0 && jo != 0) { Fan_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", (Fan_p / 1000000000000), Money_controll.jo_s, (jo / 100000000), Money_controll.eok_s, (eok / 10000), Money_controll.man_s, man, (string)text_controll.data[373][setting_controll.lang_int]); }
            }
            // Example: 300,000,000 has man 0 and eok 0; the eok test runs last and the text
            // becomes 3, eok_s and the suffix.
            if (Fan_p < 1000000000000 && Fan_p >= 100000000) { if (man == 0) { Fan_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", (Fan_p / 100000000), Money_controll.eok_s, (eok / 10000), Money_controll.man_s, (string)text_controll.data[373][setting_controll.lang_int]); } if (eok == 0) { Fan_t.text = string.Format("{0:n0}{1}{2}", (Fan_p / 100000000), Money_controll.eok_s, (string)text_controll.data[373][setting_controll.lang_int]); } if (man != 0 && eok != 0) { Fan_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", (Fan_p / 100000000), Money_controll.eok_s, (eok / 10000), Money_controll.man_s, man, (string)text_controll.data[373][setting_controll.lang_int]); } }
            if (Fan_p < 100000000 && Fan_p >= 10000) { if (man == 0) { Fan_t.text = string.Format("{0:n0}{1}{2}", (Fan_p / 10000), Money_controll.man_s, (string)text_controll.data[373][setting_controll.lang_int]); } else { Fan_t.text = string.Format("{0:n0}{1} {2:n0}{3}", (Fan_p / 10000), Money_controll.man_s, man, (string)text_controll.data[373][setting_controll.lang_int]); } }
            // Negative values match none of these cases and leave Fan_t unchanged.
            if (Fan_p < 10000 && Fan_p >= 0) { Fan_t.text = string.Format("{0:n0}{1}", Fan_p, (string)text_controll.data[373][setting_controll.lang_int]); }
        }
        else
        {
            // Other codes use thousand grouping with the same unit labels: jo_s per 10^9, eok_s
            // per 10^6 and man_s per 10^3.
            setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
            long jo, eok, man, won;
            // C# remainders take the sign of Fan_p, so negative totals give negative remainders;
            // the middle and lower negative cases multiply them by -1 so only the leading part
            // shows a minus sign.
            jo = Fan_p % 1000000000; eok = Fan_p % 1000000; man = Fan_p % 1000; won = Fan_p % 1;
            if (Fan_p <= -1000000000) { if (man == 0) { Fan_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", (Fan_p / 1000000000), Money_controll.jo_s, (jo / 1000000), Money_controll.eok_s, (eok / 1000), Money_controll.man_s); } if (eok == 0) { Fan_t.text = string.Format("{0:n0}{1} {2:n0}{3}", (Fan_p / 1000000000), Money_controll.jo_s, (jo / 1000000), Money_controll.eok_s); } if (jo == 0) { Fan_t.text = string.Format("{0:n0}{1}", (Fan_p / 1000000000), Money_controll.jo_s); } if (man != 0 && eok != 0 && jo != 0) { Fan_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}", (Fan_p / 1000000000), Money_controll.jo_s, (jo / 1000000), Money_controll.eok_s, (eok / 1000), Money_controll.man_s, man); } }
            // Example: -2,500,300 gives eok -500,300 and man -300; with both nonzero the text
            // reads -2, eok_s, 500, man_s, 300.
            if (Fan_p > -1000000000 && Fan_p <= -1000000) { if (man == 0) { Fan_t.text = string.Format("{0:n0}{1} {2:n0}{3}", (Fan_p / 1000000), Money_controll.eok_s, (eok / 1000) * -1, Money_controll.man_s); } if (eok == 0) { Fan_t.text = string.Format("{0:n0}{1}", (Fan_p / 1000000), Money_controll.eok_s); } if (man != 0 && eok != 0) { Fan_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}", (Fan_p / 1000000), Money_controll.eok_s, (eok / 1000) * -1, Money_controll.man_s, man * -1); } }
            if (Fan_p > -1000000 && Fan_p <= -1000) { if (man == 0) { Fan_t.text = string.Format("{0:n0}{1}", (Fan_p / 1000), Money_controll.man_s); } else { Fan_t.text = string.Format("{0:n0}{1} {2:n0}", (Fan_p / 1000), Money_controll.man_s, man * -1); } }
            if (Fan_p < 0 && Fan_p > -1000) { Fan_t.text = string.Format("{0:n0}", Fan_p); }
            if (Fan_p >= 1000000000) { if (man == 0) { Fan_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", (Fan_p / 1000000000), Money_controll.jo_s, (jo / 1000000), Money_controll.eok_s, (eok / 1000), Money_controll.man_s); } if (eok == 0) { Fan_t.text = string.Format("{0:n0}{1} {2:n0}{3}", (Fan_p / 1000000000), Money_controll.jo_s, (jo / 1000000), Money_controll.eok_s); } if (jo == 0) { Fan_t.text = string.Format("{0:n0}{1}", (Fan_p / 1000000000), Money_controll.jo_s); } if (man != 0 && eok != 0 && jo != 0) { Fan_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}", (Fan_p / 1000000000), Money_controll.jo_s, (jo / 1000000), Money_controll.eok_s, (eok / 1000), Money_controll.man_s, man); } }
            // Example: 2,500,000 gives eok 500,000 and man 0, so the text reads 2, eok_s, 500,
            // man_s; eok is nonzero, so nothing overwrites it.
            if (Fan_p < 1000000000 && Fan_p >= 1000000) { if (man == 0) { Fan_t.text = string.Format("{0:n0}{1} {2:n0}{3}", (Fan_p / 1000000), Money_controll.eok_s, (eok / 1000), Money_controll.man_s); } if (eok == 0) { Fan_t.text = string.Format("{0:n0}{1}", (Fan_p / 1000000), Money_controll.eok_s); } if (man != 0 && eok != 0) { Fan_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}", (Fan_p / 1000000), Money_controll.eok_s, (eok / 1000), Money_controll.man_s, man); } }
            if (Fan_p < 1000000 && Fan_p >= 1000) { if (man == 0) { Fan_t.text = string.Format("{0:n0}{1}", (Fan_p / 1000), Money_controll.man_s); } else { Fan_t.text = string.Format("{0:n0}{1} {2:n0}", (Fan_p / 1000), Money_controll.man_s, man); } }
            // Zero lands here and shows as 0.
            if (Fan_p < 1000 && Fan_p >= 0) { Fan_t.text = string.Format("{0:n0}", Fan_p); }
            // In this branch the language suffix is added once, at the end; the n0 format has no
            // effect on a string argument, so the built text passes through unchanged.
            Fan_t.text = string.Format("{0:n0}{1}", Fan_t.text, (string)text_controll.data[373][setting_controll.lang_int]);
        }
    }
    /// <summary>
    /// Formats spec into spec_t exactly as money_text formats Fan_p into Fan_t.
    /// </summary>
    public void money_text_2()
    {
        // Integer division truncates: a fan total of 12,345 gives spec 1,234, and totals below 10
        // give 0.
        spec = Fan_p / 10;
        if (setting_controll.lang_int == "1" || setting_controll.lang_int == "4" || setting_controll.lang_int == "5" || setting_controll.lang_int == "6")
        {
            long jo, eok, man, won;
            jo = spec % 1000000000000; eok = spec % 100000000; man = spec % 10000; won = spec % 1;
            if (spec >= 1000000000000) { if (man == 0) { spec_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", (spec / 1000000000000), Money_controll.jo_s, (jo / 100000000), Money_controll.eok_s, (eok / 10000), Money_controll.man_s, (string)text_controll.data[373][setting_controll.lang_int]); } if (eok == 0) { spec_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", (spec / 1000000000000), Money_controll.jo_s, (jo / 100000000), Money_controll.eok_s, (string)text_controll.data[373][setting_controll.lang_int]); } if (jo == 0) { spec_t.text = string.Format("{0:n0}{1}{2}", (spec / 1000000000000), Money_controll.jo_s, (string)text_controll.data[373][setting_controll.lang_int]); } if (man != 0 && eok != 0 && jo != 0) { spec_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", (spec / 1000000000000), Money_controll.jo_s, (jo / 100000000), Money_controll.eok_s, (eok / 10000), Money_controll.man_s, man, (string)text_controll.data[373][setting_controll.lang_int]); } }
            if (spec < 1000000000000 && spec >= 100000000) { if (man == 0) { spec_t.text = string.Format("{0:n0}{1} {2:n0}{3}{4}", (spec / 100000000), Money_controll.eok_s, (eok / 10000), Money_controll.man_s, (string)text_controll.data[373][setting_controll.lang_int]); } if (eok == 0) { spec_t.text = string.Format("{0:n0}{1}{2}", (spec / 100000000), Money_controll.eok_s, (string)text_controll.data[373][setting_controll.lang_int]); } if (man != 0 && eok != 0) { spec_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", (spec / 100000000), Money_controll.eok_s, (eok / 10000), Money_controll.man_s, man, (string)text_controll.data[373][setting_controll.lang_int]); } }
            if (spec < 100000000 && spec >= 10000) { if (man == 0) { spec_t.text = string.Format("{0:n0}{1}{2}", (spec / 10000), Money_controll.man_s, (string)text_controll.data[373][setting_controll.lang_int]); } else { spec_t.text = string.Format("{0:n0}{1} {2:n0}{3}", (spec / 10000), Money_controll.man_s, man, (string)text_controll.data[373][setting_controll.lang_int]); } }
            // As in money_text, a negative spec matches no case here and leaves spec_t unchanged.
            if (spec < 10000 && spec >= 0) { spec_t.text = string.Format("{0:n0}{1}", spec, (string)text_controll.data[373][setting_controll.lang_int]); }
        }
        else
        {
            setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
            long jo, eok, man, won;
            // Thousand grouping with sign-carrying remainders, as in money_text's second branch.
            jo = spec % 1000000000; eok = spec % 1000000; man = spec % 1000; won = spec % 1;
            if (spec <= -1000000000) { if (man == 0) { spec_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", (spec / 1000000000), Money_controll.jo_s, (jo / 1000000), Money_controll.eok_s, (eok / 1000), Money_controll.man_s); } if (eok == 0) { spec_t.text = string.Format("{0:n0}{1} {2:n0}{3}", (spec / 1000000000), Money_controll.jo_s, (jo / 1000000), Money_controll.eok_s); } if (jo == 0) { spec_t.text = string.Format("{0:n0}{1}", (spec / 1000000000), Money_controll.jo_s); } if (man != 0 && eok != 0 && jo != 0) { spec_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}", (spec / 1000000000), Money_controll.jo_s, (jo / 1000000), Money_controll.eok_s, (eok / 1000), Money_controll.man_s, man); } }
            if (spec > -1000000000 && spec <= -1000000) { if (man == 0) { spec_t.text = string.Format("{0:n0}{1} {2:n0}{3}", (spec / 1000000), Money_controll.eok_s, (eok / 1000) * -1, Money_controll.man_s); } if (eok == 0) { spec_t.text = string.Format("{0:n0}{1}", (spec / 1000000), Money_controll.eok_s); } if (man != 0 && eok != 0) { spec_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}", (spec / 1000000), Money_controll.eok_s, (eok / 1000) * -1, Money_controll.man_s, man * -1); } }
            if (spec > -1000000 && spec <= -1000) { if (man == 0) { spec_t.text = string.Format("{0:n0}{1}", (spec / 1000), Money_controll.man_s); } else { spec_t.text = string.Format("{0:n0}{1} {2:n0}", (spec / 1000), Money_controll.man_s, man * -1); } }
            if (spec < 0 && spec > -1000) { spec_t.text = string.Format("{0:n0}", spec); }
            if (spec >= 1000000000) { if (man == 0) { spec_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}", (spec / 1000000000), Money_controll.jo_s, (jo / 1000000), Money_controll.eok_s, (eok / 1000), Money_controll.man_s); } if (eok == 0) { spec_t.text = string.Format("{0:n0}{1} {2:n0}{3}", (spec / 1000000000), Money_controll.jo_s, (jo / 1000000), Money_controll.eok_s); } if (jo == 0) { spec_t.text = string.Format("{0:n0}{1}", (spec / 1000000000), Money_controll.jo_s); } if (man != 0 && eok != 0 && jo != 0) { spec_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}", (spec / 1000000000), Money_controll.jo_s, (jo / 1000000), Money_controll.eok_s, (eok / 1000), Money_controll.man_s, man); } }
            if (spec < 1000000000 && spec >= 1000000) { if (man == 0) { spec_t.text = string.Format("{0:n0}{1} {2:n0}{3}", (spec / 1000000), Money_controll.eok_s, (eok / 1000), Money_controll.man_s); } if (eok == 0) { spec_t.text = string.Format("{0:n0}{1}", (spec / 1000000), Money_controll.eok_s); } if (man != 0 && eok != 0) { spec_t.text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}", (spec / 1000000), Money_controll.eok_s, (eok / 1000), Money_controll.man_s, man); } }
            if (spec < 1000000 && spec >= 1000) { if (man == 0) { spec_t.text = string.Format("{0:n0}{1}", (spec / 1000), Money_controll.man_s); } else { spec_t.text = string.Format("{0:n0}{1} {2:n0}", (spec / 1000), Money_controll.man_s, man); } }
            if (spec >= 0 && spec < 1000) { spec_t.text = string.Format("{0:n0}", spec); }
            // Adds the language suffix to the assembled text, as money_text does for Fan_t.
            spec_t.text = string.Format("{0:n0}{1}", spec_t.text, (string)text_controll.data[373][setting_controll.lang_int]);
        }
    }
}
