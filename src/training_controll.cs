/*
 * Runs timed skill-training sessions for idols on six tracks (dance, sing, variety, acting,
 * writing, composing) and stores the results in PlayerPrefs. Each *_Start method animates the
 * track's teacher, finds the idol's training copy, ranks its current points, works out a gain and
 * an HP cost, spawns floating texts, and schedules the matching *_End with Invoke after that
 * track's duration. *_End applies the gain with clamping, fires one-time milestone events, deducts
 * and saves HP, destroys the copy, restores the office idol and bumps a quest counter. ForceQuit_*
 * cancels the pending *_End and tears down without awarding anything.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

/// <summary>
/// Most per-track state is static, so every instance of this component and any other class see one
/// shared set of values. A track's Start/End pair passes its data through those statics and the
/// private _sp fields.
/// </summary>
public class training_controll : MonoBehaviour
{
   
    /// <summary>
    /// Duration in seconds of a dance session. It is used as the Invoke delay for PracTrain_End and
    /// passed on as PlusTrainPoint.HPTime_train; the other five *_time fields do the same for their
    /// tracks.
    /// </summary>
    public static float PracTrain_time;
    public static float RecoTrain_time;
    public static float VeraTrain_time;
    public static float ActTrain_time;
    public static float WriteTrain_time;
    public static float CompTrain_time;

    /// <summary>
    /// Scene objects looked up by FindParent. Which of the six get assigned depends on the office
    /// level, and the ones not looked up keep whatever they held before.
    /// </summary>
    public static GameObject prac_parent;
    public static GameObject reco_parent;
    public static GameObject vera_parent;
    public static GameObject act_parent;
    public static GameObject write_parent;
    public static GameObject comp_parent;


    public static long prac_point;
    public  static long reco_point;
    public static long vera_point;
    public static long act_point;
    public static long write_point;
    public static long comp_point;
    

    /// <summary>
    /// Teacher level per track, loaded in Start with default 1. A completed session costs the idol
    /// this many HP (70% of it with the HP buff), and the one-time 1,000,000 milestone check adds
    /// it to the points held before the gain.
    /// </summary>
    public static int Prac_T_Lv;
    public static int Reco_T_Lv;
    public static int Vera_T_Lv;
    public static int Act_T_Lv;
    public static int Write_T_Lv;
    public static int Comp_T_Lv;


    /// <summary>
    /// Base rate per track, loaded in Start with default 1. It is a percentage of the idol's
    /// current points: the gain is (rate + rank bonus) / 100 × points.
    /// </summary>
    public static float Prac_T_pt;
    public static float Reco_T_pt;
    public static float Vera_T_pt;
    public static float Act_T_pt;
    public static float Write_T_pt;
    public static float Comp_T_pt;

    /// <summary>
    /// Gain computed by each *_Start and applied by the matching *_End. Values below 1 become a
    /// flat +1 there.
    /// </summary>
    public static long Plus_Prac_T_pt;
    public static long Plus_Reco_T_pt;
    public static long Plus_Vera_T_pt;
    public static long Plus_Act_T_pt;
    public static long Plus_Write_T_pt;
    public static long Plus_Comp_T_pt;


    /// <summary>
    /// Child names that must be set before a *_Start. They locate the training copy under
    /// Me_Class_AI_&lt;track&gt;/ and, at the end, the office idol named "Me_Idol_AI_/" plus this
    /// value.
    /// </summary>
    public static string prac_Idol_N;
    public static string reco_Idol_N;
    public static string vera_Idol_N;
    public static string act_Idol_N;
    public static string write_Idol_N;
    public static string comp_Idol_N;

    /// <summary>
    /// Teacher object per track. Every *_Start, *_End and ForceQuit_* reassigns its own one with
    /// GameObject.Find just before use, so these do not depend on FindParent having run.
    /// </summary>
    GameObject Prac_T_parent;
    GameObject Reco_T_parent;
    GameObject Vera_T_parent;
    GameObject Act_T_parent;
    GameObject Write_T_parent;
    GameObject Comp_T_parent;


    /// <summary>
    /// Container whose direct children are the office idols. *_End and ForceQuit_* search it by
    /// exact name to reactivate the idol that left for training.
    /// </summary>
    public GameObject Idol_Parent;
    Main_controll _Main_controll;
    setIdolsinOffice _setIdolsinOffice;
    Event_controller _Event_controller;

    /// <summary>
    /// Training copy of the idol on each track. It is found in *_Start and destroyed, with its
    /// TimeBar, by *_End or ForceQuit_*; from then until the next start it refers to a destroyed
    /// object.
    /// </summary>
    public static GameObject Prac_Idol;
    public static GameObject Reco_Idol;
    public static GameObject Vera_Idol;
    public static GameObject Act_Idol;
    public static GameObject Write_Idol;
    public static GameObject Comp_Idol;

    /// <summary>
    /// Idol id taken from the third '/'-separated part of the copy's name. It builds every
    /// PlayerPrefs key and is parsed with int.Parse for events, so it must be numeric. It is set to
    /// null when a session ends or is quit.
    /// </summary>
    string Prac_Idol_N_sp;
    string Reco_Idol_N_sp;
    string Vera_Idol_N_sp;
    string Act_Idol_N_sp;
    string Write_Idol_N_sp;
    string Comp_Idol_N_sp;
    string TrainingIdol_N_sp;
    /// <summary>
    /// Result of splitting a copy's name on sp. Only index 2 is read, so a name with fewer than two
    /// '/' characters throws IndexOutOfRangeException.
    /// </summary>
    string[] Obj_name;
    char sp = '/';

    /// <summary>
    /// PointText is the newest floating-text clone and PointText_r is the prefab, read only for its
    /// scale. PointText_Parent is the training copy the text is placed against; each *_Start sets
    /// it before calling SetPointText.
    /// </summary>
    GameObject PointText;
    GameObject PointText_r;
    GameObject PointText_Parent;


    /// <summary>
    /// Teacher animation speed bonus in percent: the track's shop level, plus 10 for variety, 20
    /// for acting, 30 for writing and 40 for composing, with nothing added for dance and sing.
    /// </summary>
    float PlusVocalSpd;
    float PlusDanceSpd;
    float PlusVeraSpd;
    float PlusActSpd;
    float PlusWriteSpd;
    float PlusCompSpd;

    /// <summary>
    /// HP of the idol whose session is ending. Each *_End loads it from and saves it back to
    /// Me_Idol_HP_&lt;id&gt;.
    /// </summary>
    float Me_Idol_HP;
    /// <summary>
    /// Idol id whose gain is doubled on every track when it equals the training copy's id.
    /// </summary>
    public static string Train_SpecialIdol_N;
    /// <summary>
    /// Rank bonus chosen by the last *_Start of each track. It is assigned only inside a matching
    /// point range, so a negative point total keeps the previous value.
    /// </summary>
    public static float RankTrainingPoint_Prac;
    public static float RankTrainingPoint_Reco;
    public static float RankTrainingPoint_Ent;
    public static float RankTrainingPoint_Act;
    public static float RankTrainingPoint_Lyric;
    public static float RankTrainingPoint_Comp;
    string PracIdolRank;
    string RecoIdolRank;
    string EnterIdolRank;
    string ActIdolRank;
    string LyricIdolRank;
    string CompIdolRank;
    /// <summary>
    /// Rank bonus percentages added to the base rate, larger for lower ranks. For example, 50,000
    /// points is rank C, so with base rate 1 the gain is about (1 + 1.5) / 100 × 50,000 = 1,250.
    /// </summary>
    float RankTrainingPoint_F = 3f;
    float RankTrainingPoint_D = 2.5f;
    float RankTrainingPoint_C = 1.5f;
    float RankTrainingPoint_B = 1f;
    float RankTrainingPoint_A = 0.1f;
    float RankTrainingPoint_S = 0.05f;
    float RankTrainingPoint_SS = 0.001f;
    float RankTrainingPoint_P = 0.0005f;

    /// <summary>
    /// Eleven-slot coordinate tables filled by Setposition for the current office layout. Both
    /// arrays must already hold at least 11 elements, or the writes throw IndexOutOfRangeException.
    /// </summary>
    public float[] Position_x_;
    public float[] Position_y_;
    /// <summary>
    /// Idol group chosen by DeleteTrainBtn for the area currently shown. It persists between calls.
    /// </summary>
    GameObject ParentObj;
    // Start is called before the first frame update
    void Start()
    {
        // Both controller lookups need an active object named Main_panel. Find returns null
        // otherwise, and calling GetComponent on that null throws.
        _Main_controll = GameObject.Find("Main_panel").GetComponent<Main_controll>();
        _Event_controller = GameObject.Find("Main_panel").GetComponent<Event_controller>();
        _setIdolsinOffice = GetComponent<setIdolsinOffice>();

        // Teacher levels and rates default to 1 when never saved, so on a fresh save each session
        // trains at rate 1 and costs 1 HP.
        Reco_T_Lv = PlayerPrefs.GetInt("Reco_T_Lv", 1);
        Prac_T_Lv = PlayerPrefs.GetInt("Prac_T_Lv", 1);
        Vera_T_Lv = PlayerPrefs.GetInt("Vera_T_Lv", 1);
        Act_T_Lv = PlayerPrefs.GetInt("Act_T_Lv", 1);
        Write_T_Lv = PlayerPrefs.GetInt("Write_T_Lv", 1);
        Comp_T_Lv = PlayerPrefs.GetInt("Comp_T_Lv", 1);

        Reco_T_pt = PlayerPrefs.GetFloat("Reco_T_pt", 1);
        Prac_T_pt = PlayerPrefs.GetFloat("Prac_T_pt", 1);
        Vera_T_pt = PlayerPrefs.GetFloat("Vera_T_pt", 1);
        Act_T_pt = PlayerPrefs.GetFloat("Act_T_pt", 1);
        Write_T_pt = PlayerPrefs.GetFloat("Write_T_pt", 1);
        Comp_T_pt = PlayerPrefs.GetFloat("Comp_T_pt", 1);

        // Shop levels default to 0 when unsaved. They set the teacher animation speeds in each
        // *_Start.
        shop_controll.vocalS_lv = PlayerPrefs.GetInt("vocalS_lv");
        shop_controll.danceS_lv = PlayerPrefs.GetInt("danceS_lv");
        shop_controll.enterS_lv = PlayerPrefs.GetInt("enterS_lv");
        shop_controll.actingS_lv = PlayerPrefs.GetInt("actingS_lv");
        shop_controll.lyrS_lv = PlayerPrefs.GetInt("lyrS_lv");
        shop_controll.comS_lv = PlayerPrefs.GetInt("comS_lv");


        // BUFF_HP selects the HP cost: 0 charges the full teacher level and 1 charges 70%. Any
        // other value matches neither branch in *_Start or *_End, so no HP is shown or deducted.
        shop_controll.BUFF_HP = PlayerPrefs.GetInt("BUFF_HP");
        // Runs after the shop values above are loaded, so it works on the saved levels rather than
        // leftovers.
        schedule_controll.buff_check();
    }
    /// <summary>
    /// Delays FindParent by 0.5 s. Invoke resolves the method by its string name, so renaming
    /// FindParent would silently stop this call.
    /// </summary>
    public void InvokeFindParent()
    {
        Invoke("FindParent", 0.5f);
    }
    public void FindParent()
    {
        // Each office level opens one more track: 0 has dance and sing, 1 adds variety, 2 acting,
        // 3 writing, and 4 or above composing. A negative level matches no branch. Find returns
        // null for missing or inactive objects.
        if (office_controll.Office_N == 0)
        {
            prac_parent = GameObject.Find("me_prac_parent");
            reco_parent = GameObject.Find("me_reco_parent");
            Prac_T_parent = GameObject.Find("Prac_teacher");
            Reco_T_parent = GameObject.Find("Reco_teacher");
        }
        if (office_controll.Office_N == 1)
        {
            prac_parent = GameObject.Find("me_prac_parent");
            reco_parent = GameObject.Find("me_reco_parent");
            vera_parent = GameObject.Find("me_vera_parent");
            Prac_T_parent = GameObject.Find("Prac_teacher");
            Reco_T_parent = GameObject.Find("Reco_teacher");
            Vera_T_parent = GameObject.Find("Vera_teacher");
        }
        if (office_controll.Office_N == 2)
        {
            prac_parent = GameObject.Find("me_prac_parent");
            reco_parent = GameObject.Find("me_reco_parent");
            vera_parent = GameObject.Find("me_vera_parent");
            act_parent = GameObject.Find("me_act_parent");
            Prac_T_parent = GameObject.Find("Prac_teacher");
            Reco_T_parent = GameObject.Find("Reco_teacher");
            Vera_T_parent = GameObject.Find("Vera_teacher");
            Act_T_parent = GameObject.Find("Act_teacher");
        }
        if (office_controll.Office_N == 3)
        {
            prac_parent = GameObject.Find("me_prac_parent");
            reco_parent = GameObject.Find("me_reco_parent");
            vera_parent = GameObject.Find("me_vera_parent");
            act_parent = GameObject.Find("me_act_parent");
            write_parent = GameObject.Find("me_write_parent");
            Prac_T_parent = GameObject.Find("Prac_teacher");
            Reco_T_parent = GameObject.Find("Reco_teacher");
            Vera_T_parent = GameObject.Find("Vera_teacher");
            Act_T_parent = GameObject.Find("Act_teacher");
            Write_T_parent = GameObject.Find("Write_teacher");
        }
        if (office_controll.Office_N >= 4)
        {
            prac_parent = GameObject.Find("me_prac_parent");
            reco_parent = GameObject.Find("me_reco_parent");
            vera_parent = GameObject.Find("me_vera_parent");
            act_parent = GameObject.Find("me_act_parent");
            write_parent = GameObject.Find("me_write_parent");
            comp_parent = GameObject.Find("me_comp_parent");
            Prac_T_parent = GameObject.Find("Prac_teacher");
            Reco_T_parent = GameObject.Find("Reco_teacher");
            Vera_T_parent = GameObject.Find("Vera_teacher");
            Act_T_parent = GameObject.Find("Act_teacher");
            Write_T_parent = GameObject.Find("Write_teacher");
            Comp_T_parent = GameObject.Find("Comp_teacher");
        }
    }
    /// <summary>
    /// Spawns the floating text for the points gain. The clone is placed 340 units up relative to
    /// the training copy, given the prefab's scale, then moved under PointText_p. SetParent keeps
    /// world position by default, so the text stays where it was placed. PointText_Parent and an
    /// active PointText_p must exist.
    /// </summary>
    public void SetPointText()
    {
        PlusTrainPoint.TrainingNow = true;
        PointText_r = Resources.Load("Prefab/PlusTrainPoint") as GameObject;
        PointText = Instantiate(Resources.Load("Prefab/PlusTrainPoint")) as GameObject;
        PointText.transform.SetParent(PointText_Parent.transform);
        PointText.transform.localPosition = new Vector3(PointText_Parent.transform.localPosition.x, PointText_Parent.transform.localPosition.y + 340, 0);
        PointText.transform.localScale = PointText_r.transform.localScale;
        PointText.transform.SetParent(GameObject.Find("PointText_p").transform);
    }
    /// <summary>
    /// Same as SetPointText but for the HP cost: Icon_N is forced to 0 and the text sits 230 units
    /// up instead of 340. Each *_Start calls it through a 0.01 s Invoke, after the points text.
    /// </summary>
    public void SetHPText()
    {
        PlusTrainPoint.Icon_N = 0;
        PlusTrainPoint.TrainingNow = true;
        PointText_r = Resources.Load("Prefab/PlusTrainPoint") as GameObject;
        PointText = Instantiate(Resources.Load("Prefab/PlusTrainPoint")) as GameObject;
        PointText.transform.SetParent(PointText_Parent.transform);
        PointText.transform.localPosition = new Vector3(PointText_Parent.transform.localPosition.x, PointText_Parent.transform.localPosition.y + 230, 0);
        PointText.transform.localScale = PointText_r.transform.localScale;
        PointText.transform.SetParent(GameObject.Find("PointText_p").transform);
    }

    /// <summary>
    /// Picks a clip from this object's parent name: the dance clip under prac_parent, the sing clip
    /// under reco_parent, and the default clip under any other parent. With no parent,
    /// transform.parent is null and the name access throws.
    /// </summary>
    public void SetTeacherAnim()
    {
        if (transform.parent.name == "prac_parent")
        {
            GetComponent<Animator>().Play("idol_dance");
        }
        if (transform.parent.name == "reco_parent")
        {
            GetComponent<Animator>().Play("idol_sing");
        }
        if (transform.parent.name != "reco_parent" && transform.parent.name != "prac_parent")
        {
            GetComponent<Animator>().Play("defalt_trainAnim");
        }
    }
    /// <summary>
    /// Starts a dance session. prac_Idol_N and PracTrain_time must be set and the copy must exist
    /// under Me_Class_AI_Prac. The gain and HP cost are computed and shown now, but only
    /// PracTrain_End applies them.
    /// </summary>
    public void PracTrain_Start()
    {
        Prac_T_parent = GameObject.Find("Prac_teacher");
        // The Animator is switched on here and stays on; the end and quit methods only play
        // Standing.
        Prac_T_parent.GetComponent<Animator>().enabled = true;
        // Random.Range with int arguments excludes the upper bound, so random_dance is 0, 1 or 2,
        // matching the three clips below.
        TrainMeImage.random_dance = Random.Range(0, 3);
        if(TrainMeImage.random_dance == 0)
        {
            Prac_T_parent.GetComponent<Animator>().Play("idol_dance");
        }
        if (TrainMeImage.random_dance == 1)
        {
            Prac_T_parent.GetComponent<Animator>().Play("idol_dance_2");
        }
        if (TrainMeImage.random_dance == 2)
        {
            Prac_T_parent.GetComponent<Animator>().Play("idol_dance_3");
        }
        // Speed is 1 + level / 100 in float arithmetic, so shop level 25 plays the teacher at
        // 1.25×.
        PlusDanceSpd = shop_controll.danceS_lv;
        Prac_T_parent.GetComponent<Animator>().speed = 1 + (PlusDanceSpd / 100);

        // Find with a '/' path looks for a child named prac_Idol_N under an object named
        // Me_Class_AI_Prac. If it is absent, Prac_Idol is null and the name access below throws.
        Prac_Idol = GameObject.Find("Me_Class_AI_Prac/" + prac_Idol_N);
        PointText_Parent = Prac_Idol;
        // Splits the copy's own name on '/' and keeps the third piece as the idol id; a name
        // shaped a/b/7 gives "7".
        Obj_name = Prac_Idol.name.Split(sp);
        Prac_Idol_N_sp = Obj_name[2];

        string str_point;
        // Points are kept as strings so totals can exceed int range. long.Parse throws
        // FormatException if the stored text is not a whole number.
        str_point = PlayerPrefs.GetString("Char_N_" + Prac_Idol_N_sp + "_dance");
        long point = long.Parse(str_point);

        // Ranks use half-open ranges: F [0, 1,000), D [1,000, 30,000), C [30,000, 200,000), B
        // [200,000, 3M), A [3M, 20M), S [20M, 200M), SS [200M, 10B), and P from 10B up. A negative
        // total matches none of them.
        if (point >= 0 && point < 1000)
        {
            PracIdolRank = "F";
            RankTrainingPoint_Prac = RankTrainingPoint_F;
        }
        if (point >= 1000 && point < 30000)
        {
            PracIdolRank = "D";
            RankTrainingPoint_Prac = RankTrainingPoint_D;
        }
        if (point >= 30000 && point < 200000)
        {
            PracIdolRank = "C";
            RankTrainingPoint_Prac = RankTrainingPoint_C;
        }
        if (point >= 200000 && point < 3000000)
        {
            PracIdolRank = "B";
            RankTrainingPoint_Prac = RankTrainingPoint_B;
        }
        if (point >= 3000000 && point < 20000000)
        {
            PracIdolRank = "A";
            RankTrainingPoint_Prac = RankTrainingPoint_A;
        }
        if (point >= 20000000 && point < 200000000)
        {
            PracIdolRank = "S";
            RankTrainingPoint_Prac = RankTrainingPoint_S;
        }
        if (point >= 200000000 && point < 10000000000)
        {
            PracIdolRank = "SS";
            RankTrainingPoint_Prac = RankTrainingPoint_SS;
        }
        // The else pairs only with this last if, so MAX_point is true for rank P and false for
        // every other total, negatives included.
        if (point >= 10000000000)
        {
            PracIdolRank = "P";
            RankTrainingPoint_Prac = RankTrainingPoint_P;
            PlusTrainPoint.MAX_point = true;
        }
        else
        {
            PlusTrainPoint.MAX_point = false;
        }
        // The rate is float, so the whole product is computed in float and then truncated toward
        // zero by the long cast. Rate 1 and 2,000 points (rank D, 2.5) gives about 3.5 / 100 ×
        // 2,000 = 70, or 140 for the special idol. Float keeps about seven significant digits, so
        // large totals give rounded gains.
        if (Prac_Idol_N_sp == Train_SpecialIdol_N)
        {
            Plus_Prac_T_pt = (long)((Prac_T_pt + RankTrainingPoint_Prac) / 100 * point * 2);
        }
        else
        {
            Plus_Prac_T_pt = (long)((Prac_T_pt + RankTrainingPoint_Prac) / 100 * point);
        }

        // Icon_N is a PlusTrainPoint static; 1 here labels the dance points text, and SetHPText
        // sets it to 0 shortly after.
        PlusTrainPoint.Icon_N = 1;
        SetPointText();

        // The shown HP cost uses the same rule PracTrain_End deducts, so the two must change
        // together; teacher level 3 shows -3, or -2.1 with the buff.
        if (shop_controll.BUFF_HP == 0)
        {
            PlusTrainPoint.PlusPoint_HP = -Prac_T_Lv;
        }
        if (shop_controll.BUFF_HP == 1)
        {
            PlusTrainPoint.PlusPoint_HP = -Prac_T_Lv * 0.7f;
        }

        PlusTrainPoint.HPTime_train = PracTrain_time;
        // The 0.01 s delay creates the HP text after the points text; PointText_Parent must still
        // refer to this copy when it runs.
        Invoke("SetHPText", 0.01f);

        // Scheduled by string name; ForceQuit_Prac cancels this exact call, so both strings must
        // match the method name.
        Invoke("PracTrain_End", PracTrain_time);
    }

    /// <summary>
    /// Completes the session started by PracTrain_Start. It reads Prac_Idol_N_sp, Plus_Prac_T_pt
    /// and Prac_Idol as that call left them, so it must follow a start that has not been quit.
    /// </summary>
    public void PracTrain_End()
    {
        // Clears the shared effect source's clip and resets its pitch to 1 when the session ends.
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip = null;
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().pitch = 1f;

        Prac_T_parent = GameObject.Find("Prac_teacher");
        Prac_T_parent.GetComponent<Animator>().Play("Standing");

        // Points are read again rather than reused from the start, so the stored value at end time
        // receives the gain fixed at start time.
        string str_point;
        str_point = PlayerPrefs.GetString("Char_N_" + Prac_Idol_N_sp + "_dance");
        long point = long.Parse(str_point);

        // Any gain below 1 still adds 1, so an idol at 0 points moves to 1. Totals above
        // 900,000,000,000,000,000 are capped there. A sum that overflowed long comes out negative,
        // and any sum below -1,000 is also stored as that cap.
        if (Plus_Prac_T_pt < 1)
        {
            PlayerPrefs.SetString("Char_N_" + Prac_Idol_N_sp + "_dance", (point + 1).ToString());
        }
        else if (point + Plus_Prac_T_pt > 900000000000000000)
        {
            PlayerPrefs.SetString("Char_N_" + Prac_Idol_N_sp + "_dance", 900000000000000000.ToString());
        }
        else if (point + Plus_Prac_T_pt < -1000)
        {
            PlayerPrefs.SetString("Char_N_" + Prac_Idol_N_sp + "_dance", 900000000000000000.ToString());
        }
        else
        {
            PlayerPrefs.SetString("Char_N_" + Prac_Idol_N_sp + "_dance", (point + Plus_Prac_T_pt).ToString());
        }

        // Per-idol, per-track flags read with default 0; 0 means the milestone has not been
        // checked yet.
        int first100man = PlayerPrefs.GetInt("prac100man_" + Prac_Idol_N_sp, 0);
        int first1man = PlayerPrefs.GetInt("prac1man_" + Prac_Idol_N_sp, 0);
        string f_point;
        // f_point is the value just written, so the next check uses the total after the gain.
        f_point = PlayerPrefs.GetString("Char_N_" + Prac_Idol_N_sp + "_dance");

        // The flag is set to 1 after the first completed session whatever the total. The
        // 10,000–999,999 event can therefore fire only on that first session, and only when no
        // event is running.
        if (first1man == 0)
        {
            if (long.Parse(f_point) >= 10000 && long.Parse(f_point) < 1000000)
            {
                // EventIdol_Number is assigned even when NowEvent stops the event below.
                Event.EventIdol_Number = int.Parse(Prac_Idol_N_sp);

                // Training_N tells the event controller which track ended: 0 for dance, then 1 to
                // 5 for sing, variety, acting, writing and composing.
                if (!Event_controller.NowEvent)
                {
                    Event_controller.Training_N = 0; //트레이닝 번호
                    Event.EventIdol_Number = int.Parse(Prac_Idol_N_sp);
                    _Event_controller.EventFromTraining_1();
                }
            }
            PlayerPrefs.SetInt("prac1man_" + Prac_Idol_N_sp, 1);
        }
        // Uses str_point, the total before the gain, plus the teacher level; 999,998 points with
        // level 2 qualifies whatever the gain was. As above, only the first completed session is
        // checked.
        if (first100man == 0)
        {
            if (long.Parse(str_point) + Prac_T_Lv >= 1000000)
            {
                Event.EventIdol_Number = int.Parse(Prac_Idol_N_sp);

                if (!Event_controller.NowEvent)
                {
                    Event_controller.Training_N = 0; //트레이닝 번호
                    Event.EventIdol_Number = int.Parse(Prac_Idol_N_sp);
                    _Event_controller.EventFromTraining_100();
                }
            }
            PlayerPrefs.SetInt("prac100man_" + Prac_Idol_N_sp, 1);
        }

        // GetFloat returns 0 for a missing key. The deduction follows the same BUFF_HP rule as the
        // shown cost, and the result is clamped at 0, so HP 2 with a level-3 teacher ends at 0,
        // not -1.
        Me_Idol_HP = PlayerPrefs.GetFloat("Me_Idol_HP_" + Prac_Idol_N_sp);
        if (shop_controll.BUFF_HP == 0)
        {
            Me_Idol_HP -= Prac_T_Lv;
        }
        if (shop_controll.BUFF_HP == 1)
        {
            Me_Idol_HP -= Prac_T_Lv * 0.7f;
        }
        if (Me_Idol_HP <= 0)
        {
            Me_Idol_HP = 0;
        }
        // EventHP and EventHPmax are statics on Event_controller, set on every session end and not
        // only when the low-HP event fires.
        Event_controller.EventHP = Me_Idol_HP;
        Event_controller.EventHPmax = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + Prac_Idol_N_sp);
        // Fires at or below 10% of max HP: with max 100, HP 10 triggers it and 10.5 does not. A
        // missing max key reads as 0, so only HP 0 would trigger. Dance and sing also call their
        // own track event after EventFromHP.
        if (Me_Idol_HP <= Event_controller.EventHPmax * 0.1f && !Event_controller.NowEvent)
        {
            Event.EventIdol_Number = int.Parse(Prac_Idol_N_sp);
            _Event_controller.EventFromHP();
            _Event_controller.Event_Prac();
        }
        // HP is saved whether or not the low-HP event fired.
        PlayerPrefs.SetFloat("Me_Idol_HP_" + Prac_Idol_N_sp, Me_Idol_HP);

        


        // The id is cleared, then the copy and its TimeBar are destroyed, leaving the dance
        // statics ready for the next PracTrain_Start.
        Prac_Idol_N_sp = null;
        Destroy(Prac_Idol.GetComponent<TrainMeImage>().TimeBar);
        Destroy(Prac_Idol);

        Train_Btn.Prac_Btn_b = false;
        // Matches the office idol by exact name and reactivates it, refreshing its HP display
        // through SettingHPrefs. The loop stops at the first match, and if nothing matches the
        // idol stays inactive.
        foreach (Transform ob in Idol_Parent.transform)
        {
            if (ob.gameObject.name == "Me_Idol_AI_/" + prac_Idol_N)
            {
                if(ob.name != "PET")
                {
                    ob.gameObject.SetActive(true);
                    ob.gameObject.GetComponent<Select_IdolInOffice>().SettingHPrefs();
                    // On this track SelectBtn runs only when Tutorial_N is not 0; the other five
                    // *_End methods call it unconditionally.
                    if (Tutorial_controll.Tutorial_N != 0)
                    {
                        ob.gameObject.GetComponent<Select_IdolInOffice>().SelectBtn();
                    }
                    ob.GetComponent<Me_Idol_controll>().SetDownAnim();
                }
                
                break;
            }
        }
        // Counts the completed session; the ForceQuit_* methods do not.
        TrainQuest();
    }
    /// <summary>
    /// Ends a dance session early. It cancels the pending PracTrain_End, so no points, HP or
    /// milestone flags change, then restores the teacher and the office idol and removes floating
    /// texts. It does not call SettingHPrefs, SelectBtn or TrainQuest.
    /// </summary>
    public void ForceQuit_Prac()
    {
        // CancelInvoke matches by the method name string, so it must stay identical to the one
        // scheduled in PracTrain_Start.
        CancelInvoke("PracTrain_End");

        Prac_T_parent = GameObject.Find("Prac_teacher");
        Prac_T_parent.GetComponent<Animator>().Play("Standing");
        IdolGroup.ForceQuit_Prac = false;
        Prac_Idol_N_sp = null;
        Destroy(Prac_Idol.GetComponent<TrainMeImage>().TimeBar);
        Destroy(Prac_Idol);

        Train_Btn.Prac_Btn_b = false;
        foreach (Transform ob in Idol_Parent.transform)
        {
            if (ob.gameObject.name == "Me_Idol_AI_/" + prac_Idol_N)
            {
                ob.gameObject.SetActive(true);
                ob.GetComponent<Me_Idol_controll>().SetDownAnim();
                break;
            }
        }

        // Removes every child named PlusTrainPoint(Clone) under PointText_p, including texts
        // spawned by sessions running on other tracks.
        foreach (Transform p in GameObject.Find("PointText_p").transform)
        {
            if (p.gameObject.name == "PlusTrainPoint(Clone)")
            {
                Destroy(p.gameObject);
            }
        }
    }

    /// <summary>
    /// Sing counterpart of PracTrain_Start. It uses the _sing key, the Reco_T_* level and rate,
    /// icon 2, and one fixed teacher clip instead of a random dance.
    /// </summary>
    public void RecoTrain_Start()
    {

        Reco_T_parent = GameObject.Find("Reco_teacher");
        Reco_T_parent.GetComponent<Animator>().enabled = true;
        Reco_T_parent.GetComponent<Animator>().Play("defalt_trainAnim");
        // Sing adds no offset, so shop level 10 plays the teacher at 1.10×.
        PlusVocalSpd = shop_controll.vocalS_lv;
        Reco_T_parent.GetComponent<Animator>().speed = 1 + (PlusVocalSpd/100);

        // Same path lookup and id extraction as dance, under Me_Class_AI_Reco.
        Reco_Idol = GameObject.Find("Me_Class_AI_Reco/" + reco_Idol_N);
        PointText_Parent = Reco_Idol;
        Obj_name = Reco_Idol.name.Split(sp);
        Reco_Idol_N_sp = Obj_name[2];

        string str_point;
        str_point = PlayerPrefs.GetString("Char_N_" + Reco_Idol_N_sp + "_sing");
        long point = long.Parse(str_point);

        // Same rank table and bonus values as dance; only the stored bonus field differs.
        if (point >= 0 && point < 1000)
        {
            RecoIdolRank = "F";
            RankTrainingPoint_Reco = RankTrainingPoint_F;
        }
        if (point >= 1000 && point < 30000)
        {
            RecoIdolRank = "D";
            RankTrainingPoint_Reco = RankTrainingPoint_D;
        }
        if (point >= 30000 && point < 200000)
        {
            RecoIdolRank = "C";
            RankTrainingPoint_Reco = RankTrainingPoint_C;
        }
        if (point >= 200000 && point < 3000000)
        {
            RecoIdolRank = "B";
            RankTrainingPoint_Reco = RankTrainingPoint_B;
        }
        if (point >= 3000000 && point < 20000000)
        {
            RecoIdolRank = "A";
            RankTrainingPoint_Reco = RankTrainingPoint_A;
        }
        if (point >= 20000000 && point < 200000000)
        {
            RecoIdolRank = "S";
            RankTrainingPoint_Reco = RankTrainingPoint_S;
        }
        if (point >= 200000000 && point < 10000000000)
        {
            RecoIdolRank = "SS";
            RankTrainingPoint_Reco = RankTrainingPoint_SS;
        }
        if (point >= 10000000000)
        {
            RecoIdolRank = "P";
            RankTrainingPoint_Reco = RankTrainingPoint_P;
            PlusTrainPoint.MAX_point = true;
        }
        else
        {
            PlusTrainPoint.MAX_point = false;
        }
        // Same formula as dance: the special idol's gain is doubled after the float product, then
        // truncated.
        if (Reco_Idol_N_sp == Train_SpecialIdol_N)
        {
            Plus_Reco_T_pt = (long)((Reco_T_pt + RankTrainingPoint_Reco) / 100 * point * 2);
        }
        else
        {
            Plus_Reco_T_pt = (long)((Reco_T_pt + RankTrainingPoint_Reco) / 100 * point);
        }

        PlusTrainPoint.Icon_N = 2;
        SetPointText();

        if (shop_controll.BUFF_HP == 0)
        {
            PlusTrainPoint.PlusPoint_HP = -Reco_T_Lv;
        }
        if (shop_controll.BUFF_HP == 1)
        {
            PlusTrainPoint.PlusPoint_HP = -Reco_T_Lv * 0.7f;
        }

        PlusTrainPoint.HPTime_train = RecoTrain_time;
        // The HP text again follows 0.01 s later; RecoTrain_End is scheduled by name so
        // ForceQuit_Reco can cancel it.
        Invoke("SetHPText", 0.01f);

        Invoke("RecoTrain_End", RecoTrain_time);
    }
    /// <summary>
    /// Sing counterpart of PracTrain_End, using milestone flags reco1man_ and reco100man_ and
    /// Training_N 1.
    /// </summary>
    public void RecoTrain_End()
    {
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip = null;
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().pitch = 1f;

        Reco_T_parent = GameObject.Find("Reco_teacher");
        Reco_T_parent.GetComponent<Animator>().Play("Standing");

        // This is the only *_End that re-derives the id from the copy's name instead of trusting
        // Reco_Idol_N_sp, so the id matches whatever Reco_Idol currently is.
        Obj_name = Reco_Idol.name.Split(sp);
        Reco_Idol_N_sp = Obj_name[2];

        string str_point;
        str_point = PlayerPrefs.GetString("Char_N_" + Reco_Idol_N_sp + "_sing");
        long point = long.Parse(str_point);
        // Same clamping as dance: a +1 floor, the 900,000,000,000,000,000 cap, and sums below
        // -1,000 replaced by that cap.
        if (Plus_Reco_T_pt < 1)
        {
            PlayerPrefs.SetString("Char_N_" + Reco_Idol_N_sp + "_sing", (point + 1).ToString());
        }
        else if (point + Plus_Reco_T_pt > 900000000000000000)
        {
            PlayerPrefs.SetString("Char_N_" + Reco_Idol_N_sp + "_sing", 900000000000000000.ToString());
        }
        else if (point + Plus_Reco_T_pt < -1000)
        {
            PlayerPrefs.SetString("Char_N_" + Reco_Idol_N_sp + "_sing", 900000000000000000.ToString());
        }
        else
        {
            PlayerPrefs.SetString("Char_N_" + Reco_Idol_N_sp + "_sing", (point + Plus_Reco_T_pt).ToString());
        }
        int first100man = PlayerPrefs.GetInt("reco100man_" + Reco_Idol_N_sp, 0);
        int first1man = PlayerPrefs.GetInt("reco1man_" + Reco_Idol_N_sp, 0);
        string f_point;
        f_point = PlayerPrefs.GetString("Char_N_" + Reco_Idol_N_sp + "_sing");

        // Checked only on this idol's first completed sing session, as for dance.
        if (first1man == 0)
        {
            if (long.Parse(f_point) >= 10000 && long.Parse(f_point) < 1000000)
            {
                Event.EventIdol_Number = int.Parse(Reco_Idol_N_sp);

                if (!Event_controller.NowEvent)
                {
                    Event_controller.Training_N = 1; //트레이닝 번호
                    Event.EventIdol_Number = int.Parse(Reco_Idol_N_sp);
                    _Event_controller.EventFromTraining_1();
                }
            }
            PlayerPrefs.SetInt("reco1man_" + Reco_Idol_N_sp, 1);
        }
        if (first100man == 0)
        {
            // Pre-gain total plus teacher level, as for dance.
            if (long.Parse(str_point) + Reco_T_Lv >= 1000000)
            {
                Event.EventIdol_Number = int.Parse(Reco_Idol_N_sp);

                if (!Event_controller.NowEvent)
                {
                    Event_controller.Training_N = 1; //트레이닝 번호
                    Event.EventIdol_Number = int.Parse(Reco_Idol_N_sp);
                    _Event_controller.EventFromTraining_100();
                }
            }
            PlayerPrefs.SetInt("reco100man_" + Reco_Idol_N_sp, 1);
        }

        Me_Idol_HP = PlayerPrefs.GetFloat("Me_Idol_HP_" + Reco_Idol_N_sp);
        if (shop_controll.BUFF_HP == 0)
        {
            Me_Idol_HP -= Reco_T_Lv;
        }
        if (shop_controll.BUFF_HP == 1)
        {
            Me_Idol_HP -= Reco_T_Lv * 0.7f;
        }
        if (Me_Idol_HP <= 0)
        {
            Me_Idol_HP = 0;
        }
        Event_controller.EventHP = Me_Idol_HP;
        Event_controller.EventHPmax = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + Reco_Idol_N_sp);
        // On low HP, sing also calls Event_Reco after EventFromHP.
        if (Me_Idol_HP <= Event_controller.EventHPmax * 0.1f && !Event_controller.NowEvent)
        {
            Event.EventIdol_Number = int.Parse(Reco_Idol_N_sp);
            _Event_controller.EventFromHP();
            _Event_controller.Event_Reco();
        }
        PlayerPrefs.SetFloat("Me_Idol_HP_" + Reco_Idol_N_sp, Me_Idol_HP);



        Reco_Idol_N_sp = null;
        Destroy(Reco_Idol.GetComponent<TrainMeImage>().TimeBar);
        Destroy(Reco_Idol);

        Train_Btn.Reco_Btn_b = false;
        foreach (Transform ob in Idol_Parent.transform)
        {
            if (ob.gameObject.name == "Me_Idol_AI_/" + reco_Idol_N)
            {
                // SelectBtn runs here whatever Tutorial_N is.
                ob.gameObject.SetActive(true);
                ob.gameObject.GetComponent<Select_IdolInOffice>().SettingHPrefs();
                ob.GetComponent<Select_IdolInOffice>().SelectBtn();
                ob.GetComponent<Me_Idol_controll>().SetDownAnim();

                break;
            }
        }
        TrainQuest();
    }
    /// <summary>
    /// Stops a sing session early: cancels RecoTrain_End, awards nothing, restores the teacher and
    /// office idol, resets the IdolGroup flag and clears floating texts.
    /// </summary>
    public void ForceQuit_Reco()
    {
        CancelInvoke("RecoTrain_End");

        Reco_T_parent = GameObject.Find("Reco_teacher");
        Reco_T_parent.GetComponent<Animator>().Play("Standing");
        Reco_Idol_N_sp = null;
        Destroy(Reco_Idol.GetComponent<TrainMeImage>().TimeBar);
        Destroy(Reco_Idol);

        Train_Btn.Reco_Btn_b = false;
        foreach (Transform ob in Idol_Parent.transform)
        {
            if (ob.gameObject.name == "Me_Idol_AI_/" + reco_Idol_N)
            {
                ob.gameObject.SetActive(true);
                ob.GetComponent<Me_Idol_controll>().SetDownAnim();
                break;
            }
        }

        IdolGroup.ForceQuit_Reco = false;

        // As for dance, this clears all floating texts under PointText_p, not only the sing ones.
        foreach (Transform p in GameObject.Find("PointText_p").transform)
        {
            if (p.gameObject.name == "PlusTrainPoint(Clone)")
            {
                Destroy(p.gameObject);
            }
        }
    }


    /// <summary>
    /// Variety session. It uses the _variety key, stores its bonus in RankTrainingPoint_Ent, and
    /// labels its points text with icon 3.
    /// </summary>
    public void VeraTrain_Start()
    {

        Vera_T_parent = GameObject.Find("Vera_teacher");
        Vera_T_parent.GetComponent<Animator>().enabled = true;
        Vera_T_parent.GetComponent<Animator>().Play("idol_teach");
        // Variety adds a fixed 10 to the shop level, so shop level 0 already plays the teacher at
        // 1.10×.
        PlusVeraSpd = shop_controll.enterS_lv + 10;
        Vera_T_parent.GetComponent<Animator>().speed = 1 + (PlusVeraSpd /100);

        // Copy looked up under Me_Class_AI_Vera; the id extraction rules are the same as for
        // dance.
        Vera_Idol = GameObject.Find("Me_Class_AI_Vera/" + vera_Idol_N);
        PointText_Parent = Vera_Idol;
        Obj_name = Vera_Idol.name.Split(sp);
        Vera_Idol_N_sp = Obj_name[2];

        string str_point;
        str_point = PlayerPrefs.GetString("Char_N_" + Vera_Idol_N_sp + "_variety");
        long point = long.Parse(str_point);

        if (point >= 0 && point < 1000)
        {
            EnterIdolRank = "F";
            RankTrainingPoint_Ent = RankTrainingPoint_F;
        }
        if (point >= 1000 && point < 30000)
        {
            EnterIdolRank = "D";
            RankTrainingPoint_Ent = RankTrainingPoint_D;
        }
        if (point >= 30000 && point < 200000)
        {
            EnterIdolRank = "C";
            RankTrainingPoint_Ent = RankTrainingPoint_C;
        }
        if (point >= 200000 && point < 3000000)
        {
            EnterIdolRank = "B";
            RankTrainingPoint_Ent = RankTrainingPoint_B;
        }
        if (point >= 3000000 && point < 20000000)
        {
            EnterIdolRank = "A";
            RankTrainingPoint_Ent = RankTrainingPoint_A;
        }
        if (point >= 20000000 && point < 200000000)
        {
            EnterIdolRank = "S";
            RankTrainingPoint_Ent = RankTrainingPoint_S;
        }
        if (point >= 200000000 && point < 10000000000)
        {
            EnterIdolRank = "SS";
            RankTrainingPoint_Ent = RankTrainingPoint_SS;
        }
        if (point >= 10000000000)
        {
            EnterIdolRank = "P";
            RankTrainingPoint_Ent = RankTrainingPoint_P;
            PlusTrainPoint.MAX_point = true;
        }
        else
        {
            PlusTrainPoint.MAX_point = false;
        }
        // The id comparison and doubling work as on the other tracks.
        if (Vera_Idol_N_sp == Train_SpecialIdol_N)
        {
            Plus_Vera_T_pt = (long)((Vera_T_pt + RankTrainingPoint_Ent) / 100 * point * 2);
        }
        else
        {
            Plus_Vera_T_pt = (long)((Vera_T_pt + RankTrainingPoint_Ent) / 100 * point);
        }

        PlusTrainPoint.Icon_N = 3;
        SetPointText();


        if (shop_controll.BUFF_HP == 0)
        {
            PlusTrainPoint.PlusPoint_HP = -Vera_T_Lv;
        }
        if (shop_controll.BUFF_HP == 1)
        {
            PlusTrainPoint.PlusPoint_HP = -Vera_T_Lv * 0.7f;
        }

        PlusTrainPoint.HPTime_train = VeraTrain_time;
        Invoke("SetHPText", 0.01f);

        Invoke("VeraTrain_End", VeraTrain_time);
    }
    /// <summary>
    /// Both the id and the gain come from the most recent VeraTrain_Start, so they always describe
    /// the last session started on this track.
    /// </summary>
    public void VeraTrain_End()
    {
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip = null;
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().pitch = 1f;

        Vera_T_parent = GameObject.Find("Vera_teacher");
        Vera_T_parent.GetComponent<Animator>().Play("Standing");

        string str_point;
        str_point = PlayerPrefs.GetString("Char_N_" + Vera_Idol_N_sp + "_variety");
        long point = long.Parse(str_point);

        // Clamp order: a +1 floor when the gain is below 1, then the cap above
        // 900,000,000,000,000,000, then the cap for sums below -1,000.
        if (Plus_Vera_T_pt < 1)
        {
            PlayerPrefs.SetString("Char_N_" + Vera_Idol_N_sp + "_variety", (point + 1).ToString());
        }
        else if (point + Plus_Vera_T_pt > 900000000000000000)
        {
            PlayerPrefs.SetString("Char_N_" + Vera_Idol_N_sp + "_variety", 900000000000000000.ToString());
        }
        else if (point + Plus_Vera_T_pt < -1000)
        {
            PlayerPrefs.SetString("Char_N_" + Vera_Idol_N_sp + "_variety", 900000000000000000.ToString());
        }
        else
        {
            PlayerPrefs.SetString("Char_N_" + Vera_Idol_N_sp + "_variety", (point + Plus_Vera_T_pt).ToString());
        }


        int first100man = PlayerPrefs.GetInt("vera100man_" + Vera_Idol_N_sp, 0);
        int first1man = PlayerPrefs.GetInt("vera1man_" + Vera_Idol_N_sp, 0);
        string f_point;
        f_point = PlayerPrefs.GetString("Char_N_" + Vera_Idol_N_sp + "_variety");

        // One-time 10,000–999,999 check with Training_N 2, guarded by the vera1man_ flag.
        if (first1man == 0)
        {
            if (long.Parse(f_point) >= 10000 && long.Parse(f_point) < 1000000)
            {
                Event.EventIdol_Number = int.Parse(Vera_Idol_N_sp);

                if (!Event_controller.NowEvent)
                {
                    Event_controller.Training_N = 2; //트레이닝 번호
                    Event.EventIdol_Number = int.Parse(Vera_Idol_N_sp);
                    _Event_controller.EventFromTraining_1();
                }
            }
            PlayerPrefs.SetInt("vera1man_" + Vera_Idol_N_sp, 1);
        }
        if (first100man == 0)
        {
            // Pre-gain total plus Vera_T_Lv against 1,000,000, guarded by vera100man_.
            if (long.Parse(str_point) + Vera_T_Lv >= 1000000)
            {
                Event.EventIdol_Number = int.Parse(Vera_Idol_N_sp);

                if (!Event_controller.NowEvent)
                {
                    Event_controller.Training_N = 2; //트레이닝 번호
                    Event.EventIdol_Number = int.Parse(Vera_Idol_N_sp);
                    _Event_controller.EventFromTraining_100();
                }
            }
            PlayerPrefs.SetInt("vera100man_" + Vera_Idol_N_sp, 1);
        }


        Me_Idol_HP = PlayerPrefs.GetFloat("Me_Idol_HP_" + Vera_Idol_N_sp);
        if (shop_controll.BUFF_HP == 0)
        {
            Me_Idol_HP -= Vera_T_Lv;
        }
        if (shop_controll.BUFF_HP == 1)
        {
            Me_Idol_HP -= Vera_T_Lv * 0.7f;
        }
        if (Me_Idol_HP <= 0)
        {
            Me_Idol_HP = 0;
        }
        Event_controller.EventHP = Me_Idol_HP;
        Event_controller.EventHPmax = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + Vera_Idol_N_sp);
        // On low HP, variety fires only EventFromHP, with no track-specific event.
        if (Me_Idol_HP <= Event_controller.EventHPmax * 0.1f && !Event_controller.NowEvent)
        {
            Event.EventIdol_Number = int.Parse(Vera_Idol_N_sp);
            _Event_controller.EventFromHP();
        }
        PlayerPrefs.SetFloat("Me_Idol_HP_" + Vera_Idol_N_sp, Me_Idol_HP);


        Vera_Idol_N_sp = null;
        Destroy(Vera_Idol.GetComponent<TrainMeImage>().TimeBar);
        Destroy(Vera_Idol);

        Train_Btn.Vera_Btn_b = false;
        foreach (Transform ob in Idol_Parent.transform)
        {
            if (ob.gameObject.name == "Me_Idol_AI_/" + vera_Idol_N)
            {
                ob.gameObject.SetActive(true);
                ob.gameObject.GetComponent<Select_IdolInOffice>().SettingHPrefs();
                ob.GetComponent<Select_IdolInOffice>().SelectBtn();
                ob.GetComponent<Me_Idol_controll>().SetDownAnim();

                break;
            }
        }
        TrainQuest();
    }
    /// <summary>
    /// Stops a variety session early without awarding points or HP; it resets
    /// IdolGroup.ForceQuit_Vera and removes all floating texts.
    /// </summary>
    public void ForceQuit_Vera()
    {
        CancelInvoke("VeraTrain_End");

        Vera_T_parent = GameObject.Find("Vera_teacher");
        Vera_T_parent.GetComponent<Animator>().Play("Standing");
        Vera_Idol_N_sp = null;
        Destroy(Vera_Idol.GetComponent<TrainMeImage>().TimeBar);
        Destroy(Vera_Idol);

        Train_Btn.Vera_Btn_b = false;
        foreach (Transform ob in Idol_Parent.transform)
        {
            if (ob.gameObject.name == "Me_Idol_AI_/" + vera_Idol_N)
            {
                ob.gameObject.SetActive(true);
                ob.GetComponent<Me_Idol_controll>().SetDownAnim();
                break;
            }
        }


        IdolGroup.ForceQuit_Vera = false;

        foreach (Transform p in GameObject.Find("PointText_p").transform)
        {
            if (p.gameObject.name == "PlusTrainPoint(Clone)")
            {
                Destroy(p.gameObject);
            }
        }
    }

    /// <summary>
    /// Acting session. It uses the _act key, stores its bonus in RankTrainingPoint_Act, and uses
    /// icon 4.
    /// </summary>
    public void ActTrain_Start()
    {
        Act_T_parent = GameObject.Find("Act_teacher");
        Act_T_parent.GetComponent<Animator>().enabled = true;
        Act_T_parent.GetComponent<Animator>().Play("idol_teach");
        // Acting adds 20 to the shop level, so shop level 5 gives 1 + 25 / 100 = 1.25×.
        PlusActSpd = shop_controll.actingS_lv + 20;
        Act_T_parent.GetComponent<Animator>().speed = 1 + (PlusActSpd / 100);

        Act_Idol = GameObject.Find("Me_Class_AI_Act/" + act_Idol_N);
        PointText_Parent = Act_Idol;

        Obj_name = Act_Idol.name.Split(sp);
        Act_Idol_N_sp = Obj_name[2];

        string str_point;
        str_point = PlayerPrefs.GetString("Char_N_" + Act_Idol_N_sp + "_act");
        long point = long.Parse(str_point);

        if (point >= 0 && point < 1000)
        {
            ActIdolRank = "F";
            RankTrainingPoint_Act = RankTrainingPoint_F;
        }
        if (point >= 1000 && point < 30000)
        {
            ActIdolRank = "D";
            RankTrainingPoint_Act = RankTrainingPoint_D;
        }
        if (point >= 30000 && point < 200000)
        {
            ActIdolRank = "C";
            RankTrainingPoint_Act = RankTrainingPoint_C;
        }
        if (point >= 200000 && point < 3000000)
        {
            ActIdolRank = "B";
            RankTrainingPoint_Act = RankTrainingPoint_B;
        }
        if (point >= 3000000 && point < 20000000)
        {
            ActIdolRank = "A";
            RankTrainingPoint_Act = RankTrainingPoint_A;
        }
        if (point >= 20000000 && point < 200000000)
        {
            ActIdolRank = "S";
            RankTrainingPoint_Act = RankTrainingPoint_S;
        }
        if (point >= 200000000 && point < 10000000000)
        {
            ActIdolRank = "SS";
            RankTrainingPoint_Act = RankTrainingPoint_SS;
        }
        if (point >= 10000000000)
        {
            ActIdolRank = "P";
            RankTrainingPoint_Act = RankTrainingPoint_P;
            PlusTrainPoint.MAX_point = true;
        }
        else
        {
            PlusTrainPoint.MAX_point = false;
        }
        // Same doubling rule for the special idol as the other tracks.
        if (Act_Idol_N_sp == Train_SpecialIdol_N)
        {
            Plus_Act_T_pt = (long)((Act_T_pt + RankTrainingPoint_Act) / 100 * point * 2);
        }
        else
        {
            Plus_Act_T_pt = (long)((Act_T_pt + RankTrainingPoint_Act) / 100 * point);
        }

        PlusTrainPoint.Icon_N = 4;
        SetPointText();


        if (shop_controll.BUFF_HP == 0)
        {
            PlusTrainPoint.PlusPoint_HP = -Act_T_Lv;
        }
        if (shop_controll.BUFF_HP == 1)
        {
            PlusTrainPoint.PlusPoint_HP = -Act_T_Lv * 0.7f;
        }

        PlusTrainPoint.HPTime_train = ActTrain_time;
        Invoke("SetHPText", 0.01f);

        Invoke("ActTrain_End", ActTrain_time);
    }
    /// <summary>
    /// Completes an acting session using Training_N 3 and the flags act1man_ and act100man_.
    /// </summary>
    public void ActTrain_End()
    {
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip = null;
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().pitch = 1f;

        Act_T_parent = GameObject.Find("Act_teacher");
        Act_T_parent.GetComponent<Animator>().Play("Standing");

        string str_point;
        str_point = PlayerPrefs.GetString("Char_N_" + Act_Idol_N_sp + "_act");
        long point = long.Parse(str_point);

        // Same +1 floor and cap rules as the other tracks.
        if (Plus_Act_T_pt < 1)
        {
            PlayerPrefs.SetString("Char_N_" + Act_Idol_N_sp + "_act", (point + 1).ToString());
        }
        else if (point + Plus_Act_T_pt > 900000000000000000)
        {
            PlayerPrefs.SetString("Char_N_" + Act_Idol_N_sp + "_act", 900000000000000000.ToString());
        }
        else if (point + Plus_Act_T_pt < -1000)
        {
            PlayerPrefs.SetString("Char_N_" + Act_Idol_N_sp + "_act", 900000000000000000.ToString());
        }
        else
        {
            PlayerPrefs.SetString("Char_N_" + Act_Idol_N_sp + "_act", (point + Plus_Act_T_pt).ToString());
        }

        int first100man = PlayerPrefs.GetInt("act100man_" + Act_Idol_N_sp, 0);
        int first1man = PlayerPrefs.GetInt("act1man_" + Act_Idol_N_sp, 0);
        string f_point;
        f_point = PlayerPrefs.GetString("Char_N_" + Act_Idol_N_sp + "_act");

        if (first1man == 0)
        {
            if (long.Parse(f_point) >= 10000 && long.Parse(f_point) < 1000000)
            {
                Event.EventIdol_Number = int.Parse(Act_Idol_N_sp);

                if (!Event_controller.NowEvent)
                {
                    Event_controller.Training_N = 3; //트레이닝 번호
                    Event.EventIdol_Number = int.Parse(Act_Idol_N_sp);
                    _Event_controller.EventFromTraining_1();
                }
            }
            PlayerPrefs.SetInt("act1man_" + Act_Idol_N_sp, 1);
        }
        if (first100man == 0)
        {
            // For example, 999,999 points before the gain and teacher level 1 reaches 1,000,000
            // and qualifies.
            if (long.Parse(str_point) + Act_T_Lv >= 1000000)
            {
                Event.EventIdol_Number = int.Parse(Act_Idol_N_sp);

                if (!Event_controller.NowEvent)
                {
                    Event_controller.Training_N = 3; //트레이닝 번호
                    Event.EventIdol_Number = int.Parse(Act_Idol_N_sp);
                    _Event_controller.EventFromTraining_100();
                }
            }
            PlayerPrefs.SetInt("act100man_" + Act_Idol_N_sp, 1);
        }


        Me_Idol_HP = PlayerPrefs.GetFloat("Me_Idol_HP_" + Act_Idol_N_sp);
        if (shop_controll.BUFF_HP == 0)
        {
            Me_Idol_HP -= Act_T_Lv;
        }
        if (shop_controll.BUFF_HP == 1)
        {
            Me_Idol_HP -= Act_T_Lv * 0.7f;
        }
        if (Me_Idol_HP <= 0)
        {
            Me_Idol_HP = 0;
        }
        Event_controller.EventHP = Me_Idol_HP;
        Event_controller.EventHPmax = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + Act_Idol_N_sp);
        // On low HP, acting fires only the generic EventFromHP.
        if (Me_Idol_HP <= Event_controller.EventHPmax * 0.1f && !Event_controller.NowEvent)
        {
            Event.EventIdol_Number = int.Parse(Act_Idol_N_sp);
            _Event_controller.EventFromHP();
        }
        PlayerPrefs.SetFloat("Me_Idol_HP_" + Act_Idol_N_sp, Me_Idol_HP);


        Act_Idol_N_sp = null;
        Destroy(Act_Idol.GetComponent<TrainMeImage>().TimeBar);
        Destroy(Act_Idol);

        Train_Btn.Act_Btn_b = false;
        foreach (Transform ob in Idol_Parent.transform)
        {
            if (ob.gameObject.name == "Me_Idol_AI_/" + act_Idol_N)
            {
                ob.gameObject.SetActive(true);
                ob.gameObject.GetComponent<Select_IdolInOffice>().SettingHPrefs();
                ob.GetComponent<Select_IdolInOffice>().SelectBtn();
                ob.GetComponent<Me_Idol_controll>().SetDownAnim();

                break;
            }
        }
        TrainQuest();
    }
    /// <summary>
    /// Stops an acting session early: cancels ActTrain_End, restores the teacher and office idol,
    /// resets IdolGroup.ForceQuit_Act and clears every floating text.
    /// </summary>
    public void ForceQuit_Act()
    {
        CancelInvoke("ActTrain_End");

        Act_T_parent = GameObject.Find("Act_teacher");
        Act_T_parent.GetComponent<Animator>().Play("Standing");
        Act_Idol_N_sp = null;
        Destroy(Act_Idol.GetComponent<TrainMeImage>().TimeBar);
        Destroy(Act_Idol);


        Train_Btn.Act_Btn_b = false;
        foreach (Transform ob in Idol_Parent.transform)
        {
            if (ob.gameObject.name == "Me_Idol_AI_/" + act_Idol_N)
            {
                ob.gameObject.SetActive(true);
                ob.GetComponent<Me_Idol_controll>().SetDownAnim();
                break;
            }
        }

        IdolGroup.ForceQuit_Act = false;

        foreach (Transform p in GameObject.Find("PointText_p").transform)
        {
            if (p.gameObject.name == "PlusTrainPoint(Clone)")
            {
                Destroy(p.gameObject);
            }
        }
    }

    /// <summary>
    /// Writing session. It uses the _write key, stores its bonus in RankTrainingPoint_Lyric, and
    /// uses icon 5.
    /// </summary>
    public void WriteTrain_Start()
    {

        Write_T_parent = GameObject.Find("Write_teacher");
        Write_T_parent.GetComponent<Animator>().enabled = true;
        Write_T_parent.GetComponent<Animator>().Play("idol_teach");
        // Writing adds 30 to the shop level, so shop level 0 plays the teacher at 1.30×.
        PlusWriteSpd = shop_controll.lyrS_lv + 30;
        Write_T_parent.GetComponent<Animator>().speed = 1 + (PlusWriteSpd / 100);

        Write_Idol = GameObject.Find("Me_Class_AI_Write/" + write_Idol_N);
        PointText_Parent = Write_Idol;
        Obj_name = Write_Idol.name.Split(sp);
        Write_Idol_N_sp = Obj_name[2];

        string str_point;
        str_point = PlayerPrefs.GetString("Char_N_" + Write_Idol_N_sp + "_write");
        long point = long.Parse(str_point);

        if (point >= 0 && point < 1000)
        {
            LyricIdolRank = "F";
            RankTrainingPoint_Lyric = RankTrainingPoint_F;
        }
        if (point >= 1000 && point < 30000)
        {
            LyricIdolRank = "D";
            RankTrainingPoint_Lyric = RankTrainingPoint_D;
        }
        if (point >= 30000 && point < 200000)
        {
            LyricIdolRank = "C";
            RankTrainingPoint_Lyric = RankTrainingPoint_C;
        }
        if (point >= 200000 && point < 3000000)
        {
            LyricIdolRank = "B";
            RankTrainingPoint_Lyric = RankTrainingPoint_B;
        }
        if (point >= 3000000 && point < 20000000)
        {
            LyricIdolRank = "A";
            RankTrainingPoint_Lyric = RankTrainingPoint_A;
        }
        if (point >= 20000000 && point < 200000000)
        {
            LyricIdolRank = "S";
            RankTrainingPoint_Lyric = RankTrainingPoint_S;
        }
        if (point >= 200000000 && point < 10000000000)
        {
            LyricIdolRank = "SS";
            RankTrainingPoint_Lyric = RankTrainingPoint_SS;
        }
        if (point >= 10000000000)
        {
            LyricIdolRank = "P";
            RankTrainingPoint_Lyric = RankTrainingPoint_P;
            PlusTrainPoint.MAX_point = true;
        }
        else
        {
            PlusTrainPoint.MAX_point = false;
        }
        // Same doubling rule for the special idol as the other tracks.
        if (Write_Idol_N_sp == Train_SpecialIdol_N)
        {
            Plus_Write_T_pt = (long)((Write_T_pt + RankTrainingPoint_Lyric) / 100 * point * 2);
        }
        else
        {
            Plus_Write_T_pt = (long)((Write_T_pt + RankTrainingPoint_Lyric) / 100 * point);
        }

        PlusTrainPoint.Icon_N = 5;
        SetPointText();


        if (shop_controll.BUFF_HP == 0)
        {
            PlusTrainPoint.PlusPoint_HP = -Write_T_Lv;
        }
        if (shop_controll.BUFF_HP == 1)
        {
            PlusTrainPoint.PlusPoint_HP = -Write_T_Lv * 0.7f;
        }

        PlusTrainPoint.HPTime_train = WriteTrain_time;
        Invoke("SetHPText", 0.01f);

        Invoke("WriteTrain_End", WriteTrain_time);
    }
    /// <summary>
    /// Completes a writing session using Training_N 4 and the flags write1man_ and write100man_.
    /// </summary>
    public void WriteTrain_End()
    {
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip = null;
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().pitch = 1f;

        Write_T_parent = GameObject.Find("Write_teacher");
        Write_T_parent.GetComponent<Animator>().Play("Standing");

        string str_point;
        str_point = PlayerPrefs.GetString("Char_N_" + Write_Idol_N_sp + "_write");
        long point = long.Parse(str_point);
        // Same +1 floor and cap rules as the other tracks.
        if (Plus_Write_T_pt < 1)
        {
            PlayerPrefs.SetString("Char_N_" + Write_Idol_N_sp + "_write", (point + 1).ToString());
        }
        else if (point + Plus_Write_T_pt > 900000000000000000)
        {
            PlayerPrefs.SetString("Char_N_" + Write_Idol_N_sp + "_write", 900000000000000000.ToString());
        }
        else if (point + Plus_Write_T_pt < -1000)
        {
            PlayerPrefs.SetString("Char_N_" + Write_Idol_N_sp + "_write", 900000000000000000.ToString());
        }
        else
        {
            PlayerPrefs.SetString("Char_N_" + Write_Idol_N_sp + "_write", (point + Plus_Write_T_pt).ToString());
        }

        int first100man = PlayerPrefs.GetInt("write100man_" + Write_Idol_N_sp, 0);
        int first1man = PlayerPrefs.GetInt("write1man_" + Write_Idol_N_sp, 0);
        string f_point;
        f_point = PlayerPrefs.GetString("Char_N_" + Write_Idol_N_sp + "_write");

        if (first1man == 0)
        {
            if (long.Parse(f_point) >= 10000 && long.Parse(f_point) < 1000000)
            {
                Event.EventIdol_Number = int.Parse(Write_Idol_N_sp);

                if (!Event_controller.NowEvent)
                {
                    Event_controller.Training_N = 4; //트레이닝 번호
                    Event.EventIdol_Number = int.Parse(Write_Idol_N_sp);
                    _Event_controller.EventFromTraining_1();
                }
            }
            PlayerPrefs.SetInt("write1man_" + Write_Idol_N_sp, 1);
        }
        if (first100man == 0)
        {
            if (long.Parse(str_point) + Write_T_Lv >= 1000000)
            {
                Event.EventIdol_Number = int.Parse(Write_Idol_N_sp);

                if (!Event_controller.NowEvent)
                {
                    Event_controller.Training_N = 4; //트레이닝 번호
                    Event.EventIdol_Number = int.Parse(Write_Idol_N_sp);
                    _Event_controller.EventFromTraining_100();
                }
            }
            PlayerPrefs.SetInt("write100man_" + Write_Idol_N_sp, 1);
        }


        Me_Idol_HP = PlayerPrefs.GetFloat("Me_Idol_HP_" + Write_Idol_N_sp);
        if (shop_controll.BUFF_HP == 0)
        {
            Me_Idol_HP -= Write_T_Lv;
        }
        if (shop_controll.BUFF_HP == 1)
        {
            Me_Idol_HP -= Write_T_Lv * 0.7f;
        }
        if (Me_Idol_HP <= 0)
        {
            Me_Idol_HP = 0;
        }
        Event_controller.EventHP = Me_Idol_HP;
        Event_controller.EventHPmax = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + Write_Idol_N_sp);
        // On low HP, writing fires only the generic EventFromHP.
        if (Me_Idol_HP <= Event_controller.EventHPmax * 0.1f && !Event_controller.NowEvent)
        {
            Event.EventIdol_Number = int.Parse(Write_Idol_N_sp);
            _Event_controller.EventFromHP();
        }
        PlayerPrefs.SetFloat("Me_Idol_HP_" + Write_Idol_N_sp, Me_Idol_HP);


        Write_Idol_N_sp = null;
        Destroy(Write_Idol.GetComponent<TrainMeImage>().TimeBar);
        Destroy(Write_Idol);

        Train_Btn.Write_Btn_b = false;
        foreach (Transform ob in Idol_Parent.transform)
        {
            if (ob.gameObject.name == "Me_Idol_AI_/" + write_Idol_N)
            {
                ob.gameObject.SetActive(true);
                ob.gameObject.GetComponent<Select_IdolInOffice>().SettingHPrefs();
                ob.GetComponent<Select_IdolInOffice>().SelectBtn();
                ob.GetComponent<Me_Idol_controll>().SetDownAnim();
                break;
            }
        }
        TrainQuest();
    }
    /// <summary>
    /// Stops a writing session early. Its name says Lyric while the session methods say Write; it
    /// cancels WriteTrain_End and resets IdolGroup.ForceQuit_Lyric.
    /// </summary>
    public void ForceQuit_Lyric()
    {
        CancelInvoke("WriteTrain_End");

        Write_T_parent = GameObject.Find("Write_teacher");
        Write_T_parent.GetComponent<Animator>().Play("Standing");
        Write_Idol_N_sp = null;
        Destroy(Write_Idol.GetComponent<TrainMeImage>().TimeBar);
        Destroy(Write_Idol);

        Train_Btn.Write_Btn_b = false;
        foreach (Transform ob in Idol_Parent.transform)
        {
            if (ob.gameObject.name == "Me_Idol_AI_/" + write_Idol_N)
            {
                ob.gameObject.SetActive(true);
                ob.GetComponent<Me_Idol_controll>().SetDownAnim();
                break;
            }
        }

        IdolGroup.ForceQuit_Lyric = false;

        foreach (Transform p in GameObject.Find("PointText_p").transform)
        {
            if (p.gameObject.name == "PlusTrainPoint(Clone)")
            {
                Destroy(p.gameObject);
            }
        }
    }

    /// <summary>
    /// Composing session. It uses the _comp key, stores its bonus in RankTrainingPoint_Comp, and
    /// uses icon 6.
    /// </summary>
    public void CompTrain_Start()
    {

        Comp_T_parent = GameObject.Find("Comp_teacher");
        Comp_T_parent.GetComponent<Animator>().enabled = true;
        Comp_T_parent.GetComponent<Animator>().Play("idol_teach");
        // Composing adds 40 to the shop level, so shop level 0 already plays the teacher at 1.40×.
        PlusCompSpd = shop_controll.comS_lv + 40;
        Comp_T_parent.GetComponent<Animator>().speed = 1 + (PlusCompSpd / 100);

        Comp_Idol = GameObject.Find("Me_Class_AI_Comp/" + comp_Idol_N);
        PointText_Parent = Comp_Idol;
        Obj_name = Comp_Idol.name.Split(sp);
        Comp_Idol_N_sp = Obj_name[2];

        string str_point;
        str_point = PlayerPrefs.GetString("Char_N_" + Comp_Idol_N_sp + "_comp");
        long point = long.Parse(str_point);

        if (point >= 0 && point < 1000)
        {
            CompIdolRank = "F";
            RankTrainingPoint_Comp = RankTrainingPoint_F;
        }
        if (point >= 1000 && point < 30000)
        {
            CompIdolRank = "D";
            RankTrainingPoint_Comp = RankTrainingPoint_D;
        }
        if (point >= 30000 && point < 200000)
        {
            CompIdolRank = "C";
            RankTrainingPoint_Comp = RankTrainingPoint_C;
        }
        if (point >= 200000 && point < 3000000)
        {
            CompIdolRank = "B";
            RankTrainingPoint_Comp = RankTrainingPoint_B;
        }
        if (point >= 3000000 && point < 20000000)
        {
            CompIdolRank = "A";
            RankTrainingPoint_Comp = RankTrainingPoint_A;
        }
        if (point >= 20000000 && point < 200000000)
        {
            CompIdolRank = "S";
            RankTrainingPoint_Comp = RankTrainingPoint_S;
        }
        if (point >= 200000000 && point < 10000000000)
        {
            CompIdolRank = "SS";
            RankTrainingPoint_Comp = RankTrainingPoint_SS;
        }
        if (point >= 10000000000)
        {
            CompIdolRank = "P";
            RankTrainingPoint_Comp = RankTrainingPoint_P;
            PlusTrainPoint.MAX_point = true;
        }
        else
        {
            PlusTrainPoint.MAX_point = false;
        }
        // Same doubling rule for the special idol as the other tracks.
        if (Comp_Idol_N_sp == Train_SpecialIdol_N)
        {
            Plus_Comp_T_pt = (long)((Comp_T_pt + RankTrainingPoint_Comp) / 100 * point * 2);
        }
        else
        {
            Plus_Comp_T_pt = (long)((Comp_T_pt + RankTrainingPoint_Comp) / 100 * point);
        }

        PlusTrainPoint.Icon_N = 6;
        SetPointText();

        if (shop_controll.BUFF_HP == 0)
        {
            PlusTrainPoint.PlusPoint_HP = -Comp_T_Lv;
        }
        if (shop_controll.BUFF_HP == 1)
        {
            PlusTrainPoint.PlusPoint_HP = -Comp_T_Lv * 0.7f;
        }

        PlusTrainPoint.HPTime_train = CompTrain_time;
        Invoke("SetHPText", 0.01f);

        Invoke("CompTrain_End", CompTrain_time);
    }
    /// <summary>
    /// Completes a composing session using Training_N 5 and the flags comp1man_ and comp100man_.
    /// </summary>
    public void CompTrain_End()
    {
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip = null;
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().pitch = 1f;

        Comp_T_parent = GameObject.Find("Comp_teacher");
        Comp_T_parent.GetComponent<Animator>().Play("Standing");

        string str_point;
        str_point = PlayerPrefs.GetString("Char_N_" + Comp_Idol_N_sp + "_comp");
        long point = long.Parse(str_point);
        // Same +1 floor and cap rules as the other tracks.
        if (Plus_Comp_T_pt < 1)
        {
            PlayerPrefs.SetString("Char_N_" + Comp_Idol_N_sp + "_comp", (point + 1).ToString());
        }
        else if (point + Plus_Comp_T_pt > 900000000000000000)
        {
            PlayerPrefs.SetString("Char_N_" + Comp_Idol_N_sp + "_comp", 900000000000000000.ToString());
        }
        else if (point + Plus_Comp_T_pt < -1000)
        {
            PlayerPrefs.SetString("Char_N_" + Comp_Idol_N_sp + "_comp", 900000000000000000.ToString());
        }
        else
        {
            PlayerPrefs.SetString("Char_N_" + Comp_Idol_N_sp + "_comp", (point + Plus_Comp_T_pt).ToString());
        }


        int first100man = PlayerPrefs.GetInt("comp100man_" + Comp_Idol_N_sp, 0);
        int first1man = PlayerPrefs.GetInt("comp1man_" + Comp_Idol_N_sp, 0);
        string f_point;
        f_point = PlayerPrefs.GetString("Char_N_" + Comp_Idol_N_sp + "_comp");

        if (first1man == 0)
        {
            if (long.Parse(f_point) >= 10000 && long.Parse(f_point) < 1000000)
            {
                Event.EventIdol_Number = int.Parse(Comp_Idol_N_sp);

                if (!Event_controller.NowEvent)
                {
                    Event_controller.Training_N = 5; //트레이닝 번호
                    Event.EventIdol_Number = int.Parse(Comp_Idol_N_sp);
                    _Event_controller.EventFromTraining_1();
                }
            }
            PlayerPrefs.SetInt("comp1man_" + Comp_Idol_N_sp, 1);
        }
        if (first100man == 0)
        {
            if (long.Parse(str_point) + Comp_T_Lv >= 1000000)
            {
                Event.EventIdol_Number = int.Parse(Comp_Idol_N_sp);

                if (!Event_controller.NowEvent)
                {
                    Event_controller.Training_N = 5; //트레이닝 번호
                    Event.EventIdol_Number = int.Parse(Comp_Idol_N_sp);
                    _Event_controller.EventFromTraining_100();
                }
            }
            PlayerPrefs.SetInt("comp100man_" + Comp_Idol_N_sp, 1);
        }


        Me_Idol_HP = PlayerPrefs.GetFloat("Me_Idol_HP_" + Comp_Idol_N_sp);
        if (shop_controll.BUFF_HP == 0)
        {
            Me_Idol_HP -= Comp_T_Lv;
        }
        if (shop_controll.BUFF_HP == 1)
        {
            Me_Idol_HP -= Comp_T_Lv * 0.7f;
        }
        if (Me_Idol_HP <= 0)
        {
            Me_Idol_HP = 0;
        }
        Event_controller.EventHP = Me_Idol_HP;
        Event_controller.EventHPmax = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + Comp_Idol_N_sp);
        // On low HP, composing fires only the generic EventFromHP.
        if (Me_Idol_HP <= Event_controller.EventHPmax * 0.1f && !Event_controller.NowEvent)
        {
            Event.EventIdol_Number = int.Parse(Comp_Idol_N_sp);
            _Event_controller.EventFromHP();
        }
        PlayerPrefs.SetFloat("Me_Idol_HP_" + Comp_Idol_N_sp, Me_Idol_HP);



        Comp_Idol_N_sp = null;
        Destroy(Comp_Idol.GetComponent<TrainMeImage>().TimeBar);
        Destroy(Comp_Idol);

        Train_Btn.Comp_Btn_b = false;
        foreach (Transform ob in Idol_Parent.transform)
        {
            if (ob.gameObject.name == "Me_Idol_AI_/" + comp_Idol_N)
            {
                ob.gameObject.SetActive(true);
                ob.gameObject.GetComponent<Select_IdolInOffice>().SettingHPrefs();
                ob.GetComponent<Select_IdolInOffice>().SelectBtn();
                ob.GetComponent<Me_Idol_controll>().SetDownAnim();

                break;
            }
        }
        TrainQuest();
    }
    /// <summary>
    /// Stops a composing session early: cancels CompTrain_End, restores the teacher and office
    /// idol, resets IdolGroup.ForceQuit_Comp and clears every floating text.
    /// </summary>
    public void ForceQuit_Comp()
    {
        CancelInvoke("CompTrain_End");

        Comp_T_parent = GameObject.Find("Comp_teacher");
        Comp_T_parent.GetComponent<Animator>().Play("Standing");
        Comp_Idol_N_sp = null;
        Destroy(Comp_Idol.GetComponent<TrainMeImage>().TimeBar);
        Destroy(Comp_Idol);

        Train_Btn.Comp_Btn_b = false;
        foreach (Transform ob in Idol_Parent.transform)
        {
            if (ob.gameObject.name == "Me_Idol_AI_/" + comp_Idol_N)
            {
                ob.gameObject.SetActive(true);
                ob.GetComponent<Me_Idol_controll>().SetDownAnim();
                break;
            }
        }

        IdolGroup.ForceQuit_Comp = false;

        foreach (Transform p in GameObject.Find("PointText_p").transform)
        {
            if (p.gameObject.name == "PlusTrainPoint(Clone)")
            {
                Destroy(p.gameObject);
            }
        }
    }

    /// <summary>
    /// Fills the 11 slot coordinates for the current office layout. Slot i of Position_x_ pairs
    /// with slot i of Position_y_. Levels 4 and above share one layout, and a negative level leaves
    /// both arrays unchanged.
    /// </summary>
    public void Setposition()
    {
        if (office_controll.Office_N == 0)
        {
            Position_x_[0] = -318;
            Position_x_[1] = -126;
            Position_x_[2] = 58;
            Position_x_[3] = -712;
            Position_x_[4] = -517;
            Position_x_[5] = -318;
            Position_x_[6] = -126;
            Position_x_[7] = 64;
            Position_x_[8] = -142;
            Position_x_[9] = 62;
            Position_x_[10] = 62;

            Position_y_[0] = 230;
            Position_y_[1] = 230;
            Position_y_[2] = 230;
            Position_y_[3] = -24;
            Position_y_[4] = -24;
            Position_y_[5] = -24;
            Position_y_[6] = -24;
            Position_y_[7] = -24;
            Position_y_[8] = -360;
            Position_y_[9] = -360;
            Position_y_[10] = -360;
        }
        
        if (office_controll.Office_N == 1)
        {
            Position_x_[0] = 155;
            Position_x_[1] = 378;
            Position_x_[2] = 155;
            Position_x_[3] = 378;
            Position_x_[4] = -311;
            Position_x_[5] = -95;
            Position_x_[6] = 155;
            Position_x_[7] = 378;
            Position_x_[8] = 155;
            Position_x_[9] = 378;
            Position_x_[10] = 378;
            Position_y_[0] = 299;
            Position_y_[1] = 299;
            Position_y_[2] = 85;
            Position_y_[3] = 85;
            Position_y_[4] = -200;
            Position_y_[5] = -200;
            Position_y_[6] = -200;
            Position_y_[7] = -200;
            Position_y_[8] = -490;
            Position_y_[9] = -490;
            Position_y_[10] = -490;
        }
        if (office_controll.Office_N == 2)
        {
            Position_x_[0] = -212;
            Position_x_[1] = -11;
            Position_x_[2] = 182;
            Position_x_[3] = 380;
            Position_x_[4] = -212;
            Position_x_[5] = -11;
            Position_x_[6] = 182;
            Position_x_[7] = 380;
            Position_x_[8] = 182;
            Position_x_[9] = 380;
            Position_x_[10] = 380;
            Position_y_[0] = 635;
            Position_y_[1] = 635;
            Position_y_[2] = 635;
            Position_y_[3] = 635;
            Position_y_[4] = 200;
            Position_y_[5] = 200;
            Position_y_[6] = 200;
            Position_y_[7] = 200;
            Position_y_[8] = -206;
            Position_y_[9] = -206;
            Position_y_[10] = -206;
        }
        if (office_controll.Office_N == 3)
        {
            Position_x_[0] = -298;
            Position_x_[1] = -106;
            Position_x_[2] = 107;
            Position_x_[3] = 310;
            Position_x_[4] = -298;
            Position_x_[5] = -106;
            Position_x_[6] = 107;
            Position_x_[7] = 310;
            Position_x_[8] = 107;
            Position_x_[9] = 313;
            Position_x_[10] = 313;
            Position_y_[0] = 635;
            Position_y_[1] = 635;
            Position_y_[2] = 635;
            Position_y_[3] = 635;
            Position_y_[4] = 271;
            Position_y_[5] = 271;
            Position_y_[6] = 271;
            Position_y_[7] = 271;
            Position_y_[8] = -228;
            Position_y_[9] = -228;
            Position_y_[10] = -228;
        }
        if (office_controll.Office_N >= 4)
        {
            Position_x_[0] = 0;
            Position_x_[1] = -537;
            Position_x_[2] = -317;
            Position_x_[3] = -80;
            Position_x_[4] = 123;
            Position_x_[5] = 337;
            Position_x_[6] = -537;
            Position_x_[7] = -317;
            Position_x_[8] = -537;
            Position_x_[9] = -317;
            Position_x_[10] = -317;
            Position_y_[0] = 73;
            Position_y_[1] = -208;
            Position_y_[2] = -208;
            Position_y_[3] = -208;
            Position_y_[4] = -208;
            Position_y_[5] = -208;
            Position_y_[6] = -411;
            Position_y_[7] = -411;
            Position_y_[8] = -600;
            Position_y_[9] = -600;
            Position_y_[10] = -600;
        }
    }
    /// <summary>
    /// Clears the current selection, only when Tutorial_N is not 0. It resets Me_Selected, destroys
    /// Train_Btn, hides the HP button, hides arrows and names in the visible idol group, and hides
    /// the teacher icons.
    /// </summary>
    public void DeleteTrainBtn()
    {
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Select_IdolInOffice.Me_Selected)
            {
                Select_IdolInOffice.Me_Selected = false;
                Destroy(GameObject.Find("Train_Btn"));
            }
            
            _Main_controll.SetFalseHPBtn();


            // The office view takes priority. Otherwise the home or cafeteria instance is used,
            // and if both are active the cafeteria, checked second, wins. If nothing matches,
            // ParentObj keeps its earlier value, which is null on the first call.
            if (Main_controll.OFFICE_OBj.activeInHierarchy)
            {
                ParentObj = GameObject.Find("Idols_grp");
            }
            else
            {
                if (GameObject.Find("IDOLHOME(Clone)") && GameObject.Find("IDOLHOME(Clone)").activeInHierarchy)
                {
                    ParentObj = GameObject.Find("HOMEIdols_grp");
                }
                if (GameObject.Find("CAFETERIA(Clone)") && GameObject.Find("CAFETERIA(Clone)").activeInHierarchy)
                {
                    ParentObj = GameObject.Find("CAFETERIAIdols_grp");
                }
            }

            // Children named PET are skipped. Every other child must carry Select_IdolInOffice, or
            // the member access on the null component throws.
            foreach (Transform ob in ParentObj.transform)
            {
                if(ob.name != "PET")
                {
                    ob.GetComponent<Select_IdolInOffice>().Arrow.SetActive(false);
                    ob.GetComponent<Select_IdolInOffice>().Name_t.gameObject.SetActive(false);
                }
            }
            
            SetFalseTeacherImg();
        }
    }
    /// <summary>
    /// Same clearing as DeleteTrainBtn, except that it does not call SetFalseHPBtn. Outside the
    /// office it processes every home or cafeteria group that Find locates instead of choosing one.
    /// </summary>
    public void HP_Btn_dontselect()
    {
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (Select_IdolInOffice.Me_Selected)
            {
                Select_IdolInOffice.Me_Selected = false;
                Destroy(GameObject.Find("Train_Btn"));
            }
            
            if (Main_controll.OFFICE_OBj.activeInHierarchy)
            {
                foreach (Transform ob in GameObject.Find("Idols_grp").transform)
                {
                    if (ob.name != "PET")
                    {
                        ob.GetComponent<Select_IdolInOffice>().Arrow.SetActive(false);
                        ob.GetComponent<Select_IdolInOffice>().Name_t.gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                if (GameObject.Find("IDOLHOME(Clone)"))
                {
                    foreach (Transform ob in GameObject.Find("HOMEIdols_grp").transform)
                    {
                        if (ob.name != "PET")
                        {
                            ob.GetComponent<Select_IdolInOffice>().Arrow.SetActive(false);
                            ob.GetComponent<Select_IdolInOffice>().Name_t.gameObject.SetActive(false);
                        }
                    }
                }
                if (GameObject.Find("CAFETERIA(Clone)"))
                {
                    foreach (Transform ob in GameObject.Find("CAFETERIAIdols_grp").transform)
                    {
                        if (ob.name != "PET")
                        {
                            ob.GetComponent<Select_IdolInOffice>().Arrow.SetActive(false);
                            ob.GetComponent<Select_IdolInOffice>().Name_t.gameObject.SetActive(false);
                        }
                    }
                }
            }
            SetFalseTeacherImg();
        }
    }

    /// <summary>
    /// Hides the icon of each teacher that Find can locate. GameObject.Find returns null for absent
    /// or inactive objects, so teachers for rooms the current office lacks are skipped.
    /// </summary>
    public void SetFalseTeacherImg()
    {
        if (GameObject.Find("Prac_teacher"))
        {
            GameObject.Find("Prac_teacher").GetComponent<TeacherImage>().Icon_obj.SetActive(false);
        }
        if (GameObject.Find("Reco_teacher"))
        {
            GameObject.Find("Reco_teacher").GetComponent<TeacherImage>().Icon_obj.SetActive(false);
        }
        if (GameObject.Find("Vera_teacher"))
        {
            GameObject.Find("Vera_teacher").GetComponent<TeacherImage>().Icon_obj.SetActive(false);
        }
        if (GameObject.Find("Act_teacher"))
        {
            GameObject.Find("Act_teacher").GetComponent<TeacherImage>().Icon_obj.SetActive(false);
        }
        if (GameObject.Find("Write_teacher"))
        {
            GameObject.Find("Write_teacher").GetComponent<TeacherImage>().Icon_obj.SetActive(false);
        }
        if (GameObject.Find("Comp_teacher"))
        {
            GameObject.Find("Comp_teacher").GetComponent<TeacherImage>().Icon_obj.SetActive(false);
        }
    }
    /// <summary>
    /// Adds one to the PetPoint_4 counter, starting from 0 when unset, at the end of each completed
    /// session on any track.
    /// </summary>
    public void TrainQuest()
    {
        int n = PlayerPrefs.GetInt("PetPoint_4", 0);
        n++;
        PlayerPrefs.SetInt("PetPoint_4", n);
    }
}
