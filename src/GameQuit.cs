/*
 * Builds a quit-confirmation popup. Start loads the stored language code and prepares the text
 * table. It records this object's name in Main_controll.GameOBJ_name and fills every label from
 * text_controll.data. A coin flip decides between two looks: a random idol from the current group
 * with a tear effect (via SetIdolImg), or just a random talk line. ExitBtn closes the popup and
 * clears the recorded name, while Ok_Btn quits the application; both first play the button sound
 * from the BGM_cont object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class GameQuit : MonoBehaviour {

	public Text Title_t;
	public Text Content_t;
	public Text Talk_t;
	public Text btn_text_1;
	public Text btn_text_2;

	/// <summary>
	/// Sprite IDs for the chosen idol, set by SetIdolImg. The Basic pair comes from the
	/// MainPlayerprefs tables and the New pair from PlayerPrefs.
	/// </summary>
	string BasicHairID;
	string BasicCloID;
	string NewHairID;
	string NewCloID;

	public Image Head;
	public Image Clo;
	public Image Leg1;
	public Image Leg2;

	public GameObject Tear;

	public Text CloudSave_T;
	public Text chusang_Text;
	
	public GameObject cloud;
	public GameObject cooking_icon;

	void Start () {
		// The language must be loaded before CustomProcess and before every text_controll.data
		// lookup below, since each lookup is keyed by this code.
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		text_controll.CustomProcess ();
		// Records this popup as the open one; ExitBtn clears it again.
		Main_controll.GameOBJ_name = gameObject.name;

		// Integer Random.Range excludes its upper bound, so a is 0 or 1, an even chance of the
		// idol variant.
		int a = UnityEngine.Random.Range (0, 2);

		// While Tutorial_N is 0 the idol variant is suppressed, so the plain talk line shows.
		if (Tutorial_controll.Tutorial_N == 0) {
			a = 0;
		}

		if (a == 1) {
			SetIdolImg ();
			Tear.SetActive (true);
		} else {
			// b is 0, 1 or 2 and picks one of three talk lines; the tear stays hidden in this
			// branch.
			int b = UnityEngine.Random.Range (0, 3);
			if (b == 0) {
				Talk_t.text = string.Format("{0}", text_controll.data [777] [setting_controll.lang_int]);
			}
			if (b == 1) {
				Talk_t.text = string.Format("{0}", text_controll.data [778] [setting_controll.lang_int]);
			}
			if (b == 2) {
				Talk_t.text = string.Format("{0}", text_controll.data [775] [setting_controll.lang_int]);
			}
			Tear.SetActive (false);
		}

		Title_t.text = string.Format("{0}", text_controll.data [780] [setting_controll.lang_int]);
		Content_t.text = string.Format("{0}", text_controll.data [779] [setting_controll.lang_int]);

		btn_text_1.text = string.Format("{0}", text_controll.data [103] [setting_controll.lang_int]);
		btn_text_2.text = string.Format("{0}", text_controll.data [498] [setting_controll.lang_int]);
		CloudSave_T.text = string.Format("{0}", text_controll.data [37] [setting_controll.lang_int]);
		
		// The cloud object starts hidden each time the popup opens.
		cloud.SetActive (false);
		
		// The promotion text depends on the language code. Code 1 gets its own line and is the
		// only case that shows the cooking icon. Codes 5 and 6 get their own lines, and any other
		// code falls back to the English line.
		if (setting_controll.lang_int == "1") {
			chusang_Text.text = string.Format("<자취생키우기2>도 플레이 해주세요!");
			cooking_icon.SetActive(true);
		} else if (setting_controll.lang_int == "5") {
			chusang_Text.text = string.Format("也玩一下<无限骑士>");
			cooking_icon.SetActive(false);
		} else if (setting_controll.lang_int == "6") {
			chusang_Text.text = string.Format("也玩一下<無限騎士>");
			cooking_icon.SetActive(false);
		} else {
			chusang_Text.text = string.Format("Play <Living ALone2> too!");
			cooking_icon.SetActive(false);
		}
	}

	/// <summary>
	/// Button handler that plays the click sound, then opens an external store page.
	/// </summary>
	public void cooking(){
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		Application.OpenURL ("https://www.taptap.com/app/153583");
	}

	/// <summary>
	/// Opens one store page for language code 1 and another for all other codes; unlike the other
	/// handlers, it plays no click sound.
	/// </summary>
	public void play_btn(){
		if (setting_controll.lang_int == "1") {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.caldatix.jp_kor2");
		} else {
			Application.OpenURL ("https://www.taptap.com/app/151370");
		}
	}

	/// <summary>
	/// Picks a random member of group IdolGroup.NowGroup_N, dresses the Head, Clo and leg images,
	/// then sets one of three talk lines.
	/// </summary>
	public void SetIdolImg(){
		
		// a is the member count of the current group, and Random.Range(0, a) yields an index from
		// 0 to a-1; for example, a = 4 gives 0 to 3. That index finds the member's number string
		// c.
		int a = PlayerPrefs.GetInt ("NumofIdols_" + IdolGroup.NowGroup_N);
		int b = UnityEngine.Random.Range (0, a);
		string c = PlayerPrefs.GetString ("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + b);
		BasicHairID = MainPlayerprefs.BCD_Basic_Hair [int.Parse(c)]; 									//결과에 따른 바탕 머리 ID
		BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(c)]; 												//결과에 따른 바탕 옷 ID
		
		NewHairID = PlayerPrefs.GetString ("NewHair" + c); 								//결과에 따른 아이돌 머리 ID
		NewCloID = PlayerPrefs.GetString ("NewClo" + c);            					//결과에 따른 아이돌 옷 ID
		
		string popupHairID = PlayerPrefs.GetString ("IdolHair" + c);                               //팝업 머리 ID
		string popupCloID = PlayerPrefs.GetString ("IdolClo" + c);                                 //팝업 옷 ID
		
		// If the stored popup hair ID equals the member's basic hair, the training hair sprite is
		// used; otherwise the idol hair sprite named by NewHairID is used, both with suffix _b.
		if (BasicHairID == popupHairID) {
			Head.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + BasicHairID + "_b");
		} else {
			Head.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Hair/" + NewHairID + "_b");
		}
		// Same rule for clothing: the body uses suffix _a and both legs share the _d sprite. They
		// come from the training folder when the IDs match and from the idol folder otherwise.
		if (BasicCloID == popupCloID) {
			Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_a");
			Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
			Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
		} else {
			Clo.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_a");
			Leg1.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_d");
			Leg2.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_d");
		}
		
		// d is 0 to 2; entry 775 is also one of the lines in the plain branch of Start.
		int d = UnityEngine.Random.Range (0, 3);
		if (d == 0) {
			Talk_t.text = string.Format("{0}", text_controll.data [774] [setting_controll.lang_int]);
		}
		if (d == 1) {
			Talk_t.text = string.Format("{0}", text_controll.data [775] [setting_controll.lang_int]);
		}
		if (d== 2) {
			Talk_t.text = string.Format("{0}", text_controll.data [776] [setting_controll.lang_int]);
		}
	}

	/// <summary>
	/// Closes the popup without quitting. It calls Event_controller.NoEventFalse and clears the
	/// recorded name so no popup is marked open, then destroys this object.
	/// </summary>
	public void ExitBtn(){
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		Event_controller.NoEventFalse ();
		Main_controll.GameOBJ_name = string.Empty;
		Destroy (gameObject);
	}
	/// <summary>
	/// Confirms quitting; Application.Quit does nothing inside the Unity editor.
	/// </summary>
	public void Ok_Btn(){
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		Application.Quit();
	}
}
