/*
 * Shows one idol of the current group as a card that can be picked for producing, and feeds that
 * idol's stats into the shared producing totals. Start reads the idol id from the third
 * '/'-separated part of the object's name and loads the idol's eight stat strings from
 * PlayerPrefs. SetImage then fills the stage name, and SetIdolImg assembles hair, clothes and
 * special items. A click toggles the card: the id enters or leaves ProducingIdol_controll's
 * ProduceIdolNumbers slots and NumofProduce moves by one. LoadData then adds or subtracts the
 * stats, spawns style arrows and has Producing_controll recompute ability scores.
 */
using UnityEngine;
using UnityEngine.UI;

public class produce_member : MonoBehaviour
{
    char sp = '/';
    /// <summary>
    /// Both are found on the PRODUCING(Clone) object in Start and used by the selection, repacking
    /// and stat code below.
    /// </summary>
    ProducingIdol_controll _ProducingIdol_controll;
    Producing_controll _Producing_controll;
    public Sprite[] Check_sp;

    public Text Name_t;

    public Image Head;
    public Image Clo;
    public Image Leg1;
    public Image Leg2;
    public Image Check;
    public Image SpHair;
    public Image SpClo;

    public GameObject RedLine;

    int Idol_N;
    /// <summary>
    /// The idol id as text (name_N[2]); it is written into a produce slot on select and matched
    /// against the slots on deselect.
    /// </summary>
    string Idol_Numbers;

    string[] name_N;

    string BasicHairID;
    string BasicCloID;
    string NewHairID;
    string NewCloID;

    /// <summary>
    /// Direction of the last toggle, 0 after selecting and 1 after deselecting. LoadData and
    /// InstantArrowUnder both read it, so it must be set before LoadData runs.
    /// </summary>
    int plusminus;

    /// <summary>
    /// Raw stat strings, parsed again on every LoadData call. The four skills go into long totals
    /// and the four style values into int totals.
    /// </summary>
    string sing, dance, write, comp, cool, cute, pretty, sexy;

    /// <summary>
    /// pro_arrow holds the most recently spawned arrow; the SetPosition_ methods move that
    /// instance.
    /// </summary>
    GameObject pro_arrow;
    GameObject pro_arrow_r;
    GameObject parent;

    private void Start()
    {
        // The language code is loaded here because SetImage picks the stage-name key from it.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        text_controll.CustomProcess();
        
        _ProducingIdol_controll = GameObject.Find("PRODUCING(Clone)").GetComponent<ProducingIdol_controll>();
        _Producing_controll = GameObject.Find("PRODUCING(Clone)").GetComponent<Producing_controll>();
        // Cards placed under proIdollist get no checkbox, and RealCheckIdol ignores clicks on them
        // too.
        if (transform.parent.name == "proIdollist")
        {
            Check.gameObject.SetActive(false);
        }
        Check.sprite = Check_sp[0];
        RedLine.SetActive(false);
        // For a name like "idol/x/7", name_N[2] is "7", the suffix of every per-idol PlayerPrefs
        // key used here.
        name_N = gameObject.name.Split(sp);
        sing = PlayerPrefs.GetString("Char_N_" + name_N[2] + "_sing");
        dance = PlayerPrefs.GetString("Char_N_" + name_N[2] + "_dance");
        write = PlayerPrefs.GetString("Char_N_" + name_N[2] + "_write");
        comp = PlayerPrefs.GetString("Char_N_" + name_N[2] + "_comp");
        cool = PlayerPrefs.GetString("Char_N_" + name_N[2] + "_cool");
        cute = PlayerPrefs.GetString("Char_N_" + name_N[2] + "_cute");
        pretty = PlayerPrefs.GetString("Char_N_" + name_N[2] + "_pretty");
        sexy = PlayerPrefs.GetString("Char_N_" + name_N[2] + "_sexy");

        SetImage();
    }

    public void SetImage()
    {
        name_N = gameObject.name.Split(sp);
        // A non-empty custom stage name wins over the built-in localized one.
        string str = PlayerPrefs.GetString("Me_Idol_stagename" + name_N[2]);
        if (str.Length > 0)
        {
            Name_t.text = PlayerPrefs.GetString("Me_Idol_stagename" + name_N[2]);
        }
        else
        {
            // Codes "1" to "9" each select one localized stage-name key. Any other code leaves
            // Name_t's text as it already was.
            if (setting_controll.lang_int == "1")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + name_N[2] + "_stagename_kr");
            }
            if (setting_controll.lang_int == "2")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + name_N[2] + "_stagename_eng");
            }
            if (setting_controll.lang_int == "3")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + name_N[2] + "_stagename_port");
            }
            if (setting_controll.lang_int == "4")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + name_N[2] + "_stagename_jp");
            }
            if (setting_controll.lang_int == "5")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + name_N[2] + "_stagename_ch");
            }
            if (setting_controll.lang_int == "6")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + name_N[2] + "_stagename_ch_b");
            }
            if (setting_controll.lang_int == "7")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + name_N[2] + "_stagename_tl");
            }
            if (setting_controll.lang_int == "8")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + name_N[2] + "_stagename_ind");
            }
            if (setting_controll.lang_int == "9")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + name_N[2] + "_stagename_esp");
            }
        }
            SetIdolImg();
    }
    public void SetIdolImg()
    {
        // The idol id also indexes MainPlayerprefs' default hair and clothes tables.
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(name_N[2])];
        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(name_N[2])];

        NewHairID = PlayerPrefs.GetString("NewHair" + name_N[2]);
        NewCloID = PlayerPrefs.GetString("NewClo" + name_N[2]);

        string K = PlayerPrefs.GetString("IdolHair" + name_N[2]);
        string J = PlayerPrefs.GetString("IdolClo" + name_N[2]);

        string SpH = PlayerPrefs.GetString("IdolSpHair" + name_N[2], null);
        string SpC = PlayerPrefs.GetString("IdolSpClo" + name_N[2], null);

        // When the saved hair still equals the default, the trainee hair sprite is used; otherwise
        // the sprite named by NewHair is used. Clothes below follow the same rule, with _a for the
        // body and _d for both legs.
        if (BasicHairID == K)
        {
            Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        }
        else
        {
            Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }

        if (BasicCloID == J)
        {
            Clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_a");
            Leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
            Leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
        }
        else
        {
            Clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_a");
            Leg1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
            Leg2.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
        }

        if (SpH.Length > 0)
        {
            // These two special hair ids are animated. The Animator is enabled and given a
            // controller of the same name instead of a static sprite, and every other id disables
            // it and shows a _b sprite.
            if (SpH == "Sh_co_3" || SpH == "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + SpH);
            }
            if (SpH != "Sh_co_3" && SpH != "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpH + "_b");
            }
        }
        else
        {
            // With no special hair saved, the Animator is switched off and the
            // Character/Transperant sprite is assigned.
            SpHair.GetComponent<Animator>().enabled = false;
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

        if (SpC.Length > 0)
        {
            // Only Sc_co_0 is an animated special outfit; every other id uses a static _a sprite.
            if (SpC == "Sc_co_0")
            {
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + SpC);
            }
            else
            {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpC + "_a");
            }
        }
        else
        {
            SpClo.GetComponent<Animator>().enabled = false;
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
    }

    public void CheckIdol()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // In the tutorial a pick counts only once an album title, a topic and a concept are all
        // set; otherwise the click just plays the sound.
        if (Tutorial_controll.Tutorial_N == 0)
        {
            if (album_title_controll.title_N != 0
                && topic_pick_controll.TopicSelected == true
                && Producing_controll.concetp_string != string.Empty)
            {
                RealCheckIdol();
                TUTORIAL _TUTORIAL = GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>();
                _TUTORIAL.Gray_panel.SetActive(true);
                // The next-step button is spawned only once, because a later pick finds the
                // existing clone. Its local scale is copied from the prefab because SetParent
                // keeps world scale by default.
                if (!GameObject.Find("TUTO_pro_next(Clone)"))
                {
                    GameObject NN;
                    GameObject Main_panel = GameObject.Find("TUTORIAL(Clone)");
                    NN = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_pro_next");
                    GameObject K = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_pro_next"));
                    K.transform.SetParent(Main_panel.transform);
                    K.transform.localPosition = new Vector3(590, -1484, 0);
                    K.transform.localScale = NN.transform.localScale;
                }
            }
        }
        else
        {
            RealCheckIdol();
        }
    }
    public void RealCheckIdol()
    {
        // Number of idols in the current group, used to tick the select-all button once every idol
        // is picked.
        int K = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        if (transform.parent.name != "proIdollist")
        {
            if (ProducingIdol_controll.OpenProduce == false)
            {
                ProducingIdol_controll.OpenProduce = true;
            }
            if (gameObject.name != "proIdollist")
            {
                Idol_Numbers = name_N[2];
                Producing_controll.BudgetArrow = false;

                // The checkbox sprite is the selection state: Check_sp[0] is off and Check_sp[1]
                // is on.
                if (Check.sprite == Check_sp[0])
                {
                    plusminus = 0;
                    Check.sprite = Check_sp[1];
                    RedLine.SetActive(true);
                    // The id takes the first null slot. Because SetArrayAgain keeps filled slots
                    // packed at the front, that is the slot right after the last pick.
                    for (int i = 0; i < _ProducingIdol_controll.ProduceIdolNumbers.Length; i++)
                    {
                        if (_ProducingIdol_controll.ProduceIdolNumbers[i] == null)
                        {
                            _ProducingIdol_controll.ProduceIdolNumbers[i] = Idol_Numbers;
                            break;
                        }
                    }
                    ProducingIdol_controll.NumofProduce++;
                    // For example, with 4 idols in the group the fourth pick makes NumofProduce 4
                    // and the select-all button shows checked. Any deselect resets that button to
                    // unchecked.
                    if (K == ProducingIdol_controll.NumofProduce)
                    {
                        _ProducingIdol_controll.AllSelectBtn.sprite = Check_sp[1];
                    }
                    LoadData();
                    if (Tutorial_controll.Tutorial_N == 0 &&
                        album_title_controll.title_N != 0 &&
                        topic_pick_controll.TopicSelected == true &&
                        Producing_controll.concetp_string != string.Empty && ProducingIdol_controll.NumofProduce > 0)
                    {
                        // Moves the tutorial arrow onward once an idol is picked; the deselect
                        // branch moves it back when no picks remain.
                        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(557, -1298, 0);
                    }
                }
                else if (Check.sprite == Check_sp[1])
                {
                    plusminus = 1;
                    ProducingIdol_controll.NumofProduce--;
                    Check.sprite = Check_sp[0];
                    RedLine.SetActive(false);
                    // Every slot holding this id is cleared, and the array is repacked straight
                    // away so the remaining ids stay contiguous.
                    for (int i = 0; i < _ProducingIdol_controll.ProduceIdolNumbers.Length; i++)
                    {
                        if (_ProducingIdol_controll.ProduceIdolNumbers[i] == Idol_Numbers)
                        {
                            _ProducingIdol_controll.ProduceIdolNumbers[i] = null;
                            SetArrayAgain();
                        }
                    }
                    _ProducingIdol_controll.AllSelectBtn.sprite = Check_sp[0];
                    LoadData();
                    if (Tutorial_controll.Tutorial_N == 0 && ProducingIdol_controll.NumofProduce <= 0)
                    {
                        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-666, -220, 0);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Closes one gap in a single forward pass by pulling each following entry one slot left. For
    /// example, ["3", null, "5", "7", null] becomes ["3", "5", "7", null, null]: at index 1 it
    /// takes "5" and clears index 2, which then takes "7". Index 9 and any later index are set to
    /// null instead of being filled.
    /// </summary>
    public void SetArrayAgain()
    {
        for (int i = 0; i < _ProducingIdol_controll.ProduceIdolNumbers.Length; i++)
        {
            if (i + 1 < 10)
            {
                if (_ProducingIdol_controll.ProduceIdolNumbers[i] == null)
                {
                    _ProducingIdol_controll.ProduceIdolNumbers[i] = _ProducingIdol_controll.ProduceIdolNumbers[i + 1];
                    _ProducingIdol_controll.ProduceIdolNumbers[i + 1] = null;
                }
            }
            else
            {
                _ProducingIdol_controll.ProduceIdolNumbers[i] = null;
            }
        }
    }
    public void LoadData()
    {
        // Mode 0 adds and mode 1 subtracts the same parsed values, so selecting then deselecting
        // an idol returns all eight totals to where they were.
        if (plusminus == 0)
        {
            Producing_controll.vocal_Sco += long.Parse(sing);
            Producing_controll.dance_Sco += long.Parse(dance);
            Producing_controll.lyr_Sco += long.Parse(write);
            Producing_controll.com_Sco += long.Parse(comp);
            Producing_controll.COOL_Sco += int.Parse(cool);
            Producing_controll.CUTE_Sco += int.Parse(cute);
            Producing_controll.PRETTY_Sco += int.Parse(pretty);
            Producing_controll.SEXY_Sco += int.Parse(sexy);
        }
        if (plusminus == 1)
        {
            Producing_controll.vocal_Sco -= long.Parse(sing);
            Producing_controll.dance_Sco -= long.Parse(dance);
            Producing_controll.lyr_Sco -= long.Parse(write);
            Producing_controll.com_Sco -= long.Parse(comp);
            Producing_controll.COOL_Sco -= int.Parse(cool);
            Producing_controll.CUTE_Sco -= int.Parse(cute);
            Producing_controll.PRETTY_Sco -= int.Parse(pretty);
            Producing_controll.SEXY_Sco -= int.Parse(sexy);

        }

        // Each non-zero style stat gets its own arrow. For example, cool "12" with the other three
        // at "0" spawns one arrow, placed over the cool column.
        if (int.Parse(cool) != 0)
        {
            InstantArrowUnder();
            SetPosition_cool();
        }
        if (int.Parse(cute) != 0)
        {
            InstantArrowUnder();
            SetPosition_cute();
        }
        if (int.Parse(pretty) != 0)
        {
            InstantArrowUnder();
            SetPosition_pretty();
        }
        if (int.Parse(sexy) != 0)
        {
            InstantArrowUnder();
            SetPosition_sexy();
        }
        // Runs after all totals have changed, so the recomputed ability scores see the final
        // values.
        _Producing_controll.abilty_sco_Controll();
    }
    /// <summary>
    /// Copies plusminus into Pro_Arrow_down's static field before instantiating. The new arrow is
    /// parented to Main_panel and given the prefab's local scale.
    /// </summary>
    public void InstantArrowUnder()
    {
        Pro_Arrow_down.Arrow_plusminus_down = plusminus;
        parent = GameObject.Find("Main_panel");
        pro_arrow_r = (GameObject)Resources.Load("Prefab/PRODUCING/Pro_Arrow_down");
        pro_arrow = (GameObject)Instantiate(Resources.Load("Prefab/PRODUCING/Pro_Arrow_down"));
        pro_arrow.transform.SetParent(parent.transform);
        pro_arrow.transform.localScale = pro_arrow_r.transform.localScale;
    }
    /// <summary>
    /// Each SetPosition_ method moves the arrow just spawned to one style column at a shared
    /// height, so it must follow InstantArrowUnder directly.
    /// </summary>
    public void SetPosition_cool()
    {
        pro_arrow.transform.localPosition = new Vector3(-504, 703, 0);
    }
    public void SetPosition_cute()
    {
        pro_arrow.transform.localPosition = new Vector3(-47, 703, 0);
    }
    public void SetPosition_pretty()
    {
        pro_arrow.transform.localPosition = new Vector3(412, 703, 0);
    }
    public void SetPosition_sexy()
    {
        pro_arrow.transform.localPosition = new Vector3(881, 703, 0);
    }
}
