/*
 * Shows one special clothing item as an animated picture plus two localized stat labels, each with
 * a number. Start picks the item index either from the result search in FindData or from the shop
 * list named by the parent object. SetData_Basic shows the base stats, SetData shows the
 * stored-minus-base differences, and SetPlusData shows the stored totals. On the "Product" object
 * SetData runs 4 seconds after SetData_Basic, and on "NewResult" SetPlusData runs 2 seconds after
 * SetData. The display methods share clo_num, clo_ID, the four stat fields and Type_list, and each
 * one overwrites them. Each display method also starts a 0.5-second Invoke chain that swaps
 * sprites and loops with no exit condition.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Product_SpClo : MonoBehaviour
{
    public Image CloImg;
    public Text Type_1;
    public Text Type_2;
    public Text Type_1_t;
    public Text Type_2_t;
    /// <summary>
    /// Pieces of the parent object's name split on '/'; only the third piece is read, so the name
    /// needs at least three parts.
    /// </summary>
    string[] Name;
    /// <summary>
    /// Raw PlayerPrefs strings for the four stats, read by SetData and SetPlusData and parsed with
    /// int.Parse, which throws on an empty or non-numeric value.
    /// </summary>
    string cool;
    string cute;
    string pretty;
    string sexy;
    /// <summary>
    /// Resource name of the item, read from PlayerPrefs. It builds the sprite paths, and "Sc_co_0"
    /// switches to the Animator-driven display.
    /// </summary>
    string clo_ID;
    /// <summary>
    /// Item index into the MainPlayerprefs.BSAD_* arrays and into the "SClo_N_{clo_num}_..."
    /// PlayerPrefs keys.
    /// </summary>
    int clo_num;
    /// <summary>
    /// Localization key for the second label, set to the last non-zero stat in the order each block
    /// checks them.
    /// </summary>
    string SecondType;
    /// <summary>
    /// The four stat fields hold base values, differences or totals, depending on which display
    /// method ran last.
    /// </summary>
    int cool_i;
    int cute_i;
    int pretty_i;
    int sexy_i;
    public Image Body;
    /// <summary>
    /// Scratch list for the four stat values; after Sort and Reverse, element 0 is the largest.
    /// </summary>
    List<int> Type_list = new List<int>();

    void Start()
    {
        // Copies the saved language into the shared setting before the text controller runs and
        // before any LanguageNative lookup below.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        // The scene needs an object named "Text_cont" that carries text_controll, or this line
        // throws.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        // Under "top_bar_result" the index comes from the result search; anywhere else it comes
        // from the parent's name.
        if (gameObject.transform.parent.name == "top_bar_result")
        {
            FindData();
        }
        else
        {
            // Example: a parent named "x/y/3" gives Name[2] = "3". Then RandomShop.RanCloN[3] is
            // parsed into clo_num.
            Name = transform.parent.name.Split('/');
            int a = int.Parse(Name[2]);
            clo_num = int.Parse(RandomShop.RanCloN[a]);
            SetData_Basic();
        }
    }
    /// <summary>
    /// Sets clo_num to Sangin_Item_Box.ResultClo_N and picks a display path. If ResultClo_N is not
    /// in 0..NumOfAllClo-1, nothing is shown and clo_num ends at NumOfAllClo.
    /// </summary>
    public void FindData()
    {
        clo_num = 0;
        // The loop stops either at the match or at the item count, so clo_num never passes
        // NumOfAllClo.
        while (clo_num < MainPlayerprefs.NumOfAllClo)
        {
            if (clo_num == Sangin_Item_Box.ResultClo_N)
            {
                // With GotoResultSClo set, only the base stats are shown, whatever this object is
                // named.
                if (RandomShop.GotoResultSClo)
                {
                    SetData_Basic();
                }
                if (RandomShop.GotoResultSClo == false)
                {
                    // "NewResult" shows the differences at once, then the stored totals 2 seconds
                    // later through ChangeData.
                    if (gameObject.name == "NewResult")
                    {
                        SetData();
                        ChangeData();
                    }
                    // "Product" shows the base stats at once, then the differences 4 seconds later
                    // through InvokeSetDATA.
                    if (gameObject.name == "Product")
                    {
                        SetData_Basic();
                        InvokeSetDATA();
                    }
                }
                break;
            }
            clo_num++;
        }
    }
    /// <summary>
    /// Starts the animation for clo_ID and fills the labels from the base stat tables. Type_1 gets
    /// the largest base stat and Type_2 gets a non-zero other stat.
    /// </summary>
    public void SetData_Basic()
    {
        clo_ID = PlayerPrefs.GetString("SClo_N_" + clo_num + "_CloID");
        // Every item except "Sc_co_0" gets the four-frame sprite cycle; "Sc_co_0" gets an Animator
        // controller with only the body cycle.
        if (clo_ID != "Sc_co_0")
        {
            MakeAnim_0();
        }
        if (clo_ID == "Sc_co_0")
        {
            // The controller is loaded from Resources at "Character/Idols/Sp_Clo/Anim/Sc_co_0";
            // the empty string appended adds nothing.
            CloImg.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + clo_ID + "");
            MakeAnim_0_body();
        }
        cool_i = MainPlayerprefs.BSAD_cool[clo_num];
        cute_i = MainPlayerprefs.BSAD_cute[clo_num];
        pretty_i = MainPlayerprefs.BSAD_pretty[clo_num];
        sexy_i = MainPlayerprefs.BSAD_sexy[clo_num];
        // Sorting is used only to find the maximum; the blocks below compare each stat against
        // Type_list[0].
        Type_list.Clear();
        Type_list.Add(cool_i);
        Type_list.Add(cute_i);
        Type_list.Add(pretty_i);
        Type_list.Add(sexy_i);
        Type_list.Sort();
        Type_list.Reverse();

        // The four blocks are independent ifs, so on a tie each matching block runs and the last
        // one wins. With cool and sexy both at 40, the labels end up showing Sexy.
        if (Type_list[0] == cool_i)
        {
            Type_1.text = LanguageNative.instance.GetText("Cool");
            // "{0:n0}" adds group separators and drops decimals, so 12345 shows as "12,345" in an
            // English culture.
            Type_1_t.text = string.Format("{0:n0}", MainPlayerprefs.BSAD_cool[clo_num]);
            // Each later non-zero check overwrites the one before. For example, with cute 50, cool
            // 30, pretty 0 and sexy 10, the cute block ends on Sexy 10, not Cool 30.
            if (MainPlayerprefs.BSAD_cute[clo_num] != 0)
            {
                SecondType = "Cute";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BSAD_cute[clo_num]);
            }
            if (MainPlayerprefs.BSAD_pretty[clo_num] != 0)
            {
                SecondType = "Pretty";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BSAD_pretty[clo_num]);
            }
            if (MainPlayerprefs.BSAD_sexy[clo_num] != 0)
            {
                SecondType = "Sexy";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BSAD_sexy[clo_num]);
            }
            // SecondType is set only when one of the three checks above passes; otherwise it keeps
            // its earlier value.
            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
        if (Type_list[0] == cute_i)
        {
            Type_1.text = LanguageNative.instance.GetText("Cute");
            Type_1_t.text = string.Format("{0:n0}", MainPlayerprefs.BSAD_cute[clo_num]);
            if (MainPlayerprefs.BSAD_cool[clo_num] != 0)
            {
                SecondType = "Cool";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BSAD_cool[clo_num]);
            }
            if (MainPlayerprefs.BSAD_pretty[clo_num] != 0)
            {
                SecondType = "Pretty";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BSAD_pretty[clo_num]);
            }
            if (MainPlayerprefs.BSAD_sexy[clo_num] != 0)
            {
                SecondType = "Sexy";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BSAD_sexy[clo_num]);
            }
            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
        if (Type_list[0] == pretty_i)
        {
            Type_1.text = LanguageNative.instance.GetText("Pretty");
            Type_1_t.text = string.Format("{0:n0}", MainPlayerprefs.BSAD_pretty[clo_num]);
            if (MainPlayerprefs.BSAD_cute[clo_num] != 0)
            {
                SecondType = "Cute";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BSAD_cute[clo_num]);
            }
            if (MainPlayerprefs.BSAD_cool[clo_num] != 0)
            {
                SecondType = "Cool";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BSAD_cool[clo_num]);
            }
            if (MainPlayerprefs.BSAD_sexy[clo_num] != 0)
            {
                SecondType = "Sexy";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BSAD_sexy[clo_num]);
            }
            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
        if (Type_list[0] == sexy_i)
        {
            Type_1.text = LanguageNative.instance.GetText("Sexy");
            Type_1_t.text = string.Format("{0:n0}", MainPlayerprefs.BSAD_sexy[clo_num]);
            if (MainPlayerprefs.BSAD_cute[clo_num] != 0)
            {
                SecondType = "Cute";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BSAD_cute[clo_num]);
            }
            if (MainPlayerprefs.BSAD_pretty[clo_num] != 0)
            {
                SecondType = "Pretty";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BSAD_pretty[clo_num]);
            }
            if (MainPlayerprefs.BSAD_cool[clo_num] != 0)
            {
                SecondType = "Cool";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BSAD_cool[clo_num]);
            }
            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
    }
    /// <summary>
    /// The string "SetData" is looked up at run time by Invoke, so renaming that method breaks this
    /// call without a compile error.
    /// </summary>
    public void InvokeSetDATA()
    {
        Invoke("SetData", 4);
    }
    /// <summary>
    /// Shows how much each stat changed against the base table. A stat that differs shows the
    /// difference: stored "150" with base 100 gives 50. A stat equal to base shows 0, so stored
    /// 100 with base 100 gives 0.
    /// </summary>
    public void SetData()
    {
        // The animation start repeats SetData_Basic's, so every call begins another sprite loop.
        clo_ID = PlayerPrefs.GetString("SClo_N_" + clo_num + "_CloID");
        if (clo_ID != "Sc_co_0")
        {
            MakeAnim_0();
        }
        if (clo_ID == "Sc_co_0")
        {
            CloImg.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + clo_ID + "");
            MakeAnim_0_body();
        }
        // Keys follow "SClo_N_{clo_num}_{stat}", so item 4 reads "SClo_N_4_cool" and the others
        // alike.
        cool = PlayerPrefs.GetString("SClo_N_" + clo_num + "_cool");
        cute = PlayerPrefs.GetString("SClo_N_" + clo_num + "_cute");
        pretty = PlayerPrefs.GetString("SClo_N_" + clo_num + "_pretty");
        sexy = PlayerPrefs.GetString("SClo_N_" + clo_num + "_sexy");
        // The else branch gives the same result as the subtraction would, since equal values
        // differ by 0.
        if (int.Parse(cool) != MainPlayerprefs.BSAD_cool[clo_num])
        {
            cool_i = int.Parse(cool) - MainPlayerprefs.BSAD_cool[clo_num];
        }
        else
        {
            cool_i = 0;
        }
        if (int.Parse(cute) != MainPlayerprefs.BSAD_cute[clo_num])
        {
            cute_i = int.Parse(cute) - MainPlayerprefs.BSAD_cute[clo_num];
        }
        else
        {
            cute_i = 0;
        }
        if (int.Parse(pretty) != MainPlayerprefs.BSAD_pretty[clo_num])
        {
            pretty_i = int.Parse(pretty) - MainPlayerprefs.BSAD_pretty[clo_num];
        }
        else
        {
            pretty_i = 0;
        }
        if (int.Parse(sexy) != MainPlayerprefs.BSAD_sexy[clo_num])
        {
            sexy_i = int.Parse(sexy) - MainPlayerprefs.BSAD_sexy[clo_num];
        }
        else
        {
            sexy_i = 0;
        }
        Type_list.Clear();
        Type_list.Add(cool_i);
        Type_list.Add(cute_i);
        Type_list.Add(pretty_i);
        Type_list.Add(sexy_i);
        // Differences can be negative, so the top label can show 0 or a negative number when no
        // stat went up.
        Type_list.Sort();
        Type_list.Reverse();

        if (Type_list[0] == cool_i)
        {
            Type_1.text = LanguageNative.instance.GetText("Cool");
            Type_1_t.text = string.Format("{0:n0}", cool_i);
            // A zero difference is skipped, so Type_2 shows only a stat that actually changed, in
            // the last-checked order.
            if (cute_i != 0)
            {
                SecondType = "Cute";
                Type_2_t.text = string.Format("{0:n0}", cute_i);
            }
            if (pretty_i != 0)
            {
                SecondType = "Pretty";
                Type_2_t.text = string.Format("{0:n0}", pretty_i);
            }
            if (sexy_i != 0)
            {
                SecondType = "Sexy";
                Type_2_t.text = string.Format("{0:n0}", sexy_i);
            }
            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
        if (Type_list[0] == cute_i)
        {
            Type_1.text = LanguageNative.instance.GetText("Cute");
            Type_1_t.text = string.Format("{0:n0}", cute_i);
            if (cool_i != 0)
            {
                SecondType = "Cool";
                Type_2_t.text = string.Format("{0:n0}", cool_i);
            }
            if (pretty_i != 0)
            {
                SecondType = "Pretty";
                Type_2_t.text = string.Format("{0:n0}", pretty_i);
            }
            if (sexy_i != 0)
            {
                SecondType = "Sexy";
                Type_2_t.text = string.Format("{0:n0}", sexy_i);
            }
            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
        if (Type_list[0] == pretty_i)
        {
            Type_1.text = LanguageNative.instance.GetText("Pretty");
            Type_1_t.text = string.Format("{0:n0}", pretty_i);
            if (cute_i != 0)
            {
                SecondType = "Cute";
                Type_2_t.text = string.Format("{0:n0}", cute_i);
            }
            if (cool_i != 0)
            {
                SecondType = "Cool";
                Type_2_t.text = string.Format("{0:n0}", cool_i);
            }
            if (sexy_i != 0)
            {
                SecondType = "Sexy";
                Type_2_t.text = string.Format("{0:n0}", sexy_i);
            }
            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
        if (Type_list[0] == sexy_i)
        {
            Type_1.text = LanguageNative.instance.GetText("Sexy");
            Type_1_t.text = string.Format("{0:n0}", sexy_i);
            if (cute_i != 0)
            {
                SecondType = "Cute";
                Type_2_t.text = string.Format("{0:n0}", cute_i);
            }
            if (pretty_i != 0)
            {
                SecondType = "Pretty";
                Type_2_t.text = string.Format("{0:n0}", pretty_i);
            }
            if (cool_i != 0)
            {
                SecondType = "Cool";
                Type_2_t.text = string.Format("{0:n0}", cool_i);
            }
            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
    }
    /// <summary>
    /// SetPlusData runs 2 seconds later and replaces the difference labels with totals.
    /// </summary>
    public void ChangeData()
    {
        Invoke("SetPlusData", 2);
    }
    /// <summary>
    /// Shows the stored stat values themselves, without subtracting the base table, using the same
    /// choice rules as SetData.
    /// </summary>
    public void SetPlusData()
    {
        cool = PlayerPrefs.GetString("SClo_N_" + clo_num + "_cool");
        cute = PlayerPrefs.GetString("SClo_N_" + clo_num + "_cute");
        pretty = PlayerPrefs.GetString("SClo_N_" + clo_num + "_pretty");
        sexy = PlayerPrefs.GetString("SClo_N_" + clo_num + "_sexy");

        // With stored values cool "150", cute "0", pretty "20" and sexy "0": cool is largest, so
        // Type_1 is Cool 150 and Type_2 is Pretty 20.
        cool_i = int.Parse(cool);
        cute_i = int.Parse(cute);
        pretty_i = int.Parse(pretty);
        sexy_i = int.Parse(sexy);
        Type_list.Clear();
        Type_list.Add(cool_i);
        Type_list.Add(cute_i);
        Type_list.Add(pretty_i);
        Type_list.Add(sexy_i);
        Type_list.Sort();
        Type_list.Reverse();

        if (Type_list[0] == cool_i)
        {
            Type_1.text = LanguageNative.instance.GetText("Cool");
            Type_1_t.text = string.Format("{0:n0}", cool_i);
            if (cute_i != 0)
            {
                SecondType = "Cute";
                Type_2_t.text = string.Format("{0:n0}", cute_i);
            }
            if (pretty_i != 0)
            {
                SecondType = "Pretty";
                Type_2_t.text = string.Format("{0:n0}", pretty_i);
            }
            if (sexy_i != 0)
            {
                SecondType = "Sexy";
                Type_2_t.text = string.Format("{0:n0}", sexy_i);
            }
            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
        if (Type_list[0] == cute_i)
        {
            Type_1.text = LanguageNative.instance.GetText("Cute");
            Type_1_t.text = string.Format("{0:n0}", cute_i);
            if (cool_i != 0)
            {
                SecondType = "Cool";
                Type_2_t.text = string.Format("{0:n0}", cool_i);
            }
            if (pretty_i != 0)
            {
                SecondType = "Pretty";
                Type_2_t.text = string.Format("{0:n0}", pretty_i);
            }
            if (sexy_i != 0)
            {
                SecondType = "Sexy";
                Type_2_t.text = string.Format("{0:n0}", sexy_i);
            }
            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
        if (Type_list[0] == pretty_i)
        {
            Type_1.text = LanguageNative.instance.GetText("Pretty");
            Type_1_t.text = string.Format("{0:n0}", pretty_i);
            if (cute_i != 0)
            {
                SecondType = "Cute";
                Type_2_t.text = string.Format("{0:n0}", cute_i);
            }
            if (cool_i != 0)
            {
                SecondType = "Cool";
                Type_2_t.text = string.Format("{0:n0}", cool_i);
            }
            if (sexy_i != 0)
            {
                SecondType = "Sexy";
                Type_2_t.text = string.Format("{0:n0}", sexy_i);
            }
            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
        if (Type_list[0] == sexy_i)
        {
            Type_1.text = LanguageNative.instance.GetText("Sexy");
            Type_1_t.text = string.Format("{0:n0}", sexy_i);
            if (cute_i != 0)
            {
                SecondType = "Cute";
                Type_2_t.text = string.Format("{0:n0}", cute_i);
            }
            if (pretty_i != 0)
            {
                SecondType = "Pretty";
                Type_2_t.text = string.Format("{0:n0}", pretty_i);
            }
            if (cool_i != 0)
            {
                SecondType = "Cool";
                Type_2_t.text = string.Format("{0:n0}", cool_i);
            }
            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
    }

    //애니매이션
    //애니매이션 0
    public void MakeAnim_0()
    {
        // Frame 0 of a four-step loop; each step calls the next after 0.5 seconds and step 3 calls
        // this one again, so one cycle takes 2 seconds.
        CloImg.transform.localRotation = new Quaternion(0, 0, 0, 0);
        CloImg.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + clo_ID + "_a");
        Body.sprite = Resources.Load<Sprite>("schedule/camera_man_clo_1");
        Body.gameObject.transform.localRotation = new Quaternion(0, 0, 0, 0);
        // Invoke finds its target by name, so the four MakeAnim_ method names must match these
        // strings.
        Invoke("MakeAnim_1", 0.5f);
    }
    //애니매이션 1
    public void MakeAnim_1()
    {
        // The 180 y component turns the clothing image about its vertical axis, so frame 1 faces
        // the other way from frames 0, 2 and 3.
        CloImg.transform.localRotation = new Quaternion(0, 180, 0, 0);
        CloImg.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + clo_ID + "_b");
        Body.sprite = Resources.Load<Sprite>("schedule/camera_man_clo_3");
        Body.gameObject.transform.localRotation = new Quaternion(0, 0, 0, 0);
        Invoke("MakeAnim_2", 0.5f);
    }
    //애니매이션 2
    public void MakeAnim_2()
    {
        CloImg.transform.localRotation = new Quaternion(0, 0, 0, 0);
        CloImg.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + clo_ID + "_c");
        Body.sprite = Resources.Load<Sprite>("schedule/camera_man_clo_1");
        Body.gameObject.transform.localRotation = new Quaternion(0, 0, 0, 0);
        Invoke("MakeAnim_3", 0.5f);
    }
    //애니매이션 3
    public void MakeAnim_3()
    {
        CloImg.transform.localRotation = new Quaternion(0, 0, 0, 0);
        // Frame 3 reuses the "_b" sprite, so the clothing order is a, b, c, b.
        CloImg.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + clo_ID + "_b");
        Body.sprite = Resources.Load<Sprite>("schedule/camera_man_clo_3");
        // Only in frame 3 is the body turned, so the body sprites alternate between clo_1 and
        // clo_3 and face back once per cycle.
        Body.gameObject.transform.localRotation = new Quaternion(0, 180, 0, 0);
        Invoke("MakeAnim_0", 0.5f);
    }
    /// <summary>
    /// Same 2-second body loop as the full cycle, without changing CloImg, because the Animator set
    /// in SetData_Basic or SetData drives the clothing.
    /// </summary>
    public void MakeAnim_0_body()
    {
        Body.sprite = Resources.Load<Sprite>("schedule/camera_man_clo_1");
        Body.gameObject.transform.localRotation = new Quaternion(0, 0, 0, 0);
        Invoke("MakeAnim_1_body", 0.5f);
    }
    //애니매이션 1
    public void MakeAnim_1_body()
    {
        Body.sprite = Resources.Load<Sprite>("schedule/camera_man_clo_3");
        Body.gameObject.transform.localRotation = new Quaternion(0, 0, 0, 0);
        Invoke("MakeAnim_2_body", 0.5f);
    }
    //애니매이션 2
    public void MakeAnim_2_body()
    {
        Body.sprite = Resources.Load<Sprite>("schedule/camera_man_clo_1");
        Body.gameObject.transform.localRotation = new Quaternion(0, 0, 0, 0);
        Invoke("MakeAnim_3_body", 0.5f);
    }
    //애니매이션
    public void MakeAnim_3_body()
    {
        Body.sprite = Resources.Load<Sprite>("schedule/camera_man_clo_3");
        // As in MakeAnim_3, the last step turns the body before the loop returns to step 0.
        Body.gameObject.transform.localRotation = new Quaternion(0, 180, 0, 0);
        Invoke("MakeAnim_0_body", 0.5f);
    }
}
