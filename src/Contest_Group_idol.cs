/*
 * Shows a group of five idols with their summed stats and a looping outfit animation, and offers
 * buttons to buy the group. SetItemNumber takes the second underscore-separated part of the
 * GameObject's name and uses it to pick one fixed set of five hair and five clothing indices.
 * SetData_worngNumbers then reads each item's four stats from the MainPlayerprefs tables and its
 * sprite ID from PlayerPrefs. It adds the stats into the four totals on screen and starts
 * MakeAnim_0. MakeAnim_0 to MakeAnim_3 schedule each other through Invoke in an endless cycle that
 * CancelInvokeAnim stops. The buy buttons store this GameObject in the static NowBuyingGroup
 * before starting a purchase or opening a confirmation prefab.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// All five-element arrays here are indexed by idol slot 0–4, so IdolObj, Hair_Img, CloImg, Leg1
/// and Leg2 must each hold at least five entries in the Inspector.
/// </summary>
public class Contest_Group_idol : MonoBehaviour {
	
	public Image[] Hair_Img;
	public Image[] CloImg;
	public Image[] Leg1;
	public Image[] Leg2;
	
	private int[] ItemNumber = new int[5];
	/// <summary>
	/// Table indices of each slot's hair and clothing. They are zeros until SetItemNumber matches a
	/// name suffix, and they keep their last values when no suffix matches.
	/// </summary>
	private int[] hairN=new int[5];
	private int[] cloN=new int[5];
	public GameObject[] IdolObj;
	string[] NameString;
	
	/// <summary>
	/// Per-slot hair stats read from the BHD_ tables; the _c arrays below hold the clothing stats
	/// from the BAD_ tables.
	/// </summary>
	int[] cool_h=new int[5];
	int[] cute_h=new int[5];
	int[] pretty_h=new int[5];
	int[] sexy_h=new int[5];
	string[] hair_ID=new string[5];
	string[] Hair_cool=new string[5];
	string[] Hair_cute=new string[5];
	string[] Hair_pretty=new string[5];
	string[] Hair_sexy=new string[5];
	
	int[] cool_c=new int[5];
	int[] cute_c=new int[5];
	int[] pretty_c=new int[5];
	int[] sexy_c=new int[5];
	string[] clo_ID=new string[5];
	string[] Clo_cool=new string[5];
	string[] Clo_cute=new string[5];
	string[] Clo_pretty=new string[5];
	string[] Clo_sexy=new string[5];

	
	public Text coolText;
	public Text cuteText;
	public Text prettyText;
	public Text sexyText;
	public Text Cool_t;
	public Text Cute_t;
	public Text Pretty_t;
	public Text Sexy_t;

	/// <summary>
	/// Group totals shown in Cool_t, Cute_t, Pretty_t and Sexy_t.
	/// </summary>
	long cool_l;
	long cute_l;
	long pretty_l;
	long sexy_l;

	/// <summary>
	/// Static so other code can reach the group whose buy button was pressed most recently; each
	/// button press overwrites it.
	/// </summary>
	public static GameObject NowBuyingGroup;
	GameObject BuyOrNot;
	GameObject BuyOrNot_r;
	
	/// <summary>
	/// Fills the four labels with localized names; string.Format("{0}", x) just returns x. The
	/// group is then built immediately.
	/// </summary>
	void Start()
	{
		coolText.text=string.Format("{0}"
		                            ,LanguageNative.instance.GetText("Cool"));	
		cuteText.text=string.Format("{0}"
		                            ,LanguageNative.instance.GetText("Cute"));	
		prettyText.text=string.Format("{0}"
		                            ,LanguageNative.instance.GetText("Pretty"));	
		sexyText.text=string.Format("{0}"
		                            ,LanguageNative.instance.GetText("Sexy"));
		SetItemNumber();
	}

	/// <summary>
	/// Any MakeAnim call still pending is cancelled first. Without that, calling this again would
	/// leave the old Invoke chain running interleaved with the new one started at the end.
	/// </summary>
	public void SetItemNumber()
	{
		for (int i=0; i<5; i++) {
			IdolObj[i].GetComponent<Animator>().runtimeAnimatorController=Resources.Load<RuntimeAnimatorController>("Prefab/INVENTORY/MyClo_Anim");
		}
		CancelInvokeAnim ();

		// The name needs at least one '_' or NameString[1] throws. A name like "Group_2" splits
		// into ["Group","2"] and selects the third block. Matches are on the whole part, so
		// "Group_31" picks "31", not "3".
		NameString = gameObject.name.Split('_');
		if (NameString[1]=="p") {
			hairN=new int[5]{311,314,315,313,312};
			cloN=new int[5]{313,315,314,312,311};
		}
		if (NameString[1]=="1") {
			hairN=new int[5]{291,292,295,294,293};
			cloN=new int[5]{295,292,294,293,291};
		}
		if (NameString[1]=="2") {
			hairN=new int[5]{296,300,297,298,299};
			cloN=new int[5]{296,299,297,298,300};
		}
		if (NameString[1]=="3") {
			hairN=new int[5]{303,305,304,302,301};
			cloN=new int[5]{303,305,304,302,301};
		}
		if (NameString[1]=="31") {
			hairN=new int[5]{307,306,310,308,309};
			cloN=new int[5]{308,310,306,309,307};
		}
		// Must run after the split, because SetData_worngNumbers reads NameString for its logging.
		SetData_worngNumbers ();
	}
	/// <summary>
	/// Same lookup as SetData_worngNumbers, but both hair and clothing tables are indexed with
	/// ItemNumber instead of hairN and cloN.
	/// </summary>
	public void SetData()
	{
		for (int i=0; i<5; i++) {
			cool_h[i]=MainPlayerprefs.BHD_cool[ItemNumber[i]];
			cute_h[i]=MainPlayerprefs.BHD_cute[ItemNumber[i]];
			pretty_h[i]=MainPlayerprefs.BHD_pretty[ItemNumber[i]];
			sexy_h[i]=MainPlayerprefs.BHD_sexy[ItemNumber[i]];
			hair_ID[i]=PlayerPrefs.GetString("Hair_N_"+ItemNumber[i]+"_HairID");
			
			cool_c[i]=MainPlayerprefs.BAD_cool[ItemNumber[i]];
			cute_c[i]=MainPlayerprefs.BAD_cute[ItemNumber[i]];
			pretty_c[i]=MainPlayerprefs.BAD_pretty[ItemNumber[i]];
			sexy_c[i]=MainPlayerprefs.BAD_sexy[ItemNumber[i]];
			clo_ID[i]=PlayerPrefs.GetString("Clo_N_"+ItemNumber[i]+"_CloID");

			cool_l=cool_h[i]+cool_c[i];
			cute_l=cute_h[i]+cute_c[i];
			pretty_l=pretty_h[i]+pretty_c[i];
			sexy_l=sexy_h[i]+sexy_c[i];
		}
		Cool_t.text=cool_l.ToString();
		Cute_t.text=cute_l.ToString();
		Pretty_t.text=pretty_l.ToString();
		Sexy_t.text=sexy_l.ToString();

		// Both leg images take the clothing's "_d" sprite, and they stay fixed while the animation
		// cycles.
		for (int i=0; i<5; i++) {
			Leg1[i].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Clo/"+clo_ID[i]+"_d");
			Leg2[i].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Clo/"+clo_ID[i]+"_d");
		}
		MakeAnim_0 ();
	}
	
	/// <summary>
	/// First of four 0.5-second frames, giving a 2-second loop. Frame 0 is hair "_b", clothing
	/// "_a", Front. Frame 1 is hair "_a", clothing "_b", Right. Frame 2 is hair "_d", clothing
	/// "_c", Front. Frame 3 is hair "_c", clothing "_b", Left.
	/// </summary>
	public void MakeAnim_0()
	{	
		Hair_Img[0].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID[0]+"_b");
		Hair_Img[1].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID[1]+"_b");
		Hair_Img[2].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID[2]+"_b");
		Hair_Img[3].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID[3]+"_b");
		Hair_Img[4].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID[4]+"_b");

		CloImg[0].GetComponent<Image> ().sprite=Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID [0] + "_a");
		CloImg[1].GetComponent<Image> ().sprite=Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID [1] + "_a");
		CloImg[2].GetComponent<Image> ().sprite=Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID [2] + "_a");
		CloImg[3].GetComponent<Image> ().sprite=Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID [3] + "_a");
		CloImg[4].GetComponent<Image> ().sprite=Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID [4] + "_a");
		
		IdolObj [0].GetComponent<Animator> ().Play ("Front");
		IdolObj [1].GetComponent<Animator> ().Play ("Front");
		IdolObj [2].GetComponent<Animator> ().Play ("Front");
		IdolObj [3].GetComponent<Animator> ().Play ("Front");
		IdolObj [4].GetComponent<Animator> ().Play ("Front");
		// Invoke runs once, so each frame must schedule the next. The method names are passed as
		// strings, so renaming a frame breaks both this chain and CancelInvokeAnim.
		Invoke ("MakeAnim_1", 0.5f);
	}
	public void MakeAnim_1()
	{	
		Hair_Img[0].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID[0]+"_a");
		Hair_Img[1].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID[1]+"_a");
		Hair_Img[2].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID[2]+"_a");
		Hair_Img[3].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID[3]+"_a");
		Hair_Img[4].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID[4]+"_a");
		
		CloImg[0].GetComponent<Image> ().sprite=Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID [0] + "_b");
		CloImg[1].GetComponent<Image> ().sprite=Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID [1] + "_b");
		CloImg[2].GetComponent<Image> ().sprite=Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID [2] + "_b");
		CloImg[3].GetComponent<Image> ().sprite=Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID [3] + "_b");
		CloImg[4].GetComponent<Image> ().sprite=Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID [4] + "_b");
		
		IdolObj [0].GetComponent<Animator> ().Play ("Right");
		IdolObj [1].GetComponent<Animator> ().Play ("Right");
		IdolObj [2].GetComponent<Animator> ().Play ("Right");
		IdolObj [3].GetComponent<Animator> ().Play ("Right");
		IdolObj [4].GetComponent<Animator> ().Play ("Right");
		Invoke ("MakeAnim_2", 0.5f);
	}
	public void MakeAnim_2()
	{	
		Hair_Img[0].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID[0]+"_d");
		Hair_Img[1].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID[1]+"_d");
		Hair_Img[2].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID[2]+"_d");
		Hair_Img[3].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID[3]+"_d");
		Hair_Img[4].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID[4]+"_d");
		
		CloImg[0].GetComponent<Image> ().sprite=Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID [0] + "_c");
		CloImg[1].GetComponent<Image> ().sprite=Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID [1] + "_c");
		CloImg[2].GetComponent<Image> ().sprite=Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID [2] + "_c");
		CloImg[3].GetComponent<Image> ().sprite=Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID [3] + "_c");
		CloImg[4].GetComponent<Image> ().sprite=Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID [4] + "_c");
		
		IdolObj [0].GetComponent<Animator> ().Play ("Front");
		IdolObj [1].GetComponent<Animator> ().Play ("Front");
		IdolObj [2].GetComponent<Animator> ().Play ("Front");
		IdolObj [3].GetComponent<Animator> ().Play ("Front");
		IdolObj [4].GetComponent<Animator> ().Play ("Front");
		Invoke ("MakeAnim_3", 0.5f);
	}
	public void MakeAnim_3()
	{	
		Hair_Img[0].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID[0]+"_c");
		Hair_Img[1].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID[1]+"_c");
		Hair_Img[2].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID[2]+"_c");
		Hair_Img[3].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID[3]+"_c");
		Hair_Img[4].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+hair_ID[4]+"_c");
		
		CloImg[0].GetComponent<Image> ().sprite=Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID [0] + "_b");
		CloImg[1].GetComponent<Image> ().sprite=Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID [1] + "_b");
		CloImg[2].GetComponent<Image> ().sprite=Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID [2] + "_b");
		CloImg[3].GetComponent<Image> ().sprite=Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID [3] + "_b");
		CloImg[4].GetComponent<Image> ().sprite=Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID [4] + "_b");
		
		IdolObj [0].GetComponent<Animator> ().Play ("Left");
		IdolObj [1].GetComponent<Animator> ().Play ("Left");
		IdolObj [2].GetComponent<Animator> ().Play ("Left");
		IdolObj [3].GetComponent<Animator> ().Play ("Left");
		IdolObj [4].GetComponent<Animator> ().Play ("Left");
		Invoke ("MakeAnim_0", 0.5f);
	}
	/// <summary>
	/// Only one frame is pending at any time, but which one is unknown, so all four names are
	/// cancelled. The idols are set back to Front; sprites keep whatever frame was last shown.
	/// </summary>
	public void CancelInvokeAnim()
	{
		CancelInvoke ("MakeAnim_0");
		CancelInvoke ("MakeAnim_1");
		CancelInvoke ("MakeAnim_2");
		CancelInvoke ("MakeAnim_3");
		for (int i=0; i<5; i++) {
			IdolObj [i].GetComponent<Animator> ().Play ("Front");
		}
	}





	/// <summary>
	/// Two fixed clothing IDs are written into the PlayerPrefs entries for indices 295 and 310
	/// before anything is read. Group "1" uses 295 and group "31" uses 310, so those slots load
	/// these IDs.
	/// </summary>
	public void SetData_worngNumbers()
	{
		string check_g_idols_1=PlayerPrefs.GetString("Clo_N_"+295+"_CloID");
		string check_g_idols_2=PlayerPrefs.GetString("Clo_N_"+310+"_CloID");
		if (check_g_idols_1 != "mc_s_38") {
			PlayerPrefs.SetString("Clo_N_"+295+"_CloID","mc_s_38");
		}
		if (check_g_idols_2 != "mc_s_39") {
			PlayerPrefs.SetString("Clo_N_"+310+"_CloID","mc_s_39");
		}
		// The totals are reset because the loop adds to them; a second call would otherwise double
		// the shown values.
		cool_l=0;
		cute_l=0;
		pretty_l=0;
		sexy_l=0;
		// Slot i uses hairN[i] for the hair tables and cloN[i] for the clothing tables. For
		// example, in group "2", slot 1 reads hair index 300 and clothing index 299. Every index
		// must be within the table lengths.
		for (int i=0; i<5; i++) 
		{
			cool_h[i]=MainPlayerprefs.BHD_cool[hairN[i]];
			cute_h[i]=MainPlayerprefs.BHD_cute[hairN[i]];
			pretty_h[i]=MainPlayerprefs.BHD_pretty[hairN[i]];
			sexy_h[i]=MainPlayerprefs.BHD_sexy[hairN[i]];
			hair_ID[i]=PlayerPrefs.GetString("Hair_N_"+hairN[i]+"_HairID");
			cool_c[i]=MainPlayerprefs.BAD_cool[cloN[i]];
			cute_c[i]=MainPlayerprefs.BAD_cute[cloN[i]];
			pretty_c[i]=MainPlayerprefs.BAD_pretty[cloN[i]];
			sexy_c[i]=MainPlayerprefs.BAD_sexy[cloN[i]];
			clo_ID[i]=PlayerPrefs.GetString("Clo_N_"+cloN[i]+"_CloID");
			// Logs index and ID run together, only for groups "1" and "31".
			if (NameString[1]=="1") {
					DebugExtension.DebugLog ("1등"+cloN[i]+clo_ID[i]);
			}
			if (NameString[1]=="31") {
					DebugExtension.DebugLog ("3등"+cloN[i]+clo_ID[i]);
			}
			// Each total ends as the sum of ten values, five from hair and five from clothing.
			cool_l+=cool_h[i]+cool_c[i];
			cute_l+=cute_h[i]+cute_c[i];
			pretty_l+=pretty_h[i]+pretty_c[i];
			sexy_l+=sexy_h[i]+sexy_c[i];
		}
		Cool_t.text=cool_l.ToString();
		Cute_t.text=cute_l.ToString();
		Pretty_t.text=pretty_l.ToString();
		Sexy_t.text=sexy_l.ToString();
		
		for (int i=0; i<5; i++) 
		{
			Leg1[i].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Clo/"+clo_ID[i]+"_d");
			Leg2[i].sprite=Resources.Load<Sprite>("Character/Idols/Idol_Clo/"+clo_ID[i]+"_d");
		}
		MakeAnim_0 ();
	}














	/// <summary>
	/// GameObject.Find must locate "BGM_cont", or the chained GetComponent call throws before the
	/// group is recorded and the purchase starts.
	/// </summary>
	public void BtnBuy_Inapp()
	{
		FancyShop.ThemaNumber=9;
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		NowBuyingGroup = gameObject;
		HAIR_CLO_PAC_2._InApp_controller.BuyConsumable13 ();
	}

	/// <summary>
	/// The two statics are set for one slot at a time, then CheckHair and CheckClo run before the
	/// next slot. While those calls run the statics hold slot i's indices, and after the loop they
	/// hold slot 4's. The object named "HAIR_CLO_PAC_2(Clone)" must exist in the scene.
	/// </summary>
	public void SetGroupResultN()
	{
		for (int i=0; i<5; i++) {
			HAIR_CLO_PAC_2.ResultHair_N=hairN[i];
			HAIR_CLO_PAC_2.ResultClo_N=cloN[i];
			GameObject.Find("HAIR_CLO_PAC_2(Clone)").GetComponent<HAIR_CLO_PAC_2>().CheckHair ();
			GameObject.Find("HAIR_CLO_PAC_2(Clone)").GetComponent<HAIR_CLO_PAC_2>().CheckClo ();
		}
	}
	/// <summary>
	/// The BuyOrNot_controll statics are set before Instantiate, so they already hold 27, 4 and 250
	/// when the new prefab's components wake up.
	/// </summary>
	public void Btn_SetBuyOrNot()
	{
		NowBuyingGroup = gameObject;
		BuyOrNot_controll.BuyOrNot_N=27;
		BuyOrNot_controll.MonOrGem_i=4;
		BuyOrNot_controll.Amount_alone=250;		
		BuyOrNot_r=(GameObject)Resources.Load("Prefab/BUYORNOT");
		BuyOrNot=(GameObject)Instantiate(Resources.Load("Prefab/BUYORNOT"));
		// SetParent keeps the world position by default, so the prefab asset's local position and
		// scale are copied afterwards to place the copy under Money_panel.
		BuyOrNot.transform.SetParent(GameObject.Find("Money_panel").transform);
		BuyOrNot.transform.localPosition=BuyOrNot_r.transform.localPosition;
		BuyOrNot.transform.localScale=BuyOrNot_r.transform.localScale;
	}
	

}
