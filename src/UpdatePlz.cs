/*
 * Shows an update prompt panel. Start reads the language key, calls CustomProcess_2 on
 * text_controll, shows the Android guide instead of the iPhone one and fills the texts. Language
 * keys "5" and "6" destroy the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpdatePlz : MonoBehaviour
{
	public Text Title_t;
	public Text talk_t;
	public Text content_t;
	public Text btn_t;
	public GameObject iphone;
	public GameObject and;
	public Text how_to_1;
	public Text how_to_2;
	public Text how_to_3;
	public Text how_to_4;
	public Text how_to_5;
	public Text how_to_6;
	void Start()
	{
		setting_controll.lang_int = PlayerPrefs.GetString("lang_int");

		if (setting_controll.lang_int == "5" || setting_controll.lang_int == "6")
		{
			// Destroy is deferred to the end of the frame, so the rest of Start still runs for
			// these languages.
			Destroy(this.gameObject);
		}


		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
		iphone.SetActive (false);
		and.SetActive (true);
		SetText();
	}

	public void SetText()
	{
		// Rows of text_controll.data are indexed by number and then by the language key. The title
		// and the button both use row 1267.
		Title_t.text = string.Format("{0}", text_controll.data[1267][setting_controll.lang_int]); 
		talk_t.text = string.Format("{0}", text_controll.data[1281][setting_controll.lang_int]);
		content_t.text = string.Format("{0}", text_controll.data[1282][setting_controll.lang_int]); 
		btn_t.text = string.Format("{0}", text_controll.data[1267][setting_controll.lang_int]);

		if (setting_controll.lang_int == "1")
		{
			how_to_5.text = string.Format("안드로이드가 업데이트 되지 않을 시"); 
			how_to_6.text = string.Format("구글플레이 '월간아이돌' 다운로드 페이지로 가서 페이지 새로고침을 해주세요. \n 혹시 새로고침이 안된다면 구글플레이스토어앱의 캐시삭제를 해주세요. \n 절대 게임을 삭제하지 마세요.");
		}
	}

	public void UpdateBtn()
	{
		Application.OpenURL("https://www.taptap.com/app/157211");
	}

	public void btn_exit()
	{
		Destroy(this.gameObject);
	}
}
