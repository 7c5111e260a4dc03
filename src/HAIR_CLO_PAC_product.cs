/*
 * Drives one tile in a list of hair or clothing items. Start reads the tile's own GameObject name
 * ("_1/<n>" for hair, "_2/<n>" for clothing) and its parent's name to pick a stored item index,
 * fills the labels with the item's largest stat and one other non-zero stat, then starts a looping
 * sprite animation. Stat values are doubled everywhere except in the event selection list. In that
 * list SelectHairBtn records the choice in static fields shared by every tile, and OkBtn, pressed
 * later, reads those statics to grant the item and close the window. The animation steps
 * reschedule each other through Invoke, so they repeat indefinitely.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using System.Text;

public class HAIR_CLO_PAC_product : MonoBehaviour
{
	/// <summary>
	/// 1 for hair and 2 for clothing, taken from the name prefix; any other prefix leaves it 0, and
	/// Start then sets up no data or animation.
	/// </summary>
	private int ItemType;
	private int ItemNumber;

	private string hair_ID;
	private string clo_ID;

	/// <summary>
	/// Stat multiplier applied to every shown value: 1 in the event selection list, 2 under any
	/// other parent.
	/// </summary>
	private int MultipleInt;

	/// <summary>
	/// Label key for the second stat; if no candidate stat is non-zero it keeps whatever it held
	/// before.
	/// </summary>
	private string SecondType;

	/// <summary>
	/// Index into the stat tables and PlayerPrefs keys; it stays 0 when the parent name or
	/// ItemNumber matches no case below.
	/// </summary>
	private int hair_num;
	private int clo_num;

	public Text Type_1;
	public Text Type_1_t;

	public Text Type_2;
	public Text Type_2_t;

	public Image Item_Img;

	public Image Leg1;
	public Image Leg2;

	/// <summary>
	/// Static, so one selection is shared by all tiles; 0 means nothing chosen, and OkBtn sets it
	/// back to 0.
	/// </summary>
	public static int Select_ItemType;	

	public Image CheckBox;
	public GameObject Redline;

	/// <summary>
	/// Written by SelectHairBtn and read by OkBtn; only the field matching the chosen type is
	/// overwritten, so the other keeps its earlier value.
	/// </summary>
	public static int SelectEventHair_N;
	public static int SelectEventClo_N;

	private char sp = '/';

	/// <summary>
	/// Holds the four stats so the largest can be found; it is never cleared, so a second SetData
	/// call sorts the values of both calls together.
	/// </summary>
	List<int> Type_list = new List<int> ();

	void Start ()
	{
		if (transform.parent.name == "EVENTHAIR_SELECT_list") {
			MultipleInt = 1;
		} else {
			MultipleInt = 2;
		}

		// The name must contain a '/' followed by an integer, otherwise indexing array[1] or
		// int.Parse throws and nothing is shown.
		string[] array = gameObject.name.Split(sp);

		if (array[0] == "_1") {
			ItemType = 1;
		}
		ItemNumber = int.Parse(array [1]);

		if (ItemType == 1) {
			// Numbers 0–4 map to 231–235 and 5–9 to 226–230; for example "_1/6" here gives
			// hair_num 227.
			if (transform.parent.name == "HAIR_CLO_PAC_list") {
				if (ItemNumber == 0) {
					hair_num = 231;
				}
				if (ItemNumber == 1) {
					hair_num = 232;
				}
				if (ItemNumber == 2) {
					hair_num = 233;
				}
				if (ItemNumber == 3) {
					hair_num = 234;
				}
				if (ItemNumber == 4) {
					hair_num = 235;
				}
				if (ItemNumber == 5) {
					hair_num = 226;
				}
				if (ItemNumber == 6) {
					hair_num = 227;
				}
				if (ItemNumber == 7) {
					hair_num = 228;
				}
				if (ItemNumber == 8) {
					hair_num = 229;
				}
				if (ItemNumber == 9) {
					hair_num = 230;
				}
			}
			// Same pattern 50 higher: 0–4 map to 281–285 and 5–9 to 276–280.
			if (transform.parent.name == "EVENTHAIR_SELECT_list") {
				if (ItemNumber == 0) {
					hair_num = 281;
				}
				if (ItemNumber == 1) {
					hair_num = 282;
				}
				if (ItemNumber == 2) {
					hair_num = 283;
				}
				if (ItemNumber == 3) {
					hair_num = 284;
				}
				if (ItemNumber == 4) {
					hair_num = 285;
				}
				if (ItemNumber == 5) {
					hair_num = 276;
				}
				if (ItemNumber == 6) {
					hair_num = 277;
				}
				if (ItemNumber == 7) {
					hair_num = 278;
				}
				if (ItemNumber == 8) {
					hair_num = 279;
				}
				if (ItemNumber == 9) {
					hair_num = 280;
				}
			}

			SetData_Basic_hair ();
			MakeAnim_0 ();
		} else if (array [0] == "_2") {
			ItemType = 2;
		}
		if (ItemType == 2) {
			if (transform.parent.name == "HAIR_CLO_PAC_list") {
				if (ItemNumber == 0) {
					clo_num = 231;
				}
				if (ItemNumber == 1) {
					clo_num = 232;
				}
				if (ItemNumber == 2) {
					clo_num = 233;
				}
				if (ItemNumber == 3) {
					clo_num = 234;
				}
				if (ItemNumber == 4) {
					clo_num = 235;
				}
				if (ItemNumber == 5) {
					clo_num = 226;
				}
				if (ItemNumber == 6) {
					clo_num = 227;
				}
				if (ItemNumber == 7) {
					clo_num = 228;
				}
				if (ItemNumber == 8) {
					clo_num = 229;
				}
				if (ItemNumber == 9) {
					clo_num = 230;
				}
			}
			if (transform.parent.name == "EVENTHAIR_SELECT_list") {
				if (ItemNumber == 0) {
					clo_num = 281;
				}
				if (ItemNumber == 1) {
					clo_num = 282;
				}
				if (ItemNumber == 2) {
					clo_num = 283;
				}
				if (ItemNumber == 3) {
					clo_num = 284;
				}
				if (ItemNumber == 4) {
					clo_num = 285;
				}
				if (ItemNumber == 5) {
					clo_num = 276;
				}
				if (ItemNumber == 6) {
					clo_num = 277;
				}
				if (ItemNumber == 7) {
					clo_num = 278;
				}
				if (ItemNumber == 8) {
					clo_num = 279;
				}
				if (ItemNumber == 9) {
					clo_num = 280;
				}
			}

			SetData_Basic_clo ();
			MakeAnimClo_0 ();
		}
	}		

	/// <summary>
	/// Looks up the hair's ID from PlayerPrefs, then shows the largest of its four BHD stats in
	/// Type_1 and one other non-zero stat in Type_2, each multiplied by MultipleInt and formatted
	/// with group separators and no decimals.
	/// </summary>
	public void SetData_Basic_hair()
	{
		hair_ID = PlayerPrefs.GetString ("Hair_N_" + hair_num + "_HairID");

		int HVR_1 = MainPlayerprefs.BHD_cool[hair_num];
		int HVR_2 = MainPlayerprefs.BHD_cute[hair_num];
		int HVR_3 = MainPlayerprefs.BHD_pretty[hair_num];
		int HVR_4 = MainPlayerprefs.BHD_sexy[hair_num];

		Type_list.Add (HVR_1);
		Type_list.Add (HVR_2);
		Type_list.Add (HVR_3);
		Type_list.Add (HVR_4);

		// Sort followed by Reverse gives descending order, so Type_list[0] is the largest stat.
		Type_list.Sort ();
		Type_list.Reverse ();

		// The four branches are separate ifs, so on a tie every matching branch runs and the last
		// one wins: Cool and Sexy both at 50 end up showing Sexy.
		if (Type_list [0] == HVR_1) {
			Type_1.text = LanguageNative.instance.GetText ("Cool");
			Type_1_t.text = string.Format ("{0:n0}", MainPlayerprefs.BHD_cool[hair_num] * MultipleInt);
			// The second stat is not the second largest but the last non-zero one in check order.
			// Example with cool 30, cute 0, pretty 10, sexy 20 and MultipleInt 2: Type_1 shows
			// Cool 60, Pretty 20 is set and then replaced, leaving Sexy 40.
			if (MainPlayerprefs.BHD_cute[hair_num] != 0) {
				SecondType = "Cute";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BHD_cute[hair_num] * MultipleInt);
			}
			if (MainPlayerprefs.BHD_pretty[hair_num] != 0) {
				SecondType = "Pretty";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BHD_pretty[hair_num] * MultipleInt);
			}
			if (MainPlayerprefs.BHD_sexy[hair_num] != 0) {
				SecondType = "Sexy";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BHD_sexy[hair_num] * MultipleInt);
			}
			Type_2.text = LanguageNative.instance.GetText (SecondType);
		}
		if (Type_list [0] == HVR_2) {
			Type_1.text = LanguageNative.instance.GetText ("Cute");
			Type_1_t.text = string.Format ("{0:n0}", MainPlayerprefs.BHD_cute[hair_num] * MultipleInt);
			if (MainPlayerprefs.BHD_cool[hair_num] != 0) {
				SecondType = "Cool";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BHD_cool[hair_num] * MultipleInt);
			}
			if (MainPlayerprefs.BHD_pretty[hair_num] != 0) {
				SecondType = "Pretty";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BHD_pretty[hair_num] * MultipleInt);
			}
			if (MainPlayerprefs.BHD_sexy[hair_num] != 0) {
				SecondType = "Sexy";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BHD_sexy[hair_num] * MultipleInt);
			}
			Type_2.text = LanguageNative.instance.GetText (SecondType);
		}
		if (Type_list [0] == HVR_3) {
			Type_1.text = LanguageNative.instance.GetText ("Pretty");
			Type_1_t.text = string.Format ("{0:n0}", MainPlayerprefs.BHD_pretty[hair_num] * MultipleInt);
			if (MainPlayerprefs.BHD_cute[hair_num] != 0) {
				SecondType = "Cute";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BHD_cute[hair_num] * MultipleInt);
			}
			if (MainPlayerprefs.BHD_cool[hair_num] != 0) {
				SecondType = "Cool";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BHD_cool[hair_num] * MultipleInt);
			}
			if (MainPlayerprefs.BHD_sexy[hair_num] != 0) {
				SecondType = "Sexy";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BHD_sexy[hair_num] * MultipleInt);
			}
			Type_2.text = LanguageNative.instance.GetText (SecondType);
		}
		if (Type_list [0] == HVR_4) {
			Type_1.text = LanguageNative.instance.GetText ("Sexy");
			Type_1_t.text = string.Format ("{0:n0}", MainPlayerprefs.BHD_sexy[hair_num] * MultipleInt);
			if (MainPlayerprefs.BHD_cute[hair_num] != 0) {
				SecondType = "Cute";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BHD_cute[hair_num] * MultipleInt);
			}
			if (MainPlayerprefs.BHD_pretty[hair_num] != 0) {
				SecondType = "Pretty";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BHD_pretty[hair_num] * MultipleInt);
			}
			if (MainPlayerprefs.BHD_cool[hair_num] != 0) {
				SecondType = "Cool";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BHD_cool[hair_num] * MultipleInt);
			}
			Type_2.text = LanguageNative.instance.GetText (SecondType);
		}
	}

	/// <summary>
	/// Same ranking and label rules as SetData_Basic_hair, using the BAD tables and the
	/// "Clo_N_&lt;n&gt;_CloID" key; it also puts the clothing's "_d" sprite on both leg images.
	/// </summary>
	public void SetData_Basic_clo()
	{
		clo_ID = PlayerPrefs.GetString ("Clo_N_" + clo_num + "_CloID");

		Leg1.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID + "_d");
		Leg2.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID + "_d");

		int HVR_1 = MainPlayerprefs.BAD_cool[clo_num];
		int HVR_2 = MainPlayerprefs.BAD_cute[clo_num];
		int HVR_3 = MainPlayerprefs.BAD_pretty[clo_num];
		int HVR_4 = MainPlayerprefs.BAD_sexy[clo_num];

		Type_list.Add (HVR_1);
		Type_list.Add (HVR_2);
		Type_list.Add (HVR_3);
		Type_list.Add (HVR_4);

		Type_list.Sort ();
		Type_list.Reverse ();

		if (Type_list [0] == HVR_1) {
			Type_1.text = LanguageNative.instance.GetText ("Cool");
			Type_1_t.text = string.Format ("{0:n0}", MainPlayerprefs.BAD_cool[clo_num] * MultipleInt);
			if (MainPlayerprefs.BAD_cute[clo_num] != 0) {
				SecondType = "Cute";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BAD_cute[clo_num] * MultipleInt);
			}
			if (MainPlayerprefs.BAD_pretty[clo_num] != 0) {
				SecondType = "Pretty";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BAD_pretty[clo_num] * MultipleInt);
			}
			if (MainPlayerprefs.BAD_sexy[clo_num] != 0) {
				SecondType = "Sexy";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BAD_sexy[clo_num] * MultipleInt);
			}
			Type_2.text = LanguageNative.instance.GetText (SecondType);
		}
		if (Type_list [0] == HVR_2) {
			Type_1.text = LanguageNative.instance.GetText ("Cute");
			Type_1_t.text = string.Format ("{0:n0}", MainPlayerprefs.BAD_cute[clo_num] * MultipleInt);
			if (MainPlayerprefs.BAD_cool[clo_num] != 0) {
				SecondType = "Cool";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BAD_cool[clo_num] * MultipleInt);
			}
			if (MainPlayerprefs.BAD_pretty[clo_num] != 0) {
				SecondType = "Pretty";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BAD_pretty[clo_num] * MultipleInt);
			}
			if (MainPlayerprefs.BAD_sexy[clo_num] != 0) {
				SecondType = "Sexy";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BAD_sexy[clo_num] * MultipleInt);
			}
			Type_2.text = LanguageNative.instance.GetText (SecondType);
		}
		if (Type_list [0] == HVR_3) {
			Type_1.text = LanguageNative.instance.GetText ("Pretty");
			Type_1_t.text = string.Format ("{0:n0}", MainPlayerprefs.BAD_pretty[clo_num] * MultipleInt);
			if (MainPlayerprefs.BAD_cute[clo_num] != 0) {
				SecondType = "Cute";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BAD_cute[clo_num] * MultipleInt);
			}
			if (MainPlayerprefs.BAD_cool[clo_num] != 0) {
				SecondType = "Cool";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BAD_cool[clo_num] * MultipleInt);
			}
			if (MainPlayerprefs.BAD_sexy[clo_num] != 0) {
				SecondType = "Sexy";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BAD_sexy[clo_num] * MultipleInt);
			}
			Type_2.text = LanguageNative.instance.GetText (SecondType);
		}
		if (Type_list [0] == HVR_4) {
			Type_1.text = LanguageNative.instance.GetText ("Sexy");
			Type_1_t.text = string.Format ("{0:n0}", MainPlayerprefs.BAD_sexy[clo_num] * MultipleInt);
			if (MainPlayerprefs.BAD_cute[clo_num] != 0) {
				SecondType = "Cute";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BAD_cute[clo_num] * MultipleInt);
			}
			if (MainPlayerprefs.BAD_pretty[clo_num] != 0) {
				SecondType = "Pretty";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BAD_pretty[clo_num] * MultipleInt);
			}
			if (MainPlayerprefs.BAD_cool[clo_num] != 0) {
				SecondType = "Cool";
				Type_2_t.text = string.Format ("{0:n0}", MainPlayerprefs.BAD_cool[clo_num] * MultipleInt);
			}
			Type_2.text = LanguageNative.instance.GetText (SecondType);
		}
	}

//Animation
	public void MakeAnim_0()
	{
		// Each step shows one frame and schedules the next after 0.5 s, so frames b, a, d, c
		// repeat every 2 s; Invoke finds the next step by its method name, so renaming a step
		// breaks the loop.
		Item_Img.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Hair/" + hair_ID + "_b");
		Invoke ("MakeAnim_1", 0.5f);
	}
	public void MakeAnim_1()
	{
		Item_Img.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Hair/" + hair_ID + "_a");
		Invoke ("MakeAnim_2", 0.5f);
	}
	public void MakeAnim_2()
	{
		Item_Img.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Hair/" + hair_ID + "_d");
		Invoke ("MakeAnim_3", 0.5f);
	}
	public void MakeAnim_3()
	{
		Item_Img.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Hair/" + hair_ID + "_c");
		Invoke ("MakeAnim_0", 0.5f);
	}
	public void MakeAnimClo_0()
	{

		// Frames a, b, c, b are paired with Animator states Front, Right, Front, Left, repeating
		// every 2 s; this GameObject needs an Animator with those state names.
		Item_Img.GetComponent<Image>().sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID + "_a");
		gameObject.GetComponent<Animator>().Play("Front");
		Invoke ("MakeAnimClo_1", 0.5f);
	}
	public void MakeAnimClo_1()
	{
		Item_Img.GetComponent<Image>().sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID + "_b");
		gameObject.GetComponent<Animator>().Play("Right");
		Invoke ("MakeAnimClo_2", 0.5f);
	}
	public void MakeAnimClo_2()
	{
		Item_Img.GetComponent<Image>().sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID + "_c");
		gameObject.GetComponent<Animator>().Play("Front");
		Invoke ("MakeAnimClo_3", 0.5f);
	}
	public void MakeAnimClo_3()
	{
		Item_Img.GetComponent<Image>().sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + clo_ID + "_b");
		gameObject.GetComponent<Animator>().Play("Left");
		Invoke ("MakeAnimClo_0", 0.5f);
	}
	//Event
	public void SelectHairBtn()
	{
		// Only tiles in the event selection list respond; elsewhere the button does nothing.
		if (transform.parent.name == "EVENTHAIR_SELECT_list") {
			string[] array= gameObject.name.Split (sp);
			if (array [0] == "_1") {
				Select_ItemType = 1;
				SelectEventHair_N = hair_num;
			}
			if (array [0] == "_2") {
				Select_ItemType = 2;
				SelectEventClo_N = clo_num;
			}

			Transform parent = transform.parent;
			// Clears the mark on every sibling, this tile included, before marking this one, so
			// exactly one tile stays marked; every child of the list must carry this component.
			foreach (Transform child in parent) {
				child.GetComponent<HAIR_CLO_PAC_product> ().Redline.SetActive (false);
				child.GetComponent<HAIR_CLO_PAC_product> ().CheckBox.sprite = Resources.Load<Sprite> ("icon_44");
			}
			Redline.SetActive (true);
			CheckBox.sprite = Resources.Load<Sprite> ("icon_45");
		}
	}

	// OK of the event selection window: the chosen item is given as a bought package item is, the window
	// closes and the two-hour wait starts again. With nothing chosen it does nothing.
	public void OkBtn()
	{
		// A second press after a grant returns here because Select_ItemType was reset below.
		if (Select_ItemType == 0) return;
		// Result indices are passed through HAIR_CLO_PAC_2's static fields, so they must be set
		// before CheckHair or CheckClo is called.
		HAIR_CLO_PAC_2 pac = gameObject.AddComponent<HAIR_CLO_PAC_2> ();
		pac.enabled = false; // used for its grant only, so it never starts; removed below
		HAIR_CLO_PAC_2.ResultHair_N = SelectEventHair_N;
		HAIR_CLO_PAC_2.ResultClo_N = SelectEventClo_N;
		if (Select_ItemType == 1) pac.CheckHair ();
		if (Select_ItemType == 2) pac.CheckClo ();
		Destroy (pac);
		// Cleared before the window closes so the next selection window starts with nothing
		// chosen.
		Select_ItemType = 0;
		// Both objects are located by their instance names through GameObject.Find, so they must
		// exist and be active when OK is pressed.
		GameObject.Find ("event_get_hair(Clone)").GetComponent<Event_get_hair> ().start_2 ();
		Destroy (GameObject.Find ("EVENTHAIR_SELECT(Clone)"));
	}
}
