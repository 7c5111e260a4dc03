/*
 * Shows one clothing item in a shop or result panel: it finds the item's index by matching this
 * object's parent name and own name against indexes held in FancyShop, loads the item's sprites
 * from an ID stored in PlayerPrefs, and fills two stat labels with the highest stat and one other
 * non-zero stat. The numbers come from one of three sources. SetData_Basic uses the base values in
 * the MainPlayerprefs.BAD_ arrays, SetData uses stored totals minus those base values, and
 * SetPlusData uses the stored totals. Delayed Invoke calls chain these sources, and a
 * self-rescheduling Invoke loop cycles the clothing sprite and Animator state. Every method reads
 * the shared clo_num, so FindData must set it before any of them runs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;

public class Product_Clo : MonoBehaviour
{
    private string cool;
    private string cute;
    private string pretty;
    private string sexy;

    /// <summary>
    /// Item ID read from PlayerPrefs key "Clo_N_&lt;index&gt;_CloID"; it is the prefix of every
    /// Resources sprite path, with suffixes _a, _b and _c for the body and _d for the legs.
    /// </summary>
    private string clo_ID;
    /// <summary>
    /// Index of the shown item, left by FindData at the matching index; the delayed methods read it
    /// seconds later, so changing it in between changes what they load.
    /// </summary>
    private int clo_num;
    
    /// <summary>
    /// CloImg is the animated body sprite; Leg1 and Leg2 both get the same "_d" sprite.
    /// </summary>
    public Image CloImg;
    public Image Leg1;
    public Image Leg2;
    /// <summary>
    /// Type_1/Type_1_t hold the name and value of the top stat; Type_2/Type_2_t hold the second
    /// stat shown.
    /// </summary>
    public Text Type_1;
    public Text Type_2;
    public Text Type_1_t;
    public Text Type_2_t;

    /// <summary>
    /// Kept between calls: if no other stat is non-zero, it is not reassigned and the previous name
    /// is shown again.
    /// </summary>
    private string SecondType;

    /// <summary>
    /// Scratch list rebuilt on every call and used only to find the largest of the four stats.
    /// </summary>
    List<int> Type_list = new List<int>();
    /// <summary>
    /// These hold base values, gains or totals, depending on which method ran last.
    /// </summary>
    private int cool_i;
    private int cute_i;
    private int pretty_i;
    private int sexy_i;

    void Start()
    {
        // Runs before CustomProcess_2 and FindData, so anything they read from
        // setting_controll.lang_int sees the stored value; GameObject.Find returns null if no
        // active object is named "Text_cont", which makes the next call throw.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        FindData();
    }

    /// <summary>
    /// Searches indexes 0 to NumOfAllClo - 1 for the target index of this slot; if the target lies
    /// outside that range, the loop ends with nothing shown and clo_num equal to NumOfAllClo.
    /// </summary>
    public void FindData()
    {
        clo_num = 0;

        while(clo_num < MainPlayerprefs.NumOfAllClo)
        {
            // The parent name picks which FancyShop index is the target; any other parent name
            // never matches and only the counter advances.
            if (gameObject.transform.parent.name == "top_bar_result")
            {
                if (clo_num == FancyShop.ResultClo_N)
                {
                    // With GotoResultClo set, the result slot shows only base stats, whatever this
                    // object's name.
                    if (FancyShop.GotoResultClo)
                    {
                        SetData_Basic();
                    }

                    else { 
                        // "NewResult" shows gains at once and the stored totals 2 s later through
                        // ChangeData.
                        if (gameObject.name == "NewResult"){
                            SetData();
                            ChangeData();
                        }

                        // "Product" shows base stats at once and gains 4 s later through
                        // InvokeSetDATA.
                        if (gameObject.name == "Product")
                        {
                            SetData_Basic();
                            InvokeSetDATA();
                        }
                    }
                    // Leaving the loop keeps clo_num at the matched index for the delayed calls.
                    break;
                }
            }

            else if(gameObject.transform.parent.name == "Product_1")
            {
                // A gender other than "m" or "f" never matches, so the slot stays empty.
                if (FancyShop.ProductGender == "m")
                {
                    if (clo_num == FancyShop.ProductClo_N_1_m)
                    {
                        SetData_Basic();
                        break;
                    }
                }

                else if (FancyShop.ProductGender == "f")
                {
                    if (clo_num == FancyShop.ProductClo_N_1_f)
                    {
                        SetData_Basic();
                        break;
                    }
                }
            }

            else if (gameObject.transform.parent.name == "Product_2"){

                if (FancyShop.ProductGender == "m")
                {
                    if (clo_num == FancyShop.ProductClo_N_2_m)
                    {
                        SetData_Basic();
                        break;
                    }
                }

                else if (FancyShop.ProductGender == "f")
                {
                    if (clo_num == FancyShop.ProductClo_N_2_f)
                    {
                        SetData_Basic();
                        break;
                    }
                }
            }

            clo_num++;
        }

    }


    /// <summary>
    /// Shows base stats from the BAD_ arrays for clo_num and restarts the sprite loop.
    /// </summary>
    public void SetData_Basic()
    {
        clo_ID = PlayerPrefs.GetString("Clo_N_" + clo_num + "_CloID");

        // clo_ID must be assigned before MakeAnim_0, which builds its sprite path from it.
        MakeAnim_0();

        Leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + clo_ID + "_d");
        Leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + clo_ID + "_d");

        cool_i = MainPlayerprefs.BAD_cool[clo_num];
        cute_i = MainPlayerprefs.BAD_cute[clo_num];
        pretty_i = MainPlayerprefs.BAD_pretty[clo_num];
        sexy_i = MainPlayerprefs.BAD_sexy[clo_num];

        Type_list.Clear();
        Type_list.Add(cool_i);
        Type_list.Add(cute_i);
        Type_list.Add(pretty_i);
        Type_list.Add(sexy_i);

		// Ascending sort then Reverse gives descending order, so Type_list[0] is the largest
		// value, e.g. [40, 90, 0, 10] becomes [90, 40, 10, 0].
		Type_list.Sort();
		Type_list.Reverse();

		// The four checks are separate ifs, so on a tie every matching branch runs and the last
		// one wins: cool 40, cute 40, pretty 10, sexy 0 runs the Cool branch and then the Cute
		// branch, ending with Cute 40 and Pretty 10.
		if (Type_list[0] == cool_i)
        {
			Type_1.text = LanguageNative.instance.GetText("Cool");
			Type_1_t.text = MainPlayerprefs.BAD_cool[clo_num].ToString("n0");

            // The second stat is the last non-zero one in this check order, not the second
            // largest: with cute 30, pretty 0 and sexy 10 it shows Sexy 10.
            if (MainPlayerprefs.BAD_cute[clo_num] != 0)
            {
                SecondType = "Cute";
                Type_2_t.text = MainPlayerprefs.BAD_cute[clo_num].ToString("n0");
            }
            if (MainPlayerprefs.BAD_pretty[clo_num] != 0)
            {
                SecondType = "Pretty";
				Type_2_t.text = MainPlayerprefs.BAD_pretty[clo_num].ToString("n0");
            }
            if (MainPlayerprefs.BAD_sexy[clo_num] != 0)
            {
                SecondType = "Sexy";
				Type_2_t.text = MainPlayerprefs.BAD_sexy[clo_num].ToString("n0");
            }

			// When the other three are all zero, Type_2_t keeps its old text and SecondType its
			// old name.
			Type_2.text = LanguageNative.instance.GetText(SecondType);
		}
        if (Type_list[0] == cute_i)
        {
			Type_1.text = LanguageNative.instance.GetText("Cute");
			Type_1_t.text = MainPlayerprefs.BAD_cute[clo_num].ToString("n0");

            if (MainPlayerprefs.BAD_cool[clo_num] != 0) {
                SecondType = "Cool";
                Type_2_t.text = MainPlayerprefs.BAD_cool[clo_num].ToString("n0");
            }
            if (MainPlayerprefs.BAD_pretty[clo_num] != 0)
            {
                SecondType = "Pretty";
				Type_2_t.text = MainPlayerprefs.BAD_pretty[clo_num].ToString("n0");
            }
            if (MainPlayerprefs.BAD_sexy[clo_num] != 0)
            {
                SecondType = "Sexy";
				Type_2_t.text = MainPlayerprefs.BAD_sexy[clo_num].ToString("n0");
            }

			Type_2.text = LanguageNative.instance.GetText(SecondType);
		}
        if (Type_list[0] == pretty_i)
        {
			Type_1.text = LanguageNative.instance.GetText("Pretty");
			Type_1_t.text = MainPlayerprefs.BAD_pretty[clo_num].ToString("n0");

            if (MainPlayerprefs.BAD_cute[clo_num] != 0) {
                SecondType = "Cute";
                Type_2_t.text = MainPlayerprefs.BAD_cute[clo_num].ToString("n0");
            }
            if (MainPlayerprefs.BAD_cool[clo_num] != 0)
            {
                SecondType = "Cool";
				Type_2_t.text = MainPlayerprefs.BAD_cool[clo_num].ToString("n0");
            }
            if (MainPlayerprefs.BAD_sexy[clo_num] != 0)
            {
                SecondType = "Sexy";
				Type_2_t.text = MainPlayerprefs.BAD_sexy[clo_num].ToString("n0");
            }

			Type_2.text = LanguageNative.instance.GetText(SecondType);
		}
        // Being checked last, this branch decides the labels when sexy ties for the top value.
        if (Type_list[0] == sexy_i)
        {
			Type_1.text = LanguageNative.instance.GetText("Sexy");
			Type_1_t.text = MainPlayerprefs.BAD_sexy[clo_num].ToString("n0");

            if (MainPlayerprefs.BAD_cute[clo_num] != 0) {
                SecondType = "Cute";
                Type_2_t.text = MainPlayerprefs.BAD_cute[clo_num].ToString("n0");
            }
            if (MainPlayerprefs.BAD_pretty[clo_num] != 0)
            {
                SecondType = "Pretty";
				Type_2_t.text = MainPlayerprefs.BAD_pretty[clo_num].ToString("n0");
            }
            if (MainPlayerprefs.BAD_cool[clo_num] != 0)
            {
                SecondType = "Cool";
				Type_2_t.text = MainPlayerprefs.BAD_cool[clo_num].ToString("n0");
            }

			Type_2.text = LanguageNative.instance.GetText(SecondType);
		}
    }

    public void InvokeSetDATA()
    {
        // Invoke finds the method by its name string, so renaming SetData without changing this
        // text stops the delayed call.
        Invoke("SetData", 4f);
    }

    /// <summary>
    /// Shows per-stat gains: the stored total minus the BAD_ value. For example, a stored "150"
    /// with BAD_cool 100 shows 50. When the two are equal, 0 is shown.
    /// </summary>
    public void SetData()
    {
        clo_ID = PlayerPrefs.GetString("Clo_N_" + clo_num + "_CloID");

        // Restarts the sprite loop. Pending Invokes from an earlier call are not cancelled, so
        // after SetData_Basic and then SetData both loops keep running.
        MakeAnim_0();

        Leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + clo_ID + "_d");
		Leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + clo_ID + "_d");

        // These locals hide the same-named fields, which are left unchanged.
        string cool = PlayerPrefs.GetString("Clo_N_" + clo_num + "_cool");
        string cute = PlayerPrefs.GetString("Clo_N_" + clo_num + "_cute");
        string pretty = PlayerPrefs.GetString("Clo_N_" + clo_num + "_pretty");
        string sexy = PlayerPrefs.GetString("Clo_N_" + clo_num + "_sexy");

        // The stored strings must be integer text, since int.Parse throws otherwise. A stored
        // total below the base gives a negative gain.
        if(int.Parse(cool) != MainPlayerprefs.BAD_cool[clo_num])
        {
            cool_i = int.Parse(cool) - MainPlayerprefs.BAD_cool[clo_num];            
        }
        else{
            cool_i = 0;
        }

        if (int.Parse(cute) != MainPlayerprefs.BAD_cute[clo_num])
        {
            cute_i = int.Parse(cute) - MainPlayerprefs.BAD_cute[clo_num];
        }
        else
        {
            cute_i = 0;
        }

        if (int.Parse(pretty) != MainPlayerprefs.BAD_pretty[clo_num])
        {
            pretty_i = int.Parse(pretty) - MainPlayerprefs.BAD_pretty[clo_num];
        }
        else
        {
            pretty_i = 0;
        }

        if (int.Parse(sexy) != MainPlayerprefs.BAD_sexy[clo_num])
        {
            sexy_i = int.Parse(sexy) - MainPlayerprefs.BAD_sexy[clo_num];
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

        Type_list.Sort();
        Type_list.Reverse();

        // Same selection rules as SetData_Basic, including last-branch-wins on ties and last
        // non-zero for the second stat, applied to gains; a negative gain counts as non-zero.
        if(Type_list[0] == cool_i)
        {
            Type_1.text = LanguageNative.instance.GetText("Cool");
            // "n0" adds group separators and no decimals by the current culture, e.g. 1500 shows
            // as "1,500" under en-US.
            Type_1_t.text = cool_i.ToString("n0");

            if (cute_i != 0)
            {
                SecondType = "Cute";
                Type_2_t.text = cute_i.ToString("n0");
            }
            if(pretty_i != 0)
            {
                SecondType = "Pretty";
                Type_2_t.text = pretty_i.ToString("n0");
            }
            if(sexy_i != 0)
            {
                SecondType = "Sexy";
                Type_2_t.text = sexy_i.ToString("n0");
            }

            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
        if (Type_list[0] == cute_i)
        {
            Type_1.text = LanguageNative.instance.GetText("Cute");
            Type_1_t.text = cute_i.ToString("n0");

            if (cool_i != 0)
            {
                SecondType = "Cool";
                Type_2_t.text = cool_i.ToString("n0");
            }
            if (pretty_i != 0)
            {
                SecondType = "Pretty";
                Type_2_t.text = pretty_i.ToString("n0");
            }
            if (sexy_i != 0)
            {
                SecondType = "Sexy";
                Type_2_t.text = sexy_i.ToString("n0");
            }

            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
        if (Type_list[0] == pretty_i)
        {
            Type_1.text = LanguageNative.instance.GetText("Pretty");
            Type_1_t.text = pretty_i.ToString("n0");

            if (cute_i != 0)
            {
                SecondType = "Cute";
                Type_2_t.text = cute_i.ToString("n0");
            }
            if (cool_i != 0)
            {
                SecondType = "Cool";
                Type_2_t.text = cool_i.ToString("n0");
            }
            if (sexy_i != 0)
            {
                SecondType = "Sexy";
                Type_2_t.text = sexy_i.ToString("n0");
            }

            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
        if (Type_list[0] == sexy_i)
        {
            Type_1.text = LanguageNative.instance.GetText("Sexy");
            Type_1_t.text = sexy_i.ToString("n0");

            if (cute_i != 0)
            {
                SecondType = "Cute";
                Type_2_t.text = cute_i.ToString("n0");
            }
            if (pretty_i != 0)
            {
                SecondType = "Pretty";
                Type_2_t.text = pretty_i.ToString("n0");
            }
            if (cool_i != 0)
            {
                SecondType = "Cool";
                Type_2_t.text = cool_i.ToString("n0");
            }

            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
    }

    public void ChangeData()
    {
        // Runs SetPlusData 2 s later, replacing the gains shown by SetData with totals for the
        // same clo_num.
        Invoke("SetPlusData", 2f);
    }

    /// <summary>
    /// Shows the raw stored totals with no base value subtracted. For example, a stored "150" shows
    /// 150, where SetData showed 50 with BAD_cool 100.
    /// </summary>
    public void SetPlusData()
    {
		string cool = PlayerPrefs.GetString("Clo_N_" + clo_num + "_cool");
		string cute = PlayerPrefs.GetString("Clo_N_" + clo_num + "_cute");
		string pretty = PlayerPrefs.GetString("Clo_N_" + clo_num + "_pretty");
		string sexy = PlayerPrefs.GetString("Clo_N_" + clo_num + "_sexy");

		// As in SetData, each key must hold integer text or int.Parse throws.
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

		// Same top and second stat rules as the other two display methods.
		if (Type_list[0] == cool_i)
		{
			Type_1.text = LanguageNative.instance.GetText("Cool");
			Type_1_t.text = cool_i.ToString("n0");

			if (cute_i != 0)
			{
				SecondType = "Cute";
				Type_2_t.text = cute_i.ToString("n0");
			}
			if (pretty_i != 0)
			{
				SecondType = "Pretty";
				Type_2_t.text = pretty_i.ToString("n0");
			}
			if (sexy_i != 0)
			{
				SecondType = "Sexy";
				Type_2_t.text = sexy_i.ToString("n0");
			}

			Type_2.text = LanguageNative.instance.GetText(SecondType);
		}
		if (Type_list[0] == cute_i)
		{
			Type_1.text = LanguageNative.instance.GetText("Cute");
			Type_1_t.text = cute_i.ToString("n0");

			if (cool_i != 0)
			{
				SecondType = "Cool";
				Type_2_t.text = cool_i.ToString("n0");
			}
			if (pretty_i != 0)
			{
				SecondType = "Pretty";
				Type_2_t.text = pretty_i.ToString("n0");
			}
			if (sexy_i != 0)
			{
				SecondType = "Sexy";
				Type_2_t.text = sexy_i.ToString("n0");
			}

			Type_2.text = LanguageNative.instance.GetText(SecondType);
		}
		if (Type_list[0] == pretty_i)
		{
			Type_1.text = LanguageNative.instance.GetText("Pretty");
			Type_1_t.text = pretty_i.ToString("n0");

			if (cute_i != 0)
			{
				SecondType = "Cute";
				Type_2_t.text = cute_i.ToString("n0");
			}
			if (cool_i != 0)
			{
				SecondType = "Cool";
				Type_2_t.text = cool_i.ToString("n0");
			}
			if (sexy_i != 0)
			{
				SecondType = "Sexy";
				Type_2_t.text = sexy_i.ToString("n0");
			}

			Type_2.text = LanguageNative.instance.GetText(SecondType);
		}
		if (Type_list[0] == sexy_i)
		{
			Type_1.text = LanguageNative.instance.GetText("Sexy");
			Type_1_t.text = sexy_i.ToString("n0");

			if (cute_i != 0)
			{
				SecondType = "Cute";
				Type_2_t.text = cute_i.ToString("n0");
			}
			if (pretty_i != 0)
			{
				SecondType = "Pretty";
				Type_2_t.text = pretty_i.ToString("n0");
			}
			if (cool_i != 0)
			{
				SecondType = "Cool";
				Type_2_t.text = cool_i.ToString("n0");
			}

			Type_2.text = LanguageNative.instance.GetText(SecondType);
		}
	}

    /// <summary>
    /// First step of a loop lasting 2 s: sprites _a, _b, _c and _b pair with the Animator states
    /// Front, Right, Front and Left, 0.5 s apart. It needs an Animator on this object with states
    /// of those names.
    /// </summary>
    public void MakeAnim_0()
    {
        CloImg.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + clo_ID + "_a");
        GetComponent<Animator>().Play("Front");
        // Each step schedules the next, so the loop runs until something cancels its Invokes or
        // disables this component.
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
        // Closes the loop by scheduling MakeAnim_0 again; clo_ID is read at each step, so changing
        // it switches the sprites within 0.5 s.
        Invoke("MakeAnim_0", 0.5f);
    }
}
