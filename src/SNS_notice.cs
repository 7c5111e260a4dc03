/*
 * Shows one short-lived social-media notice for an idol, built from parts of the object's name,
 * and keeps a stack of such notices moving. Start finds the shared controllers. SetData then
 * parses the name, sets the icon and a randomly worded message, and records the platform in Event
 * statics. FindArray then checks this notice's place in the shared SNS_notice_obj list: the front
 * notice vanishes after four seconds, and any other notice drifts up and snaps one 99-unit slot
 * higher before checking again. One second after SetData, the idol number is handed to the event
 * controller.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SNS_notice : MonoBehaviour {

	/// <summary>
	/// Indexed by the notice type in Name[2], so it needs a sprite for every type used, four for
	/// types 0 to 3.
	/// </summary>
	public Sprite[] Icon_sp;
	public Image Icon_Img;
	public Text content_t;
	string GetConcept;

	string Idol_StageName;
	public static int SNS_N;
	public static int Idol_Number;
	public static int GetAmount;
	public static int GetConcept_n;
	SNS_controll _SNS_controll;
	Event_controller _Event_controller;
	Main_controll _Main_controll;

	/// <summary>
	/// Index of this notice in the shared list. It starts at 0 and keeps its last value if the
	/// object is not found in the list.
	/// </summary>
	int ArrayN;
	bool GoUP;
	/// <summary>
	/// Counts the slots already climbed. Start sets it to 1, so the first MoveUp lands 99 units
	/// above the starting height.
	/// </summary>
	int UpTimes;
	/// <summary>
	/// Local height captured once in Start. Every snap is measured from it rather than from the
	/// current position, so the drift in FixedUpdate never accumulates.
	/// </summary>
	float Position_Y;
	string[] Name;
	void Start ()
	{
		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
		
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
		
		_SNS_controll = GameObject.Find ("Money_panel").GetComponent<SNS_controll>();
		_Event_controller = GameObject.Find("Main_panel").GetComponent<Event_controller>();
		_Main_controll = GameObject.Find("Main_panel").GetComponent<Main_controll>();

		UpTimes = 1;
		// SetData must run before FindArray, because FindArray reads Name[2] and only SetData
		// fills Name. _SNS_controll must already be resolved for FindArray's list search.
		SetData ();
		FindArray ();
		Position_Y = gameObject.transform.localPosition.y;
		_Main_controll.SetFalseTipText ();
	}
	/// <summary>
	/// Schedules the next step from the list position. Index 0 vanishes after 4 s, with a gem
	/// effect first for type 3. Any other index starts drifting at 4 s and snaps up at 4.5 s.
	/// MoveUp calls back here, so a notice keeps climbing every 4.5 s until it becomes the front.
	/// </summary>
	public void FindArray ()
	{
		for (int i = 0; i < _SNS_controll.SNS_notice_obj.Count; i++) {
			if (_SNS_controll.SNS_notice_obj [i] == gameObject) {
				ArrayN = i;
			}
		}
		if (ArrayN == 0) {
			//이펙트
			if (int.Parse (Name[2]) == 3) {
				gem_effect ();
			}
			Invoke ("Destory", 4f);
		} else {
			Invoke ("Moving", 4f);
			Invoke ("MoveUp", 4.5f);
		}
	}

	public void FixedUpdate ()
	{
		// Raises the world position by 0.6 units per second. Over the 0.5 s between Moving and
		// MoveUp that is about 0.3 units, which MoveUp then replaces with an exact slot height.
		if (GoUP == true) {
			transform.position += Vector3.up * Time.deltaTime*0.6f;
		}
	}
	public void Moving ()
	{
		GoUP = true;	
	}
	public void MoveUp()
	{
		GoUP = false;
		// Example: with Position_Y -200 and UpTimes 1 the notice goes to -101, and the next call
		// puts it at -2.
		gameObject.transform.localPosition = new Vector3 (gameObject.transform.localPosition.x, Position_Y + (99f * UpTimes), 0);
		UpTimes++;
		FindArray ();
	}
	public void Destory ()
	{
		// The 0.5 s delay on Destroy leaves time for the vanish animation. Removing the notice
		// from the list shifts the others down one index, so the next FindArray they run sees a
		// new front. An empty list restores the tip text that Start hid with SetFalseTipText.
		GetComponent <Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Animation/SNS_notice_vanish");
		_SNS_controll.SNS_notice_obj.Remove (gameObject);
		if (_SNS_controll.SNS_notice_obj.Count == 0) {
			_Main_controll.SetTipText ();
		}
		Destroy (gameObject, 0.5f);
	}
	public void SetData ()
	{
		// Name[1] is the idol number used in PlayerPrefs keys and in EventFromSNS. Name[2] is the
		// type 0 to 3, which picks the icon and message. Types 1 to 3 also read Name[3]: a shown
		// value, or a concept index for type 2. Missing parts or non-numeric parts throw.
		Name = name.Split ('/');
		Icon_Img.sprite = Icon_sp [int.Parse (Name [2])];
		
		////아이돌 데이터
		string Idol_Stage_temp= PlayerPrefs.GetString ("Me_Idol_stagename" + Name[1]);

		// A saved custom stage name wins; otherwise the default name for language code "1" to "9"
		// is read. Any other code leaves Idol_StageName null, which concatenation and Format
		// render as empty.
		if(Idol_Stage_temp.Length > 0)
		{
			Idol_StageName = PlayerPrefs.GetString ("Me_Idol_stagename" + Name [1]);
		}
		else
		{
		    if(setting_controll.lang_int=="1"){Idol_StageName = PlayerPrefs.GetString ("BCD_N_" + Name [1] + "_stagename_kr");}
		    if(setting_controll.lang_int=="2"){Idol_StageName = PlayerPrefs.GetString ("BCD_N_" + Name [1] + "_stagename_eng");}
			if(setting_controll.lang_int=="3"){Idol_StageName = PlayerPrefs.GetString ("BCD_N_" + Name [1] + "_stagename_port");}
			if(setting_controll.lang_int=="4"){Idol_StageName = PlayerPrefs.GetString ("BCD_N_" + Name [1] + "_stagename_jp");}
			if(setting_controll.lang_int=="5"){Idol_StageName = PlayerPrefs.GetString ("BCD_N_" + Name [1] + "_stagename_ch");}
		    if(setting_controll.lang_int=="6"){Idol_StageName = PlayerPrefs.GetString ("BCD_N_" + Name [1] + "_stagename_ch_b");}
			if(setting_controll.lang_int=="7"){Idol_StageName = PlayerPrefs.GetString ("BCD_N_" + Name [1] + "_stagename_tl");}
			if(setting_controll.lang_int=="8"){Idol_StageName = PlayerPrefs.GetString ("BCD_N_" + Name [1] + "_stagename_ind");}
			if(setting_controll.lang_int =="9"){Idol_StageName = PlayerPrefs.GetString ("BCD_N_" + Name [1] + "_stagename_esp");}
		}
		
		//아티클 껍데기
		int R = Random.Range (0, 2);
		if (int.Parse (Name [2]) == 0) {
			int temp = Random.Range (1, 10);

			
			if (R == 0) {
				content_t.text = string.Format("{0}{1} {2}{3} : {4}{5}", Idol_StageName, (string)text_controll.data[557][setting_controll.lang_int], temp, (string)text_controll.data[545][setting_controll.lang_int],
				                               Idol_StageName, (string)text_controll.data[556][setting_controll.lang_int]);
				}
				if (R == 1) {
					content_t.text = Idol_StageName + (string)text_controll.data[547][setting_controll.lang_int]
						+ " : " + Idol_StageName + (string)text_controll.data[556][setting_controll.lang_int];
				
			}
			// Each type stores the platform title (rows 140 to 143, the same rows SNS_obj uses for
			// its titles) and its index in Event statics, for the event controller that
			// EventFromSNS calls one second later.
			Event.SNSname = ((string)text_controll.data[140][setting_controll.lang_int]);
			Event.SNS_i = 0;
		}
		if (int.Parse (Name [2]) == 1) {
			int randNum = Random.Range (0, 5);
			if (R == 0) {

				content_t.text = string.Format("{0}{1} {2}{3} {4} : {5}{6}", Idol_StageName, (string)text_controll.data[549][setting_controll.lang_int], (string)text_controll.data[(551+randNum)][setting_controll.lang_int], 
				                               (string)text_controll.data[550][setting_controll.lang_int], (string)text_controll.data[548][setting_controll.lang_int], Name [3],
				                               (string)text_controll.data[373][setting_controll.lang_int]);
			}
			
								
			if(R == 1) {
				content_t.text = Idol_StageName + (string)text_controll.data[547][setting_controll.lang_int]
					+ " " + (string)text_controll.data[548][setting_controll.lang_int] + " : " + Name [3] + (string)text_controll.data[373][setting_controll.lang_int];

			}
			Event.SNSname = (string)text_controll.data[141][setting_controll.lang_int];
			Event.SNS_i = 1;
		}
		if (int.Parse (Name [2]) == 2) {
			int ConceptNum = Random.Range (1, 10);

			// Name[3] values 0 to 3 map to a concept word, and any other value leaves GetConcept
			// unchanged. R == 0 shows the word as is, while R == 1 passes it through
			// LanguageNative.
			if (int.Parse (Name [3]) == 0) {
				GetConcept = "COOL";	
			}
			if (int.Parse (Name [3]) == 1) {
				GetConcept = "CUTE";
			}
			if (int.Parse (Name [3]) == 2) {
				GetConcept = "PRETTY";
			}
			if (int.Parse (Name [3]) == 3) {
				GetConcept = "SEXY";
			}

			if (R == 0) {
			
			    content_t.text = string.Format("{0}{1} {2}{3} : {4}{5}", Idol_StageName, (string)text_controll.data[544][setting_controll.lang_int], ConceptNum, (string)text_controll.data[545][setting_controll.lang_int], GetConcept, (string)text_controll.data[546][setting_controll.lang_int]);
				    
				}

				if (R == 1) {
				    content_t.text = Idol_StageName + (string)text_controll.data[547][setting_controll.lang_int]
						+ " : " + LanguageNative.instance.GetText(GetConcept) + (string)text_controll.data[546][setting_controll.lang_int];
					
				}
			Event.SNSname = (string)text_controll.data[142][setting_controll.lang_int];
			Event.SNS_i = 2;
		}
		if (int.Parse (Name [2]) == 3) {
			if (R == 0) {
				content_t.text = string.Format("{0}{1} {2} : {3}{4}", Idol_StageName, (string)text_controll.data[540][setting_controll.lang_int], (string)text_controll.data[541][setting_controll.lang_int], Name [3],
                                               (string)text_controll.data[542][setting_controll.lang_int]);
			}
			
			if (R == 1) {    
			    content_t.text = Idol_StageName + (string)text_controll.data[543][setting_controll.lang_int]
						+ " " + (string)text_controll.data[541][setting_controll.lang_int] + " : " + Name [3] + (string)text_controll.data[542][setting_controll.lang_int];
				
			}
			Event.SNSname = (string)text_controll.data[143][setting_controll.lang_int];
			Event.SNS_i = 3;
		}
		Invoke ("EventFromSNS", 1f);
	}
	public void gem_effect ()
	{
		GameObject effect;
		GameObject EObj = (GameObject)Resources.Load ("Prefab/gem_ani");
		// The instance is parented under the object named "content". Its scale is then reset to
		// the prefab's, undoing the change SetParent makes to keep the world transform. The object
		// found by the clone name is destroyed after one second.
		effect = (GameObject)Instantiate (Resources.Load ("Prefab/gem_ani"));
		effect.transform.SetParent (GameObject.Find ("content").transform);
		effect.transform.localPosition = new Vector3 (-145f, -234.4f, 0);
		effect.transform.localScale = EObj.transform.localScale;
		Destroy (GameObject.Find ("gem_ani(Clone)"), 1f);
	}
	public void EventFromSNS ()
	{
		// Set here, just before the controller call, which runs one second after SetData.
		Event.EventIdol_Number = int.Parse (Name [1]);
		_Event_controller.EventFromSNS ();
	}
}
