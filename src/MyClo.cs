/*
 * Shows one clothing item in an inventory list and lets the player choose it for an idol. Start
 * takes the item number from the object's name, loads the item's four type values and clothing ID
 * from PlayerPrefs, and fills in the primary and secondary type rows. It also starts a looping
 * sprite animation and ticks Check when a member of the current group wears this item. Selecting
 * the item opens the idol selection panel of either the normal or the producing inventory, chosen
 * by the parent's name, and marks the idols already wearing this clothing ID.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MyClo : MonoBehaviour
{

    public Text Type_1;
    public Text Type_2;
    public Text Type_1_t;
    public Text Type_2_t;
    public GameObject CloImg;
    public GameObject Leg1;
    public GameObject Leg2;
    public GameObject Arm1;
    public GameObject Arm2;

    char sp = '/';
    string[] Clo_NameSp;

    /// <summary>
    /// Static and shared by every list entry. Each entry's Start overwrites it, which is why
    /// RealSelectClo recomputes it from this entry's name.
    /// </summary>
    public static string Clo_Numbers;
    private Inventory _Inventory;

    public GameObject Check;

    /// <summary>
    /// Static string copies of the four type values of the item last loaded or selected; SetData
    /// and RealSelectClo both overwrite them.
    /// </summary>
    public static string Clo_cool;
    public static string Clo_cute;
    public static string Clo_pretty;
    public static string Clo_sexy;

    string cool;
    string cute;
    string pretty;
    string sexy;

    string clo_ID;

    int NumofNowIdol;
    string MemberCloNum;

    private ProducingIdol_controll _ProducingIdol_controll;

    void Start()
    {
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        // The name needs at least three '/'-separated parts. A name 'Clo/x/17' gives Clo_Numbers
        // '17', which then keys every Clo_N_17_* pref. A name with fewer parts throws
        // IndexOutOfRangeException here.
        Clo_NameSp = (gameObject.name.Split(sp));
        Clo_Numbers = Clo_NameSp[2];

        FindImg();

    }

    public void FindImg()
    {

        // PlayerPrefs.GetString returns an empty string for a missing key, and int.Parse in
        // SetData throws FormatException on that.
        cool = PlayerPrefs.GetString("Clo_N_" + Clo_Numbers + "_cool");
        cute = PlayerPrefs.GetString("Clo_N_" + Clo_Numbers + "_cute");
        pretty = PlayerPrefs.GetString("Clo_N_" + Clo_Numbers + "_pretty");
        sexy = PlayerPrefs.GetString("Clo_N_" + Clo_Numbers + "_sexy");
        clo_ID = PlayerPrefs.GetString("Clo_N_" + Clo_Numbers + "_CloID");

        SetData();
        SetCheck();
    }

    public void SetCheck()
    {
        Check.SetActive(false);

        // Scans the saved member numbers of the current group and stops at the first member whose
        // saved IdolClo equals this item's ID. Check stays hidden when no member matches or the
        // count is 0.
        int N77 = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        for (int i = 0; i < N77; i++)
        {
            string N88 = PlayerPrefs.GetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + i);
            string xxx = PlayerPrefs.GetString("IdolClo" + N88);
            if (xxx == clo_ID)
            {
                Check.SetActive(true);
                return;
            }
        }
    }

    public void SetData()
    {
        MakeAnim_0();

        Clo_cool = cool;
        Clo_cute = cute;
        Clo_pretty = pretty;
        Clo_sexy = sexy;

        Leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + clo_ID + "_d");
        Leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + clo_ID + "_d");

        // The codes 'co', 'ct', 'p' and 's' pick Cool, Cute, Pretty or Sexy for the first row. The
        // other three values are tested in a fixed order, and each non-zero one overwrites
        // Inventory.SecondType and Type_2_t, so the last non-zero value wins. For example,
        // FirstType 'co' with cute '0', pretty '120' and sexy '40' shows Sexy 40. If all three are
        // '0', both keep their earlier values.
        if (Inventory.FirstType == "co")
        {
            Type_1.text = LanguageNative.instance.GetText("Cool");
            // The {0:n0} format adds group separators from the current culture; 12345 becomes
            // 12,345 in an English culture.
            Type_1_t.text = string.Format("{0:n0}", int.Parse(cool));

            if (cute != "0")
            {
                Inventory.SecondType = "Cute";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(cute));
            }

            if (pretty != "0")
            {
                Inventory.SecondType = "Pretty";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(pretty));
            }

            if (sexy != "0")
            {
                Inventory.SecondType = "Sexy";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(sexy));
            }
            Type_2.text = LanguageNative.instance.GetText(Inventory.SecondType);
        }

        if (Inventory.FirstType == "ct")
        {
            Type_1.text = LanguageNative.instance.GetText("Cute");
            Type_1_t.text = string.Format("{0:n0}", int.Parse(cute));

            if (cool != "0")
            {
                Inventory.SecondType = "Cool";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(cool));
            }

            if (pretty != "0")
            {
                Inventory.SecondType = "Pretty";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(pretty));
            }

            if (sexy != "0")
            {
                Inventory.SecondType = "Sexy";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(sexy));
            }
            Type_2.text = LanguageNative.instance.GetText(Inventory.SecondType);
        }

        if (Inventory.FirstType == "p")
        {
            Type_1.text = LanguageNative.instance.GetText("Pretty");
            Type_1_t.text = string.Format("{0:n0}", int.Parse(pretty));

            if (cute != "0")
            {
                Inventory.SecondType = "Cute";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(cute));
            }

            if (cool != "0")
            {
                Inventory.SecondType = "Cool";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(cool));
            }

            if (sexy != "0")
            {
                Inventory.SecondType = "Sexy";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(sexy));
            }
            Type_2.text = LanguageNative.instance.GetText(Inventory.SecondType);
        }

        if (Inventory.FirstType == "s")
        {
            Type_1.text = LanguageNative.instance.GetText("Sexy");
            Type_1_t.text = string.Format("{0:n0}", int.Parse(sexy));

            if (cute != "0")
            {
                Inventory.SecondType = "Cute";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(cute));
            }

            if (pretty != "0")
            {
                Inventory.SecondType = "Pretty";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(pretty));
            }

            if (cool != "0")
            {
                Inventory.SecondType = "Cool";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(cool));
            }
            Type_2.text = LanguageNative.instance.GetText(Inventory.SecondType);
        }

    }

    /// <summary>
    /// Four steps of 0.5 s each, 2 s per cycle: sprite a facing front, b turning right, c facing
    /// front, b turning left, then back to the start. Invoke finds each next step by its method
    /// name, so renaming any of the four methods breaks the chain.
    /// </summary>
    public void MakeAnim_0()
    {
        CloImg.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + clo_ID + "_a");
        GetComponent<Animator>().Play("Front");
        Invoke("MakeAnim_1", 0.5f);
    }

    public void MakeAnim_1()
    {
        CloImg.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + clo_ID + "_b");
        GetComponent<Animator>().Play("Right");
        Invoke("MakeAnim_2", 0.5f);
    }

    public void MakeAnim_2()
    {
        CloImg.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + clo_ID + "_c");
        GetComponent<Animator>().Play("Front");
        Invoke("MakeAnim_3", 0.5f);
    }

    public void MakeAnim_3()
    {
        CloImg.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + clo_ID + "_b");
        GetComponent<Animator>().Play("Left");
        Invoke("MakeAnim_0", 0.5f);
    }

    /// <summary>
    /// In tutorial 0 a click works only at step 56 while Inventory.TutorialClo is false, and it
    /// moves the tutorial arrow first. Outside tutorial 0 every click goes straight to
    /// RealSelectClo.
    /// </summary>
    public void SelectClo()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (Tutorial_controll.Tutorial_N == 0)
        {
            if (Inventory.TutorialClo == false && TUTORIAL.Tuto_Step_N == 56)
            {
                TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-603, 166, 0);
                RealSelectClo();
            }
        }

        if (Tutorial_controll.Tutorial_N != 0)
        {
            RealSelectClo();
        }

    }

    public void RealSelectClo()
    {
        Main_controll.GameOBJ_name = "Inven_SelectIdol_panel";

        // Reloads this entry's number and values, because another entry's Start may have
        // overwritten the static Clo_Numbers.
        Clo_Numbers = Clo_NameSp[2];
        cool = PlayerPrefs.GetString("Clo_N_" + Clo_Numbers + "_cool");
        cute = PlayerPrefs.GetString("Clo_N_" + Clo_Numbers + "_cute");
        pretty = PlayerPrefs.GetString("Clo_N_" + Clo_Numbers + "_pretty");
        sexy = PlayerPrefs.GetString("Clo_N_" + Clo_Numbers + "_sexy");
        clo_ID = PlayerPrefs.GetString("Clo_N_" + Clo_Numbers + "_CloID");


        Clo_cool = cool;
        Clo_cute = cute;
        Clo_pretty = pretty;
        Clo_sexy = sexy;

        Inventory_member.AlreadyWearClo = false;

        int Numof_Idol = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);

        // The parent's name picks the inventory. 'Parent' uses INVENTORY(Clone) and the group's
        // idol count; 'proParent' uses proINVENTORY, the PRODUCING controller and NumofProduce.
        // Only these two names are handled.
        if (gameObject.transform.parent.name == "Parent")
        {
            _Inventory = GameObject.Find("INVENTORY(Clone)").GetComponent<Inventory>();
            Main_controll.GameOBJ_name = "Inven_SelectIdol_panel";

            NumofNowIdol = Numof_Idol;
        }
        if (gameObject.transform.parent.name == "proParent")
        {
            _Inventory = GameObject.Find("proINVENTORY").GetComponent<Inventory>();
            Main_controll.GameOBJ_name = "pro_Inven_SelectIdol_panel";
            _ProducingIdol_controll = GameObject.Find("PRODUCING(Clone)").GetComponent<ProducingIdol_controll>();

            NumofNowIdol = ProducingIdol_controll.NumofProduce;
        }


        _Inventory.Inven_SelectIdol_Panel.SetActive(true);
        _Inventory.SetResetBtnText();

        Inventory.SelectedClo_ID = clo_ID;


        // Walks the first NumofNowIdol slots. Idol_Numbers or ProduceIdolNumbers, and InvenIdols,
        // must each hold at least that many entries.
        for (int i = 0; i < NumofNowIdol; i++)
        {
            if (gameObject.transform.parent.name == "Parent")
            {
                MemberCloNum = PlayerPrefs.GetString("IdolClo" + setIdolsinOffice.Idol_Numbers[i]);
            }

            if (gameObject.transform.parent.name == "proParent")
            {
                MemberCloNum = PlayerPrefs.GetString("IdolClo" + _ProducingIdol_controll.ProduceIdolNumbers[i]);
            }

            // A slot whose idol wears this item gets check sprite 1 and the red line, and its
            // index is appended as text to WearingCloIdolN, which is not cleared here. Every other
            // slot is reset through BasicCheckBox.
            if (clo_ID == MemberCloNum)
            {
                _Inventory.InvenIdols[i].GetComponent<Inventory_member>().Check.sprite = _Inventory.InvenIdols[i].GetComponent<Inventory_member>().Check_sp[1];
                _Inventory.InvenIdols[i].GetComponent<Inventory_member>().RedLine.SetActive(true);

                Inventory_member.AlreadyWearClo = true;


                DebugExtension.DebugLog("WearingCloIdolN" + i);
                Inventory.WearingCloIdolN.Add((i).ToString());
            }
            else
            {
                _Inventory.InvenIdols[i].GetComponent<Inventory_member>().BasicCheckBox();
            }
        }

    }

}
