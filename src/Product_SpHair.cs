/*
 * Shows one hair item's four stat values (cool, cute, pretty, sexy) as UI text and loops a sprite
 * animation of it. Start picks the item index hair_num in one of two ways: from the parent
 * object's slash-separated name via RandomShop.RanHairN, or, under a parent named top_bar_result,
 * through FindData matching Sangin_Item_Box.ResultHair_N. SetData_Basic shows the base stats from
 * the MainPlayerprefs arrays, SetData shows how far the PlayerPrefs stats exceed those bases, and
 * SetPlusData shows the PlayerPrefs stats themselves. FindData chains these with Invoke delays.
 * SetData_Basic and SetData then start a four-frame loop that reschedules itself every half
 * second.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Product_SpHair : MonoBehaviour
{
	public Image Hair_Img;
	public Image Head_Img;
	/// <summary>
	/// Type_1 and Type_2 receive the localized names of the top stat and the second stat; Type_1_t
	/// and Type_2_t receive their numbers.
	/// </summary>
	public Text Type_1;
	public Text Type_2;
	public Text Type_1_t;
	public Text Type_2_t;
	/// <summary>
	/// Segments of the parent object's name split on '/'; only the third segment is read, as a shop
	/// slot index.
	/// </summary>
	string[] Name;
	/// <summary>
	/// Read from PlayerPrefs key SHair_N_{hair_num}_HairID and used to build the sprite and
	/// animator resource paths.
	/// </summary>
	string hair_ID;
	/// <summary>
	/// Index into the BSHD arrays and into the PlayerPrefs keys. Every Set and MakeAnim method
	/// reads it, so Start or FindData must assign it first.
	/// </summary>
	int hair_num;

	/// <summary>
	/// Never reset between calls, so if no other stat is nonzero, the label shows whatever key the
	/// previous call left here.
	/// </summary>
	string SecondType;

	/// <summary>
	/// Scratch list used only to find the largest of the four stats; it is cleared and refilled on
	/// each display.
	/// </summary>
	List<int> Type_list = new List<int>();

	/// <summary>
	/// Current values of the four stats, shared by the display methods; each Set method overwrites
	/// all four before comparing them.
	/// </summary>
	int cool_i;
	int cute_i;
	int pretty_i;
	int sexy_i;

	public void Start()
	{
		// Copies the saved language setting into the shared static before the Text_cont object
		// runs CustomProcess_2, so that text processing uses it.
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");

		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

		if (this.gameObject.transform.parent.name == "top_bar_result")
		{
			FindData();
		}
		else
		{
			// For a parent named "x/y/3", Name[2] is "3", so hair_num becomes the parsed value of
			// RandomShop.RanHairN[3]. The name needs at least three segments and int.Parse needs
			// digits, or an exception is thrown.
			Name = this.transform.parent.name.Split('/');
			int shopIndex = int.Parse(Name[2]);
			hair_num = int.Parse(RandomShop.RanHairN[shopIndex]);
			SetData_Basic();
		}

	}

	public void FindData()
	{
		// The loop ends with hair_num equal to ResultHair_N when that value lies in 0 to
		// NumOfAllHair minus 1. Otherwise nothing is displayed and hair_num is left at
		// NumOfAllHair.
		hair_num = 0;
		while (hair_num < MainPlayerprefs.NumOfAllHair)
		{
			if (hair_num == Sangin_Item_Box.ResultHair_N)
			{
				if (RandomShop.GotoResultSHair)
				{
					// With GotoResultSHair set, both object names take this base-stat path and no
					// delayed update follows.
					SetData_Basic();
				}
				if (!RandomShop.GotoResultSHair)
				{
					if(this.gameObject.name=="NewResult")
					{
						// NewResult first shows the gain now, then ChangeData shows the full
						// stored stats two seconds later.
						SetData();
						ChangeData();
					}
					if (this.gameObject.name == "Product")
					{
						// Product first shows the base stats, then after four seconds switches to
						// the gain.
						SetData_Basic();
						InvokeSetDATA();
					}
				}
				break;
			}
			hair_num++;
		}
	}
	public void SetData_Basic()
	{
		hair_ID = PlayerPrefs.GetString("SHair_N_" + hair_num + "_HairID");
		cool_i = MainPlayerprefs.BSHD_cool[hair_num];
		cute_i = MainPlayerprefs.BSHD_cute[hair_num];
		pretty_i = MainPlayerprefs.BSHD_pretty[hair_num];
		sexy_i = MainPlayerprefs.BSHD_sexy[hair_num];

		Type_list.Clear();
		Type_list.Add(cool_i);
		Type_list.Add(cute_i);
		Type_list.Add(pretty_i);
		Type_list.Add(sexy_i);
		// Sort is ascending, so after Reverse the list is in descending order and Type_list[0] is
		// the largest stat. With cool 5, cute 12, pretty 0 and sexy 3, the list is [12, 5, 3, 0]
		// and the cute block runs.
		Type_list.Sort();
		Type_list.Reverse();
		// Several blocks run when stats tie for the maximum, and the last one to run sets the
		// labels, in the order cool, cute, pretty, sexy. If cool and sexy are both 20, the sexy
		// block's text remains.
		if (Type_list[0] == cool_i) { Type_1.text = LanguageNative.instance.GetText("Cool");
			// N0 formats with group separators and no decimals for the current culture; in en-US,
			// 1234 becomes "1,234".
			Type_1_t.text = MainPlayerprefs.BSHD_cool[hair_num].ToString ("N0");
			// Each nonzero check overwrites the previous one, so the second slot gets the last
			// nonzero stat in check order, not the next largest. In the example above, cute leads,
			// cool 5 is set first, and then sexy 3 replaces it.
			if (MainPlayerprefs.BSHD_cute[hair_num] != 0)
			{
				SecondType = "Cute";
				Type_2_t.text = MainPlayerprefs.BSHD_cute[hair_num].ToString ("N0");
			}
			if (MainPlayerprefs.BSHD_pretty[hair_num] != 0)
			{
				SecondType = "Pretty";
				Type_2_t.text = MainPlayerprefs.BSHD_pretty[hair_num].ToString ("N0");
			}
			if (MainPlayerprefs.BSHD_sexy[hair_num] != 0)
			{
				SecondType = "Sexy";
				Type_2_t.text = MainPlayerprefs.BSHD_sexy[hair_num].ToString ("N0");
			}
			Type_2.text = LanguageNative.instance.GetText(SecondType);
		}
		if (Type_list[0] == cute_i) { Type_1.text = LanguageNative.instance.GetText("Cute") ;
			Type_1_t.text = MainPlayerprefs.BSHD_cute[hair_num].ToString ("N0");
			if (MainPlayerprefs.BSHD_cool[hair_num] != 0)
			{
				SecondType = "Cool";
				Type_2_t.text = MainPlayerprefs.BSHD_cool[hair_num].ToString ("N0");
			}
			if (MainPlayerprefs.BSHD_pretty[hair_num] != 0)
			{
				SecondType = "Pretty";
				Type_2_t.text = MainPlayerprefs.BSHD_pretty[hair_num].ToString ("N0");
			}
			if (MainPlayerprefs.BSHD_sexy[hair_num] != 0)
			{
				SecondType = "Sexy";
				Type_2_t.text = MainPlayerprefs.BSHD_sexy[hair_num].ToString ("N0");
			}
			Type_2.text = LanguageNative.instance.GetText(SecondType);
		}
		if (Type_list[0] == pretty_i) { Type_1.text = LanguageNative.instance.GetText("Pretty");
			Type_1_t.text = MainPlayerprefs.BSHD_pretty[hair_num].ToString ("N0");
			if (MainPlayerprefs.BSHD_cute[hair_num] != 0)
			{
				SecondType = "Cute";
				Type_2_t.text = MainPlayerprefs.BSHD_cute[hair_num].ToString ("N0");
			}
			if (MainPlayerprefs.BSHD_cool[hair_num] != 0)
			{
				SecondType = "Cool";
				Type_2_t.text = MainPlayerprefs.BSHD_cool[hair_num].ToString ("N0");
			}
			if (MainPlayerprefs.BSHD_sexy[hair_num] != 0)
			{
				SecondType = "Sexy";
				Type_2_t.text = MainPlayerprefs.BSHD_sexy[hair_num].ToString ("N0");
			}
			Type_2.text = LanguageNative.instance.GetText(SecondType);
		}
		if (Type_list[0] == sexy_i) { Type_1.text = LanguageNative.instance.GetText("Sexy") ;
			Type_1_t.text = MainPlayerprefs.BSHD_sexy[hair_num].ToString ("N0");
			if (MainPlayerprefs.BSHD_cute[hair_num] != 0)
			{
				SecondType = "Cute";
				Type_2_t.text = MainPlayerprefs.BSHD_cute[hair_num].ToString ("N0");
			}
			if (MainPlayerprefs.BSHD_pretty[hair_num] != 0)
			{
				SecondType = "Pretty";
				Type_2_t.text = MainPlayerprefs.BSHD_pretty[hair_num].ToString ("N0");
			}
			if (MainPlayerprefs.BSHD_cool[hair_num] != 0)
			{
				SecondType = "Cool";
				Type_2_t.text = MainPlayerprefs.BSHD_cool[hair_num].ToString ("N0");
			}
			Type_2.text = LanguageNative.instance.GetText(SecondType);
		}

		// Items 10 and 13 get an Animator controller loaded by hair_ID, and only their head sprite
		// cycles in code. All others swap hair and head sprites together.
		if (hair_num == 10 || hair_num == 13)
		{
			Hair_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + hair_ID);
			MakeAnim_0_head();

		}
		else
		{
			MakeAnim_0();
		}
		

	}
	public void InvokeSetDATA()
	{
		// Delays the switch from base stats to gain by four seconds. Invoke finds SetData by name,
		// so renaming that method silently stops the call.
		Invoke("SetData", 4f);
	}
	public void SetData()
	{
		hair_ID = PlayerPrefs.GetString("SHair_N_" + hair_num + "_HairID");
		// The stored stats are kept as strings; int.Parse below throws a FormatException unless
		// each one is integer text.
		string I_cool = PlayerPrefs.GetString("SHair_N_" + hair_num + "_cool");
		string I_cute = PlayerPrefs.GetString("SHair_N_" + hair_num + "_cute");
		string I_pretty = PlayerPrefs.GetString("SHair_N_" + hair_num + "_pretty");
		string I_sexy = PlayerPrefs.GetString("SHair_N_" + hair_num + "_sexy");
		// When the stored value differs from the base, this shows the gain. For example, stored
		// 130 with base 100 shows 30. When they are equal, it shows 0.
		if(int.Parse(I_cool) != MainPlayerprefs.BSHD_cool[hair_num])
		{
			cool_i = int.Parse(I_cool) - MainPlayerprefs.BSHD_cool[hair_num];
		}
		else
		{
			cool_i = 0;
		}
		if (int.Parse(I_cute) != MainPlayerprefs.BSHD_cute[hair_num])
		{
			cute_i = int.Parse(I_cute) - MainPlayerprefs.BSHD_cute[hair_num];
		}
		else
		{
			cute_i = 0;
		}
		if (int.Parse(I_pretty) != MainPlayerprefs.BSHD_pretty[hair_num])
		{
			pretty_i = int.Parse(I_pretty) - MainPlayerprefs.BSHD_pretty[hair_num];
		}
		else
		{
			pretty_i = 0;
		}
		if (int.Parse(I_sexy) != MainPlayerprefs.BSHD_sexy[hair_num])
		{
			sexy_i = int.Parse(I_sexy) - MainPlayerprefs.BSHD_sexy[hair_num];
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
		// Same choice of top and second stat as in SetData_Basic, but applied to the gains, so a
		// stat with no gain counts as 0 here.
		if (Type_list[0] == cool_i) { Type_1.text =LanguageNative.instance.GetText("Cool");
			Type_1_t.text = cool_i.ToString("N0");
			if (cute_i != 0)
			{
				SecondType = "Cute";
				Type_2_t.text = cute_i.ToString("N0");
			}
			if (pretty_i != 0)
			{
				SecondType = "Pretty";
				Type_2_t.text = pretty_i.ToString("N0");
			}
			if (sexy_i != 0)
			{
				SecondType = "Sexy";
				Type_2_t.text = sexy_i.ToString("N0");
			}
			Type_2.text = LanguageNative.instance.GetText(SecondType);
		}
		if (Type_list[0] == cute_i) { Type_1.text = LanguageNative.instance.GetText("Cute") ;
			Type_1_t.text = cute_i.ToString("N0");
			if (cool_i != 0)
			{
				SecondType = "Cool";
				Type_2_t.text = cool_i.ToString("N0");
			}
			if (pretty_i != 0)
			{
				SecondType = "Pretty";
				Type_2_t.text = pretty_i.ToString("N0");
			}
			if (sexy_i != 0)
			{
				SecondType = "Sexy";
				Type_2_t.text = sexy_i.ToString("N0");
			}
			Type_2.text = LanguageNative.instance.GetText(SecondType);
		}
		if (Type_list[0] == pretty_i) { Type_1.text = LanguageNative.instance.GetText("Pretty");
			Type_1_t.text = pretty_i.ToString("N0");
			if (cute_i != 0)
			{
				SecondType = "Cute";
				Type_2_t.text = cute_i.ToString("N0");
			}
			if (cool_i != 0)
			{
				SecondType = "Cool";
				Type_2_t.text = cool_i.ToString("N0");
			}
			if (sexy_i != 0)
			{
				SecondType = "Sexy";
				Type_2_t.text = sexy_i.ToString("N0");
			}
			Type_2.text = LanguageNative.instance.GetText(SecondType);
		}
		if (Type_list[0] == sexy_i) { Type_1.text = LanguageNative.instance.GetText("Sexy") ;
			Type_1_t.text = sexy_i.ToString("N0");
			if (cute_i != 0)
			{
				SecondType = "Cute";
				Type_2_t.text = cute_i.ToString("N0");
			}
			if (pretty_i != 0)
			{
				SecondType = "Pretty";
				Type_2_t.text = pretty_i.ToString("N0");
			}
			if (cool_i != 0)
			{
				SecondType = "Cool";
				Type_2_t.text = cool_i.ToString("N0");
			}
			Type_2.text = LanguageNative.instance.GetText(SecondType);
		}
		// Restarts the sprite loop; unlike SetData_Basic, SetPlusData does not do this.
		if (hair_num == 10 || hair_num == 13)
		{
			Hair_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + hair_ID);
			MakeAnim_0_head();

		}
		else
		{
			MakeAnim_0();
		}
		
	}
	public void ChangeData()
	{
		// Waits two seconds before replacing the gains on screen with the full stored values.
		Invoke("SetPlusData", 2f);
	}
	public void SetPlusData()
	{
		
		string I_cool = PlayerPrefs.GetString("SHair_N_" + hair_num + "_cool");
		string I_cute = PlayerPrefs.GetString("SHair_N_" + hair_num + "_cute");
		string I_pretty = PlayerPrefs.GetString("SHair_N_" + hair_num + "_pretty");
		string I_sexy = PlayerPrefs.GetString("SHair_N_" + hair_num + "_sexy");
		// Full stored values, with no base subtracted: a stored 130 shows 130 here, whereas
		// SetData shows 30 for a base of 100.
		cool_i = int.Parse(I_cool);
		cute_i = int.Parse(I_cute);
		pretty_i = int.Parse(I_pretty);
		sexy_i = int.Parse(I_sexy);


		Type_list.Clear();
		Type_list.Add(cool_i);
		Type_list.Add(cute_i);
		Type_list.Add(pretty_i);
		Type_list.Add(sexy_i);
		Type_list.Sort();
		Type_list.Reverse();
		if (Type_list[0] == cool_i) { Type_1.text = LanguageNative.instance.GetText("Cool")  ;
			Type_1_t.text = cool_i.ToString("N0");
			if (cute_i != 0)
			{
				SecondType = "Cute";
				Type_2_t.text = cute_i.ToString("N0");
			}
			if (pretty_i != 0)
			{
				SecondType = "Pretty";
				Type_2_t.text = pretty_i.ToString("N0");
			}
			if (sexy_i != 0)
			{
				SecondType = "Sexy";
				Type_2_t.text = sexy_i.ToString("N0");
			}
			Type_2.text = LanguageNative.instance.GetText(SecondType);
		}
		if (Type_list[0] == cute_i) { Type_1.text = LanguageNative.instance.GetText("Cute") ;
			Type_1_t.text = cute_i.ToString("N0");
			if (cool_i != 0)
			{
				SecondType = "Cool";
				Type_2_t.text = cool_i.ToString("N0");
			}
			if (pretty_i != 0)
			{
				SecondType = "Pretty";
				Type_2_t.text = pretty_i.ToString("N0");
			}
			if (sexy_i != 0)
			{
				SecondType = "Sexy";
				Type_2_t.text = sexy_i.ToString("N0");
			}
			Type_2.text = LanguageNative.instance.GetText(SecondType);
		}
		if (Type_list[0] == pretty_i) { Type_1.text = LanguageNative.instance.GetText("Pretty") ;
			Type_1_t.text = pretty_i.ToString("N0");
			if (cute_i != 0)
			{
				SecondType = "Cute";
				Type_2_t.text = cute_i.ToString("N0");
			}
			if (cool_i != 0)
			{
				SecondType = "Cool";
				Type_2_t.text = cool_i.ToString("N0");
			}
			if (sexy_i != 0)
			{
				SecondType = "Sexy";
				Type_2_t.text = sexy_i.ToString("N0");
			}
			Type_2.text = LanguageNative.instance.GetText(SecondType);
		}
		if (Type_list[0] == sexy_i) { Type_1.text = LanguageNative.instance.GetText("Sexy") ;
			Type_1_t.text = sexy_i.ToString("N0");
			if (cute_i != 0)
			{
				SecondType = "Cute";
				Type_2_t.text = cute_i.ToString("N0");
			}
			if (pretty_i != 0)
			{
				SecondType = "Pretty";
				Type_2_t.text = pretty_i.ToString("N0");
			}
			if (cool_i != 0)
			{
				SecondType = "Cool";
				Type_2_t.text = cool_i.ToString("N0");
			}
			Type_2.text = LanguageNative.instance.GetText(SecondType);
		}
	}
	public void MakeAnim_0()
	{
		Hair_Img.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
		// Resources.Load returns null when no asset exists at the path, which leaves the Image
		// with no sprite.
		Hair_Img.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Idols/Sp_Hair/" + hair_ID + "_b");
		Head_Img.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Trains/Train_hair/f18_b");
		// The frames run b, c, d, c, then back to b, each half a second apart, so one full cycle
		// takes two seconds. Nothing in this class cancels the chain.
		Invoke("MakeAnim_1", 0.5f);
	}
	public void MakeAnim_1()
	{
		// This frame alone sets a different rotation on the hair image; the other three frames set
		// the same rotation again.
		Hair_Img.transform.localRotation = new Quaternion(0f, 180f, 0f, 0f);
		Hair_Img.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Idols/Sp_Hair/" + hair_ID + "_c");
		Head_Img.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Trains/Train_hair/f18_c");
		Invoke("MakeAnim_2", 0.5f);
	}
	public void MakeAnim_2()
	{
		Hair_Img.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
		Hair_Img.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Idols/Sp_Hair/" + hair_ID + "_d");
		Head_Img.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Trains/Train_hair/f18_d");
		Invoke("MakeAnim_3", 0.5f);
	}
	public void MakeAnim_3()
	{
		Hair_Img.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
		Hair_Img.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Idols/Sp_Hair/" + hair_ID + "_c");
		Head_Img.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Trains/Train_hair/f18_c");
		// Closes the loop by scheduling the first frame again.
		Invoke("MakeAnim_0", 0.5f);
	}
	public void MakeAnim_0_head()
	{
		// The hair image is driven by its Animator in this variant, so only the head sprite is
		// swapped here.
		Hair_Img.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
		Head_Img.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Trains/Train_hair/f18_b");
		Invoke("MakeAnim_1_head", 0.5f);
	}
	public void MakeAnim_1_head()
	{
		Hair_Img.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
		Head_Img.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Trains/Train_hair/f18_c");
		Invoke("MakeAnim_2_head", 0.5f);
	}
	public void MakeAnim_2_head()
	{
		Hair_Img.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
		Head_Img.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Trains/Train_hair/f18_d");
		Invoke("MakeAnim_3_head", 0.5f);
	}
	public void MakeAnim_3_head()
	{
		Hair_Img.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
		Head_Img.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Trains/Train_hair/f18_c");
		// Closes the head-only loop, with the same b, c, d, c order and half-second spacing as the
		// full loop.
		Invoke("MakeAnim_0_head", 0.5f);
	}
}
