/*
 * Draws one idol slot of an inventory screen and lets the player select it. Start picks the
 * inventory controller from the first '/'-separated part of this object's name, then setImg layers
 * hair, clothes, legs and special parts from saved PlayerPrefs keys. Selecting the slot replaces
 * any spot light under Light, stores the slot number in the shared statics Idol_N and
 * Idol_Selected, and asks the inventory to refresh through SetData.
 */
using UnityEngine;
using UnityEngine.UI;

public class inven_idol_controll : MonoBehaviour {
	
	/// <summary>
	/// Assigned in Start, so select_idol depends on Start having run first.
	/// </summary>
	INVENTORY_Idol _INVENTORY_Idol;

	public GameObject Light;

	string[] Name_N;

	/// <summary>
	/// Static and shared by every slot; each slot's Start resets it to false.
	/// </summary>
	public static bool Idol_Selected;

	public Image Head;
	public Image Clo;
	public Image Leg1;
	public Image Leg2;
	public Image SpHair;
	public Image SpClo;

	string BasicHairID;
	string BasicCloID;
	string NewHairID;
	string NewCloID;

	public static int Idol_N;

	int This_Idol_N;

	string[] Idol_Number;
	char sp = '/';

	void Start () {
		// A name such as "Proinven_idol_1/a/3" splits into three parts: part 0 chooses the
		// inventory object and part 2 is the idol number 3.
		Name_N = gameObject.name.Split(sp);

		if (Name_N [0] == "Proinven_idol_1") {
			_INVENTORY_Idol = GameObject.Find("proINVENTORY").GetComponent<INVENTORY_Idol>();
		} else {
			_INVENTORY_Idol = GameObject.Find("INVENTORY(Clone)").GetComponent<INVENTORY_Idol>();
		}

		setImg ();
		Idol_Selected = false;
	}

	public void select_idol(){
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// Destroys the first existing light found, so selecting a new slot moves the light to it.
		if(GameObject.Find("spot_light(Clone)")){
			GameObject.Destroy(GameObject.Find("spot_light(Clone)"));
		}
		Main_controll._child2 = (GameObject)Resources.Load("Prefab/spot_light");
		Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/spot_light"));
		Main_controll._child.transform.SetParent(Light.transform);
		// SetParent keeps the world scale by default, so the prefab's scale is applied again
		// afterwards.
		Main_controll._child.transform.localPosition = new Vector3(-6,-21,0);
		Main_controll._child.transform.localScale=Main_controll._child2.transform.localScale;

		Idol_Selected = true;
		Idol_Number = gameObject.name.Split(sp);
		// int.Parse throws if the name has fewer than three parts or part 2 is not an integer.
		Idol_N = int.Parse(Idol_Number[2]);

		_INVENTORY_Idol.SetData();
	}

	public void setImg () {
		Idol_Number = gameObject.name.Split(sp);
		This_Idol_N = int.Parse(Idol_Number[2]);

		string This_Head = PlayerPrefs.GetString("IdolHair" + This_Idol_N);
		string This_Clo = PlayerPrefs.GetString("IdolClo" + This_Idol_N);

		// A missing special key returns an empty string here, which the Length checks below treat as none.
		string This_SpHair = PlayerPrefs.GetString("IdolSpHair" + This_Idol_N, "");
		string This_SpClo = PlayerPrefs.GetString("IdolSpClo" + This_Idol_N, "");

		// The idol number indexes the basic ID tables, so it must be within their bounds.
		BasicHairID = MainPlayerprefs.BCD_Basic_Hair [This_Idol_N];
		BasicCloID = MainPlayerprefs.BCD_Basic_Clo [This_Idol_N];

		NewHairID = PlayerPrefs.GetString("NewHair" + This_Idol_N);
		NewCloID = PlayerPrefs.GetString("NewClo" + This_Idol_N);

		// Basic Img Set
		if (BasicHairID == This_Head) {
			Head.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + BasicHairID + "_b" );
		}else{
			Head.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Hair/" + NewHairID + "_b" );
		}
		// Head Hair Img Set

		if (BasicCloID == This_Clo) {
			Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_a");
			Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
			Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
		} else {
			Clo.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_a");
			Leg1.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_d");
			Leg2.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_d");
		}
		// Head Cloth Img Set

		// Sp Img Set
		if (This_SpHair.Length > 0) {
			// These two IDs play an animation; any other non-empty ID shows a static sprite with
			// the Animator turned off.
			if (This_SpHair == "Sh_co_3" || This_SpHair == "Sh_p_3") {
				SpHair.GetComponent<Animator> ().enabled = true;
				SpHair.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Character/Idols/Sp_Hair/Anim/" + This_SpHair);
			}

			if (This_SpHair != "Sh_co_3" && This_SpHair != "Sh_p_3") {
				SpHair.GetComponent<Animator> ().enabled = false;
				SpHair.sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Hair/" + This_SpHair + "_b");
			}
		} else {
			// Turning off the Animator keeps it from overriding the transparent sprite that clears
			// this layer.
			SpHair.GetComponent<Animator> ().enabled = false;
			SpHair.sprite = Resources.Load<Sprite> ("Character/Transperant");
		}

		if (This_SpClo.Length > 0) {
			if (This_SpClo == "Sc_co_0") {
				SpClo.GetComponent<Animator> ().enabled = true;
				SpClo.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Character/Idols/Sp_Clo/Anim/" + This_SpClo);
			} else {
				SpClo.GetComponent<Animator> ().enabled = false;
				SpClo.sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Clo/" + This_SpClo + "_a");
			}
		} else {
			SpClo.GetComponent<Animator> ().enabled = false;
			SpClo.sprite = Resources.Load<Sprite> ("Character/Transperant");
		}
	}
}
