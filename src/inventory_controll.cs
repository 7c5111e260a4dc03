/*
 * Controls the inventory screen. On start it records the screen's object name for the main scene,
 * loads the saved language and fills its labels from the shared text table. Its buttons close the
 * screen, either switching to the shop or dress room or simply exiting.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml.Serialization;
using UnityEngine.UI;


public class inventory_controll : MonoBehaviour {


	public Text inventory_text;
	public Text hair_text;
	public Text clo_text;
	public Text special_text;
	public Text dressroom_text;
	public Text spe_hair;
	public Text spe_clo;
	public Text SelectIdol_t;
	public Text Selectbtn_t;
	
	/// <summary>
	/// Static, so it outlives the screen: set to 1 when leaving for the shop, and reset to 0 on
	/// start and on exit.
	/// </summary>
	public static int inventory_N;
	public Text sexyText;
	public Text coolText;
	public Text prettyText;
	public Text cuteText;
	public Text sexyText1;
	public Text coolText1;
	public Text prettyText1;
	public Text cuteText1;

	
	// Use this for initialization
	void Start () {

		// The producing inventory leaves Main_controll.GameOBJ_name unchanged; btn_exit clears it
		// again.
		if (gameObject.name != "proINVENTORY")
		{
		//메인씬에서 새로만든 오브젝트의 이름을 담는다.
			Main_controll.GameOBJ_name = this.gameObject.name;
		}
	
		inventory_N = 0;

		// Must be loaded before change_lang, which indexes every text row by this language code.
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		
		GameObject.Find ("Text_cont").GetComponent<text_controll> ().CustomProcess_2();
        change_lang();
	}

	public void change_lang()
    {
		// Rows are looked up by number and then by language code; rows 171 and 172 serve both the
		// hair and clothing labels and their special-tab copies.
		inventory_text.text = string.Format("{0}", text_controll.data[286][setting_controll.lang_int]);
		dressroom_text.text = string.Format("{0}", text_controll.data[1733][setting_controll.lang_int]);
		hair_text.text = string.Format("{0}", text_controll.data[171][setting_controll.lang_int]);
		clo_text.text = string.Format("{0}", text_controll.data[172][setting_controll.lang_int]);
		special_text.text = string.Format("{0}", text_controll.data[781][setting_controll.lang_int]);
		spe_hair.text = string.Format("{0}", text_controll.data[171][setting_controll.lang_int]);
		spe_clo.text = string.Format("{0}", text_controll.data[172][setting_controll.lang_int]);
        SelectIdol_t.text = string.Format("{0}", text_controll.data[440][setting_controll.lang_int]);
        Selectbtn_t.text = string.Format("{0}", text_controll.data[314][setting_controll.lang_int]);

		// The eight stat labels are only filled when a cool label is assigned.
		if (coolText != null || coolText1 != null)
        {
			coolText.text = string.Format("{0}", LanguageNative.instance.GetText("Cool"));
			cuteText.text = string.Format("{0}",LanguageNative.instance.GetText("Cute"));
			prettyText.text = string.Format("{0}", LanguageNative.instance.GetText("Pretty"));
			sexyText.text = string.Format("{0}", LanguageNative.instance.GetText("Sexy"));

			coolText1.text = string.Format("{0}", LanguageNative.instance.GetText("Cool"));
			cuteText1.text = string.Format("{0}", LanguageNative.instance.GetText("Cute"));
			prettyText1.text = string.Format("{0}", LanguageNative.instance.GetText("Pretty"));
			sexyText1.text = string.Format("{0}", LanguageNative.instance.GetText("Sexy"));
		}
    }

	public void btn_go_shop()
    {
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		inventory_N = 1;

      

        // Destroys the object found by that name, ending the inventory screen before the shop
        // opens.
        GameObject.Destroy(GameObject.Find("INVENTORY(Clone)"));

		Main_controll.open_shop ();
	}

	public void btn_go_dress_room()
	{	
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		// Loaded once more as a template so the new dress room can copy its local position and
		// scale after being parented under dress_room_panel.
		Main_controll._child2 = Resources.Load("Prefab/DRESSROOM") as GameObject;
		Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/DRESSROOM") as GameObject);
		Main_controll._child.transform.SetParent(GameObject.Find ("dress_room_panel").transform);
		Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
		GameObject.Destroy(GameObject.Find("INVENTORY(Clone)"));
	}
	public void btn_exit()
    {
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		inventory_N = 0;
		Event_controller.NoEventFalse ();
		// Undoes the name recorded in Start.
		Main_controll.GameOBJ_name = "";
        GameObject.Destroy(GameObject.Find("INVENTORY(Clone)"));

	}
}
