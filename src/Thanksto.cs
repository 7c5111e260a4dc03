/*
 * Fills a credits panel with localized text and closes it when asked. Start first calls
 * text_controll.CustomProcess_2 so fonts match the current language. It takes the heading from row
 * 1285 of the shared text table, then writes one of two fixed sets of credit lines depending on
 * setting_controll.lang_int. Exit plays the button sound and destroys the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class Thanksto : MonoBehaviour
{
	public Text title;

	public Text hobbishi;

	public Text chick;

	public Text dam;

	public Text minsung;

	public Text eunea;

	public Text pablo;

	public Text nahyung;

	public Text albert;

	public Text developer;

	public Text woman_d;

	public Text por_trans;

	public Text special;

	public Text thai_text;

	private void Start()
	{
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
		// text_controll.data is filled in text_controll.Awake, so that component must have woken
		// before this runs. The column key is the language code string.
		title.text = $"{(string)text_controll.data[1285][setting_controll.lang_int]}";
		// Only code "1" gets the Korean set. The second block uses the opposite test, so exactly
		// one of the two blocks runs.
		if (setting_controll.lang_int == "1")
		{
			hobbishi.text = string.Format("루미나");
			chick.text = string.Format("별빛마법사");
			dam.text = string.Format("이하늘");
			minsung.text = string.Format("Samplesoft\n정다온님");
			eunea.text = string.Format("Pixelworks\n한서윤님");
			pablo.text = string.Format("Marco Vela");
			nahyung.text = string.Format("최유진님");
			albert.text = string.Format("에드윈");
			developer.text = string.Format("synoLix");
			woman_d.text = string.Format("여성개발자모임분들");
			por_trans.text = string.Format("포르투갈어 번역");
			special.text = string.Format("고마운 사람들");
			thai_text.text = string.Format("태국어 번역");
		}
		if (setting_controll.lang_int != "1")
		{
			hobbishi.text = string.Format("Lumina");
			chick.text = string.Format("Star Mage");
			dam.text = string.Format("Haneul Lee");
			minsung.text = string.Format("Samplesoft\nD.O Jung");
			eunea.text = string.Format("Pixelworks\nS.Y Han");
			pablo.text = string.Format("Marco Vela");
			nahyung.text = string.Format("Y.J Choi");
			albert.text = string.Format("Edwin");
			thai_text.text = string.Format("Thai Translation");
			developer.text = string.Format("synoLix");
			woman_d.text = string.Format("Women's Development Group");
			por_trans.text = string.Format("Portuguese Translation");
			special.text = string.Format("Special Thanks to");
		}
	}

	public void Exit()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		Object.Destroy(gameObject);
	}
}
