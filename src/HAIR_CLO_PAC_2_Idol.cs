/*
 * Shows one preview entry of a hair-and-clothing pack. It picks table indexes from this object's
 * name, its parent's name and the static HAIR_CLO_PAC_2.SelectGenderItem, then adds the hair and
 * clothing values for each of four stats and writes the sums to labels. Sprite IDs read from
 * PlayerPrefs drive a four-frame loop chained through Invoke every 0.5 s. SetItemNumber cancels
 * any pending frame first, so calling it again restarts the loop instead of stacking a second one.
 * Buying writes the chosen indexes into static fields on HAIR_CLO_PAC_2 and then calls the in-app
 * controller.
 */
using UnityEngine;
using UnityEngine.UI;

public class HAIR_CLO_PAC_2_Idol : MonoBehaviour {

	public Image Hair_Img;
	public Image CloImg;
	public Image Leg1;
	public Image Leg2;

	/// <summary>
	/// One index used for both the hair and the clothing tables. SetItemNumber sets it, and BtnBuy
	/// and SetSoloResultN read it, so they see the last value SetItemNumber assigned.
	/// </summary>
	int ItemNumber;

	/// <summary>
	/// Used instead of ItemNumber when an entry pairs hair and clothing from different indexes,
	/// e.g. female entry "6" uses hair 227 with clothing 229.
	/// </summary>
	int hairN;
	int cloN;

	HAIR_CLO_PAC_2 _HAIR_CLO_PAC_2;

	public Text coolText, cuteText, prettyText, sexyText;
	public Text Cool_t, Cute_t, Pretty_t, Sexy_t;
	int cool_h, cute_h, pretty_h, sexy_h;

	string hair_ID;
	string Hair_cool, Hair_cute, Hair_pretty, Hair_sexy;

	int cool_c, cute_c, pretty_c, sexy_c;

	string clo_ID;
	string Clo_cool, Clo_cute, Clo_pretty, Clo_sexy;

	long cool_l, cute_l, pretty_l, sexy_l;

	/// <summary>
	/// Static, so it is shared by every entry; it holds whichever entry last ran Btn_SetBuyOrNot.
	/// </summary>
	public static GameObject NowBuyingSolo;

	GameObject BuyOrNot;
	GameObject BuyOrNot_r;

	void Start(){
		// Needs an object with exactly this instantiated name; if Find returns null, GetComponent
		// throws here.
		_HAIR_CLO_PAC_2 = GameObject.Find ("HAIR_CLO_PAC_2(Clone)").GetComponent<HAIR_CLO_PAC_2>();
		SetItemNumber ();

        coolText.text = string.Format("{0}", LanguageNative.instance.GetText("Cool"));
        cuteText.text = string.Format("{0}", LanguageNative.instance.GetText("Cute"));
        prettyText.text = string.Format("{0}", LanguageNative.instance.GetText("Pretty"));
        sexyText.text = string.Format("{0}", LanguageNative.instance.GetText("Sexy"));
    }

	public void SetItemNumber(){

		CancelInvokeAnim ();

		// Any parent other than "Contest_list" is handled as the Duo list. A name that matches no
		// branch changes no index and skips SetData, so the labels keep their old values and the
		// sprites stay still on the Front state.
		if (this.transform.parent.name != "Contest_list") {
			if (HAIR_CLO_PAC_2.SelectGenderItem == 1) { //여성용일때
				if (this.gameObject.name == "0") {
					ItemNumber = 246;
					SetData ();
				} 
				if (this.gameObject.name == "1") {
					ItemNumber = 247;
					SetData ();
				} 
				if (this.gameObject.name == "2") {
					ItemNumber = 248;
					SetData ();
				} 
				if (this.gameObject.name == "3") {
					ItemNumber = 249;
					SetData ();
				} 
				if (this.gameObject.name == "4") {
					ItemNumber = 250;
					SetData ();
				} 
				if (this.gameObject.name == "5") {
					ItemNumber = 226;
					SetData ();
				} 
				// Entries 6, 7 and 8 rotate hair and clothing within 227–229 (and 11, 12 swap
				// 277/278), so they go through SetData_worngNumbers instead of SetData.
				if (this.gameObject.name == "6") {
					hairN = 227;
					cloN = 229;
					SetData_worngNumbers ();
				} 
				if (this.gameObject.name == "7") {
					hairN = 228;
					cloN = 227;
					SetData_worngNumbers ();
				} 
				if (this.gameObject.name == "8") {
					hairN = 229;
					cloN = 228;
					SetData_worngNumbers ();
				} 
				if (this.gameObject.name == "9") {
					ItemNumber = 230;
					SetData ();
				} 
				if (this.gameObject.name == "10") {
					ItemNumber = 276;
					SetData ();
				} 
				if (this.gameObject.name == "11") {
					hairN = 277;
					cloN = 278;
					SetData_worngNumbers ();
				} 
				if (this.gameObject.name == "12") {
					hairN = 278;
					cloN = 277;
					SetData_worngNumbers ();
				} 
				if (this.gameObject.name == "13") {
					ItemNumber = 279;
					SetData ();
				} 
				if (this.gameObject.name == "14") {
					ItemNumber = 280;
					SetData ();
				}
			}
			// In the male branch every name maps to a single shared index, so no entry uses
			// hairN/cloN.
			if (HAIR_CLO_PAC_2.SelectGenderItem == 0) { //남성용일때
				if (this.gameObject.name == "0") {
					ItemNumber = 251;
					SetData ();
				} 
				if (this.gameObject.name == "1") {
					ItemNumber = 252;
					SetData ();
				} 
				if (this.gameObject.name == "2") {
					ItemNumber = 253;
					SetData ();
				} 
				if (this.gameObject.name == "3") {
					ItemNumber = 254;
					SetData ();
				} 
				if (this.gameObject.name == "4") {
					ItemNumber = 255;
					SetData ();
				} 
				if (this.gameObject.name == "5") {
					ItemNumber = 231;
					SetData ();
				} 
				if (this.gameObject.name == "6") {
					ItemNumber = 232;
					SetData ();
				} 
				if (this.gameObject.name == "7") {
					ItemNumber = 233;
					SetData ();
				} 
				if (this.gameObject.name == "8") {
					ItemNumber = 234;
					SetData ();
				} 
				if (this.gameObject.name == "9") {
					ItemNumber = 235;
					SetData ();
				} 
				if (this.gameObject.name == "10") {
					ItemNumber = 281;
					SetData ();
				} 
				if (this.gameObject.name == "11") {
					ItemNumber = 282;
					SetData ();
				} 
				if (this.gameObject.name == "12") {
					ItemNumber = 283;
					SetData ();
				} 
				if (this.gameObject.name == "13") {
					ItemNumber = 284;
					SetData ();
				} 
				if (this.gameObject.name == "14") {
					ItemNumber = 285;
					SetData ();
				}
			}
		} //여기까지 Duo에 들어가는 리스트

		if (this.transform.parent.name == "Contest_list") {
			// "S_31" splits into ["S", "31"] and gives 289; a name of just "S" has no second
			// element, so intData[1] throws.
			string[] intData = this.gameObject.name.Split ('_');
			if (intData [0] == "S") {//S로 시작할 때
				//S_p, S_1, S_2, S_3
				if (intData [1] == "p") {
					ItemNumber = 290;
					SetData ();
				} 
				if (intData [1] == "1") {
					ItemNumber = 286;
					SetData ();
				} 
				if (intData [1] == "2") {
					ItemNumber = 287;
					SetData ();
				} 
				if (intData [1] == "3") {
					ItemNumber = 288;
					SetData ();
				} 
				if (intData [1] == "31") {
					ItemNumber = 289;
					SetData ();
				}
			}
		} //여기까지 대회제출용(Solo)
	}

	/// <summary>
	/// ItemNumber must be a valid index into all eight MainPlayerprefs arrays, or the reads throw
	/// IndexOutOfRangeException.
	/// </summary>
	public void SetData(){

		cool_h = MainPlayerprefs.BHD_cool[ItemNumber];
		cute_h = MainPlayerprefs.BHD_cute [ItemNumber];
		pretty_h = MainPlayerprefs.BHD_pretty [ItemNumber];
		sexy_h = MainPlayerprefs.BHD_sexy [ItemNumber];
		hair_ID = PlayerPrefs.GetString ("Hair_N_" + ItemNumber + "_HairID");

		cool_c = MainPlayerprefs.BAD_cool [ItemNumber];
		cute_c = MainPlayerprefs.BAD_cute [ItemNumber];
		pretty_c = MainPlayerprefs.BAD_pretty [ItemNumber];
		sexy_c = MainPlayerprefs.BAD_sexy [ItemNumber];
		clo_ID = PlayerPrefs.GetString ("Clo_N_" + ItemNumber + "_CloID");

		// The int stats are added and stored as long, e.g. hair cool 12 plus clothing cool 30
		// shows "42".
		cool_l = cool_h + cool_c;
		cute_l = cute_h + cute_c;
		pretty_l = pretty_h + pretty_c;
		sexy_l = sexy_h + sexy_c;

		Cool_t.text = cool_l.ToString ();
		Cute_t.text = cute_l.ToString ();
		Pretty_t.text = pretty_l.ToString ();
		Sexy_t.text = sexy_l.ToString ();

		MakeAnim_0 ();
	}

	/// <summary>
	/// Frame 0 of the loop 0→1→2→3→0. Each step sets hair and clothing sprite suffixes and an
	/// Animator state, then schedules the next step 0.5 s later, so one full turn takes 2 s.
	/// </summary>
	public void MakeAnim_0(){

		Hair_Img.sprite = Resources.Load <Sprite>("Character/Idols/Idol_Hair/"+hair_ID+"_b");
		CloImg.GetComponent<Image> ().sprite = Resources.Load <Sprite>("Character/Idols/Idol_Clo/" + clo_ID + "_a");
		this.GetComponent<Animator> ().Play ("Front");
		this.Invoke ("MakeAnim_1", 0.5f);
	}

	public void MakeAnim_1(){
		Hair_Img.sprite = Resources.Load <Sprite>("Character/Idols/Idol_Hair/"+hair_ID+"_a");
		CloImg.GetComponent<Image> ().sprite = Resources.Load <Sprite>("Character/Idols/Idol_Clo/" + clo_ID + "_b");
		this.GetComponent<Animator> ().Play ("Right");
		this.Invoke ("MakeAnim_2", 0.5f);
	}

	public void MakeAnim_2(){
		Hair_Img.sprite = Resources.Load <Sprite>("Character/Idols/Idol_Hair/"+hair_ID+"_d");
		CloImg.GetComponent<Image> ().sprite = Resources.Load <Sprite>("Character/Idols/Idol_Clo/" + clo_ID + "_c");
		this.GetComponent<Animator> ().Play ("Front");
		this.Invoke ("MakeAnim_3", 0.5f);
	}

	public void MakeAnim_3(){
		Hair_Img.sprite = Resources.Load <Sprite>("Character/Idols/Idol_Hair/"+hair_ID+"_c");
		CloImg.GetComponent<Image> ().sprite = Resources.Load <Sprite>("Character/Idols/Idol_Clo/" + clo_ID + "_b");
		this.GetComponent<Animator> ().Play ("Left");
		this.Invoke ("MakeAnim_0", 0.5f);
	}

	/// <summary>
	/// CancelInvoke matches by method-name string, so renaming any MakeAnim method without updating
	/// these strings would leave its chain running.
	/// </summary>
	public void CancelInvokeAnim(){
		this.CancelInvoke ("MakeAnim_0");
		this.CancelInvoke ("MakeAnim_1");
		this.CancelInvoke ("MakeAnim_2");
		this.CancelInvoke ("MakeAnim_3");
		this.GetComponent<Animator> ().Play ("Front");
	}

	/// <summary>
	/// Same steps as SetData, but hair stats and sprite come from hairN and clothing stats and
	/// sprite from cloN.
	/// </summary>
	public void SetData_worngNumbers(){
		cool_h = MainPlayerprefs.BHD_cool[hairN];
		cute_h = MainPlayerprefs.BHD_cute [hairN];
		pretty_h = MainPlayerprefs.BHD_pretty [hairN];
		sexy_h = MainPlayerprefs.BHD_sexy [hairN];
		hair_ID = PlayerPrefs.GetString ("Hair_N_" + hairN + "_HairID");

		cool_c = MainPlayerprefs.BAD_cool [cloN];
		cute_c = MainPlayerprefs.BAD_cute [cloN];
		pretty_c = MainPlayerprefs.BAD_pretty [cloN];
		sexy_c = MainPlayerprefs.BAD_sexy [cloN];
		clo_ID = PlayerPrefs.GetString ("Clo_N_" + cloN + "_CloID");

		cool_l = cool_h + cool_c;
		cute_l = cute_h + cute_c;
		pretty_l = pretty_h + pretty_c;
		sexy_l = sexy_h + sexy_c;

		Cool_t.text = cool_l.ToString ();
		Cute_t.text = cute_l.ToString ();
		Pretty_t.text = pretty_l.ToString ();
		Sexy_t.text = sexy_l.ToString ();

		MakeAnim_0 ();

	}

	public void BtnBuy(){
		
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (this.transform.parent.name != "Contest_list") {
			if (HAIR_CLO_PAC_2.SelectGenderItem == 1) { //여성용일때
				// Repeats the name-to-index pairs from SetItemNumber, so the two tables must be
				// changed together or the purchase would record a different pair from the one
				// shown.
				if (this.gameObject.name == "6" || this.gameObject.name == "7" || this.gameObject.name == "8" || this.gameObject.name == "11" || this.gameObject.name == "12") {
					if (this.gameObject.name == "6") {
						hairN = 227;
						cloN = 229;
						HAIR_CLO_PAC_2.ResultHair_N = hairN;
						HAIR_CLO_PAC_2.ResultClo_N = cloN;
					}
					if (this.gameObject.name == "7") {
						hairN = 228;
						cloN = 227;
						HAIR_CLO_PAC_2.ResultHair_N = hairN;
						HAIR_CLO_PAC_2.ResultClo_N = cloN;
					}
					if (this.gameObject.name == "8") {
						hairN = 229;
						cloN = 228;
						HAIR_CLO_PAC_2.ResultHair_N = hairN;
						HAIR_CLO_PAC_2.ResultClo_N = cloN;
					}
					if (this.gameObject.name == "11") {
						hairN = 277;
						cloN = 278;
						HAIR_CLO_PAC_2.ResultHair_N = hairN;
						HAIR_CLO_PAC_2.ResultClo_N = cloN;
					}
					if (this.gameObject.name == "12") {
						hairN = 278;
						cloN = 277;
						HAIR_CLO_PAC_2.ResultHair_N = hairN;
						HAIR_CLO_PAC_2.ResultClo_N = cloN;
					}
					HAIR_CLO_PAC_2._InApp_controller.BuyConsumable7 ();
					// Returning here keeps the ItemNumber assignment below from overwriting the
					// split indexes.
					return;
				}
			}
			// Male entries and the remaining female entries send ItemNumber as both the hair and
			// the clothing index.
			HAIR_CLO_PAC_2.ResultHair_N = ItemNumber;
			HAIR_CLO_PAC_2.ResultClo_N = ItemNumber;
			HAIR_CLO_PAC_2._InApp_controller.BuyConsumable7 ();
		}

		// Contest entries always use the single ItemNumber for both indexes.
		if (this.transform.parent.name == "Contest_list") {
			HAIR_CLO_PAC_2.ResultHair_N = ItemNumber;
			HAIR_CLO_PAC_2.ResultClo_N = ItemNumber;
			HAIR_CLO_PAC_2._InApp_controller.BuyConsumable7 ();
		}

	}

	/// <summary>
	/// Writes the same single index to both result fields without starting a purchase.
	/// </summary>
	public void SetSoloResultN(){
		HAIR_CLO_PAC_2.ResultHair_N = ItemNumber;
		HAIR_CLO_PAC_2.ResultClo_N = ItemNumber;
	}


	/// <summary>
	/// Fills the static fields on BuyOrNot_controll and NowBuyingSolo before the prefab is
	/// instantiated.
	/// </summary>
	public void Btn_SetBuyOrNot(){
		NowBuyingSolo = this.gameObject;
		BuyOrNot_controll.BuyOrNot_N = 26;
		BuyOrNot_controll.MonOrGem_i = 4;
		BuyOrNot_controll.Amount_alone = 50;

		// The prefab asset is loaded only to read its local position and scale; SetParent keeps
		// world position by default, so the copy's local values are restored afterwards.
		BuyOrNot_r = (GameObject)Resources.Load("Prefab/BUYORNOT");
		
		BuyOrNot = (GameObject)Instantiate(Resources.Load("Prefab/BUYORNOT"));
		BuyOrNot.transform.SetParent(GameObject.Find("Money_panel").transform);
		BuyOrNot.transform.localPosition = BuyOrNot_r.transform.localPosition;
		BuyOrNot.transform.localScale = BuyOrNot_r.transform.localScale;
	}
}
