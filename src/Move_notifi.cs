/*
 * Drives the travel panel that moves the player between the office, the idol home and the city.
 * Start localizes the labels, locks the idol-home button below company level 10, and lays out the
 * buttons for the two places other than the current one. Each travel method records the new place
 * in the static NowPLACE and plays the click sound. It then builds or reactivates the destination,
 * destroys the other place objects it finds by clone name, and removes the panel. Leaving the
 * office for the city always force-quits running trainings through SetTraineeStop; leaving for the
 * idol home does so only while the office is still shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Move_notifi : MonoBehaviour
{
    public Text notifi_tex;
    public Text content_tex;
    public Text home_tx;
    public Text city_tex;
    public Text office_tex;
    public Text pre_1;
    public Text pre_2;
    public GameObject IDOLHOME_Btn;
    public GameObject CITY_Btn;
    public GameObject OFFICE_Btn;
    public GameObject pre_1_img;

    /// <summary>
    /// Static, so it outlives this panel and tells the next instance where the player is:
    /// GotoOffice sets 0, GotoIdolHome sets 1 and btn_city sets 2. Any other value matches no
    /// branch in Start and leaves all three buttons as the prefab has them.
    /// </summary>
    public static int NowPLACE;

    office_controll _office_controll;
    set_teacher _set_teacher;
    /// <summary>
    /// Company level needed for the idol-home button. The requirement label in Start writes 10 as
    /// literal text, so changing this value alone leaves the label showing 10.
    /// </summary>
    const int const_lv = 10;

    void Start()
    {
        // The language index is loaded first because every text_controll.data lookup below uses it
        // as its column.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        _office_controll = Main_controll.OFFICE_OBj.GetComponent<office_controll>();
        _set_teacher = Main_controll.OFFICE_OBj.GetComponent<set_teacher>();

        notifi_tex.text = string.Format("{0}", (string)text_controll.data[99][setting_controll.lang_int]);
        content_tex.text = string.Format("{0}", (string)text_controll.data[1396][setting_controll.lang_int]);
        home_tx.text = string.Format("{0}", (string)text_controll.data[771][setting_controll.lang_int]);
        city_tex.text = string.Format("{0}", (string)text_controll.data[1395][setting_controll.lang_int]);
        office_tex.text = string.Format("{0}", (string)text_controll.data[57][setting_controll.lang_int]);
        pre_1.text = string.Format("{0} {1}10", (string)text_controll.data[76][setting_controll.lang_int], LanguageNative.instance.GetText("lv"));
        pre_2.text = string.Format("{0}", (string)text_controll.data[772][setting_controll.lang_int]);

        // The static level is reloaded from prefs before the comparison. At level 9 the Button
        // component is disabled, the image is greyed to 159 and the lock image pre_1_img is shown;
        // at level 10 or more all three are reversed.
        Company_controll.Company_Lv = PlayerPrefs.GetInt("Company_Lv");
        if (Company_controll.Company_Lv >= const_lv)
        {
            IDOLHOME_Btn.GetComponent<Button>().enabled = true;
            IDOLHOME_Btn.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            pre_1_img.SetActive(false);
        }
        else
        {
            IDOLHOME_Btn.GetComponent<Button>().enabled = false;
            IDOLHOME_Btn.GetComponent<Image>().color = new Color32(159, 159, 159, 255);
            pre_1_img.SetActive(true);
        }

        // The button for the current place is hidden. The other two take the left slot (x -280)
        // and the right slot (x 253) at the same height. For example, in the city (2) the office
        // button goes left and idol home goes right.
        if (NowPLACE == 0)
        {
            IDOLHOME_Btn.SetActive(true);
            CITY_Btn.SetActive(true);
            OFFICE_Btn.SetActive(false);

            IDOLHOME_Btn.transform.localPosition = new Vector3(-280, -72, 0);
            CITY_Btn.transform.localPosition = new Vector3(253, -72, 0);
        }
        if (NowPLACE == 1)
        {
            IDOLHOME_Btn.SetActive(false);
            CITY_Btn.SetActive(true);
            OFFICE_Btn.SetActive(true);

            OFFICE_Btn.transform.localPosition = new Vector3(-280, -72, 0);
            CITY_Btn.transform.localPosition = new Vector3(253, -72, 0);
            
        }
        if (NowPLACE == 2)
        {
            IDOLHOME_Btn.SetActive(true);
            CITY_Btn.SetActive(false);
            OFFICE_Btn.SetActive(true);

            OFFICE_Btn.transform.localPosition = new Vector3(-280, -72, 0);
            IDOLHOME_Btn.transform.localPosition = new Vector3(253, -72, 0);
            
        }
    }

    public void ButtonSetting()
    {
    }

    /// <summary>
    /// Instantiates the IDOLHOME prefab under Office_Parent, then copies the prefab's own local
    /// position and scale. SetParent keeps the world placement, so without the copy the layout
    /// would differ.
    /// </summary>
    public void GotoIdolHome()
    {
        NowPLACE = 1;
        GameObject.Find("Main Camera").GetComponent<Camera>().backgroundColor = new Color32(255, 191, 15, 255);
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        GameObject G4 = (GameObject)Resources.Load("Prefab/IDOLHOME");
        GameObject G5 = (GameObject)Instantiate(Resources.Load("Prefab/IDOLHOME"));
        G5.transform.SetParent(GameObject.Find("Office_Parent").transform);
        G5.transform.localPosition = G4.transform.localPosition;
        G5.transform.localScale = G4.transform.localScale;

        // The office is hidden on the next line, so this activeInHierarchy check has to come
        // first.
        if (Main_controll.OFFICE_OBj.activeInHierarchy)
        {
            SetTraineeStop();
        }
        Main_controll.OFFICE_OBj.SetActive(false);

        // GameObject.Find only returns active objects, so an inactive CITY or CAFETERIA clone is
        // not found here and stays in the scene.
        if (GameObject.Find("CITY(Clone)"))
        {
            Destroy(GameObject.Find("CITY(Clone)").gameObject);
        }
        if (GameObject.Find("CAFETERIA(Clone)"))
        {
            Destroy(GameObject.Find("CAFETERIA(Clone)").gameObject);
        }

        Destroy(gameObject);

    }

    /// <summary>
    /// Shop levels are reloaded from prefs before the office is reactivated and rebuilt through the
    /// office_controll calls below.
    /// </summary>
    public void GotoOffice()
    {
        NowPLACE = 0;
        GameObject.Find("Main Camera").GetComponent<Camera>().backgroundColor = new Color32(255, 191, 15, 255);
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        shop_controll.officeS_lv = PlayerPrefs.GetInt("officeS_lv");
        shop_controll.vocalS_lv = PlayerPrefs.GetInt("vocalS_lv");
        shop_controll.danceS_lv = PlayerPrefs.GetInt("danceS_lv");
        shop_controll.enterS_lv = PlayerPrefs.GetInt("enterS_lv");
        shop_controll.actingS_lv = PlayerPrefs.GetInt("actingS_lv");
        shop_controll.lyrS_lv = PlayerPrefs.GetInt("lyrS_lv");


        Main_controll.OFFICE_OBj.SetActive(true);
        _office_controll.SetNewOfficeRooms();
        _office_controll.CheckOfficeLevel_From_Movenotifi();

        Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>().GetArray();

        shop_controll.OfficeUpgrade_offi_b = false;
        shop_controll.OfficeUpgrade_prac_b = false;
        shop_controll.OfficeUpgrade_vocal_b = false;
        shop_controll.OfficeUpgrade_vera_b = false;
        shop_controll.OfficeUpgrade_act_b = false;
        shop_controll.OfficeUpgrade_write_b = false;
        shop_controll.OfficeUpgrade_comp_b = false;

        // IDOLHOME gets SetPlayStop while it still exists; the same clone is destroyed further
        // down.
        if (GameObject.Find("IDOLHOME(Clone)"))
        {
            GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().SetPlayStop();
        }


        if (GameObject.Find("CITY(Clone)"))
        {
            Destroy(GameObject.Find("CITY(Clone)").gameObject);
        }

        Main_controll.OFFICE_OBj.GetComponent<office_controll>().office_scroll_check();


        if (GameObject.Find("IDOLHOME(Clone)"))
        {
            Destroy(GameObject.Find("IDOLHOME(Clone)").gameObject);
        }
        if (GameObject.Find("CAFETERIA(Clone)"))
        {
            Destroy(GameObject.Find("CAFETERIA(Clone)").gameObject);
        }
        // The teacher image is refreshed after the office setup, and only then does the panel
        // destroy itself.
        SetTeacherImage();
        Destroy(gameObject);

    }

    /// <summary>
    /// Static, so callers don't need a panel instance. It fetches set_teacher from the shared
    /// office object on every call and does not use the cached field.
    /// </summary>
    public static void SetTeacherImage()
    {
        set_teacher _set_teacher = Main_controll.OFFICE_OBj.GetComponent<set_teacher>();
        _set_teacher.SetTeacherImg();
    }

    /// <summary>
    /// Checks each training type's Train_Btn flag on its own. Where a flag is set, the matching
    /// IdolGroup force-quit flag is raised before training_controll's ForceQuit method for that
    /// type runs.
    /// </summary>
    public void SetTraineeStop()
    {

        if (Train_Btn.Prac_Btn_b)
        {
            IdolGroup.ForceQuit_Prac = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Prac();
        }
        if (Train_Btn.Reco_Btn_b)
        {
            IdolGroup.ForceQuit_Reco = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Reco();
        }
        if (Train_Btn.Vera_Btn_b)
        {
            IdolGroup.ForceQuit_Vera = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Vera();
        }
        if (Train_Btn.Act_Btn_b)
        {
            IdolGroup.ForceQuit_Act = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Act();
        }
        if (Train_Btn.Write_Btn_b)
        {
            IdolGroup.ForceQuit_Lyric = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Lyric();
        }
        if (Train_Btn.Comp_Btn_b)
        {
            IdolGroup.ForceQuit_Comp = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Comp();
        }

        // If the effect sound object exists, its clip is cleared so no training sound stays
        // assigned after leaving.
        if (GameObject.Find("Effect_sound"))
        {
            GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip = null;
        }
    }


    /// <summary>
    /// The CITY prefab goes under Main_panel instead of Office_Parent, and the camera gets a
    /// background colour different from the other two places.
    /// </summary>
    public void btn_city()
    {
        NowPLACE = 2;
        GameObject.Find("Main Camera").GetComponent<Camera>().backgroundColor = new Color32(85, 113, 236, 255);
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        GameObject G4 = (GameObject)Resources.Load("Prefab/CITY");
        GameObject G5 = (GameObject)Instantiate(Resources.Load("Prefab/CITY"));
        G5.transform.SetParent(GameObject.Find("Main_panel").transform);
        G5.transform.localPosition = G4.transform.localPosition;
        G5.transform.localScale = G4.transform.localScale;

        // Trainings are force-quit here without checking whether the office is active.
        SetTraineeStop();

        Main_controll.OFFICE_OBj.SetActive(false);

        if (GameObject.Find("IDOLHOME(Clone)"))
        {
            Destroy(GameObject.Find("IDOLHOME(Clone)").gameObject);
        }
        if (GameObject.Find("CAFETERIA(Clone)"))
        {
            Destroy(GameObject.Find("CAFETERIA(Clone)").gameObject);
        }

        Destroy(GameObject.Find("MOVE_NOTIFI(Clone)").gameObject);
    }


    /// <summary>
    /// Closes the panel without travelling, so NowPLACE keeps its value.
    /// </summary>
    public void _Exit()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Destroy(gameObject);
    }

}
