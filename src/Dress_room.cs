/*
 * Drives a dress-room screen: three option tabs, three checkbox overlays, a 24-entry background
 * color picker, a preview mode and a back button to the inventory. Start reads the language and ad
 * flag from PlayerPrefs, fills every label from text_controll.data indexed by row and language,
 * resets all toggles, then picks a random background. The tab methods and checkbox methods each
 * switch paired on/off GameObjects so only one of each pair is visible. The btn_done_ and
 * btn_done_back methods enter and leave a preview layout, and btn_back_ swaps this screen for the
 * INVENTORY prefab under Main_panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dress_room : MonoBehaviour {

	/// <summary>
	/// Labels for the screen's headers and done button, filled once in Start from
	/// text_controll.data using the current language column.
	/// </summary>
	public Text back_g_text;
	public Text plament_text;
	public Text pose_text;
	public Text member_text;
	public Text hair_text;
	public Text clothes_text;
	public Text special_text;
	public Text btn_done;
	/// <summary>
	/// Panel whose Image color follows the chosen background and whose position btn_done_ and
	/// btn_done_back move between two fixed spots.
	/// </summary>
	public GameObject bg_panel;

	/// <summary>
	/// Top and bottom option bars, hidden together in preview mode; done_bck_btn is shown only
	/// while they are hidden.
	/// </summary>
	public GameObject top_option;
	public GameObject bot_option;
	public GameObject done_bck_btn;

	/// <summary>
	/// Tab content panels and their on/off button pairs; for tab N, _N_on is visible while the tab
	/// is closed and _N_off while it is open.
	/// </summary>
	public GameObject option_1;
	public GameObject option_2;
	public GameObject option_3;
	public GameObject _1_on;
	public GameObject _1_off;
	public GameObject _2_on;
	public GameObject _2_off;
	public GameObject _3_on;
	public GameObject _3_off;
	/// <summary>
	/// Overlay images shown or hidden by the three checkbox methods.
	/// </summary>
	public GameObject stage_img;
	public GameObject flower_img;
	public GameObject fan_img;


	public Text back_g_text_in;
	public Text plament_text_in;
	public Text pose_text_in;
	public Text stage_text;
	public Text flower_text;
	public Text fan_text;
	/// <summary>
	/// Checkbox icons and button pairs for the three overlays; the icon sprite is icon_44 when
	/// unchecked and icon_45 when checked.
	/// </summary>
	public GameObject check_1;
	public GameObject check_2;
	public GameObject check_3;
	public GameObject Button_on_1;
	public GameObject Button_off_1;
	public GameObject Button_on_2;
	public GameObject Button_off_2;
	public GameObject Button_on_3;
	public GameObject Button_off_3;

	void Start()
	{
		// The language key is read as a string and used as the second index of every
		// text_controll.data lookup below.
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		// Called before any label is read, since each text_controll.data lookup below depends on
		// the language just read.
		GameObject.Find ("Text_cont").GetComponent<text_controll> ().CustomProcess_2 ();
		shop_controll.BUFF_AD = PlayerPrefs.GetInt ("BUFF_AD");
		// The top bar sits lower (y 1328) when BUFF_AD is 0 and the banner is not hidden,
		// otherwise higher (y 1603); btn_done_back repeats the same check.
		if (shop_controll.BUFF_AD == 0 && !ExternalManager.IsHideBanner()){
			top_option.GetComponent<RectTransform>().localPosition = new Vector3(0, 1328, 0);
		} else {
			top_option.GetComponent<RectTransform>().localPosition = new Vector3(0, 1603, 0);
		}
		top_option.SetActive (true);
		// Resets to the initial state: no preview, all tabs closed with their _on buttons showing,
		// all overlays off with unchecked icons.
		done_bck_btn.SetActive (false);
		option_1.SetActive (false);
		option_2.SetActive (false);
		option_3.SetActive (false);
		_1_on.SetActive (true);
		_1_off.SetActive (false);
		_2_on.SetActive (true);
		_2_off.SetActive (false);
		_3_on.SetActive (true);
		_3_off.SetActive (false);


		stage_img.SetActive (false);
		flower_img.SetActive (false);
		fan_img.SetActive (false);
		Button_on_1.SetActive(true);
		Button_off_1.SetActive(false);
		Button_on_2.SetActive(true);
		Button_off_2.SetActive(false);
		Button_on_3.SetActive(true);
		Button_off_3.SetActive(false);
		check_1.GetComponent<Image> ().sprite = Resources.Load<Sprite>("icon_44");
		check_2.GetComponent<Image> ().sprite = Resources.Load<Sprite>("icon_44");
		check_3.GetComponent<Image> ().sprite = Resources.Load<Sprite>("icon_44");

		// Each label is the row for that label in text_controll.data at the current language
		// column.
		back_g_text.text = string.Format ("{0}",text_controll.data [1734] [setting_controll.lang_int]);
		plament_text.text = string.Format ("{0}",text_controll.data [1735] [setting_controll.lang_int]);
		pose_text.text = string.Format ("{0}",text_controll.data [1736] [setting_controll.lang_int]);
		member_text.text = string.Format ("{0}",text_controll.data [1439] [setting_controll.lang_int]);
		hair_text.text = string.Format ("{0}",text_controll.data [171] [setting_controll.lang_int]);
		clothes_text.text = string.Format ("{0}",text_controll.data [172] [setting_controll.lang_int]);
		special_text.text = string.Format ("{0}",text_controll.data [781] [setting_controll.lang_int]);
		stage_text.text = string.Format ("{0}",text_controll.data [1737] [setting_controll.lang_int]);
		flower_text.text = string.Format ("{0}",text_controll.data [1738] [setting_controll.lang_int]);
		fan_text.text = string.Format ("{0}",text_controll.data [131] [setting_controll.lang_int]);
		btn_done.text = string.Format ("{0}",text_controll.data [520] [setting_controll.lang_int]);
		// Random.Range with integers excludes the upper bound, so this yields 1 through 24,
		// matching btn_c_1 to btn_c_24.
		int _intint = Random.Range (1, 25);
		// The color method is found by name at runtime through Invoke; renaming a btn_c_ method or
		// widening the range leaves a name that no method matches, so no color is applied.
		Invoke ("btn_c_" + _intint, 0f);
	}
	/// <summary>
	/// Opens tab 1 and closes the others, so at most one option panel is open at a time.
	/// </summary>
	public void btn_1_on()
	{
		option_1.SetActive (true);
		option_2.SetActive (false);
		option_3.SetActive (false);
		_1_on.SetActive (false);
		_1_off.SetActive (true);
		_2_on.SetActive (true);
		_2_off.SetActive (false);
		_3_on.SetActive (true);
		_3_off.SetActive (false);
	}
	/// <summary>
	/// Every btn_N_off method applies the same full reset, so closing any tab closes all three and
	/// shows every _on button.
	/// </summary>
	public void btn_1_off()
	{
		option_1.SetActive (false);
		option_2.SetActive (false);
		option_3.SetActive (false);
		_1_on.SetActive (true);
		_1_off.SetActive (false);
		_2_on.SetActive (true);
		_2_off.SetActive (false);
		_3_on.SetActive (true);
		_3_off.SetActive (false);
	}
	/// <summary>
	/// Same pattern as btn_1_on with tab 2 open and its _2_off button showing.
	/// </summary>
	public void btn_2_on()
	{
		option_1.SetActive (false);
		option_2.SetActive (true);
		option_3.SetActive (false);
		_1_on.SetActive (true);
		_1_off.SetActive (false);
		_2_on.SetActive (false);
		_2_off.SetActive (true);
		_3_on.SetActive (true);
		_3_off.SetActive (false);
	}
	public void btn_2_off()
	{
		option_1.SetActive (false);
		option_2.SetActive (false);
		option_3.SetActive (false);
		_1_on.SetActive (true);
		_1_off.SetActive (false);
		_2_on.SetActive (true);
		_2_off.SetActive (false);
		_3_on.SetActive (true);
		_3_off.SetActive (false);
	}
	/// <summary>
	/// Same pattern as btn_1_on with tab 3 open and its _3_off button showing.
	/// </summary>
	public void btn_3_on()
	{
		option_1.SetActive (false);
		option_2.SetActive (false);
		option_3.SetActive (true);
		_1_on.SetActive (true);
		_1_off.SetActive (false);
		_2_on.SetActive (true);
		_2_off.SetActive (false);
		_3_on.SetActive (false);
		_3_off.SetActive (true);
	}
	public void btn_3_off()
	{
		option_1.SetActive (false);
		option_2.SetActive (false);
		option_3.SetActive (false);
		_1_on.SetActive (true);
		_1_off.SetActive (false);
		_2_on.SetActive (true);
		_2_off.SetActive (false);
		_3_on.SetActive (true);
		_3_off.SetActive (false);
	}
	/// <summary>
	/// Checking overlay 1 swaps its button pair, sets the checked sprite and shows the stage image;
	/// check_img_1_off reverses all three steps.
	/// </summary>
	public void check_img_1_on()
	{
		Button_on_1.SetActive(false);
		Button_off_1.SetActive(true);
		// The sprite is loaded from Resources on every toggle rather than cached in a field.
		check_1.GetComponent<Image> ().sprite = Resources.Load<Sprite>("icon_45");
		stage_img.SetActive (true);
	}
	public void check_img_1_off()
	{
		Button_on_1.SetActive(true);
		Button_off_1.SetActive(false);
		check_1.GetComponent<Image> ().sprite = Resources.Load<Sprite>("icon_44");
		stage_img.SetActive (false);
	}
	/// <summary>
	/// Same pattern as check_img_1_on, driving the flower image.
	/// </summary>
	public void check_img_2_on()
	{
		Button_on_2.SetActive(false);
		Button_off_2.SetActive(true);
		check_2.GetComponent<Image> ().sprite = Resources.Load<Sprite>("icon_45");
		flower_img.SetActive (true);
	}
	public void check_img_2_off()
	{
		Button_on_2.SetActive(true);
		Button_off_2.SetActive(false);
		check_2.GetComponent<Image> ().sprite = Resources.Load<Sprite>("icon_44");
		flower_img.SetActive (false);
	}
	/// <summary>
	/// Toggles the button pair, the check sprite and the fan overlay image.
	/// </summary>
	public void check_img_3_on()
	{
		Button_on_3.SetActive(false);
		Button_off_3.SetActive(true);
		check_3.GetComponent<Image> ().sprite = Resources.Load<Sprite>("icon_45");
		fan_img.SetActive (true);
	}
	/// <summary>
	/// Undoes check_img_3_on: restores the on button, the unchecked sprite and hides the fan image.
	/// </summary>
	public void check_img_3_off()
	{
		Button_on_3.SetActive(true);
		Button_off_3.SetActive(false);
		check_3.GetComponent<Image> ().sprite = Resources.Load<Sprite>("icon_44");
		fan_img.SetActive (false);
	}
	/// <summary>
	/// Each btn_c_N paints both last_panel and bg_panel with one opaque Color32 and shows the name
	/// row 1738+N; for example btn_c_5 uses (255, 193, 55) and row 1743.
	/// </summary>
	public void btn_c_1()
	{
		// last_panel is looked up by name on each call, so the method needs an active object with
		// that name and an Image in the scene.
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (191, 57, 51, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (191, 57, 51, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1739] [setting_controll.lang_int]);
	}
	public void btn_c_2()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (255, 121, 117, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (255, 121, 117, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1740] [setting_controll.lang_int]);
	}
	public void btn_c_3()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (255, 144, 47, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (255, 144, 47, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1741] [setting_controll.lang_int]);
	}
	public void btn_c_4()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (255, 198, 144, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (255, 198, 144, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1742] [setting_controll.lang_int]);
	}
	public void btn_c_5()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (255, 193, 55, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (255, 193, 55, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1743] [setting_controll.lang_int]);
	}
	public void btn_c_6()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (255, 237, 154, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (255, 237, 154, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1744] [setting_controll.lang_int]);
	}
	public void btn_c_7()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (209, 255, 81, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (209, 255, 81, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1745] [setting_controll.lang_int]);
	}
	public void btn_c_8()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (248, 255, 136, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (248, 255, 136, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1746] [setting_controll.lang_int]);
	}
	public void btn_c_9()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (101, 219, 97, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (101, 219, 97, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1747] [setting_controll.lang_int]);
	}
	public void btn_c_10()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (159, 245, 133, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (159, 245, 133, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1748] [setting_controll.lang_int]);
	}
	public void btn_c_11()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (93, 222, 191, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (93, 222, 191, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1749] [setting_controll.lang_int]);
	}
	public void btn_c_12()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (180, 252, 238, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (180, 252, 238, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1750] [setting_controll.lang_int]);
	}
	public void btn_c_13()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (75, 147, 222, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (75, 147, 222, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1751] [setting_controll.lang_int]);
	}
	public void btn_c_14()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (161, 206, 251, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (161, 206, 251, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1752] [setting_controll.lang_int]);
	}
	public void btn_c_15()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (47, 71, 222, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (47, 71, 222, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1753] [setting_controll.lang_int]);
	}
	public void btn_c_16()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (152, 163, 248, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (152, 163, 248, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1754] [setting_controll.lang_int]);
	}
	public void btn_c_17()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (120, 74, 198, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (120, 74, 198, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1755] [setting_controll.lang_int]);
	}
	public void btn_c_18()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (194, 162, 249, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (194, 162, 249, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1756] [setting_controll.lang_int]);
	}
	public void btn_c_19()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (184, 73, 208, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (184, 73, 208, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1757] [setting_controll.lang_int]);
	}
	public void btn_c_20()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (235, 175, 250, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (235, 175, 250, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1758] [setting_controll.lang_int]);
	}
	/// <summary>
	/// btn_c_21 to btn_c_24 run from white through two grays to black, with rows 1759 to 1762.
	/// </summary>
	public void btn_c_21()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1759] [setting_controll.lang_int]);
	}
	public void btn_c_22()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (167, 167, 167, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (167, 167, 167, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1760] [setting_controll.lang_int]);
	}
	public void btn_c_23()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 (87, 87, 87, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 (87, 87, 87, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1761] [setting_controll.lang_int]);
	}
	public void btn_c_24()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 ( 0, 0, 0, 255);
		bg_panel.GetComponent<Image> ().color = new Color32 ( 0, 0, 0, 255);
		back_g_text_in.text = string.Format ("{0}",text_controll.data [1762] [setting_controll.lang_int]);
	}
	/// <summary>
	/// Leaves the dress room: resets last_panel to black, opens the inventory and removes the
	/// dress-room clone.
	/// </summary>
	public void btn_back_()
	{
		GameObject.Find ("last_panel").GetComponent<Image> ().color = new Color32 ( 0, 0, 0, 255);
		// The uninstantiated prefab is kept as a template so its authored local position and scale
		// can be copied onto the new instance.
		Main_controll._child2 = (GameObject)Resources.Load ("Prefab/INVENTORY");
		Main_controll._child = (GameObject)Instantiate (Resources.Load ("Prefab/INVENTORY"));
		// SetParent with one argument keeps the world position, so the local position and scale
		// are overwritten from the template right after.
		Main_controll._child.transform.SetParent (GameObject.Find ("Main_panel").transform);
		Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
		// Unity names instantiated objects with a "(Clone)" suffix, so this finds the dress-room
		// instance by that name and destroys it.
		Destroy(GameObject.Find("DRESSROOM(Clone)"));
	}
	/// <summary>
	/// Preview mode moves bg_panel down to y -625, hides both option bars and shows only the button
	/// that returns.
	/// </summary>
	public void btn_done_()
	{
		bg_panel.GetComponent<RectTransform>().localPosition = new Vector3(-6.78f, -625f, 0);
		top_option.SetActive (false);
		bot_option.SetActive (false);
		done_bck_btn.SetActive (true);
	}
	public void btn_done_back()
	{
		// Uses the BUFF_AD value cached in Start rather than reading PlayerPrefs again, so the top
		// bar returns to the same height chosen there.
		if (shop_controll.BUFF_AD == 0 && !ExternalManager.IsHideBanner()){
		    top_option.GetComponent<RectTransform>().localPosition = new Vector3(0, 1328, 0);
		} else {
			top_option.GetComponent<RectTransform>().localPosition = new Vector3(0, 1603, 0);
		}
		// Returns bg_panel to y 305.4; Start never sets this position, so it depends on the scene
		// layout matching this value.
		bg_panel.GetComponent<RectTransform>().localPosition = new Vector3(-6.78f, 305.4f, 0);
		top_option.SetActive (true);
		// bot_option is reactivated here although Start never changes it, so after a preview round
		// trip both bars are visible.
		bot_option.SetActive (true);
		done_bck_btn.SetActive (false);
	}
}
