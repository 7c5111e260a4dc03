/*
 * Fills one SNS level card from the object's name: the second '/' part picks platform 0 to 3, and
 * the third part is appended to that platform's PlayerPrefs level key. data, run from Start, sets
 * the icon, a title from text rows 140 to 143, a level label and a bonus line whose word order
 * depends on the language code. Each branch stores the level in a public static field, so the
 * value is shared by all cards and the last card loaded for a platform wins.
 */
using UnityEngine;
using UnityEngine.UI;

public class SNS_obj : MonoBehaviour {

	public Image SNS_Img;
	public Text SNS_Title_t, SNS_Lv_t, SNS_info_t;
	public static int SNS_Number;	
	string SNS_N_pv;
	string[] Obj_Name;
	/// <summary>
	/// Written by data and shared by every SNS_obj instance, so each card of the same platform
	/// overwrites the level the previous card loaded.
	/// </summary>
	public static int SNS_Insta_Lv, SNS_Face_Lv, SNS_Twi_Lv, SNS_You_Lv;
	/// <summary>
	/// Level as a float percentage, 1% per level, shown at the start of the bonus line.
	/// </summary>
	float SNS_Insta_per, SNS_Face_per, SNS_Twi_per, SNS_You_per;
	public static float SNS_Insta_passion;
	public static long SNS_Face_fan, SNS_You_gem;
	public static int SNS_Twi_concept;

	void Start ()
	{
		data ();
	}
	public void data ()
	{
		// Each call reads the currently saved language code. CustomProcess_2 on the object named
		// Text_cont runs before any text_controll.data lookup below.
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
		
		// Obj_Name[1] must parse as an int or int.Parse throws, and a value outside 0 to 3 matches
		// no branch and leaves the card unchanged. Obj_Name[2] is appended as text: for example,
		// part "2" on platform 0 reads the key "SNS_Insta_Lv2".
		Obj_Name = name.Split ('/');
		SNS_N_pv = Obj_Name[1];
		if (int.Parse (SNS_N_pv) == 0) {
			SNS_Img.sprite = Resources.Load<Sprite> ("icon_107");
			SNS_Title_t.text =  string.Format("{0}", (string)text_controll.data[140][setting_controll.lang_int]);

			// A missing key yields level 1. Levels of 10 and above show "Lv.MAX"; lower levels
			// show the text LanguageNative returns for "lv", followed by the number.
			SNS_Insta_Lv = PlayerPrefs.GetInt ("SNS_Insta_Lv" + Obj_Name [2], 1);
				if (SNS_Insta_Lv >= 10) {
					SNS_Lv_t.text = string.Format ("Lv.MAX");
			}
			
				if (SNS_Insta_Lv < 10) {
					SNS_Lv_t.text = string.Format("{0} {1}", LanguageNative.instance.GetText("lv"), SNS_Insta_Lv);
	
				}
			
				SNS_Insta_per =  SNS_Insta_Lv * 1.0f;
				// The bonus line joins two Format calls. The first places the percentage after row
				// 714, or alone; the second ends with its {0} replaced by a constant, 1 here.
				// Codes 1, 4 and 7 put row 714 before the number. Codes 5 and 6 do the same but
				// swap rows 138 and 712 around the constant. Codes 2 and 3 start with the bare
				// number and put row 714 after row 713. Codes 8 and 9 have no branch, so the text
				// keeps its previous content. The single | evaluates every comparison but gives
				// the same result as ||.
				if(setting_controll.lang_int=="1"|setting_controll.lang_int=="4"|setting_controll.lang_int=="7") 
				SNS_info_t.text = string.Format(text_controll.data[714][setting_controll.lang_int]+" {0}", SNS_Insta_per) + string.Format("% "+(string)text_controll.data[713][setting_controll.lang_int] + 
				                                  " : "+(string)text_controll.data[138][setting_controll.lang_int]+" {0} "+(string)text_controll.data[712][setting_controll.lang_int], 1);
				if(setting_controll.lang_int=="6"|setting_controll.lang_int=="5") 
				SNS_info_t.text = string.Format(text_controll.data[714][setting_controll.lang_int]+" {0}", SNS_Insta_per) + string.Format("% "+(string)text_controll.data[713][setting_controll.lang_int] + 
				                                " : "+(string)text_controll.data[712][setting_controll.lang_int]+" {0} "+(string)text_controll.data[138][setting_controll.lang_int], 1);
				// Example: level 3 with code "2" gives "3" + "% " + row 713 + row 714 + " : " +
				// row 138 + " 1 " + row 712.
				if(setting_controll.lang_int=="2") 
				SNS_info_t.text = string.Format("{0}", SNS_Insta_per) + string.Format("% "+(string)text_controll.data[713][setting_controll.lang_int] +
				                                (string)text_controll.data[714][setting_controll.lang_int]+ " : "+(string)text_controll.data[138][setting_controll.lang_int]+" {0} "+(string)text_controll.data[712][setting_controll.lang_int], 1);
				if(setting_controll.lang_int=="3") 
				SNS_info_t.text = string.Format("{0}", SNS_Insta_per) + string.Format("% "+(string)text_controll.data[713][setting_controll.lang_int] + 
						                                        (string)text_controll.data[714][setting_controll.lang_int]+ " : "+(string)text_controll.data[138][setting_controll.lang_int]+" {0} "+(string)text_controll.data[712][setting_controll.lang_int], 1);
					

				
		}

		if (int.Parse (SNS_N_pv) == 1) {
			SNS_Img.sprite = Resources.Load<Sprite> ("icon_108");
			SNS_Title_t.text = string.Format("{0}", (string)text_controll.data[141][setting_controll.lang_int]);
		

			SNS_Face_Lv = PlayerPrefs.GetInt ("SNS_Face_Lv" + Obj_Name [2], 1);
				if (SNS_Face_Lv >= 10) {
					SNS_Lv_t.text = string.Format ("Lv.MAX");
				}
			
				if (SNS_Face_Lv < 10) {
					SNS_Lv_t.text = string.Format("{0} {1}", LanguageNative.instance.GetText("lv"), SNS_Face_Lv);
				}
			
				// Same layout as platform 0, with rows 131 and 715 around the constant, which here
				// is 100 instead of 1.
				SNS_Face_per = SNS_Face_Lv * 1.0f;
				if(setting_controll.lang_int=="1"|setting_controll.lang_int=="4"|setting_controll.lang_int=="7")
				SNS_info_t.text = string.Format(text_controll.data[714][setting_controll.lang_int]+" {0}", SNS_Face_per) + string.Format("% "+(string)text_controll.data[713][setting_controll.lang_int] + 
				                                                                                                                          " : "+(string)text_controll.data[131][setting_controll.lang_int]+" {0} "+(string)text_controll.data[715][setting_controll.lang_int], 100);
				if(setting_controll.lang_int=="6"|setting_controll.lang_int=="5")
				SNS_info_t.text = string.Format(text_controll.data[714][setting_controll.lang_int]+" {0}", SNS_Face_per) + string.Format("% "+(string)text_controll.data[713][setting_controll.lang_int] +
				                                " : "+(string)text_controll.data[715][setting_controll.lang_int]+" {0} "+(string)text_controll.data[131][setting_controll.lang_int], 100);
				if(setting_controll.lang_int=="2") 
				SNS_info_t.text = string.Format("{0}", SNS_Face_per) + string.Format("% "+(string)text_controll.data[713][setting_controll.lang_int] + 
				                                                                      (string)text_controll.data[714][setting_controll.lang_int]+ " : "+(string)text_controll.data[131][setting_controll.lang_int]+" {0} "+(string)text_controll.data[715][setting_controll.lang_int], 100);
				if(setting_controll.lang_int=="3") 
				SNS_info_t.text = string.Format("{0}", SNS_Face_per) + string.Format("% "+(string)text_controll.data[713][setting_controll.lang_int] +
				                                                                                                                            (string)text_controll.data[714][setting_controll.lang_int]+ " : "+(string)text_controll.data[131][setting_controll.lang_int]+" {0} "+(string)text_controll.data[715][setting_controll.lang_int], 100);
				
		}

		
		if (int.Parse (SNS_N_pv) == 2) {
			SNS_Img.sprite = Resources.Load<Sprite> ("icon_109");
			SNS_Title_t.text = string.Format("{0}", (string)text_controll.data[142][setting_controll.lang_int]);
			
			
			SNS_Twi_Lv = PlayerPrefs.GetInt ("SNS_Twi_Lv" + Obj_Name [2], 1);
				if (SNS_Twi_Lv >= 10) {
					SNS_Lv_t.text = string.Format ("Lv.MAX");
				}
			
				if (SNS_Twi_Lv < 10) {
					SNS_Lv_t.text = string.Format("{0} {1}", LanguageNative.instance.GetText("lv"), SNS_Twi_Lv);
				}
			
			// Platform 2 puts two rows before the constant. Codes 1, 4 and 7 and codes 2 and 3 use
			// rows 716 and 717 before it and row 715 after it. Codes 5 and 6 use rows 716 and 715
			// before it and row 717 after it.
			SNS_Twi_per = SNS_Twi_Lv * 1.0f;
			if(setting_controll.lang_int=="1"|setting_controll.lang_int=="4"|setting_controll.lang_int=="7")
			SNS_info_t.text = string.Format(text_controll.data[714][setting_controll.lang_int]+" {0}", SNS_Twi_per) + string.Format("% "+(string)text_controll.data[713][setting_controll.lang_int] +
					                           " : "+(string)text_controll.data[716][setting_controll.lang_int]+" "+(string)text_controll.data[717][setting_controll.lang_int]+" {0} "+(string)text_controll.data[715][setting_controll.lang_int], 1);
			if(setting_controll.lang_int=="6"|setting_controll.lang_int=="5")
			SNS_info_t.text = string.Format(text_controll.data[714][setting_controll.lang_int]+" {0}", SNS_Twi_per) + string.Format("% "+(string)text_controll.data[713][setting_controll.lang_int] +
			                                " : "+(string)text_controll.data[716][setting_controll.lang_int]+" "+(string)text_controll.data[715][setting_controll.lang_int]+" {0} "+(string)text_controll.data[717][setting_controll.lang_int], 1);
			if(setting_controll.lang_int=="2") 
				SNS_info_t.text = string.Format("{0}", SNS_Twi_per) + string.Format("% "+(string)text_controll.data[713][setting_controll.lang_int] + 
				                                                                 (string)text_controll.data[714][setting_controll.lang_int] + " : "+(string)text_controll.data[716][setting_controll.lang_int]+" "+(string)text_controll.data[717][setting_controll.lang_int]+" {0} "+(string)text_controll.data[715][setting_controll.lang_int], 1);
			if(setting_controll.lang_int=="3") 
			SNS_info_t.text = string.Format("{0}", SNS_Twi_per) + string.Format("% "+(string)text_controll.data[713][setting_controll.lang_int] + 
			                                                                    (string)text_controll.data[714][setting_controll.lang_int] +" : "+(string)text_controll.data[716][setting_controll.lang_int]+" "+(string)text_controll.data[717][setting_controll.lang_int]+" {0} "+(string)text_controll.data[715][setting_controll.lang_int], 1);
				
		}
		if (int.Parse (SNS_N_pv) == 3) {
			SNS_Img.sprite = Resources.Load<Sprite> ("icon_110");
			SNS_Title_t.text = string.Format("{0}", (string)text_controll.data[143][setting_controll.lang_int]);

			SNS_You_Lv = PlayerPrefs.GetInt ("SNS_You_Lv" + Obj_Name [2], 1);
				if (SNS_You_Lv >= 10) {
					SNS_Lv_t.text = string.Format ("Lv.MAX");

				}
			
				if (SNS_You_Lv < 10) {
					SNS_Lv_t.text = string.Format("{0} {1}", LanguageNative.instance.GetText("lv"), SNS_You_Lv);
				}
			
			
				// Platform 3 uses row 542, the same row SNS_notice appends after the value in
				// type-3 notices, with row 715 on the other side of the constant 1.
				SNS_You_per =  SNS_You_Lv * 1.0f;
				if(setting_controll.lang_int=="1"|setting_controll.lang_int=="4"|setting_controll.lang_int=="7")
				SNS_info_t.text = string.Format(text_controll.data[714][setting_controll.lang_int]+" {0}", SNS_You_per) + string.Format("% "+(string)text_controll.data[713][setting_controll.lang_int] + 
				                                                                                                                        " : "+(string)text_controll.data[542][setting_controll.lang_int]+" {0} "+(string)text_controll.data[715][setting_controll.lang_int], 1);
				if(setting_controll.lang_int=="5"|setting_controll.lang_int=="6")
				SNS_info_t.text = string.Format(text_controll.data[714][setting_controll.lang_int]+" {0}", SNS_You_per) + string.Format("% "+(string)text_controll.data[713][setting_controll.lang_int] +
				                                " : "+(string)text_controll.data[715][setting_controll.lang_int]+" {0} "+(string)text_controll.data[542][setting_controll.lang_int], 1);
				if(setting_controll.lang_int=="2") 
				SNS_info_t.text = string.Format("{0}", SNS_You_per) + string.Format("% "+(string)text_controll.data[713][setting_controll.lang_int] +
				                                                                    (string)text_controll.data[714][setting_controll.lang_int]+ " : "+(string)text_controll.data[542][setting_controll.lang_int]+" {0} "+(string)text_controll.data[715][setting_controll.lang_int], 1);
				if(setting_controll.lang_int=="3") 
				SNS_info_t.text = string.Format("{0}", SNS_You_per) + string.Format("% "+(string)text_controll.data[713][setting_controll.lang_int] +
				                                                                    (string)text_controll.data[714][setting_controll.lang_int]+ " : "+(string)text_controll.data[542][setting_controll.lang_int]+" {0}"+(string)text_controll.data[715][setting_controll.lang_int], 1);

				
		}	

	}
}
