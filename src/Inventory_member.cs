/*
 * Shows one idol's outfit on the inventory screen and lets the player preview a selected item on
 * that idol. The idol's index is the third '/'-separated part of the GameObject name, and it keys
 * every PlayerPrefs lookup. Start reads the saved hair, clothing and special-item IDs (SetData),
 * draws them (SetImg), then records what is displayed (SetMyItem). SelectIdol toggles a check box
 * and calls one of four preview methods, chosen by static Inventory flags; each one either shows
 * Inventory's selected item or restores the saved look. Every drawing method ends with SetMyItem,
 * which works out the NowWear IDs and list indices from the sprite names.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
public class Inventory_member : MonoBehaviour 
{

	/// <summary>
	/// Hair layer; hair sprites use the '_b' suffix.
	/// </summary>
	public Image Head;
	/// <summary>
	/// Body clothing layer, which uses '_a' sprites; Leg1 and Leg2 always get the same '_d' sprite
	/// of the same item.
	/// </summary>
	public Image Clo;
	public Image Leg1;
	public Image Leg2;
	/// <summary>
	/// Check box whose sprite doubles as the selection state: Check_sp[0] means unchecked and
	/// Check_sp[1] means checked.
	/// </summary>
	public Image Check;

	/// <summary>
	/// Special-item layers. Each has an Animator that is enabled only for animated items, and while
	/// it is enabled its controller name stands in for the item ID.
	/// </summary>
	public Image SpHair;
	public Image SpClo;

	/// <summary>
	/// Shown while the idol is checked for a preview, hidden otherwise.
	/// </summary>
	public GameObject RedLine;
	
	char sp = '/';
	public Sprite[] Check_sp;


	public Text Name_t;
	/// <summary>
	/// Parts of the GameObject name split on sp. Index 2 is the idol index: it is appended to
	/// PlayerPrefs keys and indexes the MainPlayerprefs basic-item arrays, so the name needs at
	/// least three parts.
	/// </summary>
	string[] Name_N;

	string Idol_name_Kr;
	string Idol_name_Eng;

	/// <summary>
	/// Saved IDs read by SetData; HairID and CloID are compared with the basic IDs to decide which
	/// art SetImg shows.
	/// </summary>
	string HairID;
	string CloID;

	string SpHairID;
	string SpCloID;

	string BasicHairID;

	string BasicCloID;


	/// <summary>
	/// Used by SetImg in place of HairID/CloID when the saved item is not the basic one.
	/// </summary>
	string NewHairID;

	string NewCloID;

	public static bool AlreadyWearHair;
	public static bool AlreadyWearClo;



	/// <summary>
	/// Filled by SetMyItem from whatever is displayed: the item ID, and the item's position in the
	/// saved inventory list as a string, or null for items that are not looked up in a list.
	/// </summary>
	public string NowWearHairID;
	public string NowWearCloID;
	public string NowWearSPHairID;
	public string NowWearSPCloID;

	public string NowWearHairN;
	public string NowWearCloN;
	public string NowWearSPHairN;
	public string NowWearSPCloN;

	/// <summary>
	/// True while a preview is on; the SetTest methods read it to choose between showing the
	/// selected item and restoring the saved one.
	/// </summary>
	public bool testWear;


	void Start()
	{

		// The language code is loaded before SetData, which picks the stage-name key suffix from
		// it.
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		text_controll.CustomProcess ();


		// Must run before Start_2, since SetData indexes Name_N[2].
		Name_N = gameObject.name.Split (sp);


		Start_2 ();
		// Runs after SetImg so the NowWear fields describe the sprites just loaded.
		SetMyItem ();

		
	}

	public void Start_2()
	{
		// Order matters: SetImg draws from the IDs that SetData loads.
		SetData ();
		SetImg ();
	}

	/// <summary>
	/// Returns the check box to its unchecked look; testWear and the outfit sprites are left as
	/// they are.
	/// </summary>
	public void BasicCheckBox()
	{
		Check.sprite = Check_sp [0];
		RedLine.SetActive (false);
	}


	public void SetData()
	{
		// Each key is a prefix plus the idol index; for example, index 3 reads "IdolHair3".
		HairID = PlayerPrefs.GetString ("IdolHair"+Name_N[2]);
		CloID = PlayerPrefs.GetString ("IdolClo"+Name_N[2]);

		// int.Parse throws if the third name part is not a number.
		BasicHairID = MainPlayerprefs.BCD_Basic_Hair [int.Parse (Name_N [2])];
		BasicCloID = MainPlayerprefs.BCD_Basic_Clo [int.Parse (Name_N [2])];

		NewHairID = PlayerPrefs.GetString ("NewHair" + Name_N [2]);
		NewCloID = PlayerPrefs.GetString ("NewClo" + Name_N [2]);

		// With no saved special item, the empty default reaches SetImg, whose Length checks then
		// show the transparent sprite.
		SpHairID = PlayerPrefs.GetString ("IdolSpHair" + Name_N [2],"");
		SpCloID = PlayerPrefs.GetString ("IdolSpClo" + Name_N [2],"");

		// A player-set stage name wins. Otherwise the default name for the current language code
		// is used, and a code outside "1" to "9" leaves Name_t's text unchanged.
		if (PlayerPrefs.GetString ("Me_Idol_stagename" + Name_N [2]).Length > 0)
		{
			Name_t.text = PlayerPrefs.GetString ("Me_Idol_stagename" + Name_N [2]);
		}
		else
		{
			if (setting_controll.lang_int == "1") {
				Name_t.text = PlayerPrefs.GetString ("BCD_N_" + Name_N [2] + "_stagename_kr");
			}

			if (setting_controll.lang_int == "2") {
				Name_t.text = PlayerPrefs.GetString ("BCD_N_" + Name_N [2] + "_stagename_eng");
			}

			if (setting_controll.lang_int == "3") {
				Name_t.text = PlayerPrefs.GetString ("BCD_N_" + Name_N [2] + "_stagename_port");
			}

			if (setting_controll.lang_int == "4") {
				Name_t.text = PlayerPrefs.GetString ("BCD_N_" + Name_N [2] + "_stagename_jp");
			}

			if (setting_controll.lang_int == "5") {
				Name_t.text = PlayerPrefs.GetString ("BCD_N_" + Name_N [2] + "_stagename_ch");
			}

			if (setting_controll.lang_int == "6") {
				Name_t.text = PlayerPrefs.GetString ("BCD_N_" + Name_N [2] + "_stagename_ch_b");
			}

			if (setting_controll.lang_int == "7") {
				Name_t.text = PlayerPrefs.GetString ("BCD_N_" + Name_N [2] + "_stagename_tl");
			}
			
			if (setting_controll.lang_int == "8") {
				Name_t.text = PlayerPrefs.GetString ("BCD_N_" + Name_N [2] + "_stagename_ind");
			}

			
			if (setting_controll.lang_int == "9") {
				Name_t.text = PlayerPrefs.GetString ("BCD_N_" + Name_N [2] + "_stagename_esp");
			}
		}
	}

	public void SelectIdol()
	{
	   // Plays the button sound from the BGM_cont object before any state changes.
	   GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1(); 

		// During tutorial step 0 the guide arrow is moved to a fixed position.
		if (Tutorial_controll.Tutorial_N == 0) {
			TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (542,-273,0);
		}

		// The current check sprite is the toggle state. If the sprite equals neither entry, the
		// click only plays the sound and runs the tutorial step.
		if (Check.sprite == Check_sp [0] )
		{
			Check.sprite = Check_sp [1];
			RedLine.SetActive (true);
			testWear = true;
			// Both branches call the same method, and the new testWear value decides whether it
			// previews or restores. SpecialPart picks regular or special items, then HairPart or
			// SHairPart picks hair or clothing.
			if(Inventory.SpecialPart == false) //화장 or 옷
			{
				if(Inventory.HairPart == false)
				{
					SetTestCloImg ();
				}
				if(Inventory.HairPart == true)
				{
					SetTestHairImg ();
				}
			}
            else
            {
                if (Inventory.SHairPart == false) //특수 화장 or 특수 옷
                {
                    SetTestSpCloImg();
                }
                if (Inventory.SHairPart == true)
                {
                    SetTestSpHairImg();
                }
            }
			

		}
		else if(Check.sprite == Check_sp [1])
		{
			Check.sprite = Check_sp [0];
			RedLine.SetActive (false);
			testWear = false;
			if(Inventory.SpecialPart == false)
			{
				if(Inventory.HairPart == false)
				{
					SetTestCloImg ();
				}
				if(Inventory.HairPart == true)
				{
					SetTestHairImg ();
				}
			}
			else
			{
                if (Inventory.SHairPart == false) //특수 화장 or 특수 옷
                {
                    SetTestSpCloImg();
                }
                if (Inventory.SHairPart == true)
                {
                    SetTestSpHairImg();
                }
			}
		}
	}

	/// <summary>
	/// Each of the four SetBasic methods stores this idol's index as the one to cancel for its item
	/// type, shows the basic or empty look for that type, and refreshes the NowWear fields.
	/// </summary>
	public void SetBasicHair()
	{
        Inventory.SelectedIdol_Hair_N_cancel = Name_N[2];
		Head.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/"+BasicHairID+"_b");
        SetMyItem();
	}

	public void SetBasicClo()
	{
        Inventory.SelectedIdol_Clo_N_cancel = Name_N[2];
		Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/"+BasicCloID+"_a");
		Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/"+BasicCloID+"_d");
		Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/"+BasicCloID+"_d");
        SetMyItem();
	}

	public void SetBasicSpHair()
	{
        Inventory.SelectedIdol_SpHair_N_cancel = Name_N[2];
		SpHair.GetComponent<Animator> ().enabled = false;
		// Transparent sprite; its name has no '_', which SetMyItem reads as nothing worn.
		SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        SetMyItem();
	}

	public void SetBasicSpClo()
	{
        Inventory.SelectedIdol_SpClo_N_cancel = Name_N[2];
		SpClo.GetComponent<Animator> ().enabled = false;
		SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        SetMyItem();
	}

	/// <summary>
	/// Draws the saved look. For example, if the saved hair ID equals the idol's basic hair ID, the
	/// training hair '&lt;id&gt;_b' is used; otherwise the idol hair named by NewHairID is used.
	/// </summary>
	public void SetImg()
	{
		
		if (BasicHairID == HairID)
		{
			Head.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/"+BasicHairID+"_b");
		}
		else
		{
			Head.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Hair/" + NewHairID +"_b");
		}

		if (BasicCloID == CloID) 
		{
			Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_a");
			Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
			Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
			
		}
		else
		{
			Clo.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_a");
			Leg1.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_d");
			Leg2.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_d");
		}


		// An empty ID means no special hair is saved, so the layer falls through to the
		// transparent sprite.
		if (SpHairID.Length > 0)
		{
			// These two IDs are animated: the Animator is enabled and given the controller of the
			// same name, which SetMyItem later reads back as the ID.
			if(SpHairID == "Sh_co_3" || SpHairID == "Sh_p_3")
			{
				SpHair.GetComponent<Animator> ().enabled = true;
				SpHair.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Character/Idols/Sp_Hair/Anim/" + SpHairID);

			}

			if(SpHairID != "Sh_co_3" && SpHairID != "Sh_p_3")
			{
				// The Animator is disabled before a static sprite is set so that it does not keep
				// driving the image.
				SpHair.GetComponent<Animator> ().enabled = false;
				SpHair.sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Hair/"+SpHairID+"_b");
				

			}
			
		}
		else
		{
			
			SpHair.GetComponent<Animator> ().enabled = false;
			SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
		}


		if (SpCloID.Length > 0)
		{
			// Sc_co_0 is the only special clothing item animated here.
			if(SpCloID == "Sc_co_0")
			{
				SpClo.GetComponent<Animator> ().enabled = true;
				SpClo.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Character/Idols/Sp_Clo/Anim/" + SpCloID);
			}
			else
			{
				SpClo.GetComponent<Animator> ().enabled = false;
				SpClo.sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Clo/"+SpCloID+"_a");
			}
		}
		else
		{
			SpClo.GetComponent<Animator> ().enabled = false;
			SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
		}
			
	}


    /// <summary>
    /// Preview toggle for special hair. When restoring: if the displayed sprite's first three '_'
    /// parts equal the saved ID, the layer is cleared; otherwise the saved item is redrawn using
    /// the same rules as SetImg.
    /// </summary>
    public void SetTestSpHairImg()
    {
        if (testWear == false)
        {
            string[] a = SpHair.sprite.name.Split('_');

            // For example, sprite 'x_y_z_b' gives 'x_y_z'. The sprite name needs at least three
            // parts for this comparison.
            if (a[0] + "_" + a[1] + "_" + a[2] == SpHairID)
            {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
            }
            else
            {
                if (SpHairID.Length > 0)
                {
                    if (SpHairID == "Sh_co_3" || SpHairID == "Sh_p_3")
                    {
                        SpHair.GetComponent<Animator>().enabled = true;
                        SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + SpHairID);

                    }

                    if (SpHairID != "Sh_co_3" && SpHairID != "Sh_p_3")
                    {
                        SpHair.GetComponent<Animator>().enabled = false;
                        SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHairID + "_b");


                    }

                }
                else
                {

                    SpHair.GetComponent<Animator>().enabled = false;
                    SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
                }

            }
        }
       


		// When previewing, Inventory.SelectedSpHair_ID is shown, animated or static by the same
		// two-ID rule as SetImg.
		if(testWear == true)
        {
            DebugExtension.DebugLog("dddddd" + Inventory.SelectedSpHair_ID);
			if(Inventory.SelectedSpHair_ID == "Sh_co_3" || Inventory.SelectedSpHair_ID == "Sh_p_3")
			{
				SpHair.GetComponent<Animator> ().enabled = true;
				SpHair.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Character/Idols/Sp_Hair/Anim/" +Inventory.SelectedSpHair_ID);

			}

			if(Inventory.SelectedSpHair_ID != "Sh_co_3" && Inventory.SelectedSpHair_ID != "Sh_p_3")
			{
				SpHair.GetComponent<Animator> ().enabled = false;
				SpHair.sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Hair/"+ Inventory.SelectedSpHair_ID +"_b");
				

			}
		}

        // Works out the NowWear fields again from the layers just changed.
        SetMyItem();
    }

    /// <summary>
    /// Same restore and preview logic as SetTestSpHairImg, but for special clothing, with its '_a'
    /// sprite and its single animated ID.
    /// </summary>
    public void SetTestSpCloImg()
    {
        if (testWear == false)
        {
            string[] a = SpClo.sprite.name.Split('_');

            if (a[0] + "_" + a[1] + "_" + a[2] == SpCloID)
            {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
            }
            else
            {
                if (SpCloID.Length > 0)
                {
                    if (SpCloID == "Sc_co_0")
                    {
                        SpClo.GetComponent<Animator>().enabled = true;
                        SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + SpCloID);
                    }
                    else
                    {
                        SpClo.GetComponent<Animator>().enabled = false;
                        SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpCloID + "_a");
                    }
                }
                else
                {
                    SpClo.GetComponent<Animator>().enabled = false;
                    SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
                }
            }
        }

        
		if(testWear == true)
		{

            
            if (Inventory.SelectedSpClo_ID == "Sc_co_0")
            {
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + Inventory.SelectedSpClo_ID);
            }
            else
            {
				SpClo.GetComponent<Animator> ().enabled = false;
				SpClo.sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Clo/"+Inventory.SelectedSpClo_ID+"_a");
			}
		}

        SetMyItem();


	}

	/// <summary>
	/// When restoring: if the head shows the saved item, it reverts to the basic hair. Otherwise
	/// the saved item is shown, looked up first in the training folder and, when Resources.Load
	/// returns null there, in the idol folder.
	/// </summary>
	public void SetTestHairImg()
	{


		if (testWear == false)
		{
			if (Head.sprite.name == HairID + "_b")
			{
				Head.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/"+BasicHairID+"_b");
			}
			else
			{
				if (Resources.Load<Sprite> ("Character/Trains/Train_hair/" + HairID + "_b") == null) {
					Head.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Hair/" + HairID + "_b");
				} else {
					Head.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + HairID + "_b");
				}
			}
		}
		// When previewing, the selected hair is always loaded from the idol folder.
		if(testWear == true)
		{
			Head.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Hair/"+Inventory.SelectedHair_ID + "_b" );
		} 
        
        SetMyItem();
    }



	/// <summary>
	/// Clothing counterpart of SetTestHairImg; it applies the body sprite and puts the same '_d'
	/// sprite on both legs.
	/// </summary>
	public void SetTestCloImg()
	{

        DebugExtension.DebugLog("testWear" + testWear);
		if(testWear == false)
		{
			if(Clo.sprite.name == CloID+"_a")
			{
				Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/"+BasicCloID+"_a");
				Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/"+BasicCloID+"_d");
				Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/"+BasicCloID+"_d");
			}
			else
			{
				if (Resources.Load<Sprite> ("Character/Trains/Train_clo/" + CloID + "_a") == null) {
					Clo.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + CloID + "_a");
					Leg1.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + CloID + "_d");
					Leg2.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + CloID + "_d");
				} else {
					Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + CloID + "_a");
					Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + CloID + "_d");
					Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + CloID + "_d");
				}

			}
		}

		if(testWear == true)
		{
			// Body and both legs of Inventory.SelectedClo_ID come from the idol folder.
			Clo.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/"+Inventory.SelectedClo_ID + "_a" );
			Leg1.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/"+Inventory.SelectedClo_ID + "_d" );
			Leg2.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/"+Inventory.SelectedClo_ID + "_d" );
			
		}

        SetMyItem();
	}



    /// <summary>
    /// Recovers what each layer shows from its sprite name (or Animator controller name) and finds
    /// that item's index in the saved inventory lists. Those lists are stored under keys such as
    /// "Clo_N_&lt;i&gt;_CloID", with the count under "SavedNumof_Clo". When no list entry matches,
    /// the N field keeps its previous value.
    /// </summary>
    public void SetMyItem()
    {
        string[] temp1 = Clo.sprite.name.Split('_');
        DebugExtension.DebugLog(temp1.Length);
        // Four or more parts means an item sprite with a suffix, so 'x_y_z_a' gives ID 'x_y_z'.
        // Exactly three parts is taken as the whole name, with no list index.
        if (temp1.Length >=4)
        {
            NowWearCloID = temp1[0] + "_" + temp1[1] + "_" + temp1[2];
            int CloNum = PlayerPrefs.GetInt("SavedNumof_Clo", 0);
            for (int i = 0; i < CloNum; i++)
            {
                string CloID = PlayerPrefs.GetString("Clo_N_" + i+"_CloID");

                if (CloID == NowWearCloID)
                {
                    NowWearCloN = i.ToString();
                    break;
                }
            }

        }
        if(temp1.Length == 3)
        {
            NowWearCloID = Clo.sprite.name;
            NowWearCloN = null;
        }

       
        string[] temp2 = Head.sprite.name.Split('_');
        DebugExtension.DebugLog(temp2.Length);
        // Hair uses lower thresholds: three or more parts give the first three, so 'x_y_z' and
        // 'x_y_z_b' both give 'x_y_z'; two parts keep the whole name.
        if (temp2.Length >= 3)
        {
            NowWearHairID = temp2[0] + "_" + temp2[1] + "_" + temp2[2];
            int HairNum = PlayerPrefs.GetInt("SavedNumof_Hair", 0);
            for (int i = 0; i < HairNum; i++)
            {
                string HairID = PlayerPrefs.GetString("Hair_N_" + i + "_HairID");

                if (HairID == NowWearHairID)
                {
                    NowWearHairN = i.ToString();
                    break;
                }
            }
        }
        if (temp2.Length == 2)
        {
            NowWearHairID = Head.sprite.name;
            NowWearHairN = null;
        }

       

        string[] temp3 = SpClo.sprite.name.Split('_');
        DebugExtension.DebugLog(SpClo.sprite.name);
        // For an animated item the controller name is used as the ID, since the Animator sets the
        // sprite.
        if (SpClo.GetComponent<Animator>().enabled == true)
        {
            NowWearSPCloID = SpClo.GetComponent<Animator>().runtimeAnimatorController.name;
            int CloNum = PlayerPrefs.GetInt("SavedNumof_SpClo", 0);
            for (int i = 0; i < CloNum; i++)
            {
                string CloID = PlayerPrefs.GetString("SClo_N_" + i + "_CloID");

                if (CloID == NowWearSPCloID)
                {
                    NowWearSPCloN = i.ToString();
                    break;
                }
            }
        }
        else
        {
            if (temp3.Length >= 4)
            {
                NowWearSPCloID = temp3[0] + "_" + temp3[1] + "_" + temp3[2];
                int CloNum = PlayerPrefs.GetInt("SavedNumof_SpClo", 0);
                for (int i = 0; i < CloNum; i++)
                {
                    string CloID = PlayerPrefs.GetString("SClo_N_" + i + "_CloID");

                    if (CloID == NowWearSPCloID)
                    {
                        NowWearSPCloN = i.ToString();
                        break;
                    }
                }
            }
            // A single part means a name without '_', such as the transparent sprite; the ID
            // becomes that name and the index becomes null.
            if (temp3.Length == 1)
            {
                NowWearSPCloID = SpClo.sprite.name;
                NowWearSPCloN = null;
            }
        }

        string[] temp4 = SpHair.sprite.name.Split('_');
        DebugExtension.DebugLog(temp4.Length);
        if (SpHair.GetComponent<Animator>().enabled == true)
        {
            NowWearSPHairID = SpHair.GetComponent<Animator>().runtimeAnimatorController.name;
            int HairNum = PlayerPrefs.GetInt("SavedNumof_SpHair", 0);
            for (int i = 0; i < HairNum; i++)
            {
                string HairID = PlayerPrefs.GetString("SHair_N_" + i + "_HairID");

                if (HairID == NowWearSPHairID)
                {
                    NowWearSPHairN = i.ToString();
                    DebugExtension.DebugLog("NowWearSPHairN" + NowWearSPHairN);
                    break;
                }
            }
        }
        else
        {
            if (temp4.Length >= 4)
            {
                NowWearSPHairID = temp4[0] + "_" + temp4[1] + "_" + temp4[2];
                int HairNum = PlayerPrefs.GetInt("SavedNumof_SpHair", 0);
                for (int i = 0; i < HairNum; i++)
                {
                    string HairID = PlayerPrefs.GetString("SHair_N_" + i + "_HairID");

                    if (HairID == NowWearSPHairID)
                    {
                        NowWearSPHairN = i.ToString();
                        DebugExtension.DebugLog("NowWearSPHairN" + NowWearSPHairN);
                        break;
                    }
                }
            }
            // A name without '_' counts as empty here, as in the special clothing check.
            if (temp4.Length <= 1)
            {
                NowWearSPHairID = SpHair.sprite.name;
                NowWearSPHairN = null;
            }
        }
    }
   
}
