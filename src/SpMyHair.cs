/*
 * Drives one special-hair entry in an inventory list. Start takes the item number from the third
 * '/'-separated part of the GameObject name and reads four scores and a hair ID from PlayerPrefs.
 * It then labels the two highest scores, starts a looping head-and-hair preview, and shows a mark
 * when a member of the current group wears this hair. Selecting the entry reloads the same keys
 * into static fields, opens the inventory's idol picker and highlights the idol already wearing
 * it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SpMyHair : MonoBehaviour
{

    public Text Type_1;
    public Text Type_2;
    public Text Type_1_t;
    public Text Type_2_t;
    public Image Hair_Img;

    /// <summary>
    /// Splits the object name; for "a/b/13", Hair_NameSp[2] is "13".
    /// </summary>
    char sp = '/';
    private string[] Hair_NameSp;
    /// <summary>
    /// Static and shared by all entries, so the last one to start holds it. SetData's animation
    /// test and RealSelectHair rely on it being reset from this entry's own name first.
    /// </summary>
    public static string Hair_Numbers;
    private Inventory _Inventory;
    private ProducingIdol_controll _ProducingIdol_controll;
    public GameObject Check;
    private string hair_ID;
    /// <summary>
    /// Static score copies written in SetData and again on selection, where other classes can read
    /// them.
    /// </summary>
    public static string Hair_cool;
    public static string Hair_cute;
    public static string Hair_pretty;
    public static string Hair_sexy;
    private string cool;
    private string cute;
    private string pretty;
    private string sexy;
    private string hair_num;
    private string FirstType;
    private string SecondType;
    public Image Head_Img;
    private int NumofNowIdol;
    private string MemberHairNum;
    /// <summary>
    /// String index of the inventory row wearing the selected hair, or null when the scan finds no
    /// wearer.
    /// </summary>
    public static string WearingHairIdolN;
    /// <summary>
    /// The four scores in descending order after FindImg, with Type[0] the top score and Type[1]
    /// the runner-up.
    /// </summary>
    List<int> Type = new List<int>();

    private void Start()
    {
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        Hair_NameSp = gameObject.name.Split(sp);
        Hair_Numbers = Hair_NameSp[2];
        FindImg();
	}
    /// <summary>
    /// Scores must be loaded and FirstType chosen before hair_ID is read, and SetData then depends
    /// on all three, with SetCheck only on hair_ID.
    /// </summary>
    public void FindImg()
    {
        
        cool = PlayerPrefs.GetString("SHair_N_" + Hair_Numbers + "_cool");
        cute = PlayerPrefs.GetString("SHair_N_" + Hair_Numbers + "_cute");
        pretty = PlayerPrefs.GetString("SHair_N_" + Hair_Numbers + "_pretty");
        sexy = PlayerPrefs.GetString("SHair_N_" + Hair_Numbers + "_sexy");

        // Each score string is parsed with int.Parse, which throws unless the key holds an
        // integer.
        Type.Add(int.Parse(cool));
        Type.Add(int.Parse(cute));
        Type.Add(int.Parse(pretty));
        Type.Add(int.Parse(sexy));
        // Sorting ascending then reversing yields descending order: 4, 0, 8, 2 become [8, 4, 2,
        // 0].
        Type.Sort();
        Type.Reverse();

        // These checks do not stop at the first match, so a tied top score goes to the later
        // category: cool 6 and sexy 6 give "s". All-zero scores also end as "s".
        if (Type[0] == int.Parse(cool))
        {
            FirstType = "co";
        }
        if (Type[0] == int.Parse(cute))
        {
            FirstType = "ct";
        }
        if (Type[0] == int.Parse(pretty))
        {
            FirstType = "p";
        }
        if (Type[0] == int.Parse(sexy))
        {
            FirstType = "s";
        }





        hair_ID = PlayerPrefs.GetString("SHair_N_" + Hair_Numbers + "_HairID");
        SetData();
        SetCheck();
    }
    /// <summary>
    /// Shows Check if any member of group IdolGroup.NowGroup_N has this hair_ID stored under
    /// IdolSpHair plus the member number. It returns at the first match, and the initial hide
    /// covers the no-wearer case.
    /// </summary>
    public void SetCheck()
    {
        Check.SetActive(false);
        int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        for (int i = 0; i < NumofIdols; i++)
        {
            string MemberNum = PlayerPrefs.GetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + i);
            string Numbers = PlayerPrefs.GetString("IdolSpHair" + MemberNum);

            if (Numbers == hair_ID)
            {
                Check.SetActive(true);
                return;
            }
        }
    }
    /// <summary>
    /// Uses FirstType and Type from FindImg, so it must run after them. It fills the labels first
    /// and starts the animation last.
    /// </summary>
    public void SetData()
    {
        Hair_cool = cool;
        Hair_cute = cute;
        Hair_pretty = pretty;
        Hair_sexy = sexy;

        // The second label shows the nonzero score equal to Type[1], the second highest; on a tie
        // the later check wins. If there is none, SecondType stays null.
        if (FirstType == "co")
        {
            Type_1.text = LanguageNative.instance.GetText("Cool");
            // The {0:n0} format adds group separators and drops decimals, so 12000 prints as
            // 12,000 under a comma culture.
            Type_1_t.text = string.Format("{0:n0}", int.Parse(cool));
            if (cute != "0" && int.Parse(cute) == Type[1])
            {
                SecondType = "Cute";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(cute));
            }
            if (pretty != "0" && int.Parse(pretty) == Type[1])
            {
                SecondType = "Pretty";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(pretty));
            }
            if (sexy != "0" && int.Parse(sexy) == Type[1])
            {
                SecondType = "Sexy";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(sexy));
            }
            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
        // Example: cool 3, cute 9, pretty 3, sexy 1 sort to [9, 3, 3, 1], so FirstType is "ct".
        // Both cool and pretty equal Type[1], and pretty, checked later, ends as the second label
        // with 3.
        if (FirstType == "ct")
        {
            Type_1.text = LanguageNative.instance.GetText("Cute");
            Type_1_t.text = string.Format("{0:n0}", int.Parse(cute));
            if (cool != "0" && int.Parse(cool) == Type[1])
            {
                SecondType = "Cool";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(cool));
            }
            if (pretty != "0" && int.Parse(pretty) == Type[1])
            {
                SecondType = "Pretty";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(pretty));
            }
            if (sexy != "0" && int.Parse(sexy) == Type[1])
            {
                SecondType = "Sexy";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(sexy));
            }
            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
        if (FirstType == "p")
        {
            Type_1.text = LanguageNative.instance.GetText("Pretty");
            Type_1_t.text = string.Format("{0:n0}", int.Parse(pretty));
            if (cute != "0" && int.Parse(cute) == Type[1])
            {
                SecondType = "Cute";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(cute));
            }
            if (cool != "0" && int.Parse(cool) == Type[1])
            {
                SecondType = "Cool";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(cool));
            }
            if (sexy != "0" && int.Parse(sexy) == Type[1])
            {
                SecondType = "Sexy";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(sexy));
            }
            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }
        if (FirstType == "s")
        {
            Type_1.text = LanguageNative.instance.GetText("Sexy");
            Type_1_t.text = string.Format("{0:n0}", int.Parse(sexy));
            if (cute != "0" && int.Parse(cute) == Type[1])
            {
                SecondType = "Cute";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(cute));
            }
            if (pretty != "0" && int.Parse(pretty) == Type[1])
            {
                SecondType = "Pretty";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(pretty));
            }
            if (cool != "0" && int.Parse(cool) == Type[1])
            {
                SecondType = "Cool";
                Type_2_t.text = string.Format("{0:n0}", int.Parse(cool));
            }
            Type_2.text = LanguageNative.instance.GetText(SecondType);
        }

        // Items "10" and "13" get an Animator controller from Resources named by hair_ID plus a
        // head-only loop, and the return keeps the sprite loop from also starting. From FindImg,
        // the static Hair_Numbers still holds this entry's number.
        if (Hair_Numbers == "10"|| Hair_Numbers == "13")
        {
            Hair_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + hair_ID);
            MakeAnim_0_head();
            return;
        }
        MakeAnim_0();
    }

	


	/// <summary>
	/// Four frames chained through Invoke by method name every 0.5 s, showing hair suffixes _b, _c,
	/// _d, _c with matching head sprites, then back here. A full cycle is 2 s, and renaming a
	/// method breaks the string-based chain.
	/// </summary>
	public void MakeAnim_0()
	{
		Hair_Img.transform.localRotation = new Quaternion(0, 0, 0, 0);
		Hair_Img.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + hair_ID + "_b");
		Head_Img.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/f18_b");
		Invoke("MakeAnim_1", 0.5f);
	}
	public void MakeAnim_1()
	{
		// Only this frame puts 180 in the y component of the hair rotation; the other three frames
		// use all zeros.
		Hair_Img.transform.localRotation = new Quaternion(0, 180, 0, 0);
		Hair_Img.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + hair_ID + "_c");
		Head_Img.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/f18_c");
		Invoke("MakeAnim_2", 0.5f);
	}
	public void MakeAnim_2()
	{
		Hair_Img.transform.localRotation = new Quaternion(0, 0, 0, 0);
		Hair_Img.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + hair_ID + "_d");
		Head_Img.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/f18_d");
		Invoke("MakeAnim_3", 0.5f);
	}
	public void MakeAnim_3()
	{
		Hair_Img.transform.localRotation = new Quaternion(0, 0, 0, 0);
		Hair_Img.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + hair_ID + "_c");
		Head_Img.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/f18_c");
		Invoke("MakeAnim_0", 0.5f);
	}
	/// <summary>
	/// Head-only loop for the animated items: the hair image keeps an all-zero rotation and is
	/// otherwise left to its Animator, while the head steps through the same four frames.
	/// </summary>
	public void MakeAnim_0_head()
	{
		Hair_Img.transform.localRotation = new Quaternion(0, 0, 0, 0);
		Head_Img.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/f18_b");
		Invoke("MakeAnim_1_head", 0.5f);
	}
	public void MakeAnim_1_head()
	{
		Hair_Img.transform.localRotation = new Quaternion(0, 0, 0, 0);
		Head_Img.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/f18_c");
		Invoke("MakeAnim_2_head", 0.5f);
	}
	public void MakeAnim_2_head()
	{
		Hair_Img.transform.localRotation = new Quaternion(0, 0, 0, 0);
		Head_Img.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/f18_d");
		Invoke("MakeAnim_3_head", 0.5f);
	}
	public void MakeAnim_3_head()
	{
		Hair_Img.transform.localRotation = new Quaternion(0, 0, 0, 0);
		Head_Img.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/f18_c");
		Invoke("MakeAnim_0_head", 0.5f);
	}
	/// <summary>
	/// Plays the button sound via the BGM_cont object's audio_controll, then runs RealSelectHair,
	/// which can also be called without the sound.
	/// </summary>
	public void SelectHair()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        RealSelectHair();
    }
    /// <summary>
    /// Reloads everything from PlayerPrefs, because the static Hair_Numbers may belong to another
    /// entry. The parent's name picks INVENTORY(Clone) with the group's member count or
    /// proINVENTORY with ProducingIdol_controll.NumofProduce.
    /// </summary>
    public void RealSelectHair()
    {
        WearingHairIdolN = null;
        Hair_Numbers = Hair_NameSp[2];
        cool = PlayerPrefs.GetString("SHair_N_" + Hair_Numbers + "_cool");
        cute = PlayerPrefs.GetString("SHair_N_" + Hair_Numbers + "_cute");
        pretty = PlayerPrefs.GetString("SHair_N_" + Hair_Numbers + "_pretty");
        sexy = PlayerPrefs.GetString("SHair_N_" + Hair_Numbers + "_sexy");
        hair_ID = PlayerPrefs.GetString("SHair_N_" + Hair_Numbers + "_HairID");

        Hair_cool = cool;
        Hair_cute = cute;
        Hair_pretty = pretty;
        Hair_sexy = sexy;

        // Cleared before the scan, so afterwards it is true only when some listed idol wears this
        // hair.
        Inventory_member.AlreadyWearHair = false;
        int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        if (gameObject.transform.parent.name == "Parent")
        {
            NumofNowIdol = NumofIdols;
            _Inventory = GameObject.Find("INVENTORY(Clone)").GetComponent<Inventory>();
            Main_controll.GameOBJ_name = "Inven_SelectIdol_panel";
        }
        if (gameObject.transform.parent.name == "proParent")
        {
            _Inventory = GameObject.Find("proINVENTORY").GetComponent<Inventory>();
            NumofNowIdol = ProducingIdol_controll.NumofProduce;
            _ProducingIdol_controll = GameObject.Find("PRODUCING(Clone)").GetComponent<ProducingIdol_controll>();
            Main_controll.GameOBJ_name = "pro_Inven_SelectIdol_panel";
        }





        _Inventory.Inven_SelectIdol_Panel.SetActive(true);
        _Inventory.SetResetBtnText();
        Inventory.SelectedSpHair_ID = hair_ID;
        // Row i of _Inventory.InvenIdols is paired with idol i of the chosen source list, so both
        // need at least NumofNowIdol entries.
        for (int i = 0; i < NumofNowIdol; i++)
        {
            if (gameObject.transform.parent.name == "Parent")
            {
                MemberHairNum = PlayerPrefs.GetString("IdolSpHair" + setIdolsinOffice.Idol_Numbers[i]);
            }
            if (gameObject.transform.parent.name == "proParent")
            {
                MemberHairNum = PlayerPrefs.GetString("IdolSpHair" + _ProducingIdol_controll.ProduceIdolNumbers[i]);
            }

            // A non-wearer row gets the default check box, and the wearer gets Check_sp[1], its
            // red line and its index stored. With several wearers, the last index is kept.
            if (hair_ID != MemberHairNum)
            {
                _Inventory.InvenIdols[i].GetComponent<Inventory_member>().BasicCheckBox();
            }
            else
            {
                _Inventory.InvenIdols[i].GetComponent<Inventory_member>().Check.sprite = _Inventory.InvenIdols[i].GetComponent<Inventory_member>().Check_sp[1];
                _Inventory.InvenIdols[i].GetComponent<Inventory_member>().RedLine.SetActive(true);
                Inventory_member.AlreadyWearHair = true;
                WearingHairIdolN = i.ToString();
            }
        }
    }
}
