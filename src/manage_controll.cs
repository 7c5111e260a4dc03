/*
 * Drives a management window made of five tabs (idol, trainee, company, group, manager), a manager
 * picker, a rename dialog and a light-stick picker, all wired to Unity UI buttons. Start finds its
 * collaborators, resets the tab art and hides the sub-windows. It then opens either the normal
 * view or, during the tutorial before a first group exists, only the trainee panel with a
 * first-make button. Each tab handler swaps the five tab sprites and panel visibility; most act
 * only outside the tutorial or at one set tutorial step, where they advance the tutorial. Choices
 * are saved through PlayerPrefs. Static fields such as Manage_Change_N, NewGroup and manager_N,
 * and the window name in Main_controll.GameOBJ_name, carry state from the dialog openers to their
 * confirm and close handlers.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml.XPath;
using DG.Tweening;
public class manage_controll : MonoBehaviour
{
	/// <summary>
	/// The idol tab uses its own pair of sprites, _75_s when chosen and _75_1_s otherwise; the
	/// other four tabs use _75_s_0 when chosen and _75_s_1 otherwise.
	/// </summary>
	public GameObject btn_idol;
	public GameObject btn_trainee;
	public GameObject btn_company;
	public GameObject btn_group;
	public GameObject btn_manager;

	/// <summary>
	/// Panels shown per tab. trainee_P is set active in Start and no handler here turns it off, so
	/// the trainee tab shows by hiding the other four.
	/// </summary>
	public GameObject idol_P;
	public GameObject trainee_P;
	public GameObject company_P;
	public GameObject group_P;
	public GameObject manager_P;

	/// <summary>
	/// Found in Start from the office object if it is active, else from an IDOLHOME or CAFETERIA
	/// clone; btn_exit calls GetArray on it once the first group has been made.
	/// </summary>
	private setIdolsinOffice _setIdolsinOffice;
	private Me_Idol_controll _Me_Idol_controll;
	private Company_controll _Company_controll;
	private manage_Group _manage_Group;
	public Text notice_manager_Text;

	/// <summary>
	/// Static flag cleared by Start and by the idol and company tabs, and by the trainee tab
	/// outside the tutorial or at its tutorial step; the group and manager tabs leave it as it was.
	/// </summary>
	public static bool GroupOn_b;

	/// <summary>
	/// Indexed so that unlocking select button k also hides manager_img k-1; see btn_manage_P for
	/// the level steps.
	/// </summary>
	public GameObject[] manager_img;
	public GameObject[] manager_select_btn;
	public GameObject hair_m;
	public GameObject clo_m;
	public GameObject leg1_m;
	public GameObject leg2_m;
	/// <summary>
	/// Show three per-manager counts, written as fixed strings by each btn_manager_N.
	/// </summary>
	public Text iron_t;
	public Text brick_t;
	public Text apple_t;

	public Text real_name_t;
	public Text manager_content_t;

	/// <summary>
	/// One check mark per manager index; each btn_manager_N leaves only its own entry active, so
	/// the array needs at least ten entries.
	/// </summary>
	public GameObject[] check_img;
	/// <summary>
	/// Selected manager index, loaded from the manager_N PlayerPrefs key in btn_manage_P; the
	/// btn_manager_N handlers write the key but not this field.
	/// </summary>
	public static int manager_N;

	public GameObject NameChangeWin;
	public Text Title_t;
	public Text LittleTitle_t;
	public Text Back_t;
	public InputField NewText;
	/// <summary>
	/// Which name the rename dialog edits: 1 stage name, 2 group name, 3 company name, 4 fan club
	/// name. Set by the opener methods and read by OK_ChangeName and WriteXml, so an opener must
	/// run before the dialog is confirmed.
	/// </summary>
	public static int Manage_Change_N;
	public GameObject ChangeNameExit_Btn;
	/// <summary>
	/// While true, the fan club rename and light-stick windows hide their close buttons and set the
	/// window name to NewGroup, and confirming the fan club name chains into the light-stick
	/// picker. This class only reads it.
	/// </summary>
	public static bool NewGroup;

	//그룹명 수정
	private string NewStageName;
	/// <summary>
	/// Hold the last confirmed text for each kind of name; only the stage name is read back, by
	/// WriteXml.
	/// </summary>
	private string NewGroupName;
	private string NewCompanyName;
	private string NewFanClubName;

	//응원봉
	public Image LightStick_Img;
	public GameObject SelectLightStickObj;
	private LightStick_controll _LightStick_controll;
	/// <summary>
	/// ID read from ResultStick_ID_ plus the current group number; it forms the resource path
	/// Light_Stick/lightstick_ plus the ID.
	/// </summary>
	private string LightStick_ID;
	public Text LightStick_alone_t;

	public GameObject Lightstick_Exit_Btn;
    


	void Start()
	{
		// Records this window as the current one and loads the saved language setting before the
		// text script runs, since every text below indexes text_controll.data by that setting.
		Main_controll.GameOBJ_name = this.gameObject.name;
        setting_controll.lang_int  = PlayerPrefs.GetString("lang_int");
		//스크립트 가져오기
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

		// Prefers the office's setIdolsinOffice; otherwise checks IDOLHOME and then CAFETERIA, so
		// if both clones exist the CAFETERIA one wins, and if neither exists the field stays null.
		if(Main_controll.OFFICE_OBj.activeInHierarchy)
		{
			_setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();
		}
		else
		{
			if(GameObject.Find("IDOLHOME(Clone)"))
				_setIdolsinOffice = GameObject.Find("IDOLHOME(Clone)").GetComponent<setIdolsinOffice>();

			if(GameObject.Find("CAFETERIA(Clone)"))
				_setIdolsinOffice = GameObject.Find("CAFETERIA(Clone)").GetComponent<setIdolsinOffice>();
		}

		_Company_controll = GameObject.Find("INFO").GetComponent<Company_controll>();
		_manage_Group = this.GetComponent<manage_Group>();
		_LightStick_controll = SelectLightStickObj.GetComponent<LightStick_controll>();

		//탭
		btn_idol.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s");
		btn_trainee.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
		btn_company.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
		btn_group.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
		btn_manager.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");

		// Each sub-window is looked up by name and hidden only if currently active;
		// GameObject.Find returns null for inactive objects, which is why each lookup is checked
		// first.
		if(GameObject.Find("Manage_Change_N"))
		{
			GameObject.Find("Manage_Change_N").SetActive(false);
		}
		if(GameObject.Find("SelectLightStickWin"))
		{
			GameObject.Find("SelectLightStickWin").SetActive(false);
		}
		company_P.SetActive(false);
		group_P.SetActive(false);
		manager_P.SetActive(false);

		SetLightStickImg();


        
        // Before the first group exists and while the tutorial runs (Tutorial_N 0), only the
        // trainee panel shows, the first-make button is spawned and the company tab is disabled;
        // otherwise the idol panel opens with the company tab enabled.
        Trainee_select.MadeFirstGroup = PlayerPrefs.GetInt("MadeFirstGroup");
		if(Trainee_select.MadeFirstGroup == 0 && Tutorial_controll.Tutorial_N == 0)
		{
			Instant_FirstMakeBtn();
			idol_P.SetActive(false);
			trainee_P.SetActive(true);

			btn_company.GetComponent<Button>().interactable = false;
		}
		else
		{
			idol_P.SetActive(true);
			trainee_P.SetActive(true);

			btn_company.GetComponent<Button>().interactable = true;
		}
		GroupOn_b = false;
	}

	


	//===========================================================================
	//===========================================================================
	//===========================================================================
	public void btn_idol_P()
	{
		// Every tab handler first stops the manager notice loop so the rotating text stops once
		// the manager tab is left, then plays the button sound. During the tutorial (Tutorial_N 0)
		// this tab does nothing more.
		cancle_invoke();
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if(Tutorial_controll.Tutorial_N != 0)
		{
			btn_idol.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s");
			btn_trainee.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
			btn_company.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
			btn_group.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
			btn_manager.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");

			idol_P.SetActive(true);
			company_P.SetActive(false);
			group_P.SetActive(false);
			manager_P.SetActive(false);
			GroupOn_b = false;

	        //각 팁 클릭 시 UI 재갱신
	        _manage_Group.SetData();
	        _manage_Group.GetIdolsTitle();

			if(Trainee_window.PlusIdolAbility)
			{
				_manage_Group.SetCharacterBoxes();
				Trainee_window.PlusIdolAbility = false;
			}

		}
	}
	public void btn_trainee_P()
	{
		cancle_invoke();
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if(Tutorial_controll.Tutorial_N != 0)
		{
			btn_idol.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1_s");
			btn_trainee.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_0");
			btn_company.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
			btn_group.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
			btn_manager.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");

			idol_P.SetActive(false);
			company_P.SetActive(false);
			group_P.SetActive(false);
			manager_P.SetActive(false);
			GroupOn_b = false;
		}
		
        // At tutorial step 19 the same switch is done in tutorial mode and the tutorial advances;
        // at any other tutorial step the click only stops the notice loop and plays the sound.
        if(Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 19)
		{
			btn_idol.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1_s");
			btn_trainee.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_0");
			btn_company.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
			btn_group.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
			btn_manager.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");

			idol_P.SetActive(false);
			company_P.SetActive(false);
			group_P.SetActive(false);
			manager_P.SetActive(false);
			GroupOn_b = false;

			GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
		}
	}
	public void btn_company_P()
	{
		cancle_invoke();
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// Outside the tutorial only; Start also makes this button non-interactable before the
		// first group is made.
		if(Tutorial_controll.Tutorial_N != 0)
		{
			btn_idol.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1_s");
			btn_trainee.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
			btn_company.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_0");
			btn_group.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
			btn_manager.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");

			idol_P.SetActive(false);
			company_P.SetActive(true);
			group_P.SetActive(false);
			manager_P.SetActive(false);
			GroupOn_b = false;
		}
	}
	public void btn_group_P()
	{
		cancle_invoke();
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// Unlike the idol and company tabs, GroupOn_b is not touched here.
		if(Tutorial_controll.Tutorial_N != 0)
		{
			btn_idol.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1_s");
			btn_trainee.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
			btn_company.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
			btn_group.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_0");
			btn_manager.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");

			idol_P.SetActive(false);
			company_P.SetActive(false);
			group_P.SetActive(true);
			manager_P.SetActive(false);
		}
		// At tutorial step 15 the group panel opens and the tutorial advances.
		if(Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 15)
		{
			btn_idol.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1_s");
			btn_trainee.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
			btn_company.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
			btn_group.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_0");
			btn_manager.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");

			idol_P.SetActive(false);
			company_P.SetActive(false);
			group_P.SetActive(true);
			manager_P.SetActive(false);

			GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
		}
	}

	/// <summary>
	/// The three handlers form a loop through Invoke: text 1656, then after 5 seconds 1655, then
	/// 1657, then back to the first. Only one call is pending per loop, and cancle_invoke removes
	/// it by name.
	/// </summary>
	public void manager_notice_invoke_1()
	{
		notice_manager_Text.text = string.Format("{0}", text_controll.data[1656][setting_controll.lang_int]);
		Invoke("manager_notice_invoke_2",5f);
	}
	public void manager_notice_invoke_2()
	{
		notice_manager_Text.text = string.Format("{0}", text_controll.data[1655][setting_controll.lang_int]);
		Invoke("manager_notice_invoke_3",5);
	}
	public void manager_notice_invoke_3()
	{
		notice_manager_Text.text = string.Format("{0}", text_controll.data[1657][setting_controll.lang_int]);
		Invoke("manager_notice_invoke_1",5f);
	}
	public void cancle_invoke()
	{
		// All three names are cancelled because which one is pending depends on where the loop
		// stands.
		CancelInvoke("manager_notice_invoke_1");
		CancelInvoke("manager_notice_invoke_2");
		CancelInvoke("manager_notice_invoke_3");
	}

	public void btn_manage_P()
	{
		// Starts the notice loop, reloads the company level and saved manager, clears all check
		// marks, then reselects the saved manager through its btn_manager_N handler, which writes
		// the key back and refreshes the lobby manager. A saved value outside 0 to 9 selects
		// nothing and leaves every mark off.
		manager_notice_invoke_1();
		Company_controll.Company_Lv = PlayerPrefs.GetInt("Company_Lv");//기획사 레벨
		manager_N = PlayerPrefs.GetInt("manager_N");//매니저 넘버

		for(int i=0;i<check_img.Length;i++)
		{
			check_img[i].SetActive(false);
		}

		if(manager_N == 0)
		{
			btn_manager_0();
		}
		if(manager_N == 1)
		{
			btn_manager_1();
		}
		if(manager_N == 2)
		{
			btn_manager_2();
		}
		if(manager_N == 3)
		{
			btn_manager_3();
		}
		if(manager_N == 4)
		{
			btn_manager_4();
		}
		if(manager_N == 5)
		{
			btn_manager_5();
		}
		if(manager_N == 6)
		{
			btn_manager_6();
		}
		if(manager_N == 7)
		{
			btn_manager_7();
		}
		if(manager_N == 8)
		{
			btn_manager_8();
		}
		if(manager_N == 9)
		{
			btn_manager_9();
		}		

		//기획사 레벨에 따른 선택 활성화
		if(Company_controll.Company_Lv >= 20)
		{
			// Unlocks cumulatively by company level: 20 enables select buttons 1 to 3, 30 adds 4
			// to 6, 40 adds 7, 60 adds 8, 80 adds 9. For level 45, buttons 1 to 7 are enabled and
			// images 0 to 6 hidden, while buttons 8 and 9 keep their scene state. Button 0 is
			// never changed here.
			manager_img[0].SetActive(false);
			manager_img[1].SetActive(false);
			manager_img[2].SetActive(false);
			manager_select_btn[1].GetComponent<Button>().enabled = true;
			manager_select_btn[1].GetComponent<Image>().color = new Color32(255,255,255,255);
			manager_select_btn[2].GetComponent<Button>().enabled = true;
			manager_select_btn[2].GetComponent<Image>().color = new Color32(255,255,255,255);
			manager_select_btn[3].GetComponent<Button>().enabled = true;
			manager_select_btn[3].GetComponent<Image>().color = new Color32(255,255,255,255);

			if(Company_controll.Company_Lv >= 30)
			{
				manager_img[3].SetActive(false);
				manager_img[4].SetActive(false);
				manager_img[5].SetActive(false);
				manager_select_btn[4].GetComponent<Button>().enabled = true;
				manager_select_btn[4].GetComponent<Image>().color = new Color32(255,255,255,255);
				manager_select_btn[5].GetComponent<Button>().enabled = true;
				manager_select_btn[5].GetComponent<Image>().color = new Color32(255,255,255,255);
				manager_select_btn[6].GetComponent<Button>().enabled = true;
				manager_select_btn[6].GetComponent<Image>().color = new Color32(255,255,255,255);

				if(Company_controll.Company_Lv >= 40)
				{
					manager_img[6].SetActive(false);
					manager_select_btn[7].GetComponent<Button>().enabled = true;
					manager_select_btn[7].GetComponent<Image>().color = new Color32(255,255,255,255);

					if(Company_controll.Company_Lv >= 60)
					{
						manager_img[7].SetActive(false);
						manager_select_btn[8].GetComponent<Button>().enabled = true;
						manager_select_btn[8].GetComponent<Image>().color = new Color32(255,255,255,255);

						if(Company_controll.Company_Lv >= 80)
						{
							manager_img[8].SetActive(false);
							manager_select_btn[9].GetComponent<Button>().enabled = true;
							manager_select_btn[9].GetComponent<Image>().color = new Color32(255,255,255,255);
						}
					}
				}
			}
		}

		//탭 활성화
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// The two branches cover nonzero and zero Tutorial_N with the same steps, so unlike the
		// other tabs the manager tab opens in every tutorial state.
		if(Tutorial_controll.Tutorial_N != 0)
		{
			btn_idol.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1_s");
			btn_trainee.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
			btn_company.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
			btn_group.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
			btn_manager.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_0");

			idol_P.SetActive(false);
			company_P.SetActive(false);
			group_P.SetActive(false);
			manager_P.SetActive(true);
		}
		if(Tutorial_controll.Tutorial_N == 0)
		{
			btn_idol.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1_s");
			btn_trainee.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
			btn_company.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
			btn_group.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_1");
			btn_manager.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s_0");

			idol_P.SetActive(false);
			company_P.SetActive(false);
			group_P.SetActive(false);
			manager_P.SetActive(true);
		}
	}
	//===========================================================================
	//===========================================================================
	//===========================================================================

	public void SetLobbyManager()
	{
		// Acts only while a Manager_lobby object is active: its pending talk is cancelled and the
		// talk box hidden before SetManager runs, after the choice was already saved to
		// PlayerPrefs.
		if(GameObject.Find("Manager_lobby"))
		{
			GameObject.Find("Manager_lobby").GetComponent<OfficeManager>().CancelInvokeManager();
			GameObject.Find("Manager_lobby").GetComponent<OfficeManager>().SetTalkBoxFalse();
			GameObject.Find("Manager_lobby").GetComponent<OfficeManager>().SetManager();
		}
	}


	/// <summary>
	/// Each btn_manager_N repeats these steps for its index N: mark N and save it under manager_N.
	/// It then loads hair, clothes and leg sprites with suffix N (both legs use manager_clo_N_d)
	/// and sets the three counts. Last, it sets the name and description from entries 1635+N and
	/// 1645+N and updates the lobby manager.
	/// </summary>
	public void btn_manager_0()
	{
		// Clears every mark and re-enables mark 0 on each pass, so after the loop only index 0 is
		// active; with an empty array nothing is marked.
		for(int i=0;i<check_img.Length;i++)
		{
			check_img[i].SetActive(false);
			check_img[0].SetActive(true);
		}
		PlayerPrefs.SetInt("manager_N",0);

		hair_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_0");//매니저 이미지
		clo_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_0");//매니저 이미지
		leg1_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_0_d");//매니저 이미지
		leg2_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_0_d");//매니저 이미지
		// Manager 0 shows question marks instead of counts.
		iron_t.text = string.Format("?");
		brick_t.text = string.Format("?");
		apple_t.text = string.Format("?");

		real_name_t.text = string.Format("{0}", text_controll.data[1635][setting_controll.lang_int]);
		manager_content_t.text = string.Format("{0}", text_controll.data[1645][setting_controll.lang_int]);

		SetLobbyManager();
	}
	public void btn_manager_1()
	{
		for(int i=0;i<check_img.Length;i++)
		{
			check_img[i].SetActive(false);
			check_img[1].SetActive(true);
		}
		PlayerPrefs.SetInt("manager_N",1);
		hair_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_1");//매니저 이미지
		clo_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_1");//매니저 이미지
		leg1_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_1_d");//매니저 이미지
		leg2_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_1_d");//매니저 이미지
		iron_t.text = string.Format("0");
		brick_t.text = string.Format("0");
		apple_t.text = string.Format("1");

		real_name_t.text = string.Format("{0}", text_controll.data[1636][setting_controll.lang_int]);
		manager_content_t.text = string.Format("{0}", text_controll.data[1646][setting_controll.lang_int]);

		SetLobbyManager();
	}
	public void btn_manager_2()
	{
		for(int i=0;i<check_img.Length;i++)
		{
			check_img[i].SetActive(false);
			check_img[2].SetActive(true);
		}
		PlayerPrefs.SetInt("manager_N",2);
		hair_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_2");//매니저 이미지
		clo_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_2");//매니저 이미지
		leg1_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_2_d");//매니저 이미지
		leg2_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_2_d");//매니저 이미지
		iron_t.text = string.Format("1");
		brick_t.text = string.Format("0");
		apple_t.text = string.Format("0");

		real_name_t.text = string.Format("{0}", text_controll.data[1637][setting_controll.lang_int]);
		manager_content_t.text = string.Format("{0}", text_controll.data[1647][setting_controll.lang_int]);

		SetLobbyManager();
	}
	public void btn_manager_3()
	{
		for(int i=0;i<check_img.Length;i++)
		{
			check_img[i].SetActive(false);
			check_img[3].SetActive(true);
		}
		PlayerPrefs.SetInt("manager_N",3);
		hair_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_3");//매니저 이미지
		clo_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_3");//매니저 이미지
		leg1_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_3_d");//매니저 이미지
		leg2_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_3_d");//매니저 이미지
		iron_t.text = string.Format("0");
		brick_t.text = string.Format("1");
		apple_t.text = string.Format("0");

		real_name_t.text = string.Format("{0}", text_controll.data[1638][setting_controll.lang_int]);
		manager_content_t.text = string.Format("{0}", text_controll.data[1648][setting_controll.lang_int]);

		SetLobbyManager();
	}
	public void btn_manager_4()
	{
		for(int i=0;i<check_img.Length;i++)
		{
			check_img[i].SetActive(false);
			check_img[4].SetActive(true);
		}
		PlayerPrefs.SetInt("manager_N",4);
		hair_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_4");//매니저 이미지
		clo_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_4");//매니저 이미지
		leg1_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_4_d");//매니저 이미지
		leg2_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_4_d");//매니저 이미지
		// Managers 1 to 7 use 0s and 1s; for example manager 4 shows iron 1, brick 0, apple 1.
		iron_t.text = string.Format("1");
		brick_t.text = string.Format("0");
		apple_t.text = string.Format("1");

		real_name_t.text = string.Format("{0}", text_controll.data[1639][setting_controll.lang_int]);
		manager_content_t.text = string.Format("{0}", text_controll.data[1649][setting_controll.lang_int]);

		SetLobbyManager();
	}
	public void btn_manager_5()
	{
		for(int i=0;i<check_img.Length;i++)
		{
			check_img[i].SetActive(false);
			check_img[5].SetActive(true);
		}
		PlayerPrefs.SetInt("manager_N",5);
		hair_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_5");//매니저 이미지
		clo_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_5");//매니저 이미지
		leg1_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_5_d");//매니저 이미지
		leg2_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_5_d");//매니저 이미지
		iron_t.text = string.Format("0");
		brick_t.text = string.Format("1");
		apple_t.text = string.Format("1");

		real_name_t.text = string.Format("{0}", text_controll.data[1640][setting_controll.lang_int]);
		manager_content_t.text = string.Format("{0}", text_controll.data[1650][setting_controll.lang_int]);

		SetLobbyManager();
	}
	public void btn_manager_6()
	{
		for(int i=0;i<check_img.Length;i++)
		{
			check_img[i].SetActive(false);
			check_img[6].SetActive(true);
		}
		PlayerPrefs.SetInt("manager_N",6);
		hair_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_6");//매니저 이미지
		clo_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_6");//매니저 이미지
		leg1_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_6_d");//매니저 이미지
		leg2_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_6_d");//매니저 이미지
		iron_t.text = string.Format("1");
		brick_t.text = string.Format("1");
		apple_t.text = string.Format("0");

		real_name_t.text = string.Format("{0}", text_controll.data[1641][setting_controll.lang_int]);
		manager_content_t.text = string.Format("{0}", text_controll.data[1651][setting_controll.lang_int]);

		SetLobbyManager();
	}
	public void btn_manager_7()
	{
		for(int i=0;i<check_img.Length;i++)
		{
			check_img[i].SetActive(false);
			check_img[7].SetActive(true);
		}
		PlayerPrefs.SetInt("manager_N",7);
		hair_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_7");//매니저 이미지
		clo_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_7");//매니저 이미지
		leg1_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_7_d");//매니저 이미지
		leg2_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_7_d");//매니저 이미지
		iron_t.text = string.Format("1");
		brick_t.text = string.Format("1");
		apple_t.text = string.Format("1");

		real_name_t.text = string.Format("{0}", text_controll.data[1642][setting_controll.lang_int]);
		manager_content_t.text = string.Format("{0}", text_controll.data[1652][setting_controll.lang_int]);

		SetLobbyManager();
	}
	public void btn_manager_8()
	{
		for(int i=0;i<check_img.Length;i++)
		{
			check_img[i].SetActive(false);
			check_img[8].SetActive(true);
		}
		PlayerPrefs.SetInt("manager_N",8);
		hair_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_8");//매니저 이미지
		clo_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_8");//매니저 이미지
		leg1_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_8_d");//매니저 이미지
		leg2_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_8_d");//매니저 이미지
		// Manager 8 shows 2 for all three counts and manager 9 shows 3.
		iron_t.text = string.Format("2");
		brick_t.text = string.Format("2");
		apple_t.text = string.Format("2");

		real_name_t.text = string.Format("{0}", text_controll.data[1643][setting_controll.lang_int]);
		manager_content_t.text = string.Format("{0}", text_controll.data[1653][setting_controll.lang_int]);

		SetLobbyManager();
	}
	public void btn_manager_9()
	{
		for(int i=0;i<check_img.Length;i++)
		{
			check_img[i].SetActive(false);
			check_img[9].SetActive(true);
		}
		PlayerPrefs.SetInt("manager_N",9);
		hair_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_9");//매니저 이미지
		clo_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_9");//매니저 이미지
		leg1_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_9_d");//매니저 이미지
		leg2_m.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_9_d");//매니저 이미지
		iron_t.text = string.Format("3");
		brick_t.text = string.Format("3");
		apple_t.text = string.Format("3");

		real_name_t.text = string.Format("{0}", text_controll.data[1644][setting_controll.lang_int]);
		manager_content_t.text = string.Format("{0}", text_controll.data[1654][setting_controll.lang_int]);

		SetLobbyManager();
	}

	public void Instant_FirstMakeBtn()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
			GameObject notice = Resources.Load("Prefab/MANAGE/FirstMake_btn") as GameObject;
			GameObject notice1;
			// The clone is reparented under the tutorial object, then given the prefab asset's
			// local position and scale, since SetParent keeps world placement by default and would
			// otherwise alter them. TUTORIAL(Clone) must be active for the lookup to succeed.
			notice1 = Instantiate(Resources.Load("Prefab/MANAGE/FirstMake_btn")) as GameObject;
			notice1.transform.SetParent(GameObject.Find("TUTORIAL(Clone)").transform);
			notice1.transform.localPosition = notice.transform.localPosition;
			notice1.transform.localScale = notice.transform.localScale;
	}

	//스테이지명 바꾸기
	public void ChangeStageName_Panel_1()
	{
		// Only this opener clears NewText before showing the dialog; ExitNameWin also clears it on
		// close.
		ChangeNameExit_Btn.SetActive(true);
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		NewText.text = null;
		Manage_Change_N = 1;

		Title_t.text = string.Format("{0}", text_controll.data[421][setting_controll.lang_int]);
		LittleTitle_t.text = string.Format("{0}", text_controll.data[422][setting_controll.lang_int]);
		Back_t.text = string.Format("{0}", text_controll.data[423][setting_controll.lang_int]);
		NameChangeWin.SetActive(true);
		Main_controll.GameOBJ_name = "Manage_Change_N";
	}
	//그룹명 바꾸기
	public void ChangeGroupName_Panel_3()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// The close button is shown before the tutorial check, so in tutorial mode this click
		// shows only that button and opens nothing.
		ChangeNameExit_Btn.SetActive(true);
		if(Tutorial_controll.Tutorial_N != 0)
		{
			Manage_Change_N = 2;

			Title_t.text = string.Format("{0}", text_controll.data[424][setting_controll.lang_int]);
			LittleTitle_t.text = string.Format("{0}", text_controll.data[425][setting_controll.lang_int]);
			Back_t.text = string.Format("{0}", text_controll.data[426][setting_controll.lang_int]);
			NameChangeWin.SetActive(true);
			Main_controll.GameOBJ_name = "Manage_Change_N";
		}
	}
	//기획사명 바꾸기
	public void ChangeCompanyName_Panel_3()
	{
		// Runs in every tutorial state and leaves the close button as it was.
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

		Manage_Change_N = 3;

		Title_t.text = string.Format("{0}", text_controll.data[427][setting_controll.lang_int]);
		LittleTitle_t.text = string.Format("{0}", text_controll.data[428][setting_controll.lang_int]);
		Back_t.text = string.Format("{0}", text_controll.data[429][setting_controll.lang_int]);
		NameChangeWin.SetActive(true);
		Main_controll.GameOBJ_name = "Manage_Change_N";
	}
	//팬클럽명 바꾸기
	public void ChangeFanClubName_Panel_3()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if(Tutorial_controll.Tutorial_N != 0)
		{
			Manage_Change_N = 4;

			Title_t.text = string.Format("{0}", text_controll.data[703][setting_controll.lang_int]);
			LittleTitle_t.text = string.Format("{0}", text_controll.data[704][setting_controll.lang_int]);
			Back_t.text = string.Format("{0}", text_controll.data[1208][setting_controll.lang_int]);
			NameChangeWin.SetActive(true);
			Main_controll.GameOBJ_name = "Manage_Change_N";

			// For a new group the close button is hidden and the window name becomes NewGroup, so
			// the name has to be confirmed before leaving.
			if(NewGroup)
			{
				ChangeNameExit_Btn.SetActive(false);
				Main_controll.GameOBJ_name = "NewGroup";
			}
			else
			{
				Main_controll.GameOBJ_name = "Manage_Change_N";
			}
		}
		// At tutorial step 16 the dialog opens without changing the window name or close button.
		// The arrow moves and the edit hint is destroyed. Gray_panel moves into the dialog as
		// first sibling, so it draws behind the dialog's other children.
		if(Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 16)
		{
			Manage_Change_N = 4;

			Title_t.text = string.Format("{0}", text_controll.data[703][setting_controll.lang_int]);
			LittleTitle_t.text = string.Format("{0}", text_controll.data[704][setting_controll.lang_int]);
			Back_t.text = string.Format("{0}", text_controll.data[1208][setting_controll.lang_int]);
			NameChangeWin.SetActive(true);

			TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(572,165,0);
			Destroy(GameObject.Find("TUTO_editBtn(Clone)"));
			GameObject.Find("Gray_panel").transform.SetParent(GameObject.Find("MANAGE(Clone)/Manage_Change_N").transform);
			GameObject.Find("Gray_panel").transform.SetAsFirstSibling();
		}
	}

	//이름중 특수문자 있을 시
	public void Notice()
	{
		// The notification number is set before instantiation so it is in place when the new
		// notification starts; the clone then takes the prefab's local position and scale under
		// Money_panel.
		notification_controll.notifi_N = 29;

		GameObject notice = Resources.Load("Prefab/NOTIFICATION") as GameObject;
		GameObject notice1;

		notice1 = Instantiate(Resources.Load("Prefab/NOTIFICATION")) as GameObject;
		notice1.transform.SetParent(GameObject.Find("Money_panel").transform);
		notice1.transform.localPosition = notice.transform.localPosition;
		notice1.transform.localScale = notice.transform.localScale;
	}

	//이름바꾸기
	public void OK_ChangeName()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// Empty input does nothing and the dialog stays open. A name containing any of / _ = : ,
		// is refused with the notice and the dialog stays open; for example Star_1 is refused for
		// its underscore. Otherwise the text is saved under the key for the current mode.
		if(NewText.text != string.Empty)
		{
			bool isSpecStage 	= NewText.text.Contains("/");
			bool isSpecGroup 	= NewText.text.Contains("_");
			bool isSpecCompany 	= NewText.text.Contains("=");
			bool isSpecFan 		= NewText.text.Contains(":");
			bool isSpecPR 		= NewText.text.Contains(",");

			if(isSpecStage || isSpecGroup || isSpecCompany || isSpecFan || isSpecPR)
			{
				Notice();
			}
			
			else if(!isSpecStage && !isSpecGroup && !isSpecCompany && !isSpecFan && !isSpecPR)
			{
				if(Manage_Change_N == 1)//스테이지명
				{
					NewStageName = NewText.text;
					// The key includes Idol_Member.Idol_Numbers, so the selected idol's number
					// must be set before confirming; group and fan club keys likewise use
					// IdolGroup.NowGroup_N.
					PlayerPrefs.SetString("Me_Idol_stagename"+ Idol_Member.Idol_Numbers, NewStageName);
					_manage_Group.SetStageName();
				}
				if(Manage_Change_N == 2)//그룹명
				{
					NewGroupName = NewText.text;
					PlayerPrefs.SetString("GroupName_"+ IdolGroup.NowGroup_N, NewGroupName);
					_Company_controll.SetText();
				}
				if(Manage_Change_N == 3)//기획사명
				{
					NewCompanyName = NewText.text;
					PlayerPrefs.SetString("CompanyName", NewCompanyName);
				}
				if(Manage_Change_N == 4)//팬클럽명
				{
					NewFanClubName = NewText.text;
					PlayerPrefs.SetString("FanClubName_"+ IdolGroup.NowGroup_N, NewFanClubName);

					// In tutorial mode confirming advances the tutorial and returns Gray_panel to
					// MANAGE(Clone). For a new group the light-stick picker opens before WriteXml
					// and ExitNameWin run, and ExitNameWin leaves the window name alone while
					// NewGroup is true, so the NewGroup name set by LightStickBtn survives.
					if(Tutorial_controll.Tutorial_N == 0)
					{
						GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
						GameObject.Find("Gray_panel").transform.SetParent(GameObject.Find("MANAGE(Clone)").transform);
					}
					if(NewGroup)
					{
						LightStickBtn();
					}
				}

				WriteXml();
				ExitNameWin();
			}
		}
	}
	public void WriteXml()
	{
		// Writes no XML; it refreshes displays for the current mode. Mode 1 rewrites the stage
		// name key with the value OK_ChangeName just stored. Mode 2 refreshes the company and
		// group views and the IdolGroup object named by NowGroup_N, and modes 3 and 4 refresh
		// manage_company text.
		if(Manage_Change_N == 1)//스테이지명
		{
			PlayerPrefs.SetString("Me_Idol_stagename"+ Idol_Member.Idol_Numbers, NewStageName);
		}
		if(Manage_Change_N == 2)//그룹명
		{
			this.GetComponent<manage_company>().SetGroupNameT();
			_manage_Group.SetGroupNameT();
			GameObject.Find("IdolGroup/"+ IdolGroup.NowGroup_N).GetComponent<IdolGroup>().SetNameFromChangeName();
		}
		if(Manage_Change_N == 3)//기획사명
		{
			this.GetComponent<manage_company>().SetCompanyText();
		}
		if(Manage_Change_N == 4)//팬클럽명
		{
			this.GetComponent<manage_company>().SetGroupText();
		}
	}
	public void ExitNameWin()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// The window name returns to MANAGE(Clone) only when no new group is being made, so a
		// new-group chain keeps its NewGroup name.
		NewText.text = null;
		NameChangeWin.SetActive(false);
		if(!NewGroup)
		{
			Main_controll.GameOBJ_name = "MANAGE(Clone)";
		}
		
	}

	//선택한 응원봉 이미지 셋팅
	public void SetLightStickImg()
	{
		LightStick_ID = PlayerPrefs.GetString("ResultStick_ID_"+ IdolGroup.NowGroup_N);

		// With no stored ID the image is made fully transparent rather than deactivated; otherwise
		// it is set opaque white and given the matching sprite.
		if(LightStick_ID == string.Empty)
		{
			LightStick_Img.color = Color.clear;
		}
		else
		{
			LightStick_Img.color = Color.white;
			LightStick_Img.sprite = Resources.Load<Sprite>("Light_Stick/lightstick_"+ LightStick_ID);
		}
	}

	//응원봉 활성화
	public void LightStickBtn()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// Outside the tutorial the picker opens and SetStart runs; for a new group the close
		// button is hidden, so the picker closes only through OKBtn_LightStick.
		if(Tutorial_controll.Tutorial_N != 0)
		{
			SelectLightStickObj.SetActive(true);
			_LightStick_controll.SetStart();

			if(NewGroup)
			{
				Lightstick_Exit_Btn.SetActive(false);
				Main_controll.GameOBJ_name = "NewGroup";
			}
			else
			{
				Lightstick_Exit_Btn.SetActive(true);
				Main_controll.GameOBJ_name = "SelectLightStickWin";
			}
		}
		// At tutorial step 17 the picker opens with the count text set to 0, the arrow moves, the
		// edit hint is removed and Gray_panel goes under SelectLightStickWin as first sibling.
		if(Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 17)
		{
			SelectLightStickObj.SetActive(true);
			_LightStick_controll.SetStart();

			LightStick_alone_t.text = string.Format("{0}", "0");

			TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(510f,-344f,0);
			Destroy(GameObject.Find("TUTO_editBtn(Clone)"));
			GameObject.Find("Gray_panel").transform.SetParent(GameObject.Find("SelectLightStickWin").transform);
			GameObject.Find("Gray_panel").transform.SetAsFirstSibling();
		}
	}
	//응원봉 선택 확인
	public void OKBtn_LightStick()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// Closes the picker and returns the window name to MANAGE(Clone) even while NewGroup is
		// set; no stick choice is saved by this method.
		SelectLightStickObj.SetActive(false);
		Main_controll.GameOBJ_name = "MANAGE(Clone)";
	}
	//응원봉 선택창 닫기
	public void ExitLightSelect()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// Ignored in tutorial mode, so the tutorial picker closes only through the OK button.
		if(Tutorial_controll.Tutorial_N != 0)
		{
			SelectLightStickObj.SetActive(false);
			Main_controll.GameOBJ_name = "MANAGE(Clone)";
		}
	}




	public void btn_exit()
	{
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

		// Closes the whole window only when Tutorial_N is 1 or at tutorial step 28; any other
		// state ignores the click. If the first group was just made (MadeFirstGroup 1), the office
		// idols are refreshed through GetArray and the flag moves to 2, so this happens once.
		if(Tutorial_controll.Tutorial_N == 1)
		{
			if(Trainee_select.MadeFirstGroup == 1)
			{
				_setIdolsinOffice.GetArray();

				PlayerPrefs.SetInt("MadeFirstGroup",2);
				Trainee_select.MadeFirstGroup = PlayerPrefs.GetInt("MadeFirstGroup");
			}

			// The window name and manage_Trainee.Instanted are cleared before MANAGE(Clone) is
			// destroyed; Destroy takes effect at the end of the frame, so the line after it still
			// runs.
			Event_controller.NoEventFalse();
			Main_controll.GameOBJ_name = string.Empty;
			manage_Trainee.Instanted = false;

			Destroy(GameObject.Find("MANAGE(Clone)"));	
			GroupOn_b = false;			
		}
		if(Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 28)
		{
			if(Trainee_select.MadeFirstGroup == 1)
			{
				_setIdolsinOffice.GetArray();

				PlayerPrefs.SetInt("MadeFirstGroup",2);
				Trainee_select.MadeFirstGroup = PlayerPrefs.GetInt("MadeFirstGroup");
			}

			 // Step 28 also advances the tutorial before the same teardown.
			 GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();

			Event_controller.NoEventFalse();
			Main_controll.GameOBJ_name = string.Empty;
			manage_Trainee.Instanted = false;

			Destroy(GameObject.Find("MANAGE(Clone)"));
			GroupOn_b = false;
		}
	}
}
