/*
 * Handles the six training buttons shown for an idol picked in an office or home screen. Each
 * handler reads the idol's HP from PlayerPrefs; when it is above zero and that training type is
 * not already running, it spawns a player figure from Resources under a named parent, records the
 * idol key on training_controll, starts that training, then closes the selection UI and destroys
 * this button object. When HP is zero or less, the button is disabled, re-enabled 1.2 seconds
 * later through Invoke by method name, and Main_controll shows its not-enough-HP notice. The
 * static *_Btn_b flags are shared by every instance and only ever set to true here. Start must run
 * before any handler, since the handlers use the two controllers it caches.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Train_Btn : MonoBehaviour
{
    GameObject me_train_parent;//me인형들을 넣을 부모
    /// <summary>
    /// Prefab asset loaded straight from Resources, kept only as a template whose localPosition and
    /// localScale are copied onto the spawned figure.
    /// </summary>
    GameObject me_train_r;
    GameObject me_train;//me인형
    /// <summary>
    /// One flag per training type, static so that every Train_Btn instance sees it; a true value
    /// makes the matching handler skip spawning and starting, so repeated clicks cannot create a
    /// second figure for the same type.
    /// </summary>
    public static bool Prac_Btn_b;
    public static bool Reco_Btn_b;
    public static bool Vera_Btn_b;
    public static bool Act_Btn_b;
    public static bool Write_Btn_b;
    public static bool Comp_Btn_b;

    Main_controll _Main_controll;
    training_controll _training_controll;

    /// <summary>
    /// HP last read from PlayerPrefs for the selected idol; a missing key reads as 0 and so counts
    /// as no HP.
    /// </summary>
    float Selected_Idol_HP;

    /// <summary>
    /// Idol group whose children get their arrows hidden in TrainBtnSelected; if neither screen is
    /// found there, it keeps its earlier value, which is null on a new instance.
    /// </summary>
    GameObject ParentObj;


    void Start()
    {
        // OFFICE_OBj is a static reference and must already be assigned when this Start runs.
        _training_controll = Main_controll.OFFICE_OBj.GetComponent<training_controll>();
        _Main_controll = GameObject.Find("Main_panel").GetComponent<Main_controll>();
    }
    public void Prac_Btn()
    {
        // During tutorial 0, practice only works at step 107, where it advances the tutorial and
        // runs the practice flow without any HP check; at any other step of tutorial 0 the click
        // does nothing.
        if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 107)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();

            if (Prac_Btn_b == false)
            {
                // The key joins the idol name index and subscript with a slash, e.g. index 3 and
                // subscript "A" give "3/A"; the same key names the spawned figure and is used by
                // TrainBtnSelected to find the idol's popup.
                training_controll.prac_Idol_N = Me_Idol_controll.Me_Idol_Name_N_i + "/" + Select_IdolInOffice.Seleced_Idol_name_subs;

                // Loading the prefab separately keeps its local values: after SetParent keeps
                // world position, the copy's local values change, so the template's localPosition
                // and localScale are copied back to place the figure at the prefab's offset inside
                // the parent.
                me_train_r = (GameObject)Resources.Load("Character/Teachers/Me_Class_AI");
                me_train = (GameObject)Instantiate(Resources.Load("Character/Teachers/Me_Class_AI"));//me인형을 생성한다
                me_train.name = "Me_Class_AI_Prac/" + training_controll.prac_Idol_N;
                me_train_parent = GameObject.Find("me_prac_parent");
                me_train.transform.SetParent(me_train_parent.transform);//me 인형을 parent밑으로 넣는다
                me_train.transform.localPosition = me_train_r.transform.localPosition;
                me_train.transform.localScale = me_train_r.transform.localScale;


                // Set before PracTrain_Start so that practice counts as running by the time the
                // training starts.
                Prac_Btn_b = true;


                // The special idol list is copied from PlayerPrefs on every start; a missing key
                // yields an empty string.
                training_controll.Train_SpecialIdol_N = PlayerPrefs.GetString("SpecialIdol_Numbers");

                _training_controll.PracTrain_Start();



                // Must stay last, because TrainBtnSelected ends by destroying this object.
                TrainBtnSelected();
            }
        }

        // Outside tutorial 0 the normal HP-checked practice path runs.
        if (Tutorial_controll.Tutorial_N != 0)
        {
            RealPrac_Btn();
        }
    }
    public void RealPrac_Btn()
    {
        // The HP key uses the idol's name number, while the training key uses its subscript.
        Selected_Idol_HP = PlayerPrefs.GetFloat("Me_Idol_HP_" + Select_IdolInOffice.Seleced_Idol_name_N);
        if (Selected_Idol_HP > 0)
        {
            if (Prac_Btn_b == false)
            {
                training_controll.prac_Idol_N = Me_Idol_controll.Me_Idol_Name_N_i + "/" + Select_IdolInOffice.Seleced_Idol_name_subs;

                me_train_r = (GameObject)Resources.Load("Character/Teachers/Me_Class_AI");
                me_train = (GameObject)Instantiate(Resources.Load("Character/Teachers/Me_Class_AI"));//me인형을 생성한다
                me_train.name = "Me_Class_AI_Prac/" + training_controll.prac_Idol_N;
                me_train_parent = GameObject.Find("me_prac_parent");
                me_train.transform.SetParent(me_train_parent.transform);//me 인형을 parent밑으로 넣는다
                me_train.transform.localPosition = me_train_r.transform.localPosition;
                me_train.transform.localScale = me_train_r.transform.localScale;


                Prac_Btn_b = true;

                training_controll.Train_SpecialIdol_N = PlayerPrefs.GetString("SpecialIdol_Numbers");

                _training_controll.PracTrain_Start();


                TrainBtnSelected();
            }
        }
        else
        {
            // Only the practice path plays this notice sound before the HP message.
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
            // The button is found by name with the office number, e.g. Office_N 2 gives
            // "Prac_Btn_2"; disabling it stops repeat clicks while the notice shows.
            GameObject.Find("Prac_Btn_" + office_controll.Office_N).GetComponent<Button>().interactable =
            false;
            // Invoke calls by method name, so renaming SetPracTrue stops the button from being
            // re-enabled without any compile error.
            Invoke("SetPracTrue", 1.2f);
            _Main_controll.NotEnoughHP();
        }


    }
    /// <summary>
    /// Office_N is read when the delayed call fires, not when it was scheduled.
    /// </summary>
    public void SetPracTrue()
    {
        GameObject.Find("Prac_Btn_" + office_controll.Office_N).GetComponent<Button>().interactable = true;
    }
    public void SetRecoTrue()
    {
        GameObject.Find("Reco_Btn_" + office_controll.Office_N).GetComponent<Button>().interactable = true;
    }
    public void SetVeraTrue()
    {
        GameObject.Find("Vera_Btn_" + office_controll.Office_N).GetComponent<Button>().interactable = true;
    }
    public void SetActTrue()
    {
        GameObject.Find("Act_Btn_" + office_controll.Office_N).GetComponent<Button>().interactable = true;
    }
    public void SetWriteTrue()
    {
        GameObject.Find("Write_Btn_" + office_controll.Office_N).GetComponent<Button>().interactable = true;
    }
    public void SetCompTrue()
    {
        GameObject.Find("Comp_Btn_" + office_controll.Office_N).GetComponent<Button>().interactable = true;
    }

    /// <summary>
    /// Recording does nothing at all while Tutorial_N is 0, and its HP failure path plays no sound.
    /// </summary>
    public void Reco_Btn()//boxrecording 레코딩 버튼
    {

        if (Tutorial_controll.Tutorial_N != 0)
        {

            Selected_Idol_HP = PlayerPrefs.GetFloat("Me_Idol_HP_" + Select_IdolInOffice.Seleced_Idol_name_N);
            if (Selected_Idol_HP > 0)
            {
                if (Reco_Btn_b == false)
                {
                    training_controll.reco_Idol_N = Me_Idol_controll.Me_Idol_Name_N_i + "/" + Select_IdolInOffice.Seleced_Idol_name_subs;

                    me_train_r = (GameObject)Resources.Load("Character/Teachers/Me_Class_AI");
                    me_train = (GameObject)Instantiate(Resources.Load("Character/Teachers/Me_Class_AI"));//me인형을 생성한다
                    me_train.name = "Me_Class_AI_Reco/" + training_controll.reco_Idol_N;
                    me_train_parent = GameObject.Find("me_reco_parent");
                    me_train.transform.SetParent(me_train_parent.transform);//me 인형을 parent밑으로 넣는다
                    me_train.transform.localPosition = me_train_r.transform.localPosition;
                    me_train.transform.localScale = me_train_r.transform.localScale;


                    Reco_Btn_b = true;

                    training_controll.Train_SpecialIdol_N = PlayerPrefs.GetString("SpecialIdol_Numbers");

                    _training_controll.RecoTrain_Start();


                    TrainBtnSelected();


                }

            }
            else
            {
                GameObject.Find("Reco_Btn_" + office_controll.Office_N).GetComponent<Button>().interactable =
                    false;
                Invoke("SetRecoTrue", 1.2f);
                _Main_controll.NotEnoughHP();
            }

        }
    }
    /// <summary>
    /// Unlike practice and recording, this handler has no tutorial check.
    /// </summary>
    public void Vera_Btn()
    {

        Selected_Idol_HP = PlayerPrefs.GetFloat("Me_Idol_HP_" + Select_IdolInOffice.Seleced_Idol_name_N);
        if (Selected_Idol_HP > 0)
        {
            if (Vera_Btn_b == false)
            {
                training_controll.vera_Idol_N = Me_Idol_controll.Me_Idol_Name_N_i + "/" + Select_IdolInOffice.Seleced_Idol_name_subs;

                me_train_r = (GameObject)Resources.Load("Character/Teachers/Me_Class_AI");
                me_train = (GameObject)Instantiate(Resources.Load("Character/Teachers/Me_Class_AI"));//me인형을 생성한다
                me_train.name = "Me_Class_AI_Vera/" + training_controll.vera_Idol_N;
                me_train_parent = GameObject.Find("me_vera_parent");
                me_train.transform.SetParent(me_train_parent.transform);//me 인형을 parent밑으로 넣는다
                me_train.transform.localPosition = me_train_r.transform.localPosition;
                me_train.transform.localScale = me_train_r.transform.localScale;


                Vera_Btn_b = true;


                training_controll.Train_SpecialIdol_N = PlayerPrefs.GetString("SpecialIdol_Numbers");

                _training_controll.VeraTrain_Start();


                TrainBtnSelected();
            }

        }
        else
        {
            GameObject.Find("Vera_Btn_" + office_controll.Office_N).GetComponent<Button>().interactable =
            false;
            Invoke("SetVeraTrue", 1.2f);
            _Main_controll.NotEnoughHP();
        }

    }


    public void Act_Btn()
    {

        Selected_Idol_HP = PlayerPrefs.GetFloat("Me_Idol_HP_" + Select_IdolInOffice.Seleced_Idol_name_N);
        if (Selected_Idol_HP > 0)
        {
            if (Act_Btn_b == false)
            {
                training_controll.act_Idol_N = Me_Idol_controll.Me_Idol_Name_N_i + "/" + Select_IdolInOffice.Seleced_Idol_name_subs;

                // The figure depends on the office: office 2 uses the standing figure when Act_N
                // is 1 and the sitting one otherwise, offices 3 and 4 use the sitting figure, and
                // office 5 the standing one.
                if (office_controll.Office_N == 2)
                {
                    if (office_controll.Act_N == 1)
                    {
                        me_train_r = (GameObject)Resources.Load("Character/Teachers/Me_Class_AI");
                        me_train = (GameObject)Instantiate(Resources.Load("Character/Teachers/Me_Class_AI"));//me인형을 생성한다
                    }
                    else
                    {
                        me_train_r = (GameObject)Resources.Load("Character/Teachers/Me_Class_AI_sit");
                        me_train = (GameObject)Instantiate(Resources.Load("Character/Teachers/Me_Class_AI_sit"));//me(자리에앉아있는) 인형을 생성한다
                    }
                }
                if (office_controll.Office_N == 3 || office_controll.Office_N == 4)
                {
                    me_train_r = (GameObject)Resources.Load("Character/Teachers/Me_Class_AI_sit");
                    me_train = (GameObject)Instantiate(Resources.Load("Character/Teachers/Me_Class_AI_sit"));//me(자리에앉아있는) 인형을 생성한다
                }
                if (office_controll.Office_N == 5)
                {
                    me_train_r = (GameObject)Resources.Load("Character/Teachers/Me_Class_AI");
                    me_train = (GameObject)Instantiate(Resources.Load("Character/Teachers/Me_Class_AI"));//me인형을 생성한다
                }

                // For an office number outside 2 to 5, me_train still holds whatever the field
                // held before.
                me_train.name = "Me_Class_AI_Act/" + training_controll.act_Idol_N;
                me_train_parent = GameObject.Find("me_act_parent");
                me_train.transform.SetParent(me_train_parent.transform);//me 인형을 parent밑으로 넣는다
                me_train.transform.localPosition = me_train_r.transform.localPosition;
                me_train.transform.localScale = me_train_r.transform.localScale;


                Act_Btn_b = true;


                training_controll.Train_SpecialIdol_N = PlayerPrefs.GetString("SpecialIdol_Numbers");

                _training_controll.ActTrain_Start();


                TrainBtnSelected();
            }
        }
        else
        {
            GameObject.Find("Act_Btn_" + office_controll.Office_N).GetComponent<Button>().interactable =
            false;
            Invoke("SetActTrue", 1.2f);
            _Main_controll.NotEnoughHP();
        }

    }

    public void Write_Btn()
    {

        Selected_Idol_HP = PlayerPrefs.GetFloat("Me_Idol_HP_" + Select_IdolInOffice.Seleced_Idol_name_N);
        if (Selected_Idol_HP > 0)
        {
            if (Write_Btn_b == false)
            {
                training_controll.write_Idol_N = Me_Idol_controll.Me_Idol_Name_N_i + "/" + Select_IdolInOffice.Seleced_Idol_name_subs;

                me_train_r = (GameObject)Resources.Load("Character/Teachers/Me_Class_AI");
                me_train = (GameObject)Instantiate(Resources.Load("Character/Teachers/Me_Class_AI"));//me인형을 생성한다
                me_train.name = "Me_Class_AI_Write/" + training_controll.write_Idol_N;
                me_train_parent = GameObject.Find("me_write_parent");
                me_train.transform.SetParent(me_train_parent.transform);//me 인형을 parent밑으로 넣는다
                me_train.transform.localPosition = me_train_r.transform.localPosition;
                me_train.transform.localScale = me_train_r.transform.localScale;


                Write_Btn_b = true;

                training_controll.Train_SpecialIdol_N = PlayerPrefs.GetString("SpecialIdol_Numbers");

                _training_controll.WriteTrain_Start();


                TrainBtnSelected();
            }
        }
        else
        {
            GameObject.Find("Write_Btn_" + office_controll.Office_N).GetComponent<Button>().interactable =
            false;
            Invoke("SetWriteTrue", 1.2f);
            _Main_controll.NotEnoughHP();
        }

    }
    public void Comp_Btn()
    {

        Selected_Idol_HP = PlayerPrefs.GetFloat("Me_Idol_HP_" + Select_IdolInOffice.Seleced_Idol_name_N);
        if (Selected_Idol_HP > 0)
        {
            if (Comp_Btn_b == false)
            {

                training_controll.comp_Idol_N = Me_Idol_controll.Me_Idol_Name_N_i + "/" + Select_IdolInOffice.Seleced_Idol_name_subs;

                // Composition always uses the sitting figure.
                me_train_r = (GameObject)Resources.Load("Character/Teachers/Me_Class_AI_sit");
                me_train = (GameObject)Instantiate(Resources.Load("Character/Teachers/Me_Class_AI_sit"));//me(자리에앉아있는) 인형을 생성한다
                me_train.name = "Me_Class_AI_Comp/" + training_controll.comp_Idol_N;
                me_train_parent = GameObject.Find("me_comp_parent");
                me_train.transform.SetParent(me_train_parent.transform);//me 인형을 parent밑으로 넣는다
                me_train.transform.localPosition = me_train_r.transform.localPosition;
                me_train.transform.localScale = me_train_r.transform.localScale;
                // Set after the position and scale copy, this turns the figure 180 degrees about Y
                // and replaces any rotation it had.
                me_train.transform.localRotation = Quaternion.Euler(0, 180, 0);


                Comp_Btn_b = true;


                training_controll.Train_SpecialIdol_N = PlayerPrefs.GetString("SpecialIdol_Numbers");

                _training_controll.CompTrain_Start();


                TrainBtnSelected();
            }
        }
        else
        {
            GameObject.Find("Comp_Btn_" + office_controll.Office_N).GetComponent<Button>().interactable =
            false;
            Invoke("SetCompTrue", 1.2f);
            _Main_controll.NotEnoughHP();
        }

    }
    /// <summary>
    /// Hides the icon on each teacher object that exists; GameObject.Find returns null for an
    /// absent one, which tests false, so missing teachers are skipped.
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

    public void TrainBtnSelected()
    {
        // Clears the flag that marks the idol as selected before the selection UI is torn down.
        Select_IdolInOffice.Me_Selected = false;

        // The office screen wins when active; otherwise the home screen's idol group is used if
        // its clone exists.
        if (Main_controll.OFFICE_OBj.activeInHierarchy)
        {
            ParentObj = GameObject.Find("Idols_grp");
        }
        else if (GameObject.Find("IDOLHOME(Clone)"))
        {
            ParentObj = GameObject.Find("HOMEIdols_grp");
        }

        // Every child except one named "PET" must carry Select_IdolInOffice, or GetComponent
        // returns null and the Arrow access throws.
        foreach (Transform child in ParentObj.transform)//오피스에 있는 아이돌들 화살표 비활성화
        {
            if (child.name != "PET")
                child.GetComponent<Select_IdolInOffice>().Arrow.SetActive(false);
        }
        SetFalseTeacherImg();//선생님 아이콘 비활성화

        // The popup name reuses the training key, e.g. "Me_Idol_AI_/3/A" for index 3 and subscript
        // "A".
        GameObject.Find("Me_Idol_AI_/" + Me_Idol_controll.Me_Idol_Name_N_i + "/" + Select_IdolInOffice.Seleced_Idol_name_subs).SetActive(false);//우측 상단 팝업창


        _Main_controll.SetFalseHPBtn();//hp창 비활성화

        // Unity carries out Destroy after the current update, so the steps above already ran on a
        // live object.
        DestroyBtns();//버튼들 제거

    }

    public void DestroyBtns()
    {
        // Removes the whole GameObject this component sits on, not just the component.
        Destroy(gameObject);
    }
}
