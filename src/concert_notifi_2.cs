/*
 * Shows a manager message chosen by the idol ratio before a concert, and draws the manager figure
 * from the stored manager number as the first confirmation panel does. Closing only removes the
 * panel, while going on removes it and then calls GoConcert on the concert window.
 */
using UnityEngine;
using UnityEngine.UI;

public class concert_notifi_2 : MonoBehaviour {
	public Text manager_Text;
	public Text content_texxt;
	public Text go_text;
	public Text go_text_2;
	public GameObject m_hair;
	public GameObject m_clo;
	public GameObject m_leg1;
	public GameObject m_leg2;

	void Start () {
		Debug.LogFormat ("concert_controll.idol_ratio == {0}", concert_controll.idol_ratio);
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		GameObject.Find ("Text_cont").GetComponent<text_controll> ().CustomProcess_2 ();
		manager_Text.text = string.Format ("{0}", (string)text_controll.data [330] [setting_controll.lang_int]);
		go_text_2.text = string.Format ("{0}", (string)text_controll.data [278] [setting_controll.lang_int]);
		// Ratio 11 and ratios 6 to 10 each get their own message. Any other value leaves
		// content_texxt as it was.
		if (concert_controll.idol_ratio == 11) {
			content_texxt.text = string.Format ("{0}", (string)text_controll.data [1421] [setting_controll.lang_int]);
		}
		if (concert_controll.idol_ratio > 5 && concert_controll.idol_ratio < 11) {
			content_texxt.text = string.Format ("{0}", (string)text_controll.data [1422] [setting_controll.lang_int]);
		}
		manage_controll.manager_N = PlayerPrefs.GetInt ("manager_N");
		m_hair.GetComponent<Image> ().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_"+manage_controll.manager_N);
		m_clo.GetComponent<Image> ().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_"+manage_controll.manager_N);
		m_leg1.GetComponent<Image> ().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_"+manage_controll.manager_N+"_d");
		m_leg2.GetComponent<Image> ().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_"+manage_controll.manager_N+"_d");
		go_text.text = string.Format ("{0}", (string)text_controll.data [103] [setting_controll.lang_int]);
	}

	public void _exit(){
		Destroy (this.gameObject);
	}

	public void _go(){
		// Destroy is deferred to the end of the frame, so the GoConcert call below still runs.
		Destroy (this.gameObject);
		GameObject.Find ("CONCERT(Clone)").GetComponent<concert_controll> ().GoConcert ();
	}
}
