/*
 * Runs the two-step confirmation panel shown before a concert starts. Start records this panel as
 * the current screen in Main_controll.GameOBJ_name, dresses the manager figure from the stored
 * manager number and fills the texts. go_1 switches to the second step and hides the exit. go_2
 * saves the chosen members, opens the ticket-selling window, and removes both this panel and the
 * concert window. exit closes only this panel and hands the screen name back to the concert
 * window.
 */
using UnityEngine;
using UnityEngine.UI;

public class concert_notifi : MonoBehaviour {

	public Text manager_Text;
	public Text content_texxt;
	public Text go_text;
	public Text go2_text;
	public static int concert_chcek_int;
	public static int concert_chcek_int_ending;
	public GameObject m_hair;
	public GameObject m_clo;
	public GameObject m_leg1;
	public GameObject m_leg2;

	public GameObject btn_exit;

	public GameObject[] effect = new GameObject[2];
	/// <summary>
	/// btn_go[0] is the first-step button and btn_go[1] the second; Start shows only the first.
	/// </summary>
	public GameObject[] btn_go = new GameObject[2];

	void Start () {
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		GameObject.Find ("Text_cont").GetComponent<text_controll> ().CustomProcess_2 ();

		Main_controll.GameOBJ_name = this.gameObject.name;
		manage_controll.manager_N = PlayerPrefs.GetInt ("manager_N");
		m_hair.GetComponent<Image> ().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_"+manage_controll.manager_N);
		m_clo.GetComponent<Image> ().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_"+manage_controll.manager_N);
		m_leg1.GetComponent<Image> ().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_"+manage_controll.manager_N+"_d");
		m_leg2.GetComponent<Image> ().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_"+manage_controll.manager_N+"_d");
		lang_ ();

		btn_go [0].SetActive (true);
		btn_go [1].SetActive (false);
	}

	public void lang_(){
		manager_Text.text = string.Format ("{0}", (string)text_controll.data [330] [setting_controll.lang_int]);
		content_texxt.text = string.Format ("{0}", (string)text_controll.data [761] [setting_controll.lang_int]);
		go_text.text = string.Format ("{0}", (string)text_controll.data [103] [setting_controll.lang_int]);
		go2_text.text = string.Format ("{0}", LanguageNative.instance.GetText("Go"));
	}

	public void lang_2(){
		// A buff other than 0.5 or 1 is shown as 100 minus the buff in hundredths, so 0.8 gives
		// 100 - 80 = 20%. The values 0.5 and 1 each get their own text, and 1 turns on no effect
		// object.
		if (concert_controll.concert_buff_check != 0.5f && concert_controll.concert_buff_check != 1f) {
			effect [0].SetActive (true);
			content_texxt.text = string.Format ("{0}{1}%", (string)text_controll.data [758] [setting_controll.lang_int], (100 - (int)(concert_controll.concert_buff_check / 0.01)));
		}
		if (concert_controll.concert_buff_check == 0.5f) {
			effect [1].SetActive (true);
			content_texxt.text = string.Format ("{0}", (string)text_controll.data [759] [setting_controll.lang_int]);
		}
		if (concert_controll.concert_buff_check == 1f) {
			content_texxt.text = string.Format ("{0}", (string)text_controll.data [760] [setting_controll.lang_int]);
		}
	}

	public void go_1(){
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();

		lang_2 ();

		btn_go [0].SetActive (false);
		btn_go [1].SetActive (true);
		btn_exit.SetActive (false);
		Main_controll.GameOBJ_name="cannotgoback";
	}

	public void go_2(){
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		PlayerPrefs.SetInt ("member_N", concert_controll.member_N);
		// Members are saved under ConcertMemberNumber0, ConcertMemberNumber1 and so on, with their
		// count under member_N.
		for(int a = 0 ; a < Concert.ConcertMember.Count ; a++){
			PlayerPrefs.SetString ("ConcertMemberNumber" + a, Concert.ConcertMember[a]);
		}
		Main_controll._child2 = (GameObject)Resources.Load("Prefab/Concert_sell");
		Main_controll._child = (GameObject)Instantiate (Resources.Load ("Prefab/Concert_sell"));
		Main_controll._child.transform.SetParent (GameObject.Find ("_Concert_sell").transform);
		// SetParent keeps the world position, so the local position and scale are copied from the
		// prefab asset to place the window as authored.
		Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition; 
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
		GameObject.Find ("schedule").GetComponent<Button> ().enabled = false;
		GameObject.Find ("schedule").GetComponent<Image> ().color = new Color32 (120, 120, 120, 255);

		// In the tutorial, the gray panel is moved under the tutorial object as its first sibling,
		// so it draws behind the tutorial's other children before the tutorial advances.
		if (Tutorial_controll.Tutorial_N == 0) {
			GameObject.Find ("Gray_panel").transform.SetParent(GameObject.Find ("TUTORIAL(Clone)").transform);
			GameObject.Find ("Gray_panel").transform.SetAsFirstSibling ();
			GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
		}
		// Destroy takes effect at the end of the frame, so the flag and the cleared screen name
		// are still set before this panel and the concert window go.
		concert_chcek_int = 1;
		Main_controll.GameOBJ_name = string.Empty;
		Destroy (this.gameObject);
		Destroy (GameObject.Find ("CONCERT(Clone)"));
	}

	public void exit(){
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		// During the tutorial the exit button does nothing, so this step cannot be left.
		if (Tutorial_controll.Tutorial_N != 0) {
			Main_controll.GameOBJ_name = "CONCERT(Clone)";
			Destroy (this.gameObject);
		}
	}
}
