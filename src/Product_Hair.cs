/*
 * Shows one hair item as a looping sprite and its two labelled attribute values. Which hair it
 * shows comes from static FancyShop indices, chosen by the parent object's name and, under the
 * result bar, by this object's own name. Start applies the saved language, runs the text
 * controller, then FindData, which leaves the chosen index in hair_num for every later method,
 * including those started by delayed Invoke. SetData_Basic shows base values, SetData shows
 * saved-minus-base gains and SetPlusData shows raw saved totals; on result objects a timed call
 * replaces the first display with the second. Each display path starts the four-frame sprite loop
 * of MakeAnim_0 to MakeAnim_3.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Product_Hair : MonoBehaviour
{
    /// <summary>
    /// Receives each animation frame loaded by the MakeAnim methods.
    /// </summary>
    public Image Hair_Img;
    /// <summary>
    /// Type_1 and Type_2 get localized attribute names; Type_1_t and Type_2_t get the matching
    /// numbers, formatted with group separators.
    /// </summary>
    public Text Type_1;
    public Text Type_2;
    public Text Type_1_t;
    public Text Type_2_t;

    /// <summary>
    /// Read from PlayerPrefs for the selected hair and used as the prefix of every sprite path.
    /// </summary>
    string hair_ID;
    /// <summary>
    /// Loop counter in FindData that also serves as the selected index; the PlayerPrefs keys and
    /// MainPlayerprefs lookups in the other methods all read it. If no case matches, it ends equal
    /// to NumOfAllHair and nothing is displayed.
    /// </summary>
    int hair_num;
    /// <summary>
    /// Kept as a field, so if no secondary attribute is non-zero it still holds the name set by an
    /// earlier call.
    /// </summary>
    string SecondType;

    /// <summary>
    /// Hold whichever values the last display method computed: base values, gains or totals. The
    /// blocks compare them against the sorted list.
    /// </summary>
    int cool_i;
    int cute_i;
    int pretty_i;
    int sexy_i;

    /// <summary>
    /// Scratch list, cleared and refilled on each display call; only its largest entry is used.
    /// </summary>
    List<int> Type_list = new List<int>();

    public void Start()
    {
        // The saved language is copied into the static setting before the text controller's
        // CustomProcess_2 runs.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        // GameObject.Find returns null when no active object has this name, and the next line
        // would then throw NullReferenceException.
        GameObject goobj = GameObject.Find("Text_cont");
        goobj.GetComponent<text_controll>().CustomProcess_2();
        FindData();
    }

    public void FindData()
    {
        // Scans every hair index until one matches the slot this object sits in; each matching
        // branch returns, so at most one display path starts.
        for (hair_num = 0; hair_num < MainPlayerprefs.NumOfAllHair; hair_num++)
        {
            // The parent's name selects which FancyShop index applies: result bar, first product
            // slot or second product slot.
            if (gameObject.transform.parent.name == "top_bar_result")
            {
                if (hair_num == FancyShop.ResultHair_N)
                {
                    // When GotoResultHair is true, only base values are shown and no timed update
                    // follows.
                    if (FancyShop.GotoResultHair == true)
                    {
                        SetData_Basic();
                    }
                    if (FancyShop.GotoResultHair == false)
                    {
                        if (gameObject.name == "NewResult")
                        {
                            // NewResult shows gains at once, then SetPlusData replaces them with
                            // totals 2 seconds later.
                            SetData();
                            ChangeData();
                        }
                        if (gameObject.name == "Product")
                        {
                            // Product shows base values at once, then SetData replaces them with
                            // gains 4 seconds later.
                            SetData_Basic();
                            InvokeSetDATA();
                        }
                    }

                    // Returns once the index matches, even when the object's own name is neither
                    // NewResult nor Product.
                    return;
                }
            }
            if (gameObject.transform.parent.name == "Product_1")
            {
                // The gender must be exactly "m" or "f"; any other value matches no index in the
                // product slots.
                if (FancyShop.ProductGender == "m")
                {
                    if (hair_num == FancyShop.ProductHair_N_1_m)
                    {
                        SetData_Basic();
                        return;
                    }
                }
                if (FancyShop.ProductGender == "f")
                {
                    if (hair_num == FancyShop.ProductHair_N_1_f)
                    {
                        SetData_Basic();
                        return;
                    }
                }
            }
            if (gameObject.transform.parent.name == "Product_2")
            {
                if (FancyShop.ProductGender == "m")
                {
                    if (hair_num == FancyShop.ProductHair_N_2_m)
                    {
                        SetData_Basic();
                        return;
                    }

                }
                if (FancyShop.ProductGender == "f")
                {
                    if (hair_num == FancyShop.ProductHair_N_2_f)
                    {
                        SetData_Basic();
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fills the labels from the base arrays: the largest attribute goes in the first slot and a
    /// non-zero other attribute goes in the second.
    /// </summary>
    public void SetData_Basic()
    {
        // hair_num must already point at the selected hair, because the key is built from it.
        hair_ID = PlayerPrefs.GetString("Hair_N_" + hair_num + "_HairID");
        MakeAnim_0();

        // The index reads the same position in each of the four arrays; an index past an array's
        // length throws IndexOutOfRangeException.
        cool_i = MainPlayerprefs.BHD_cool[hair_num];
        cute_i = MainPlayerprefs.BHD_cute[hair_num];
        pretty_i = MainPlayerprefs.BHD_pretty[hair_num];
        sexy_i = MainPlayerprefs.BHD_sexy[hair_num];

        Type_list.Clear();
        Type_list.Add(cool_i);
        Type_list.Add(cute_i);
        Type_list.Add(pretty_i);
        Type_list.Add(sexy_i);

        // Sorting ascending and then reversing puts the largest value first. For example, 30, 70,
        // 10, 0 becomes 70, 30, 10, 0, so the Cute block runs.
        Type_list.Sort();
        Type_list.Reverse();

        // The four checks are separate ifs, so on a tie every matching block runs and the last
        // one's labels remain. With cool 50 and cute 50, the Cute labels are the ones shown.
        if(Type_list[0] == cool_i)
        {
            Type_1.text = LanguageNative.instance.GetText("Cool");
            Type_1_t.text = string.Format("{0:n0}", MainPlayerprefs.BHD_cool[hair_num]);
            // Each later non-zero check overwrites the earlier one, so the second slot shows the
            // last non-zero attribute in checking order. For example, cool 80, cute 20, sexy 10
            // gives Sexy 10 in the second slot, not Cute.
            if (MainPlayerprefs.BHD_cute[hair_num] != 0)
            {
                SecondType = "Cute";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BHD_cute[hair_num]);
            }
            if (MainPlayerprefs.BHD_pretty[hair_num] != 0)
            {
                SecondType = "Pretty";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BHD_pretty[hair_num]);
            }
            if (MainPlayerprefs.BHD_sexy[hair_num] != 0)
            {
                SecondType = "Sexy";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BHD_sexy[hair_num]);
            }
            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
        if (Type_list[0] == cute_i)
        {
            Type_1.text = LanguageNative.instance.GetText("Cute");
            Type_1_t.text = string.Format("{0:n0}", MainPlayerprefs.BHD_cute[hair_num]);
            if (MainPlayerprefs.BHD_cool[hair_num] != 0)
            {
                SecondType = "Cool";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BHD_cool[hair_num]);
            }
            if (MainPlayerprefs.BHD_pretty[hair_num] != 0)
            {
                SecondType = "Pretty";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BHD_pretty[hair_num]);
            }
            if (MainPlayerprefs.BHD_sexy[hair_num] != 0)
            {
                SecondType = "Sexy";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BHD_sexy[hair_num]);
            }
            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
        // The checking order differs per block: Pretty checks cute, cool, sexy, so sexy, then
        // cool, takes priority for the second slot.
        if (Type_list[0] == pretty_i)
        {
            Type_1.text = LanguageNative.instance.GetText("Pretty");
            Type_1_t.text = string.Format("{0:n0}", MainPlayerprefs.BHD_pretty[hair_num]);
            if (MainPlayerprefs.BHD_cute[hair_num] != 0)
            {
                SecondType = "Cute";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BHD_cute[hair_num]);
            }
            if (MainPlayerprefs.BHD_cool[hair_num] != 0)
            {
                SecondType = "Cool";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BHD_cool[hair_num]);
            }
            if (MainPlayerprefs.BHD_sexy[hair_num] != 0)
            {
                SecondType = "Sexy";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BHD_sexy[hair_num]);
            }
            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
        // Here cool is checked last, so any non-zero cool value fills the second slot.
        if (Type_list[0] == sexy_i)
        {
            Type_1.text = LanguageNative.instance.GetText("Sexy");
            Type_1_t.text = string.Format("{0:n0}", MainPlayerprefs.BHD_sexy[hair_num]);
            if (MainPlayerprefs.BHD_cute[hair_num] != 0)
            {
                SecondType = "Cute";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BHD_cute[hair_num]);
            }
            if (MainPlayerprefs.BHD_pretty[hair_num] != 0)
            {
                SecondType = "Pretty";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BHD_pretty[hair_num]);
            }
            if (MainPlayerprefs.BHD_cool[hair_num] != 0)
            {
                SecondType = "Cool";
                Type_2_t.text = string.Format("{0:n0}", MainPlayerprefs.BHD_cool[hair_num]);
            }
            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
    }

    /// <summary>
    /// SetData runs 4 seconds later and reads hair_num as it is at that time.
    /// </summary>
    public void InvokeSetDATA()
    {
        Invoke("SetData", 4f);
    }

    /// <summary>
    /// Shows the gain for each attribute. A changed attribute shows new minus base. An unchanged
    /// one shows 0. For example, base 120 saved as 150 shows 30,
    /// and base 120 saved as 120 shows 0.
    /// </summary>
    public void SetData()
    {
        // Reloads the hair ID and calls MakeAnim_0 before computing the gains.
        hair_ID = PlayerPrefs.GetString("Hair_N_" + hair_num + "_HairID");
        MakeAnim_0();

        // Saved values are strings. A missing key comes back as the default empty string, and
        // int.Parse then throws FormatException, as it does for any non-numeric text.
        string newFancy_hair_cool = PlayerPrefs.GetString("Hair_N_" + hair_num + "_cool");
        string newFancy_hair_cute = PlayerPrefs.GetString("Hair_N_" + hair_num + "_cute");
        string newFancy_hair_pretty = PlayerPrefs.GetString("Hair_N_" + hair_num + "_pretty");
        string newFancy_hair_sexy = PlayerPrefs.GetString("Hair_N_" + hair_num + "_sexy");

        // A saved value below base gives a negative gain. For example, base 120 saved as 100 gives
        // -20, which sorts after any zeros.
        if (int.Parse(newFancy_hair_cool) != MainPlayerprefs.BHD_cool[hair_num])
        {
            cool_i = int.Parse(newFancy_hair_cool) - MainPlayerprefs.BHD_cool[hair_num];
        }
        else
        {
            cool_i = 0;
        }
        if (int.Parse(newFancy_hair_cute) != MainPlayerprefs.BHD_cute[hair_num])
        {
            cute_i = int.Parse(newFancy_hair_cute) - MainPlayerprefs.BHD_cute[hair_num];
        }
        else
        {
            cute_i = 0;
        }
        if (int.Parse(newFancy_hair_pretty) != MainPlayerprefs.BHD_pretty[hair_num])
        {
            pretty_i = int.Parse(newFancy_hair_pretty) - MainPlayerprefs.BHD_pretty[hair_num];
        }
        else
        {
            pretty_i = 0;
        }
        if (int.Parse(newFancy_hair_sexy) != MainPlayerprefs.BHD_sexy[hair_num])
        {
            sexy_i = int.Parse(newFancy_hair_sexy) - MainPlayerprefs.BHD_sexy[hair_num];
        }
        else
        {
            sexy_i = 0;
        }

        // If all four gains are 0, every block below matches the top value. The Sexy block runs
        // last, so its label shows, and no second attribute is set.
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
            // Only non-zero gains can fill the second slot, and as in SetData_Basic the last one
            // checked wins.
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
    /// The totals from SetPlusData overwrite the gains that SetData has just shown.
    /// </summary>
    public void ChangeData()
    {
        Invoke("SetPlusData", 2f);
    }

    /// <summary>
    /// Shows the saved totals themselves rather than differences. For example, saved 150, 0, 40, 0
    /// shows Cool 150 and Pretty 40.
    /// </summary>
    public void SetPlusData()
    {
        string newFancy_hair_cool = PlayerPrefs.GetString("Hair_N_" + hair_num + "_cool");
        string newFancy_hair_cute = PlayerPrefs.GetString("Hair_N_" + hair_num + "_cute");
        string newFancy_hair_pretty = PlayerPrefs.GetString("Hair_N_" + hair_num + "_pretty");
        string newFancy_hair_sexy = PlayerPrefs.GetString("Hair_N_" + hair_num + "_sexy");

        // Throws FormatException on a missing or non-numeric saved value, before any label
        // changes.
        cool_i = int.Parse(newFancy_hair_cool);
        cute_i = int.Parse(newFancy_hair_cute);
        pretty_i = int.Parse(newFancy_hair_pretty);
        sexy_i = int.Parse(newFancy_hair_sexy);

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

    /// <summary>
    /// Each frame schedules the next by method name, so renaming any of the four breaks the loop.
    /// Frames change every 0.5 seconds in the order _b, _a, _d, _c, giving a 2-second cycle.
    /// </summary>
    public void MakeAnim_0()
    {
        // Resources.Load returns null when no sprite exists at the path, which leaves the Image
        // with no sprite for that frame.
        Hair_Img.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + hair_ID + "_b");
        Invoke("MakeAnim_1", 0.5f);
    }
    public void MakeAnim_1()
    {
        Hair_Img.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + hair_ID + "_a");
        Invoke("MakeAnim_2", 0.5f);
    }
    public void MakeAnim_2()
    {
        Hair_Img.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + hair_ID + "_d");
        Invoke("MakeAnim_3", 0.5f);
    }
    public void MakeAnim_3()
    {
        Hair_Img.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + hair_ID + "_c");
        // Restarts the cycle; nothing in this class cancels the pending Invoke, so the loop keeps
        // running while the object exists.
        Invoke("MakeAnim_0", 0.5f);
    }
}
