/*
 * Runs one of the ending screens: each ending prefab instance calls Start, which picks a branch by
 * the instance's own name, fills that ending's Text fields from the localized text table, and for
 * many endings lays out the group's idols and adds timed animations. Idol layouts first call
 * FindBestIdols, which reads each member's saved fan count and builds IDolNumberslist ranked from
 * most to fewest fans. idol_spwan, idol_spwan_2 and idol_spwan_3 then read that list by index, so
 * FindBestIdols must run before them. Repeating timers drive the moving parts: people_spwan
 * walkers, get_flash bursts, and a three-row fan crowd that fan_Spawn_1, fan_Spawn_2 and
 * fan_Spawn_3 hand off in turn through the shared fan_N counter. Every spawn writes the new
 * instance and its prefab into Main_controll._child and _child2, then copies the prefab's scale
 * back after parenting.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// One component class serves every ending prefab. Each branch of Start touches only the fields its
/// own ending needs, so a prefab only has to assign those fields.
/// </summary>
public class ending_controll : MonoBehaviour
{
    /// <summary>
    /// The ending_3_* fields are filled by the ending_1 branch of Start, not by ending_3. Likewise,
    /// the ending_4_* fields are filled by the ending_2 branch.
    /// </summary>
    public Text ending_3_name_1;
    public Text ending_3_name_2;
    public Text ending_3_not_found;

    public Text ending_3_talkbox;
    public Text ending_4_name_1;
    public Text ending_4_days;
    public Text ending_4_talkbox;
    /// <summary>
    /// ending_5_1 to ending_5_3 are shared caption slots. The branches from ending_3 through
    /// ending_21 write to them in various combinations, so any prefab whose branch writes one needs
    /// it assigned.
    /// </summary>
    public Text ending_5_1;
    public Text ending_5_2;
    public Text ending_5_3;
    /// <summary>
    /// ending_8_1 is the single caption for ending_6, ending_7 and ending_8. Each of the three
    /// writes a different text row into it.
    /// </summary>
    public Text ending_8_1;
    /// <summary>
    /// Member count of the current group, read from PlayerPrefs in Start. It bounds every loop in
    /// FindBestIdols.
    /// </summary>
    int NumofIdols;
    /// <summary>
    /// The ending_21 branch sets the sprite of entries 0 and 1, so this array needs at least two
    /// elements.
    /// </summary>
    public GameObject[] light_stcik;
    /// <summary>
    /// The ending_16 branch sets entries 0 through 3, so this array needs at least four elements.
    /// </summary>
    public GameObject[] light_stcik_18;
    /// <summary>
    /// Position of the next fan. A fan_Spawn_* step writes it and fan_position reads it within the
    /// same call, so the write must come first.
    /// </summary>
    public float randomX;
    public float randomY;
    /// <summary>
    /// Number of fans placed so far. The row hand-offs compare it against 7, 14 and 21. It counts
    /// up from whatever value it holds when fan_Spwan_open runs; nothing in this class resets it.
    /// </summary>
    public int fan_N;
    /// <summary>
    /// Fan counts of all members, truncated to whole numbers and sorted largest first by
    /// FindBestIdols.
    /// </summary>
    public List<long> IDolfan_list;
    /// <summary>
    /// Idol numbers in the same order as IDolfan_list, so index 0 is the member with the most fans.
    /// The spawn methods read indexes up to member_N - 1, and never beyond 9.
    /// </summary>
    public List<string> IDolNumberslist;
    /// <summary>
    /// Scratch values for the member currently being read in FindBestIdols.
    /// </summary>
    long IdolFans;
    string IdolFans_str;
    /// <summary>
    /// Parallel arrays: numbers_[k] is the idol number at roster position k, and IdolFans_[k] is
    /// that idol's raw fan string.
    /// </summary>
    string[] numbers_;
    string[] IdolFans_;
    /// <summary>
    /// Set from NumofIdols in Start, which replaces any inspector value. The layout branches key
    /// off it for values from 1 to 10.
    /// </summary>
    public int member_N;
    /// <summary>
    /// Parsed idol number for the slot being spawned. It is only used to build the instance name.
    /// </summary>
    int IdolNumbers;

    // Start is called before the first frame update
    void Start()
    {


        // Language key used as the second index into text_controll.data for every caption below.
        // It is read from PlayerPrefs as a string.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        // Group index that selects which group's per-group PlayerPrefs keys this screen reads:
        // name, member count and light stick.
        IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N");
        // With no saved key, GetInt returns 0. That leaves member_N at 0, so FindBestIdols reads
        // nothing and no layout places an idol.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        member_N = NumofIdols;

        // Unity appends "(Clone)" to the name of an instantiated prefab, so each test below
        // matches the ending prefab this component came with. An instance with any other name
        // matches no branch, and only the CustomProcess_2 call at the end runs.
        if (gameObject.name == "ending_0(Clone)")
        {
            // The first walker appears after 0.1 s, then one more each second for as long as this
            // component lives.
            InvokeRepeating("people_spwan", 0.1f, 1f);
            // FindBestIdols builds IDolNumberslist, which idol_spwan indexes into. Calling
            // idol_spwan without it would index a list that has not been built for this group.
            FindBestIdols();
            idol_spwan();

        }


        // ending_1 shows the group name twice, once bare and once in curly quotes, plus a talk box
        // and a second caption. It uses the three-row idol layout.
        if (gameObject.name == "ending_1(Clone)")
        {
            string group_name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
            // Captions are looked up as text_controll.data[row][lang_int]. The row is written as
            // an offset plus a base (900 here, 1000 or 0 elsewhere), and only the sum is used as
            // the key.
            ending_3_talkbox.text = string.Format("{0}", text_controll.data[86 + 900][setting_controll.lang_int]);

            ending_3_name_1.text = string.Format("{0}", group_name);
            ending_3_name_2.text = string.Format("“{0}”", group_name);
            ending_3_not_found.text = string.Format("{0}", text_controll.data[310 + 1000][setting_controll.lang_int]);
            FindBestIdols();
            idol_spwan_2();
        }

        // Same pattern as ending_1 but with the ending_4_* fields and a different second caption
        // row. Both use idol_spwan_2 with its non-ending_14 box offsets.
        if (gameObject.name == "ending_2(Clone)")
        {
            string group_name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
            ending_4_talkbox.text = string.Format("{0}", text_controll.data[86 + 900][setting_controll.lang_int]);

            ending_4_name_1.text = string.Format("“{0}”", group_name);
            ending_4_days.text = string.Format("{0}", text_controll.data[311 + 1000][setting_controll.lang_int]);

            FindBestIdols();
            idol_spwan_2();
        }

        // ending_3, ending_4 and ending_5 are text only: three captions, with no idols and no
        // timers.
        if (gameObject.name == "ending_3(Clone)")
        {
            ending_5_1.text = string.Format("{0}", text_controll.data[312 + 1000][setting_controll.lang_int]);
            ending_5_2.text = string.Format("{0}", text_controll.data[313 + 1000][setting_controll.lang_int]);
            ending_5_3.text = string.Format("{0}", text_controll.data[314 + 1000][setting_controll.lang_int]);
        }
        if (gameObject.name == "ending_4(Clone)")
        {
            ending_5_1.text = string.Format("{0}", text_controll.data[312 + 1000][setting_controll.lang_int]);
            ending_5_2.text = string.Format("{0}", text_controll.data[313 + 1000][setting_controll.lang_int]);
            // ending_4 and ending_5 share this third caption row but differ in their first two.
            ending_5_3.text = string.Format("{0}", text_controll.data[315 + 1000][setting_controll.lang_int]);
        }
        if (gameObject.name == "ending_5(Clone)")
        {
            ending_5_1.text = string.Format("{0}", text_controll.data[316 + 1000][setting_controll.lang_int]);
            ending_5_2.text = string.Format("{0}", text_controll.data[317 + 1000][setting_controll.lang_int]);
            ending_5_3.text = string.Format("{0}", text_controll.data[315 + 1000][setting_controll.lang_int]);
        }

        // The single | is the non-short-circuit OR on bools. The result is the same as ||, but all
        // three name comparisons always run.
        if (gameObject.name == "ending_6(Clone)" | gameObject.name == "ending_7(Clone)" | gameObject.name == "ending_8(Clone)")
        {
            if (gameObject.name == "ending_6(Clone)")
            {
                ending_8_1.text = string.Format("{0}", text_controll.data[318 + 1000][setting_controll.lang_int]);
            }
            if (gameObject.name == "ending_7(Clone)")
            {
                ending_8_1.text = string.Format("{0}", text_controll.data[319 + 1000][setting_controll.lang_int]);
            }
            if (gameObject.name == "ending_8(Clone)")
            {
                ending_8_1.text = string.Format("{0}", text_controll.data[320 + 1000][setting_controll.lang_int]);
            }
            // These three endings add the fan crowd on top of the idol line-up. fan_Spwan_open
            // only schedules the crowd, so the fans appear over the seconds after Start returns.
            FindBestIdols();
            idol_spwan();
            fan_Spwan_open();
        }

        // Idols are spawned before the captions are written. The order does not matter here,
        // because idol_spwan never touches the Text fields.
        if (gameObject.name == "ending_9(Clone)")
        {
            FindBestIdols();
            idol_spwan();
            string group_name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
            // The format puts the group name first, then a question mark, a line break and the
            // caption row.
            ending_5_1.text = string.Format("{0}?\n{1}"
               , group_name, text_controll.data[321 + 1000][setting_controll.lang_int]);
            ending_5_2.text = string.Format("{0}"
               , text_controll.data[495 + 0][setting_controll.lang_int]);
        }
        // Like ending_9, but the group name runs straight into the caption with no separator, and
        // a different second row is used.
        if (gameObject.name == "ending_10(Clone)")
        {
            FindBestIdols();
            idol_spwan();
            string group_name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
            ending_5_1.text = string.Format("{0}{1}"
                , group_name, text_controll.data[322 + 1000][setting_controll.lang_int]);
            ending_5_2.text = string.Format("{0}"
              , text_controll.data[835 + 0][setting_controll.lang_int]);
        }
        // Two-caption ending with the two-row idol layout. The second caption comes from the
        // base-0 range of the text table.
        if (gameObject.name == "ending_11(Clone)")
        {
            FindBestIdols();
            idol_spwan();
            ending_5_1.text = string.Format("{0}"
               , text_controll.data[323 + 1000][setting_controll.lang_int]);
            ending_5_2.text = string.Format("{0}"
              , text_controll.data[412 + 0][setting_controll.lang_int]);
        }
        // Three captions with no idols. The second joins the group name directly to its caption
        // row.
        if (gameObject.name == "ending_12(Clone)")
        {
            string group_name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
            // "(15)" is a fixed literal appended after the looked-up caption, so it is the same in
            // every language.
            ending_5_1.text = string.Format("{0}(15)"
              , text_controll.data[135 + 0][setting_controll.lang_int]);
            ending_5_2.text = string.Format("{0}{1}"
           , group_name, text_controll.data[324 + 1000][setting_controll.lang_int]);
            ending_5_3.text = string.Format("{0}"
            , text_controll.data[299 + 1000][setting_controll.lang_int]);
        }
        // Text-only ending with two captions and no idols.
        if (gameObject.name == "ending_13(Clone)")
        {
            ending_5_1.text = string.Format("{0}"
              , text_controll.data[325 + 1000][setting_controll.lang_int]);
            ending_5_2.text = string.Format("{0}"
               , text_controll.data[568 + 0][setting_controll.lang_int]);
        }
        // ending_14 is the one caller for which idol_spwan_2 uses its raised box offsets.
        if (gameObject.name == "ending_14(Clone)")
        {
            ending_5_1.text = string.Format("{0}"
              , text_controll.data[880 + 0][setting_controll.lang_int]);
            ending_5_2.text = string.Format("{0}"
            , text_controll.data[326 + 1000][setting_controll.lang_int]);

            FindBestIdols();
            idol_spwan_2();
        }
        // Three captions and no idols. This is the same shape as ending_12, but with its own rows
        // and the fixed "(21)" suffix.
        if (gameObject.name == "ending_15(Clone)")
        {
            string group_name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);

            ending_5_1.text = string.Format("{0}(21)"
                , text_controll.data[131 + 0][setting_controll.lang_int]);
            // Here the caption comes first, then a space, then the group name, ending in two
            // exclamation marks.
            ending_5_2.text = string.Format("{0} {1}!!"
           , text_controll.data[327 + 1000][setting_controll.lang_int],group_name);
            ending_5_3.text = string.Format("{0}"
            , text_controll.data[302 + 1000][setting_controll.lang_int]);
        }
        // ending_16 shows four copies of the group's saved light stick. It is the only ending that
        // skips CustomProcess_2 at the end of Start.
        if (gameObject.name == "ending_16(Clone)")
        {
           // The path is "Light_Stick/lightstick_" plus the saved ID. Resources.Load returns null
           // when no sprite matches, which leaves that Image with no sprite.
           string light_id_ = PlayerPrefs.GetString("ResultStick_ID_" + IdolGroup.NowGroup_N);
            light_stcik_18[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/lightstick_" + light_id_);
            light_stcik_18[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/lightstick_" + light_id_);
            light_stcik_18[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/lightstick_" + light_id_);
            light_stcik_18[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/lightstick_" + light_id_);
        }
        // Idols in the single-row layout plus the fan crowd, with no captions.
        if (gameObject.name == "ending_17(Clone)")
        {

            FindBestIdols();
            idol_spwan_3();
            fan_Spwan_open();
        }
        if (gameObject.name == "ending_18(Clone)")
        {
            // Flashes start immediately and repeat every 0.1 s, about ten per second, until the
            // component is destroyed or the invoke is cancelled.
            InvokeRepeating("get_flash", 0, 0.1f);
            ending_5_1.text = string.Format("{0}"
                , text_controll.data[330 + 1000][setting_controll.lang_int]);
            // These two captions are fixed literals rather than text table rows, so they do not
            // follow lang_int.
            ending_5_2.text = string.Format("WOW!");
            ending_5_3.text = string.Format("看这里!");
            FindBestIdols();
            idol_spwan_3();
        }
       
        // Same flashes and single-row idols as ending_18, but with only the first caption.
        if (gameObject.name == "ending_19(Clone)")
        {
            InvokeRepeating("get_flash", 0, 0.1f);
            ending_5_1.text = string.Format("{0}"
    , text_controll.data[331 + 1000][setting_controll.lang_int]);

            FindBestIdols();
            idol_spwan_3();
        }
        // Single-row idols with one caption. idol_spwan_3 also shrinks idol_box to 0.7 for this
        // ending.
        if (gameObject.name == "ending_20(Clone)")
        {
            ending_5_1.text = string.Format("{0}"
   , text_controll.data[332 + 1000][setting_controll.lang_int]);

            FindBestIdols();
            idol_spwan_3();
        }
        // Shows a caption, the group name and two copies of the saved light stick, with no idols.
        if (gameObject.name == "ending_21(Clone)")
        {
            string group_name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
            ending_5_1.text = string.Format("{0}"
   , text_controll.data[333 + 1000][setting_controll.lang_int]);
            ending_5_2.text = string.Format("{0}"
  ,group_name);

            // Same sprite path rule as ending_16, applied to the two-element light_stcik array.
            string light_id_ = PlayerPrefs.GetString("ResultStick_ID_" + IdolGroup.NowGroup_N);
            light_stcik[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/lightstick_" + light_id_);
            light_stcik[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Light_Stick/lightstick_" + light_id_);

        }






        // Every ending except ending_16 hands off to the text_controll on the object named
        // Text_cont once its own captions are set. GameObject.Find returns null if no active
        // object has that name, and this call then throws.
        if (gameObject.name == "ending_16(Clone)")
        {
        }
        else
        {
            GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        }
    }
    /// <summary>
    /// Called by InvokeRepeating from the ending_18 and ending_19 branches. Each call instantiates
    /// one flash_effect and drops it at a random point between x -863 and 863 and y -350 and 647,
    /// relative to this ending object.
    /// </summary>
    public void get_flash()
    {
       
            // The float overload of Random.Range includes both ends of the range.
            float randomX_2 = Random.Range(-863f, 863f);
            float randomY_2 = Random.Range(-350f, 647f);
            // _child2 holds the prefab asset itself, not an instance. It is only read to copy the
            // authored scale below.
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/flash_effect");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/flash_effect"));
    // The parent is looked up by name, so it resolves to the first active object in the scene
    // called ending_18(Clone) or ending_19(Clone).
    if (gameObject.name == "ending_18(Clone)")
    {
        Main_controll._child.transform.SetParent(GameObject.Find("ending_18(Clone)").transform);
    }
        if (gameObject.name == "ending_19(Clone)")
        {
            Main_controll._child.transform.SetParent(GameObject.Find("ending_19(Clone)").transform);

        }
        // Set after SetParent so the coordinates are relative to the ending object.
        Main_controll._child.transform.localPosition = new Vector3(randomX_2, randomY_2, 0f);
            // SetParent keeps world scale by default, which can change localScale. Copying the
            // prefab's localScale restores the authored size under the new parent.
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        
    }
  
        /// <summary>
        /// Places one fan prefab at (randomX, randomY) under the object named Down_fan and counts
        /// it in fan_N. It only spawns while schedule_controll.test_tatal_rank is below 500. At 500
        /// or above nothing appears and fan_N stays put, so fan_Spawn_1 keeps firing without moving
        /// on to the next row.
        /// </summary>
        public void fan_position()
    {
        if (schedule_controll.test_tatal_rank < 500)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_fan_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_fan_1"));
            Main_controll._child.transform.SetParent(GameObject.Find("Down_fan").transform);
            Main_controll._child.transform.localPosition = new Vector3(randomX, randomY, 0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            fan_N++;
        }

    }
    /// <summary>
    /// Starts row one. Both the delay and the interval shrink linearly with
    /// schedule_controll.speed_buff_f. With 0.5, the first fan comes after 0.5 s and then every
    /// 0.25 s; with 0, it is 1 s and then every 0.5 s.
    /// </summary>
    public void fan_Spwan_open()
    {
      
        InvokeRepeating("fan_Spawn_1", 1f-1f * schedule_controll.speed_buff_f, 0.5f-0.5f* schedule_controll.speed_buff_f);
    }
    /// <summary>
    /// Row one at y -300, driven by InvokeRepeating. It spawns while fan_N is 7 or less, so
    /// starting from 0 it places fans 0 to 7, eight in all. The call that sees fan_N at 8 spawns
    /// nothing, cancels the repeat and schedules fan_Spawn_2 once.
    /// </summary>
    public void fan_Spawn_1()
    {
      

        // randomX is drawn on every call, including the last one, which only hands off.
        randomX = Random.Range(-875f, 875f);
        if(fan_N > 7)
        {
            // Stops the InvokeRepeating started in fan_Spwan_open before the next row is
            // scheduled, so row one cannot keep adding fans behind row two.
            CancelInvoke("fan_Spawn_1");

            Invoke("fan_Spawn_2", 0.5f- 0.5f * schedule_controll.speed_buff_f);
        }
        else
        {
            randomY = -300;
            fan_position();
        }
    
    }
    /// <summary>
    /// Row two at y -370. Unlike row one, it reschedules itself with a one-shot Invoke after each
    /// fan. It places fans while fan_N is 8 to 14, seven fans, before handing off to fan_Spawn_3.
    /// </summary>
    public void fan_Spawn_2()
    {
      
        randomX =Random.Range(-875f, 875f);
        // Checked before spawning, so once fan_N reaches 15 the next fan goes to row three
        // instead.
        if (fan_N > 14)
        {
            CancelInvoke("fan_Spawn_2");
            Invoke("fan_Spawn_3", 0.5f- 0.5f * schedule_controll.speed_buff_f);
        }
        else
        {
            randomY = -370;
            fan_position();
            // Each call queues only the next one, so only one fan_Spawn_2 is pending at a time.
            Invoke("fan_Spawn_2", 0.5f- 0.5f * schedule_controll.speed_buff_f);
        }

    }
    /// <summary>
    /// Row three at y -440, with a shorter 0.4 s base interval scaled by the same speed_buff_f
    /// rule. It places fans while fan_N is 15 to 21, seven more.
    /// </summary>
    public void fan_Spawn_3()
    {
     
        randomX = Random.Range(-875f, 875f);
        if (fan_N >21)
        {
            CancelInvoke("fan_Spawn_3");
            // This class has no fan_Spawn_4 (the schedule screens that share this crowd code have a
            // fourth row): Unity logs an error and the crowd ends at these three rows of 22 fans.
            Invoke("fan_Spawn_4", 0.4f- 0.4f * schedule_controll.speed_buff_f);
        }
        else
        {
            randomY = -440;
            fan_position();
            Invoke("fan_Spawn_3", 0.4f- 0.4f * schedule_controll.speed_buff_f);
        }

    }

    /// <summary>
    /// Spawns one walker per call. The integer overload of Random.Range excludes its upper bound,
    /// so spawn is 0 or 1 and spawn_2 is 0, 1 or 2. Every call therefore hits exactly one of the
    /// six cases below.
    /// </summary>
    public void people_spwan()
    {
        int spawn = Random.Range(0, 2);
        int spawn_2 = Random.Range(0, 3);
        // spawn 0 uses casting_trainee_2 entering at x 917. spawn 1 uses casting_trainee at x
        // -917, on the mirrored side.
        if (spawn == 0)
        {
            // spawn_2 picks the lane: people_1 at y -340, people_2 at -215 or people_3 at -94. The
            // same three lanes are used on both sides.
            if (spawn_2 == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/casting_trainee_2");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/casting_trainee_2"));
                Main_controll._child.transform.SetParent(GameObject.Find("people_1").transform);
                Main_controll._child.transform.localPosition = new Vector3(917f, -340f, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
            if (spawn_2 == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/casting_trainee_2");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/casting_trainee_2"));
                Main_controll._child.transform.SetParent(GameObject.Find("people_2").transform);
                Main_controll._child.transform.localPosition = new Vector3(917f, -215f, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
            if (spawn_2 == 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/casting_trainee_2");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/casting_trainee_2"));
                Main_controll._child.transform.SetParent(GameObject.Find("people_3").transform);
                Main_controll._child.transform.localPosition = new Vector3(917f, -94f, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
        }
        if (spawn == 1)
        {
            if (spawn_2 == 0)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/casting_trainee");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/casting_trainee"));
                Main_controll._child.transform.SetParent(GameObject.Find("people_1").transform);
                Main_controll._child.transform.localPosition = new Vector3(-917f, -340f, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
            if (spawn_2 == 1)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/casting_trainee");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/casting_trainee"));
                Main_controll._child.transform.SetParent(GameObject.Find("people_2").transform);
                Main_controll._child.transform.localPosition = new Vector3(-917f, -215f, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
            if (spawn_2 == 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/casting_trainee");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/casting_trainee"));
                Main_controll._child.transform.SetParent(GameObject.Find("people_3").transform);
                Main_controll._child.transform.localPosition = new Vector3(-917f, -94f, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
        }

    }

    /// <summary>
    /// Builds IDolNumberslist with the group's idol numbers ranked by fan count, highest first.
    /// Counts are stored as strings under Char_N_&lt;number&gt;_fan, parsed as float and truncated
    /// to long, so 1234.9 ranks as 1234. float.Parse throws if a count was never saved or is not
    /// numeric, so every member needs a saved count.
    /// </summary>
    public void FindBestIdols()
    {
        IDolfan_list = new List<long>();
        IDolNumberslist = new List<string>();

        // Reads the first NumofIdols entries of setIdolsinOffice.Idol_Numbers, so that array must
        // hold at least that many numbers.
        for (int i = 0; i < NumofIdols; i++)
        {

            string S2 = setIdolsinOffice.Idol_Numbers[i];
            IdolFans_str = PlayerPrefs.GetString("Char_N_" + S2 + "_fan");
            float parsedValue = float.Parse(IdolFans_str);
            IdolFans = (long)parsedValue;
            IDolfan_list.Add(IdolFans);
        }

        // Sort followed by Reverse gives descending order: [500, 900, 500] becomes [900, 500,
        // 500].
        IDolfan_list.Sort();
        IDolfan_list.Reverse();



        // The second pass keeps each member's number and raw fan string side by side, so the
        // matching loop can map a count back to its owner.
        numbers_ = new string[NumofIdols];
        IdolFans_ = new string[NumofIdols];

        for (int i = 0; i < NumofIdols; i++)
        {
            numbers_[i] = setIdolsinOffice.Idol_Numbers[i];
            IdolFans_[i] = PlayerPrefs.GetString("Char_N_" + numbers_[i] + "_fan");
        }


        // Matches each ranked count to the members holding it. With counts A 500, B 900, C 500 in
        // roster order: rank 0 (900) adds B; rank 1 (500) adds A, then C; rank 2 (500) adds
        // nothing, because Contains skips both. The result is [B, A, C].
        for (int i = 0; i < NumofIdols; i++)
        {
            for (int s = 0; s < NumofIdols; s++)
            {
                float parsedValue = float.Parse(IdolFans_[s]);
                // Both sides go through the same float-to-long truncation, so a count always
                // matches its own entry. Contains stops ties from adding a member twice, so the
                // list ends with one entry per distinct idol number.
                if (IDolfan_list[i] == (long)parsedValue && !IDolNumberslist.Contains(numbers_[s]))
                {

                    IDolNumberslist.Add(numbers_[s]);

                }

            }
        }

    }

    /// <summary>
    /// Lays out up to ten idols in two rows of five: ranks 0 to 4 in idol_box at y 4, and ranks 5
    /// to 9 in idol_box_2 at y 124.86. Each instance is named "sche_idol_1/" plus its idol number.
    /// Counts above 10 still place only ten idols, and a count of 0 places none.
    /// </summary>
    public void idol_spwan()
    {
        // Even counts in a row are recentred by moving the box 109 to the right. Two idols at -17
        // and -197 have a midpoint of -107, which the shift moves to 2. Odd counts already sit
        // around -17, so the box stays at 0.
        if (member_N == 1 | member_N == 3 | member_N == 5)
        {
            GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);
        }
        if (member_N == 2 | member_N == 4)
        {
            GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(109, 0, 0);
        }

        // From six members up the front row is full, so the back row's count (member_N - 5)
        // decides its shift. 7 and 9 leave two or four idols behind and shift idol_box_2; 6, 8 and
        // 10 leave an odd count and do not.
        if (member_N == 7 | member_N == 9)
        {
            GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(0, 0f, 0);
            GameObject.Find("idol_box_2").GetComponent<Transform>().localPosition = new Vector3(109f, 0f, 0f);
        }

        if (member_N == 6 | member_N == 8 | member_N == 10)
        {
            GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(0, 0f, 0);
            GameObject.Find("idol_box_2").GetComponent<Transform>().localPosition = new Vector3(0f, 0f, 0f);
        }


        // The back row is built first. Each deeper level adds the next rank, so reaching index k
        // needs member_N of at least k + 1 and an IDolNumberslist at least that long.
        if (member_N >= 6)
        {

            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

            IdolNumbers = int.Parse(IDolNumberslist[5]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;

            Main_controll._child.transform.SetParent(GameObject.Find("idol_box_2").transform);
            // Back-row slots alternate out from the centre: x -17, -197, 171, -385, 361.
            Main_controll._child.transform.localPosition = new Vector3(-17f, 124.86f, 0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            if (member_N >= 7)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                IdolNumbers = int.Parse(IDolNumberslist[6]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                Main_controll._child.transform.SetParent(GameObject.Find("idol_box_2").transform);
                Main_controll._child.transform.localPosition = new Vector3(-197f, 124.86f, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                if (member_N >= 8)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                    IdolNumbers = int.Parse(IDolNumberslist[7]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("idol_box_2").transform);
                    Main_controll._child.transform.localPosition = new Vector3(171f, 124.86f, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                    if (member_N >= 9)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                        
                        IdolNumbers = int.Parse(IDolNumberslist[8]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("idol_box_2").transform);
                        Main_controll._child.transform.localPosition = new Vector3(-385f, 124.86f, 0f);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        if (member_N >= 10)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                            
                            IdolNumbers = int.Parse(IDolNumberslist[9]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("idol_box_2").transform);
                            Main_controll._child.transform.localPosition = new Vector3(361f, 124.86f, 0f);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }
            }
        }



        if (member_N >= 1)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

            // In solo mode the front slot shows the idol chosen for the current week,
            // schedule_controll.choice_N_Idol_N at what_week_int - 1, instead of the top fan
            // earner. what_week_int must be at least 1, and the other slots still come from rank 1
            // onward.
            if (schedule_controll_2.solo_check == 1)
            {
                Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
                

            }
            else
            {
                IdolNumbers = int.Parse(IDolNumberslist[0]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            }

            // idol_box must exist whenever member_N is at least 1; otherwise GameObject.Find
            // returns null and this line throws.
            Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
            // Front-row slots alternate out from the centre: x -17, -197, 171, -358, 361.
            Main_controll._child.transform.localPosition = new Vector3(-17f, 4f, 0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            if (member_N >= 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                IdolNumbers = int.Parse(IDolNumberslist[1]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;

                Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
                Main_controll._child.transform.localPosition = new Vector3(-197f, 4f, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                if (member_N >= 3)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
                    
                    IdolNumbers = int.Parse(IDolNumberslist[2]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
                    Main_controll._child.transform.localPosition = new Vector3(171f, 4f, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                    if (member_N >= 4)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                        IdolNumbers = int.Parse(IDolNumberslist[3]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
                        Main_controll._child.transform.localPosition = new Vector3(-358f, 4f, 0f);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        if (member_N >= 5)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                            IdolNumbers = int.Parse(IDolNumberslist[4]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
                            Main_controll._child.transform.localPosition = new Vector3(361f, 4f, 0f);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }

            }
        }


    }



    /// <summary>
    /// Three-row layout. Ranks 0 to 2 go in idol_box at y -303 (x 390, 207, 572). Ranks 3 to 5 go
    /// in idol_box_2 at y -358 (x 463, 287, 635). Ranks 6 to 9 go in idol_box_3 at y -7 (x 309,
    /// 482, 136, 633). Only the box offsets differ between ending_14 and the other callers.
    /// </summary>
    public void idol_spwan_2()
    {
        // ending_14's boxes sit 200 higher on idol_box and 212 higher on idol_box_2 than in the
        // else branch.
        if (gameObject.name == "ending_14(Clone)")
        {
            if (member_N == 1 | member_N == 3)
            {
                GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(106, 200f, 0);
            }
            if (member_N == 2)
            {
                GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(201f, 200, 0);
            }
            // Four and six members leave one or three idols in idol_box_2 and share an offset.
            // Five leaves two, and moves that box 80 further right in this branch.
            if (member_N == 4 | member_N == 6)
            {
                GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(61, 200f, 0);
                GameObject.Find("idol_box_2").GetComponent<Transform>().localPosition = new Vector3(-9f, 413, 0f);
            }
            if (member_N == 5)
            {
                GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(61f, 200f, 0);
                GameObject.Find("idol_box_2").GetComponent<Transform>().localPosition = new Vector3(71f, 413, 0f);

            }

            // idol_box_3 holds member_N - 6 idols. The odd counts (7 and 9) and the even counts (8
            // and 10) get different x offsets for that box.
            if (member_N == 7 | member_N == 9)
            {
                GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(61f, 200f, 0);
                GameObject.Find("idol_box_2").GetComponent<Transform>().localPosition = new Vector3(-9f, 413, 0f);
                GameObject.Find("idol_box_3").GetComponent<Transform>().localPosition = new Vector3(141f, 200f, 0f);
            }

            if (member_N == 8 | member_N == 10)
            {
                GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(61f, 200f, 0);
                GameObject.Find("idol_box_2").GetComponent<Transform>().localPosition = new Vector3(-9f, 413, 0f);
                GameObject.Find("idol_box_3").GetComponent<Transform>().localPosition = new Vector3(77f, 200f, 0);
            }

        }
        else
        {
         if (member_N == 1 | member_N == 3)
            {
                GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(3, 0f, 0);
            }
            if (member_N == 2)
            {
                GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(201f, 0, 0);
            }
            // Same grouping as the ending_14 branch. Here five members move idol_box_2 84 further
            // right than four or six do.
            if (member_N == 4 | member_N == 6)
            {
                GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(3, 0f, 0);
                GameObject.Find("idol_box_2").GetComponent<Transform>().localPosition = new Vector3(-72f, 201, 0f);
            }
            if (member_N == 5)
            {
                GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(3f, 0f, 0);
                GameObject.Find("idol_box_2").GetComponent<Transform>().localPosition = new Vector3(12f, 201, 0f);
            }

            if (member_N == 7 | member_N == 9)
            {
                GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(3, 0f, 0);
                GameObject.Find("idol_box_2").GetComponent<Transform>().localPosition = new Vector3(-72f, 201, 0f);
                GameObject.Find("idol_box_3").GetComponent<Transform>().localPosition = new Vector3(82f, 0f, 0f);
            }

            if (member_N == 8 | member_N == 10)
            {
                GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(3, 0f, 0);
                GameObject.Find("idol_box_2").GetComponent<Transform>().localPosition = new Vector3(-72f, 201, 0f);
                GameObject.Find("idol_box_3").GetComponent<Transform>().localPosition = new Vector3(0f, 0, 0f);
            }
        }
        


        // Rank 5 goes into idol_box_2 beside ranks 3 and 4, not into idol_box_3.
        if (member_N >= 6)
        {

            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

            IdolNumbers = int.Parse(IDolNumberslist[5]);
            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;

            Main_controll._child.transform.SetParent(GameObject.Find("idol_box_2").transform);
            Main_controll._child.transform.localPosition = new Vector3(635, -358f, 0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

            if (member_N >= 7)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                IdolNumbers = int.Parse(IDolNumberslist[6]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                // From rank 6 on, idols go into idol_box_3, so that box must exist from seven
                // members up.
                Main_controll._child.transform.SetParent(GameObject.Find("idol_box_3").transform);
                Main_controll._child.transform.localPosition = new Vector3(309f, -7, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                if (member_N >= 8)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                    IdolNumbers = int.Parse(IDolNumberslist[7]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("idol_box_3").transform);
                    Main_controll._child.transform.localPosition = new Vector3(482f, -7, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                    if (member_N >= 9)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                        IdolNumbers = int.Parse(IDolNumberslist[8]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("idol_box_3").transform);
                        Main_controll._child.transform.localPosition = new Vector3(136f, -7f, 0f);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        if (member_N >= 10)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                            IdolNumbers = int.Parse(IDolNumberslist[9]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("idol_box_3").transform);
                            Main_controll._child.transform.localPosition = new Vector3(633, -7f, 0f);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }
            }
        }



        // The front slot follows the same solo-mode rule as in idol_spwan.
        if (member_N >= 1)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

            if (schedule_controll_2.solo_check == 1)
            {
                Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];


            }
            else
            {
                IdolNumbers = int.Parse(IDolNumberslist[0]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            }

            Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
            Main_controll._child.transform.localPosition = new Vector3(390f, -303, 0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            if (member_N >= 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                IdolNumbers = int.Parse(IDolNumberslist[1]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;

                Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
                Main_controll._child.transform.localPosition = new Vector3(207f, -303, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                if (member_N >= 3)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                    IdolNumbers = int.Parse(IDolNumberslist[2]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
                    Main_controll._child.transform.localPosition = new Vector3(572, -303, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                    if (member_N >= 4)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                        IdolNumbers = int.Parse(IDolNumberslist[3]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        // Ranks 3 and 4 move to idol_box_2, so that box must exist from four
                        // members up.
                        Main_controll._child.transform.SetParent(GameObject.Find("idol_box_2").transform);
                        Main_controll._child.transform.localPosition = new Vector3(463, -358, 0f);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        if (member_N >= 5)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                            IdolNumbers = int.Parse(IDolNumberslist[4]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("idol_box_2").transform);
                            Main_controll._child.transform.localPosition = new Vector3(287, -358, 0f);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }

            }
        }


    }
    /// <summary>
    /// Single-row layout at y 245 inside idol_box. Ranks 0 to 4 sit at x 0, -167, 166, -332, 331,
    /// alternating out from the centre, and ranks 5 to 9 sit further out. The box position depends
    /// on member_N parity, with fixed overrides for ending_17 and ending_19 and a 0.7 scale for
    /// ending_20.
    /// </summary>
    public void idol_spwan_3()
    {
        if (member_N == 1 | member_N == 3 | member_N == 5 | member_N == 9)
        {
            GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(18, -152f, 0);

        }
        // Even counts shift the box further right to recentre a row that leans left. Two idols at
        // 0 and -167 centre on -83.5, which the 111 offset moves to 27.5, close to the single-idol
        // centre of 18.
        if (member_N == 2 | member_N == 4 | member_N == 6 | member_N == 8 | member_N == 10)
        {
            GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(111, -152f, 0);
        }
        // Checked after the parity offsets, so for ending_17 and ending_19 this fixed position
        // replaces them.
        if (gameObject.name == "ending_19(Clone)" | gameObject.name == "ending_17(Clone)")
        {
            GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(311, -251, 0);
        }
        // ending_20 overrides the offsets and shrinks the box. Because idol positions are local to
        // the box, their spacing shrinks by the same 0.7.
        if (gameObject.name == "ending_20(Clone)")
        {
            GameObject.Find("idol_box").GetComponent<Transform>().localScale = new Vector3(.7f, .7f, 0f);
            if (member_N == 1 | member_N == 3 | member_N == 5 | member_N == 9)
            {
                GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(-8, -234, 0);

            }
            if (member_N == 2 | member_N == 4 | member_N == 6 | member_N == 8 | member_N == 10)
            {
                GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(50, -234, 0);
            }
        }
        if (gameObject.name == "ending_19(Clone)" | gameObject.name == "ending_17(Clone)")
        {


            if (member_N >= 6)
            {

                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                IdolNumbers = int.Parse(IDolNumberslist[5]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;

                Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
                Main_controll._child.transform.localPosition = new Vector3(600f, 245, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


                if (member_N >= 7)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                    IdolNumbers = int.Parse(IDolNumberslist[6]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
                    Main_controll._child.transform.localPosition = new Vector3(600f, 245, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


                    if (member_N >= 8)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                        IdolNumbers = int.Parse(IDolNumberslist[7]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
                        Main_controll._child.transform.localPosition = new Vector3(600f, 245, 0f);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        if (member_N >= 9)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                            IdolNumbers = int.Parse(IDolNumberslist[8]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
                            Main_controll._child.transform.localPosition = new Vector3(600f, 245, 0f);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                            if (member_N >= 10)
                            {
                                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                                IdolNumbers = int.Parse(IDolNumberslist[9]);
                                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                                Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
                                Main_controll._child.transform.localPosition = new Vector3(600f, 245, 0f);
                                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                            }
                        }
                    }
                }
            }

        }
        else
        {
            // For ending_18 and ending_20, ranks 5 to 9 extend the row alternately outward at x
            // -500, 500, -648, 663 and -852.
            if (member_N >= 6)
            {

                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                IdolNumbers = int.Parse(IDolNumberslist[5]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;

                Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
                Main_controll._child.transform.localPosition = new Vector3(-500f, 245, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                if (member_N >= 7)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                    IdolNumbers = int.Parse(IDolNumberslist[6]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
                    Main_controll._child.transform.localPosition = new Vector3(500f, 245, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;


                    if (member_N >= 8)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                        IdolNumbers = int.Parse(IDolNumberslist[7]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
                        Main_controll._child.transform.localPosition = new Vector3(-648f, 245, 0f);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                        if (member_N >= 9)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                            IdolNumbers = int.Parse(IDolNumberslist[8]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
                            Main_controll._child.transform.localPosition = new Vector3(663, 245, 0f);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                            if (member_N >= 10)
                            {
                                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                                IdolNumbers = int.Parse(IDolNumberslist[9]);
                                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                                Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
                                Main_controll._child.transform.localPosition = new Vector3(-852, 245, 0f);
                                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                            }
                        }
                    }
                }
            }
        }



 

        // The front five are placed after the extras. As later siblings under idol_box, they draw
        // over ranks 5 to 9 wherever they overlap.
        if (member_N >= 1)
        {
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

            if (schedule_controll_2.solo_check == 1)
            {
                Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];


            }
            else
            {
                IdolNumbers = int.Parse(IDolNumberslist[0]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
            }

            Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
            Main_controll._child.transform.localPosition = new Vector3(0f, 245, 0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            if (member_N >= 2)
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                IdolNumbers = int.Parse(IDolNumberslist[1]);
                Main_controll._child.name = "sche_idol_1/" + IdolNumbers;

                Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
                Main_controll._child.transform.localPosition = new Vector3(-167f, 245, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                if (member_N >= 3)
                {
                    Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                    IdolNumbers = int.Parse(IDolNumberslist[2]);
                    Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                    Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
                    Main_controll._child.transform.localPosition = new Vector3(166f, 245, 0f);
                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

                    if (member_N >= 4)
                    {
                        Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                        Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                        IdolNumbers = int.Parse(IDolNumberslist[3]);
                        Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                        Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
                        Main_controll._child.transform.localPosition = new Vector3(-332f, 245, 0f);
                        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        if (member_N >= 5)
                        {
                            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
                            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));

                            IdolNumbers = int.Parse(IDolNumberslist[4]);
                            Main_controll._child.name = "sche_idol_1/" + IdolNumbers;
                            Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
                            Main_controll._child.transform.localPosition = new Vector3(331, 245, 0f);
                            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                        }
                    }
                }

            }
        }


    }

    /// <summary>
    /// Spawns the ending_21 prefab under Main_panel at its centre. Unity names the instance
    /// "ending_21(Clone)", which is the name the ending_21 branch of Start tests for.
    /// </summary>
    public void test_btn()
    {

        Main_controll._child2 = (GameObject)Resources.Load("ending/prefab/ending_21");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("ending/prefab/ending_21"));
        Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
        Main_controll._child.transform.localPosition = new Vector3(0f, 0f, 0f);
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

    }


}
