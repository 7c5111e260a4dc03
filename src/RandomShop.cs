/*
 * Runs a shop dialog across two panels. Start shows the greeting panel. Btn_OK switches to the
 * item panel and builds its item boxes. SetHairItems randomly splits the boxes between hair and
 * clothing and keeps the counts in static fields. SetRandomHairN and SetRandomCloN then fill
 * static arrays, sized by those counts, with distinct random item indices. Btn_exit closes the
 * shop, saves an appearance flag for the current group and opens the contract prefab on the money
 * panel.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class RandomShop : MonoBehaviour
{
	public GameObject[] RandomShop_obj;

	public Text Title_1_t;

	public Text Talk_1_t;

	public Text Title_2_t;

	public Text Talk_2_t;

	public Text Title_3_t;

	public GameObject Hair_parent;

	public static int S_InvenNotice;

	public static int SpHair_N_1;

	public static int SpClo_N_1;

	public static string[] RanHairN;

	public static string[] RanCloN;

	private bool OtherHairN;

	private bool OtherCloN;

	private string ran;

	private string ran1;

	public static bool GotoResultSHair;

	public static bool GotoResultSClo;

	public static int RadomNumofItem;

	public static int NumOfRanHair;

	public static int NumOfRanClo;

	private void Start()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().door_bell();
		// Records this shop as the active game object; Btn_exit clears it again.
		Main_controll.GameOBJ_name = base.gameObject.name;
		setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
		RandomShop_obj[0].SetActive(true);
		Obj_1_SetText();
		RandomShop_obj[1].SetActive(false);
		Title_3_t.text = string.Format("{0}", LanguageNative.instance.GetText("SpecialItem"));
	}

	public void Obj_1_SetText()
	{
		Title_1_t.text = string.Format("{0}", (string)text_controll.data[565][setting_controll.lang_int]);
		Talk_1_t.text = string.Format("{0}", (string)text_controll.data[566][setting_controll.lang_int]);
	}

	public void Obj_2_SetText()
	{
		Title_2_t.text = string.Format("{0}", (string)text_controll.data[565][setting_controll.lang_int]);
		Talk_2_t.text = string.Format("{0}", (string)text_controll.data[567][setting_controll.lang_int]);
	}

	public void Btn_OK()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		RandomShop_obj[0].SetActive(false);
		RandomShop_obj[1].SetActive(true);
		Obj_2_SetText();
		SetHairItems();
	}

	public void SetRandomHairN()
	{
		// Indices are kept as strings. The while loop redraws until a value is allowed and not
		// already in the array, and unfilled null slots never match. The first slot accepts any
		// allowed value.
		RanHairN = new string[NumOfRanHair];
		for (int i = 0; i < NumOfRanHair; i++)
		{
			while (!OtherHairN)
			{
				ran = UnityEngine.Random.Range(0, xmlcont.NumOfSpHair.Count).ToString();
				// Values 10, 11, 12, 13 and 16 are never chosen, and drawing one just repeats the
				// loop.
				if (ran != "10" && ran != "11" && ran != "12" && ran != "13" && ran != "16")
				{
					if (i == 0)
					{
						OtherHairN = true;
						continue;
					}
					for (int j = 0; j < RanHairN.Length; j++)
					{
						if (RanHairN[j] == ran)
						{
							OtherHairN = false;
							break;
						}
						if (RanHairN[j] != ran)
						{
							OtherHairN = true;
						}
					}
					continue;
				}
			}
			// Resetting the flag after each slot makes the next slot's while loop run again.
			if (OtherHairN)
			{
				RanHairN[i] = ran;
				OtherHairN = false;
			}
		}
	}

	public void SetRandomCloN()
	{
		RanCloN = new string[NumOfRanClo];
		for (int i = 0; i < NumOfRanClo; i++)
		{
			while (!OtherCloN)
			{
				// Works like the hair picker, but no values are excluded.
				ran1 = UnityEngine.Random.Range(0, xmlcont.NumOfSpClo.Count).ToString();
				if (i == 0)
				{
					OtherCloN = true;
					continue;
				}
				for (int j = 0; j < RanCloN.Length; j++)
				{
					if (RanCloN[j] == ran1)
					{
						OtherCloN = false;
						break;
					}
					if (RanCloN[j] != ran1)
					{
						OtherCloN = true;
					}
				}
			}
			if (OtherCloN)
			{
				RanCloN[i] = ran1;
				OtherCloN = false;
			}
		}
	}

	public void SetHairItems()
	{
		// The integer Range excludes its upper bound, so 4 to 8 boxes are made. The 0-or-1 roll
		// below picks hair for 0 and clothing for 1.
		RadomNumofItem = UnityEngine.Random.Range(4, 9);
		NumOfRanHair = 0;
		NumOfRanClo = 0;
		for (int i = 0; i < RadomNumofItem; i++)
		{
			int num = UnityEngine.Random.Range(0, 2);
			switch (num)
			{
			default:
			{
				GameObject original = (GameObject)Resources.Load("Prefab/Sangin/Sangin_Item_Box_Hair");
				GameObject itemBox = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/Sangin/Sangin_Item_Box_Hair"));
				// The name holds the slot and the per-kind index. For example, the third hair box,
				// placed in slot 5, is named "Hair/5/2".
				itemBox.gameObject.name = "Hair/" + i + "/" + NumOfRanHair;
				itemBox.transform.SetParent(Hair_parent.transform);
				itemBox.transform.localScale = original.transform.localScale;
				// Slots 0-3 form the top row at y 416 and slots 4-8 the bottom row at y -270,
				// spaced 370 apart starting at x -566. Slot 5 lands at (-196, -270).
				if (i < 4)
				{
					itemBox.transform.localPosition = new Vector3(-566f + (float)i * 370f, 416f, 0f);
				}
				if (i >= 4)
				{
					itemBox.transform.localPosition = new Vector3(-566f + (float)(i - 4) * 370f, -270f, 0f);
				}
				NumOfRanHair++;
				break;
			}
			case 1:
			{
				GameObject original = (GameObject)Resources.Load("Prefab/Sangin/Sangin_Item_Box_Clo");
				GameObject itemBox = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/Sangin/Sangin_Item_Box_Clo"));
				itemBox.gameObject.name = "Clo/" + i + "/" + NumOfRanClo;
				itemBox.transform.SetParent(Hair_parent.transform);
				itemBox.transform.localScale = original.transform.localScale;
				if (i < 4)
				{
					itemBox.transform.localPosition = new Vector3(-566f + (float)i * 370f, 416f, 0f);
				}
				if (i >= 4)
				{
					itemBox.transform.localPosition = new Vector3(-566f + (float)(i - 4) * 370f, -270f, 0f);
				}
				NumOfRanClo++;
				break;
			}
			}
		}
		// These run after the loop because the arrays are sized by the final counts.
		SetRandomHairN();
		SetRandomCloN();
	}

	public void Btn_exit()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		Event_controller.NoEventFalse();
		Main_controll.GameOBJ_name = string.Empty;
		// The flag is saved under a key that includes the current group number, so each group
		// keeps its own value.
		date_controll.SanginApear = 1;
		PlayerPrefs.SetInt("SanginApear_" + IdolGroup.NowGroup_N, date_controll.SanginApear);
		// Destroy takes effect at the end of the frame, so the lines after it still run.
		UnityEngine.Object.Destroy(base.gameObject);
		Main_controll._child2 = (GameObject)Resources.Load("Prefab/norveno_contract");
		Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/norveno_contract"));
		Main_controll._child.transform.SetParent(GameObject.Find("Money_panel").transform);
		Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
	}
}
