/*
 * Dresses and animates the player's idol sprite during one training session and drives that
 * session's progress bar. Start runs once. It caches the parent object, and the parent's name
 * (me_prac_parent, me_reco_parent, me_vera_parent, me_act_parent, me_write_parent or
 * me_comp_parent) selects the training kind. It then reads the idol's hair and clothes IDs from
 * PlayerPrefs, picks front, back or side sprite paths, hides the body for head-only poses, and
 * sets the Animator clip and speed from shop levels. FixedUpdate later fills Time_bar at a rate
 * chosen by the same parent name. The Head_* and Clothes_* helpers write path fields and toggle
 * the overlay Animators; SetHead and SetClo load the sprites afterwards, so whichever helper ran
 * last decides the facing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TrainMeImage : MonoBehaviour
{
    private GameObject thisparent;
    private setIdolsinOffice _setIdolsinOffice;

    public Image me_head;
    public Image me_clo;
    public Image me_leg1;
    public Image me_leg2;

    public Image SpHair;
    public Image SpClo;

    public GameObject me_head_obj;
    public GameObject me_clo_obj;
    public GameObject me_arm1_obj;
    public GameObject me_arm2_obj;
    public GameObject me_leg1_obj;
    public GameObject me_leg2_obj;

    public GameObject TimeBar;

    public Image Time_bar;

    /// <summary>
    /// Picks the practice dance clip in Start: 0, 1 and 2 play idol_dance, idol_dance_2 and
    /// idol_dance_3, and any other value plays none of them. It is static and read only in Start.
    /// </summary>
    public static int random_dance;

    /// <summary>
    /// Percent bonuses added to the Animator speed in Start. Each one is used for a single parent
    /// kind.
    /// </summary>
    float PlusVocalSpd;
    float PlusDanceSpd;
    float PlusVeraSpd;
    float PlusActSpd;
    float PlusWriteSpd;
    float PlusCompSpd;

    /// <summary>
    /// When HairID equals BasicHairID, the head uses the training sprite set named by BasicHairID;
    /// otherwise it uses the idol sprite set named by NewHairID. Clothes and legs follow the same
    /// rule with CloID, BasicCloID and NewCloID.
    /// </summary>
    string BasicHairID;
    string BasicCloID;

    string NewHairID;
    string NewCloID;

    string HairID;
    string CloID;

    /// <summary>
    /// Special overlay part IDs. An empty string means no overlay, and the transparent sprite path
    /// is used instead.
    /// </summary>
    string SpHairID;
    string SpCloID;

    /// <summary>
    /// Resources paths built by the Head_* and Clothes_* helpers and loaded by SetHead and SetClo.
    /// </summary>
    string HeadImgRoute;
    string CloImgRoute;

    string SpHeadImgRoute;
    string SpCloImgRoute;



    private void Start()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().Increase_bell_1();

        _setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();

        // SetParent must run first, because SetHead, SetClo, setMeExtraPose and FixedUpdate all
        // branch on thisparent.name.
        SetParent();

        SetIdolCharacterImg();

        setMeExtraPose();

        // Runs before the first FixedUpdate, which reads schedule_controll.speed_buff_f.
        schedule_controll.buff_check();

        TimeBar.transform.SetParent(GameObject.Find("backgroundImg").transform);

        // Without an Animator the pose stays static and only the sprites set above apply.
        if (GetComponent<Animator>() != null)
        {

            if (transform.parent.name == "me_prac_parent")
            {
                PlusDanceSpd = shop_controll.danceS_lv;

                // Speed is 1 plus the level taken as a percent: danceS_lv 25 gives 1.25.
                GetComponent<Animator>().speed = 1 + PlusDanceSpd / 100;
                if (random_dance == 0)
                {
                    GetComponent<Animator>().Play("idol_dance");
                }
                if (random_dance == 1)
                {
                    GetComponent<Animator>().Play("idol_dance_2");
                }
                if (random_dance == 2)
                {
                    GetComponent<Animator>().Play("idol_dance_3");
                }
            }
            if (transform.parent.name == "me_reco_parent")
            {
                PlusVocalSpd = shop_controll.vocalS_lv;

                GetComponent<Animator>().speed = 1 + PlusVocalSpd / 100;
                GetComponent<Animator>().Play("idol_sing");
            }
            // Every other parent kind plays the default training clip. The four blocks below then
            // change only its speed, each adding a fixed extra percent of 10, 20, 30 or 40.
            if (transform.parent.name != "me_reco_parent" && transform.parent.name != "me_prac_parent")
            {

                GetComponent<Animator>().Play("defalt_trainAnim");

            }
            if (thisparent.name == "me_vera_parent")
            {
                // Example: enterS_lv 5 gives 15, so the speed is 1.15.
                PlusVeraSpd = shop_controll.enterS_lv + 10;
                GetComponent<Animator>().speed = 1 + PlusVeraSpd / 100;
            }
            if (thisparent.name == "me_act_parent")
            {
                PlusActSpd = shop_controll.actingS_lv + 20;
                GetComponent<Animator>().speed = 1 + PlusActSpd / 100;
            }
            if (thisparent.name == "me_write_parent")
            {
                PlusWriteSpd = shop_controll.lyrS_lv + 30;
                GetComponent<Animator>().speed = 1 + PlusWriteSpd / 100;
            }
            if (thisparent.name == "me_comp_parent")
            {
                PlusCompSpd = shop_controll.comS_lv + 40;
                GetComponent<Animator>().speed = 1 + PlusCompSpd / 100;
            }
        }
    }

    /// <summary>
    /// Caches the parent whose name selects the training kind. Later checks compare against this
    /// cached object, so reparenting after Start would not change them.
    /// </summary>
    public void SetParent()
    {
        thisparent = transform.parent.gameObject;
        TimeBar.transform.SetAsLastSibling();
    }

    /// <summary>
    /// Adds 1/((T - 0.3) * (1 - speed_buff_f)) per second, where T is the matching
    /// training_controll time. Example: T = 5.3 and a buff of 0.2 give 5 * 0.8 = 4, so the bar
    /// gains 0.25 per second and is full after 4 seconds. Time.deltaTime inside FixedUpdate is the
    /// fixed step, and Image clamps fillAmount to 1, so the bar stops growing once full. A parent
    /// with none of the six names leaves the bar unchanged.
    /// </summary>
    public void FixedUpdate()
    {
        if (thisparent.name == "me_prac_parent")
        {
            Time_bar.fillAmount += 1f / (training_controll.PracTrain_time - 0.3f - (training_controll.PracTrain_time - 0.3f) * schedule_controll.speed_buff_f) * Time.deltaTime;
        }
        if (thisparent.name == "me_reco_parent")
        {
            Time_bar.fillAmount += 1f / (training_controll.RecoTrain_time - 0.3f - (training_controll.RecoTrain_time - 0.3f) * schedule_controll.speed_buff_f) * Time.deltaTime;
        }
        if (thisparent.name == "me_vera_parent")
        {
            Time_bar.fillAmount += 1f / (training_controll.VeraTrain_time - 0.3f - (training_controll.VeraTrain_time - 0.3f) * schedule_controll.speed_buff_f) * Time.deltaTime;
        }
        if (thisparent.name == "me_act_parent")
        {
            Time_bar.fillAmount += 1f / (training_controll.ActTrain_time - 0.3f - (training_controll.ActTrain_time - 0.3f) * schedule_controll.speed_buff_f) * Time.deltaTime;
        }
        if (thisparent.name == "me_write_parent")
        {
            Time_bar.fillAmount += 1f / (training_controll.WriteTrain_time - 0.3f - (training_controll.WriteTrain_time - 0.3f) * schedule_controll.speed_buff_f) * Time.deltaTime;
        }
        if (thisparent.name == "me_comp_parent")
        {
            Time_bar.fillAmount += 1f / (training_controll.CompTrain_time - 0.3f - (training_controll.CompTrain_time - 0.3f) * schedule_controll.speed_buff_f) * Time.deltaTime;
        }
    }

    /// <summary>
    /// Loads the idol's appearance IDs, then builds head, clothes and leg sprites in that order. If
    /// Me_Idol_Name_N_i is below the group's NumofIdols_ count, a regular member is chosen through
    /// setIdolsinOffice.Idol_Numbers. If it equals the count, the group's special idol is chosen
    /// through this office's SpecialIdol_Numbers. In either case the numeric string is the
    /// PlayerPrefs key suffix and, after int.Parse, the index into the MainPlayerprefs basic
    /// tables.
    /// </summary>
    public void SetIdolCharacterImg()// Character - normal,special // Head - basic,new // Clothes - basic,new
    {
        int SpecialIdol_Numbers = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);

        if (Me_Idol_controll.Me_Idol_Name_N_i < SpecialIdol_Numbers)
        {
            HairID = PlayerPrefs.GetString("IdolHair" + setIdolsinOffice.Idol_Numbers[Me_Idol_controll.Me_Idol_Name_N_i]);
            CloID = PlayerPrefs.GetString("IdolClo" + setIdolsinOffice.Idol_Numbers[Me_Idol_controll.Me_Idol_Name_N_i]);

            SpHairID = PlayerPrefs.GetString("IdolSpHair" + setIdolsinOffice.Idol_Numbers[Me_Idol_controll.Me_Idol_Name_N_i], null);
            SpCloID = PlayerPrefs.GetString("IdolSpClo" + setIdolsinOffice.Idol_Numbers[Me_Idol_controll.Me_Idol_Name_N_i], null);

            BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(setIdolsinOffice.Idol_Numbers[Me_Idol_controll.Me_Idol_Name_N_i])];
            BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(setIdolsinOffice.Idol_Numbers[Me_Idol_controll.Me_Idol_Name_N_i])];

            NewHairID = PlayerPrefs.GetString("NewHair" + setIdolsinOffice.Idol_Numbers[Me_Idol_controll.Me_Idol_Name_N_i]);
            NewCloID = PlayerPrefs.GetString("NewClo" + setIdolsinOffice.Idol_Numbers[Me_Idol_controll.Me_Idol_Name_N_i]);

        }
        else if (Me_Idol_controll.Me_Idol_Name_N_i == SpecialIdol_Numbers)
        {
            HairID = PlayerPrefs.GetString("IdolHair" + _setIdolsinOffice.SpecialIdol_Numbers);
            CloID = PlayerPrefs.GetString("IdolClo" + _setIdolsinOffice.SpecialIdol_Numbers);

            SpHairID = PlayerPrefs.GetString("IdolSpHair" + _setIdolsinOffice.SpecialIdol_Numbers, null);
            SpCloID = PlayerPrefs.GetString("IdolSpClo" + _setIdolsinOffice.SpecialIdol_Numbers, null);

            BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(_setIdolsinOffice.SpecialIdol_Numbers)];
            BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(_setIdolsinOffice.SpecialIdol_Numbers)];

            NewHairID = PlayerPrefs.GetString("NewHair" + _setIdolsinOffice.SpecialIdol_Numbers);
            NewCloID = PlayerPrefs.GetString("NewClo" + _setIdolsinOffice.SpecialIdol_Numbers);
        }

        SetHead();
        SetClo();
        SetLegImage();
    }

    /// <summary>
    /// Chooses a facing from the parent and office, then loads the chosen sprites. Head_Front runs
    /// first as the default, so parents and offices not listed below stay front-facing. Example:
    /// me_vera_parent in office 2 with Vera_N 3 ends on Head_Back, and with Vera_N 1 it stays
    /// front. me_write_parent faces back from office 3 upward, and me_comp_parent always faces
    /// sideways.
    /// </summary>
    public void SetHead()
    {
        Head_Front();

        if (thisparent.name == "me_vera_parent")
        {
            if (office_controll.Office_N == 2)
            {
                if (office_controll.Vera_N != 1)
                {
                    Head_Back();
                }
                else
                {
                    Head_Front();
                }
            }
            if (office_controll.Office_N == 3)
            {
                Head_Back();
            }
            if (office_controll.Office_N == 4)
            {
                if (office_controll.Vera_N == 1)
                {
                    Head_Back();
                }
                else
                {
                    Head_Front();
                }
            }
            if (office_controll.Office_N == 5)
            {
                Head_Front();
            }
        }

        if (thisparent.name == "me_write_parent")
        {
            if (office_controll.Office_N >= 3)
            {
                Head_Back();
            }
        }

        // Acting uses the same cases as SetClo's acting branch, so head and clothes face the same
        // way: in office 2 front only when Act_N is 1, side in offices 3 and 4, front in office 5.
        if (thisparent.name == "me_act_parent")
        {
            if (office_controll.Office_N == 2)
            {
                if(office_controll.Act_N == 1)
                {
                    Head_Front();
                }
                else
                {
                    Head_Side();
                }
            }
            if (office_controll.Office_N == 3 || office_controll.Office_N == 4)
            {
                Head_Side();
            }
            if (office_controll.Office_N == 5)
            {
                Head_Front();
            }
        }

        if (thisparent.name == "me_comp_parent")
        {
            Head_Side();
        }

        me_head.sprite = Resources.Load<Sprite>(HeadImgRoute);
        SpHair.sprite = Resources.Load<Sprite>(SpHeadImgRoute);
    }

    /// <summary>
    /// Follows the same scheme as SetHead, but for clothes. Clothes face front by default and
    /// sideways for acting in offices 3 and 4, for acting in office 2 unless Act_N is 1, and always
    /// for composing.
    /// </summary>
    public void SetClo()
    {
        Clothes_Front();

        if (thisparent.name == "me_act_parent")
        {
            if (office_controll.Office_N == 2)
            {
                if (office_controll.Act_N == 1)
                {
                    Clothes_Front();
                }
                else
                {
                    Clothes_Side();
                }
            }
            if (office_controll.Office_N == 3 || office_controll.Office_N == 4)
            {
                Clothes_Side();
            }
            if (office_controll.Office_N == 5)
            {
                Clothes_Front();
            }
        }

        if (thisparent.name == "me_comp_parent")
        {
            Clothes_Side();
        }

        me_clo.sprite = Resources.Load<Sprite>(CloImgRoute);

        // Sc_co_0 is the only animated clothes overlay, and its Animator controller is loaded
        // again here after the Clothes_* helper has set it. Other overlays load the sprite path
        // the helper built, and with no overlay the transparent path is loaded.
        if (SpCloID.Length > 0)
        {
            if (SpCloID == "Sc_co_0")
            {
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + SpCloID);
            }
            else
            {
                SpClo.sprite = Resources.Load<Sprite>(SpCloImgRoute);
            }
        }
        else
        {
            SpClo.sprite = Resources.Load<Sprite>(SpCloImgRoute);
        }
    }

    /// <summary>
    /// For the base hair, front uses suffix _b, back _d and side _a; the overlay uses the same
    /// suffixes except side, which uses _c. Sh_co_3 and Sh_p_3 are animated overlays: they switch
    /// the SpHair Animator on and load a controller named after the ID instead of setting a path.
    /// </summary>
    public void Head_Front()
    {
        if (BasicHairID == HairID)
        {
            HeadImgRoute = "Character/Trains/Train_hair/" + BasicHairID + "_b";
        }
        else
        {
            HeadImgRoute = "Character/Idols/Idol_Hair/" + NewHairID + "_b";
        }

        if (SpHairID.Length > 0)
        {
            if (SpHairID == "Sh_co_3" || SpHairID == "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + SpHairID);
            }
            if (SpHairID != "Sh_co_3" && SpHairID != "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHeadImgRoute = "Character/Idols/Sp_Hair/" + SpHairID + "_b";
            }
        }
        else
        {
            SpHeadImgRoute = "Character/Transperant";
        }
    }

    public void Head_Back()
    {
        if (BasicHairID == HairID)
        {
            HeadImgRoute = "Character/Trains/Train_hair/" + BasicHairID + "_d";
        }
        else
        {
            HeadImgRoute = "Character/Idols/Idol_Hair/" + NewHairID + "_d";
        }

        if (SpHairID.Length > 0)
        {
            if (SpHairID == "Sh_co_3" || SpHairID == "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + SpHairID);
            }
            if (SpHairID != "Sh_co_3" && SpHairID != "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHeadImgRoute = "Character/Idols/Sp_Hair/" + SpHairID + "_d";
            }
        }
        else
        {
            SpHeadImgRoute = "Character/Transperant";
        }
    }

    public void Head_Side()
    {
        if (BasicHairID == HairID)
        {
            HeadImgRoute = "Character/Trains/Train_hair/" + BasicHairID + "_a";
        }
        else
        {
            HeadImgRoute = "Character/Idols/Idol_Hair/" + NewHairID + "_a";
        }

        if (SpHairID.Length > 0)
        {
            if (SpHairID == "Sh_co_3" || SpHairID == "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/"+ SpHairID);
            }
            if (SpHairID != "Sh_co_3" && SpHairID != "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHeadImgRoute = "Character/Idols/Sp_Hair/" + SpHairID + "_c";
            }
        }
        else
        {
            SpHair.GetComponent<Animator>().enabled = false;
            SpHeadImgRoute = "Character/Transperant";
        }
    }

    /// <summary>
    /// Front clothes use suffix _a and side clothes _b, while the legs use _d from the same set
    /// (see SetLegImage). Sc_co_0 gets an Animator controller. Other overlays turn the Animator off
    /// and take a path, and no overlay turns it off and uses the transparent sprite.
    /// </summary>
    public void Clothes_Front()
    {
        if (BasicCloID == CloID)
        {
            CloImgRoute = "Character/Trains/Train_clo/" + BasicCloID + "_a";
        }
        else
        {
            CloImgRoute = "Character/Idols/Idol_Clo/" + NewCloID + "_a";
        }

        if (SpCloID.Length > 0)
        {
            if (SpCloID == "Sc_co_0")
            {
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + SpCloID);
            }
            else
            {
                SpClo.GetComponent<Animator>().enabled = false;
                SpCloImgRoute = "Character/Idols/Sp_Clo/" + SpCloID + "_a";
            }
        }
        else
        {
            SpClo.GetComponent<Animator>().enabled = false;
            SpCloImgRoute = "Character/Transperant";
        }
    }

    public void Clothes_Side()
    {
        if (BasicCloID == CloID)
        {
            CloImgRoute = "Character/Trains/Train_clo/" + BasicCloID + "_b";
        }
        else
        {
            CloImgRoute = "Character/Idols/Idol_Clo/" + NewCloID + "_b";
        }

        if (SpCloID.Length > 0)
        {
            if(SpCloID == "Sc_co_0")
            {
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + SpCloID);
            }
            else
            {
                SpClo.GetComponent<Animator>().enabled = false;
                SpCloImgRoute = "Character/Idols/Sp_Clo/" + SpCloID + "_b";
            }    
        }
        else
        {
            SpClo.GetComponent<Animator>().enabled = false;
            SpCloImgRoute = "Character/Transperant";
        }
    }

    /// <summary>
    /// Both legs share one sprite and follow the same basic-versus-new rule as the clothes, so the
    /// outfit and the legs come from the same set.
    /// </summary>
    public void SetLegImage()
    {
        if (BasicCloID == CloID)
        {
            me_leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
            me_leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
        }
        else
        {
            me_leg1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
            me_leg2.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
        }
    }

    /// <summary>
    /// Hides clothes, arms and legs for poses where only the head shows. This applies to vera in
    /// offices 2 and 3 when Vera_N is not 1, vera in office 4 when Vera_N is 1, and writing in
    /// every office. The head object stays active.
    /// </summary>
    public void setMeExtraPose()
    {
        if (office_controll.Office_N == 2 || office_controll.Office_N == 3)
        {
            if(thisparent.name == "me_vera_parent")
            {
                if (office_controll.Vera_N != 1)
                {
                    OnlyHeadOn();
                }
            }
        }

        if (office_controll.Office_N == 4)
        {
            if (thisparent.name == "me_vera_parent")
            {
                if (office_controll.Vera_N == 1)
                {
                    OnlyHeadOn();
                }
            }
        }

        if (thisparent.name == "me_write_parent")
        {
            OnlyHeadOn();
        }
    }

    public void OnlyHeadOn()
    {
        me_clo_obj.SetActive(false);
        me_arm1_obj.SetActive(false);
        me_arm2_obj.SetActive(false);
        me_leg1_obj.SetActive(false);
        me_leg2_obj.SetActive(false);
    }
}
