/*
 * Drives one special-clothing entry in an inventory list. On Start it takes the item number from
 * its GameObject name and reads that item's four scores and ID from PlayerPrefs. It then shows the
 * top two scores as localized labels, starts a looping preview, and marks the entry if a member of
 * the current group wears it. Selecting the entry reloads the same keys, copies the scores into
 * static fields and opens the inventory's idol picker with the current wearer flagged.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SpMyClo : MonoBehaviour
{
    public Text Type_1;
    public Text Type_2;
    public Text Type_1_t;
    public Text Type_2_t;
    public GameObject CloImg;

    /// <summary>
    /// Separator for the GameObject name; a name such as "x/y/7" gives Clo_NameSp[2] = "7", so the
    /// name needs at least three parts.
    /// </summary>
    char sp = '/';
    private string[] Clo_NameSp;
    /// <summary>
    /// Static, so every instance shares it and each Start overwrites it; RealSelectClo sets it
    /// again from this entry's own name before reading PlayerPrefs.
    /// </summary>
    public static string Clo_Numbers;
    private Inventory _Inventory;
    public GameObject Check;
    /// <summary>
    /// Static copies of the last-loaded scores, written in SetData and again in RealSelectClo,
    /// readable from other classes.
    /// </summary>
    public static string Clo_cool;
    public static string Clo_cute;
    public static string Clo_pretty;
    public static string Clo_sexy;
    private string cool;
    private string cute;
    private string pretty;
    private string sexy;
    private string clo_ID;
    private string FirstType;
    private string SecondType;
    public Image Body;
    private ProducingIdol_controll _ProducingIdol_controll;
    private int NumofNowIdol;
    private string MemberCloNum;
    /// <summary>
    /// Index into the inventory idol rows of the idol wearing the selected item, as a string, or
    /// null when RealSelectClo finds none.
    /// </summary>
    public static string WearingCloIdolN;
    /// <summary>
    /// Filled in FindImg with the four scores and sorted descending, so Type[0] is the highest and
    /// Type[1] the second highest.
    /// </summary>
    public List<int> Type=new List<int>();

    private void Start()
    {
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        Clo_NameSp = gameObject.name.Split(sp);
        Clo_Numbers = Clo_NameSp[2];
        FindImg();
	}
	/// <summary>
	/// Loads the scores, picks the top category, then reads clo_ID; SetData and SetCheck both use
	/// clo_ID, so it is read before they run.
	/// </summary>
	public void FindImg()
    {
        cool= PlayerPrefs.GetString("SClo_N_"+ Clo_Numbers + "_cool");
        cute = PlayerPrefs.GetString("SClo_N_" + Clo_Numbers + "_cute");
        pretty = PlayerPrefs.GetString("SClo_N_" + Clo_Numbers + "_pretty");
        sexy = PlayerPrefs.GetString("SClo_N_" + Clo_Numbers + "_sexy");

		// int.Parse throws on any non-integer string, so all four score keys must hold integers
		// before this entry starts.
		Type.Add(int.Parse(cool));
		Type.Add(int.Parse(cute));
		Type.Add(int.Parse(pretty));
		Type.Add(int.Parse(sexy));
		// Sort is ascending, and Reverse makes it descending: scores 3, 9, 5, 0 become [9, 5, 3,
		// 0].
		Type.Sort();
		Type.Reverse();

		// Each match overwrites FirstType, so on a tie for the top score the last category in
		// cool, cute, pretty, sexy order wins: cute 7 and pretty 7 give "p", and four zeros give
		// "s".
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





		clo_ID = PlayerPrefs.GetString("SClo_N_" + Clo_Numbers + "_CloID");
        SetData();
        SetCheck();
    }
    /// <summary>
    /// Walks the members of group IdolGroup.NowGroup_N, looks up each member's worn
    /// special-clothing ID and shows Check on the first match. Hiding Check first leaves it hidden
    /// when no one wears the item.
    /// </summary>
    public void SetCheck()
    {
        Check.SetActive(false);
        int NumofIdols = PlayerPrefs.GetInt("NumofIdols_"+IdolGroup.NowGroup_N);
        for (int i=0; i < NumofIdols; i++)
        {
            string MemberNum=PlayerPrefs.GetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N+"_" +i);
            string Numbers = PlayerPrefs.GetString("IdolSpClo" + MemberNum);

            if (Numbers == clo_ID)
            {
                Check.SetActive(true);
                return;
            }
        }
    }
    /// <summary>
    /// Starts the preview and fills the two score labels; it reads FirstType and Type, so FindImg
    /// must fill them first.
    /// </summary>
    public void SetData()
    {
        // Every ID except Sc_co_0 gets the four-frame sprite loop. Sc_co_0 instead gets an
        // Animator controller loaded from Resources under the same name, and only the body sprite
        // is stepped by hand.
        if (clo_ID != "Sc_co_0")
        {
            MakeAnim_0();
        }
        
        
		if (clo_ID == "Sc_co_0")
		{
            CloImg.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + clo_ID);
            MakeAnim_0_body();
        }

		Clo_cool = cool;
        Clo_cute = cute;
        Clo_pretty = pretty;
        Clo_sexy = sexy;

        // Within each branch the second label takes the nonzero score equal to Type[1], the second
        // highest; on a tie the later check wins. If all the other scores are "0", SecondType stays
        // null and gets passed to GetText as it is.
        if (FirstType == "co")
        {
            Type_1.text= LanguageNative.instance.GetText("Cool");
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
            Type_2.text= LanguageNative.instance.GetText(SecondType);
        }
        // Example: cool 5, cute 5, pretty 2, sexy 0 sort to [5, 5, 2, 0]. FirstType ends as "ct",
        // and cool 5 equals Type[1], so the second label shows Cool 5.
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


        

	}
    /// <summary>
    /// First of four frames chained through Invoke by method name, 0.5 s apart, so one cycle takes
    /// 2 s and shows suffixes _a, _b, _c, _b. Renaming any of these methods breaks the chain, since
    /// the names are strings.
    /// </summary>
    public void MakeAnim_0()
    {
        CloImg.transform.localRotation =new Quaternion(0, 0, 0, 0);
        CloImg.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + clo_ID + "_a");
        Body.sprite = Resources.Load<Sprite>("schedule/camera_man_clo_1");
        Body.gameObject.transform.localRotation = new Quaternion(0, 0, 0, 0);
        Invoke("MakeAnim_1", 0.5f);
    }
    public void MakeAnim_1()
    {
        CloImg.transform.localRotation = new Quaternion(0, 180, 0, 0);
        CloImg.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + clo_ID + "_b");
        Body.sprite = Resources.Load<Sprite>("schedule/camera_man_clo_3");
        Body.gameObject.transform.localRotation = new Quaternion(0, 0, 0, 0);
        Invoke("MakeAnim_2",0.5f);
    }
    public void MakeAnim_2()
    {
		CloImg.transform.localRotation = new Quaternion(0, 0, 0, 0);
		CloImg.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + clo_ID + "_c");
		Body.sprite = Resources.Load<Sprite>("schedule/camera_man_clo_1");
		Body.gameObject.transform.localRotation = new Quaternion(0, 0, 0, 0);
		Invoke("MakeAnim_3",0.5f);
    }
    public void MakeAnim_3()
    {
		CloImg.transform.localRotation = new Quaternion(0, 0, 0, 0);
		CloImg.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + clo_ID + "_b");
		Body.sprite = Resources.Load<Sprite>("schedule/camera_man_clo_3");
		Body.gameObject.transform.localRotation = new Quaternion(0, 180, 0, 0);
		Invoke("MakeAnim_0", 0.5f);
	}
	/// <summary>
	/// Body-only loop for the animated item. The clothing image is left to its Animator, and these
	/// four frames alternate camera_man_clo_1 and _3 every 0.5 s.
	/// </summary>
	public void MakeAnim_0_body()
	{
		Body.sprite = Resources.Load<Sprite>("schedule/camera_man_clo_1");
		Body.gameObject.transform.localRotation = new Quaternion(0, 0, 0, 0);
		Invoke("MakeAnim_1_body", 0.5f);
	}
	public void MakeAnim_1_body()
	{
		Body.sprite = Resources.Load<Sprite>("schedule/camera_man_clo_3");
		Body.gameObject.transform.localRotation = new Quaternion(0, 0, 0, 0);
		Invoke("MakeAnim_2_body", 0.5f);
	}
	public void MakeAnim_2_body()
	{
		Body.sprite = Resources.Load<Sprite>("schedule/camera_man_clo_1");
		Body.gameObject.transform.localRotation = new Quaternion(0, 0, 0, 0);
		Invoke("MakeAnim_3_body", 0.5f);
	}
	public void MakeAnim_3_body()
	{
		Body.sprite = Resources.Load<Sprite>("schedule/camera_man_clo_3");
		Body.gameObject.transform.localRotation = new Quaternion(0, 180, 0, 0);
		Invoke("MakeAnim_0_body", 0.5f);
	}
	/// <summary>
	/// Plays the button sound through the BGM_cont object's audio_controll, then selects.
	/// RealSelectClo does the same work without the sound.
	/// </summary>
	public void SelectClo()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        RealSelectClo();
    }
    /// <summary>
    /// Opens the idol picker for this item. The parent's name picks the source: "Parent" uses
    /// INVENTORY(Clone) and the group's member count, and "proParent" uses proINVENTORY and
    /// ProducingIdol_controll.NumofProduce.
    /// </summary>
    public void RealSelectClo()
    {
        Main_controll.GameOBJ_name = "Inven_SelectIdol_panel";
		WearingCloIdolN = null;
		Clo_Numbers = Clo_NameSp[2];
		cool = PlayerPrefs.GetString("SClo_N_" + Clo_Numbers + "_cool");
		cute = PlayerPrefs.GetString("SClo_N_" + Clo_Numbers + "_cute");
		pretty = PlayerPrefs.GetString("SClo_N_" + Clo_Numbers + "_pretty");
        sexy = PlayerPrefs.GetString("SClo_N_" + Clo_Numbers + "_sexy");
        clo_ID = PlayerPrefs.GetString("SClo_N_" + Clo_Numbers + "_CloID");

        Clo_cool = cool;
        Clo_cute = cute;
        Clo_pretty = pretty;
        Clo_sexy = sexy;

        // Cleared before the scan, so afterwards it is true only if some listed idol wears this
        // item.
        Inventory_member.AlreadyWearClo = false;

        int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        if (gameObject.transform.parent.name== "Parent")
        {
            _Inventory = GameObject.Find("INVENTORY(Clone)").GetComponent<Inventory>();
            Main_controll.GameOBJ_name = "Inven_SelectIdol_panel";
            NumofNowIdol = NumofIdols;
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
        Inventory.SelectedSpClo_ID = clo_ID;
		// Row i of _Inventory.InvenIdols must match idol i of the chosen source list, so both need
		// at least NumofNowIdol entries.
		for (int i = 0; i < NumofNowIdol; i++)
        {
            if (gameObject.transform.parent.name == "Parent")
            {
                MemberCloNum = PlayerPrefs.GetString("IdolSpClo" + setIdolsinOffice.Idol_Numbers[i]);
            }
            if (gameObject.transform.parent.name == "proParent")
            {
                MemberCloNum = PlayerPrefs.GetString("IdolSpClo" + _ProducingIdol_controll.ProduceIdolNumbers[i]);
            }
            
			// Rows not wearing the item get the default check box. The wearer gets Check_sp[1] and
			// its red line, and if several rows match, WearingCloIdolN keeps the last index.
			if (clo_ID != MemberCloNum)
            {
				_Inventory.InvenIdols[i].GetComponent<Inventory_member>().BasicCheckBox();
            }
            else
            {
				_Inventory.InvenIdols[i].GetComponent<Inventory_member>().Check.sprite = _Inventory.InvenIdols[i].GetComponent<Inventory_member>().Check_sp[1];
				_Inventory.InvenIdols[i].GetComponent<Inventory_member>().RedLine.SetActive(true);
				Inventory_member.AlreadyWearClo = true;
				WearingCloIdolN = i.ToString();
			}
        }
	}
    
}
