/*
 * Builds the contents of a shared event screen for event numbers 61 to 95, and handles the
 * payment, reward and roster steps around those events. Each event_N method writes localized
 * strings into the talk and content text fields, where each string is picked from
 * text_controll.data by row number and by setting_controll.lang_int. Most of these methods also
 * swap a background sprite, and some move a mask, enable a prop or schedule confetti. The payment
 * methods check and deduct one of two balances kept in Money_controll before calling
 * event_Yes_Result. Expulsion rewrites the current group's member slots in PlayerPrefs and then
 * asks the office view to save and reload its positions.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.Advertisements;

public partial class Event : MonoBehaviour
{
	/// <summary>
	/// event_61 to event_66 share one layout. The talk line mixes the fan club name with a greeting
	/// row. The content line is the fan club name plus row 1058, a newline, then the idol name plus
	/// a row specific to the event.
	/// </summary>
	public void event_61()
	{
		string GetFCName;
		// The key joins "FanClubName_" with the current group number, so each group keeps its own
		// fan club name.
		GetFCName = PlayerPrefs.GetString("FanClubName_" + IdolGroup.NowGroup_N);
		
		Idol_talk_t.text = string.Format("{0}!!! {1}",GetFCName ,(string)text_controll.data[318][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1}\n{2}{3}",GetFCName ,(string)text_controll.data[1058][setting_controll.lang_int],EventIdol_Name ,(string)text_controll.data[1059][setting_controll.lang_int]);
		
		// For language "3" the content line built just above is overwritten. The only change is
		// that " em " is placed between the idol name and its row text instead of joining them
		// directly.
		if(setting_controll.lang_int == "3")
		{
			Content_t.text = string.Format("{0}{1}\n{2} em {3}",GetFCName ,(string)text_controll.data[1058][setting_controll.lang_int],EventIdol_Name ,(string)text_controll.data[1059][setting_controll.lang_int]);
		}
		
		// These fan club events draw on BG_panl2, not on BG_panl. The mask is moved through
		// Transform here, which sets the same localPosition that the RectTransform calls in the
		// later methods set.
		BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_16");
		mask.GetComponent<Transform>().localPosition = new Vector3(59.5f, 53.4f, 0);
		// Invoke finds the method by its string name and calls conffeti on this component after 2
		// seconds. The compiler does not check the name, so renaming that method leaves this call
		// pointing at nothing.
		Invoke("conffeti", 2);
	}
	public void event_62()
	{
		string GetFCName;
		GetFCName = PlayerPrefs.GetString("FanClubName_" + IdolGroup.NowGroup_N);
		
		Idol_talk_t.text = string.Format("{0}!!! {1}",GetFCName ,(string)text_controll.data[319][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1}\n{2}{3}",GetFCName ,(string)text_controll.data[1058][setting_controll.lang_int],EventIdol_Name ,(string)text_controll.data[1060][setting_controll.lang_int]);
		
		if(setting_controll.lang_int == "3")
		{
			Content_t.text = string.Format("{0}{1}\n{2} em {3}",GetFCName ,(string)text_controll.data[1058][setting_controll.lang_int],EventIdol_Name ,(string)text_controll.data[1060][setting_controll.lang_int]);
		}
		
		BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_18");
		// Unlike event_61, this method also sets the mask's sizeDelta. Among these methods the
		// mask is shared, so it keeps whatever size was last assigned in any event that does not
		// set one.
		mask.GetComponent<RectTransform>().localPosition = new Vector3(188.2f, 45.9f, 0);
		mask.GetComponent<RectTransform>().sizeDelta = new Vector2(236.3f, 107.2f);
		Invoke("conffeti", 2);
	}
	public void event_63()
	{
		string GetFCName;
		GetFCName = PlayerPrefs.GetString("FanClubName_" + IdolGroup.NowGroup_N);
		
		Idol_talk_t.text = string.Format("{0}!! {1}!!\n{2}",(string)text_controll.data[319][setting_controll.lang_int],GetFCName,(string)text_controll.data[1054][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1}\n{2}{3}",GetFCName ,(string)text_controll.data[1058][setting_controll.lang_int],EventIdol_Name ,(string)text_controll.data[1061][setting_controll.lang_int]);
		
		if(setting_controll.lang_int == "3")
		{
			Content_t.text = string.Format("{0}{1}\n{2} em {3}",GetFCName ,(string)text_controll.data[1058][setting_controll.lang_int],EventIdol_Name ,(string)text_controll.data[1061][setting_controll.lang_int]);
		}
		
		BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_17");
		mask.GetComponent<RectTransform>().localPosition = new Vector3(40, 125.1f, 0);
		mask.GetComponent<RectTransform>().sizeDelta = new Vector2(3962, 301.8f);
		Invoke("conffeti", 2);
	}
	public void event_64()
	{
		string GetFCName;
		int rand;
		GetFCName = PlayerPrefs.GetString("FanClubName_" + IdolGroup.NowGroup_N);
		// Random.Range with int arguments leaves out the upper bound, so rand is 0 or 1 and
		// exactly one of the two branches below runs.
		rand = UnityEngine.Random.Range(0,2);
		Idol_talk_t.text = string.Format("{0} {1}!",(string)text_controll.data[1055][setting_controll.lang_int],GetFCName);
		
		if(rand == 0){
			
			Content_t.text = string.Format("{0}{1}\n{2}{3}",GetFCName ,(string)text_controll.data[1058][setting_controll.lang_int],EventIdol_Name ,(string)text_controll.data[1062][setting_controll.lang_int]);
			
			if(setting_controll.lang_int == "3")
			{
				Content_t.text = string.Format("{0}{1}\n{2} em {3}",GetFCName ,(string)text_controll.data[1058][setting_controll.lang_int],EventIdol_Name ,(string)text_controll.data[1062][setting_controll.lang_int]);
			}
			
			
			BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_20");
			mask.GetComponent<RectTransform>().localPosition = new Vector3(64.5f, 177.4f, 0);
		}
		
		// This branch differs from the first only by content row 1063 and sprite "_127_19"; the
		// mask position is the same.
		if(rand == 1){
			
			Content_t.text = string.Format("{0}{1}\n{2}{3}",GetFCName ,(string)text_controll.data[1058][setting_controll.lang_int],EventIdol_Name ,(string)text_controll.data[1063][setting_controll.lang_int]);
			
			if(setting_controll.lang_int == "3")
			{
				Content_t.text = string.Format("{0}{1}\n{2} em {3}",GetFCName ,(string)text_controll.data[1058][setting_controll.lang_int],EventIdol_Name ,(string)text_controll.data[1063][setting_controll.lang_int]);
			}
			
			
			BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_19");
			mask.GetComponent<RectTransform>().localPosition = new Vector3(64.5f, 177.4f, 0);
		}
		
		Invoke("conffeti", 2);
	}
	public void event_65()
	{
		string GetFCName;
		int rand;
		GetFCName = PlayerPrefs.GetString("FanClubName_" + IdolGroup.NowGroup_N);
		// As in event_64, rand is 0 or 1. In event_65 both branches load the same sprite and mask
		// position, so the random pick changes only the content row, 1064 or 1065.
		rand = UnityEngine.Random.Range(0,2);
		Idol_talk_t.text = string.Format("{0}..{1}",GetFCName,(string)text_controll.data[1056][setting_controll.lang_int]);
		
		if(rand == 0){
			
			Content_t.text = string.Format("{0}{1}\n{2}{3}",GetFCName ,(string)text_controll.data[1058][setting_controll.lang_int],EventIdol_Name ,(string)text_controll.data[1064][setting_controll.lang_int]);
			
			if(setting_controll.lang_int == "3")
			{
				Content_t.text = string.Format("{0}{1}\n{2} em {3}",GetFCName ,(string)text_controll.data[1058][setting_controll.lang_int],EventIdol_Name ,(string)text_controll.data[1064][setting_controll.lang_int]);
			}
			BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_19");
			mask.GetComponent<RectTransform>().localPosition = new Vector3(64.5f, 177.4f, 0);
		}
		
		if(rand == 1){
			
			
			Content_t.text = string.Format("{0}{1}\n{2}{3}",GetFCName ,(string)text_controll.data[1058][setting_controll.lang_int],EventIdol_Name ,(string)text_controll.data[1065][setting_controll.lang_int]);
			
			if(setting_controll.lang_int == "3")
			{
				Content_t.text = string.Format("{0}{1}\n{2} em {3}",GetFCName ,(string)text_controll.data[1058][setting_controll.lang_int],EventIdol_Name ,(string)text_controll.data[1065][setting_controll.lang_int]);
			}
			
			
			BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_19");
			mask.GetComponent<RectTransform>().localPosition = new Vector3(64.5f, 177.4f, 0);
		}
		
		Invoke("conffeti", 2);
	}
	public void event_66()
	{
		string GetFCName;
		GetFCName = PlayerPrefs.GetString("FanClubName_" + IdolGroup.NowGroup_N);
		// event_66 has no random choice; it always uses row 1066 and sprite "_127_21".
		Idol_talk_t.text = string.Format("{0}!! {1}",GetFCName, (string)text_controll.data[1057][setting_controll.lang_int]);
		
		Content_t.text = string.Format("{0}{1}\n{2}{3}",GetFCName ,(string)text_controll.data[1058][setting_controll.lang_int],EventIdol_Name ,(string)text_controll.data[1066][setting_controll.lang_int]);
		
		if(setting_controll.lang_int == "3")
		{
			Content_t.text = string.Format("{0}{1}\n{2} em {3}",GetFCName ,(string)text_controll.data[1058][setting_controll.lang_int],EventIdol_Name ,(string)text_controll.data[1066][setting_controll.lang_int]);
		}
		BG_panl2.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_21");
		mask.GetComponent<RectTransform>().localPosition = new Vector3(116, 85.8f, 0);
		Invoke("conffeti", 2);
	}
	/// <summary>
	/// event_67 to event_78 share one content layout: idol name plus row 1032, a space, one row
	/// from 125 to 130, row 1033, a newline, then a literal amount and row 1034 with "!!". event_67
	/// to event_72 append "100k"; event_73 to event_78 append "1k".
	/// </summary>
	public void event_67()
	{
		Idol_talk_t.text = string.Format("{0}",(string)text_controll.data[1020][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1} {2}{3}\n100k{4}!!",EventIdol_Name ,(string)text_controll.data[1032][setting_controll.lang_int],(string)text_controll.data[126][setting_controll.lang_int],(string)text_controll.data[1033][setting_controll.lang_int],(string)text_controll.data[1034][setting_controll.lang_int]);
		
		// Only event_67 has a language "3" variant. It reorders the parts to row 1033, idol name,
		// row 1034, then "100k" followed by row 126, and it drops row 1032.
		if(setting_controll.lang_int == "3"){
			Content_t.text = string.Format("{0} {1} {2}\n100k{3}!!",(string)text_controll.data[1033][setting_controll.lang_int],EventIdol_Name,(string)text_controll.data[1034][setting_controll.lang_int],(string)text_controll.data[126][setting_controll.lang_int]);	
		}
			
		// These events use BG_panl rather than BG_panl2, and none of them touches the mask or
		// schedules confetti.
		BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_15");
	}
	public void event_68()
	{
		Idol_talk_t.text = string.Format("{0}",(string)text_controll.data[1021][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1} {2}{3}\n100k{4}!!",EventIdol_Name ,(string)text_controll.data[1032][setting_controll.lang_int],(string)text_controll.data[125][setting_controll.lang_int],(string)text_controll.data[1033][setting_controll.lang_int],(string)text_controll.data[1034][setting_controll.lang_int]);
	
		BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_22");
		// The mic object is switched on here, and nothing in these methods switches it off again.
		mic.SetActive(true);
	}
	public void event_69()
	{
		Idol_talk_t.text = string.Format("{0}",(string)text_controll.data[1022][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1} {2}{3}\n100k{4}!!",EventIdol_Name ,(string)text_controll.data[1032][setting_controll.lang_int],(string)text_controll.data[127][setting_controll.lang_int],(string)text_controll.data[1033][setting_controll.lang_int],(string)text_controll.data[1034][setting_controll.lang_int]);
			
		// vera is enabled before the sprite swap; the two steps do not depend on each other.
		vera.SetActive(true);
		BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_23");
	}
	public void event_70()
	{
		Idol_talk_t.text = string.Format("{0}",(string)text_controll.data[1023][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1} {2}{3}\n100k{4}!!",EventIdol_Name ,(string)text_controll.data[1032][setting_controll.lang_int],(string)text_controll.data[128][setting_controll.lang_int],(string)text_controll.data[1033][setting_controll.lang_int],(string)text_controll.data[1034][setting_controll.lang_int]);
			
		BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_24");
	}
	public void event_71()
	{
		Idol_talk_t.text = string.Format("{0}",(string)text_controll.data[1024][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1} {2}{3}\n100k{4}!!",EventIdol_Name ,(string)text_controll.data[1032][setting_controll.lang_int],(string)text_controll.data[129][setting_controll.lang_int],(string)text_controll.data[1033][setting_controll.lang_int],(string)text_controll.data[1034][setting_controll.lang_int]);
			
		BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_25");
		// event_71 and event_72 set the same sprite and enable tesk; only their talk row and the
		// row from 125 to 130 differ.
		tesk.SetActive(true);
	}
	public void event_72()
	{
		Idol_talk_t.text = string.Format("{0}",(string)text_controll.data[1025][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1} {2}{3}\n100k{4}!!",EventIdol_Name ,(string)text_controll.data[1032][setting_controll.lang_int],(string)text_controll.data[130][setting_controll.lang_int],(string)text_controll.data[1033][setting_controll.lang_int],(string)text_controll.data[1034][setting_controll.lang_int]);
			
		BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_25");
		tesk.SetActive(true);
	}
	public void event_73()
	{
		Idol_talk_t.text = string.Format("{0}",(string)text_controll.data[1026][setting_controll.lang_int]);
		// event_73 assigns no background, so BG_panl keeps whatever sprite it showed before.
		Content_t.text = string.Format("{0}{1} {2}{3}\n1k{4}!!",EventIdol_Name ,(string)text_controll.data[1032][setting_controll.lang_int],(string)text_controll.data[126][setting_controll.lang_int],(string)text_controll.data[1033][setting_controll.lang_int],(string)text_controll.data[1034][setting_controll.lang_int]);
	}
	public void event_74()
	{
		Idol_talk_t.text = string.Format("{0}",(string)text_controll.data[1027][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1} {2}{3}\n1k{4}!!",EventIdol_Name ,(string)text_controll.data[1032][setting_controll.lang_int],(string)text_controll.data[125][setting_controll.lang_int],(string)text_controll.data[1033][setting_controll.lang_int],(string)text_controll.data[1034][setting_controll.lang_int]);
		
		BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_15");
	}
	public void event_75()
	{
		Idol_talk_t.text = string.Format("{0}",(string)text_controll.data[1028][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1} {2}{3}\n1k{4}!!",EventIdol_Name ,(string)text_controll.data[1032][setting_controll.lang_int],(string)text_controll.data[127][setting_controll.lang_int],(string)text_controll.data[1033][setting_controll.lang_int],(string)text_controll.data[1034][setting_controll.lang_int]);
		
		BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_22");
		mic.SetActive(true);
	}
	public void event_76()
	{
		Idol_talk_t.text = string.Format("{0}",(string)text_controll.data[1029][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1} {2}{3}\n1k{4}!!",EventIdol_Name ,(string)text_controll.data[1032][setting_controll.lang_int],(string)text_controll.data[128][setting_controll.lang_int],(string)text_controll.data[1033][setting_controll.lang_int],(string)text_controll.data[1034][setting_controll.lang_int]);
		
		BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_24");
	}
	public void event_77()
	{
		Idol_talk_t.text = string.Format("{0}",(string)text_controll.data[1030][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1} {2}{3}\n1k{4}!!",EventIdol_Name ,(string)text_controll.data[1032][setting_controll.lang_int],(string)text_controll.data[129][setting_controll.lang_int],(string)text_controll.data[1033][setting_controll.lang_int],(string)text_controll.data[1034][setting_controll.lang_int]);
		
		vera.SetActive(true);
		BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_23");
		// The second assignment replaces the first, so "_127_25" is the sprite left displayed.
		BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_25");
		tesk.SetActive(true);
	}
	public void event_78()
	{
		Idol_talk_t.text = string.Format("{0}",(string)text_controll.data[1031][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1} {2}{3}\n1k{4}!!",EventIdol_Name ,(string)text_controll.data[1032][setting_controll.lang_int],(string)text_controll.data[130][setting_controll.lang_int],(string)text_controll.data[1033][setting_controll.lang_int],(string)text_controll.data[1034][setting_controll.lang_int]);
			
		BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_25");
		tesk.SetActive(true);
	}
	public void event_79()
	{
		// event_79 and event_80 use the group name instead of an idol name and draw on a third
		// panel, BG_panl3.
		Content_t.text = string.Format("{0}{1}",GroupName ,(string)text_controll.data[1079][setting_controll.lang_int]);
			
		BG_panl3.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_4");
	}
	public void event_80()
	{
		Content_t.text = string.Format("{0}{1}",GroupName ,(string)text_controll.data[1080][setting_controll.lang_int]);
			
		BG_panl3.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_10");
	}
	public void event_81()
	{
		// event_81 uses the same text row as event_80, but with the idol name and BG_panl instead.
		Content_t.text = string.Format("{0}{1}",EventIdol_Name ,(string)text_controll.data[1080][setting_controll.lang_int]);
			
		BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_10");
	}
	public void event_82()
	{
		Idol_talk_t.text = string.Format("{0}",(string)text_controll.data[897][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1}",EventIdol_Name ,(string)text_controll.data[1081][setting_controll.lang_int]);
			
		BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_26");
		ball.SetActive(true);
	}
	public void event_83()
	{
		Idol_talk_t.text = string.Format("{0}",(string)text_controll.data[899][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1}",EventIdol_Name ,(string)text_controll.data[1082][setting_controll.lang_int]);
			
		BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_9");
		// tears is indexed by EventType, which must be a valid index into tears or this line
		// throws.
		tears[EventType].SetActive(true);
	}
	public void event_84()
	{
		Idol_talk_t.text = string.Format("{0}",(string)text_controll.data[921][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1}",EventIdol_Name ,(string)text_controll.data[1083][setting_controll.lang_int]);
			
		BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_4");
		// event_84 enables the same tears entry as event_83 but shows sprite "_127_4".
		tears[EventType].SetActive(true);
	}
	public void event_85()
	{
		Idol_talk_t.text = string.Format("{0}",(string)text_controll.data[902][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1}",EventIdol_Name ,(string)text_controll.data[1086][setting_controll.lang_int]);
			
		BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_10");
	}
	public void event_86()
	{
		Idol_talk_t.text = string.Format("{0}",(string)text_controll.data[904][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1}",EventIdol_Name ,(string)text_controll.data[1084][setting_controll.lang_int]);
			
		BG_panl.GetComponent<Image>().sprite = Resources.Load<Sprite>("_127_10");
	}
	public void event_87()
	{
		// event_87 to event_95 write to Manager_talk_t rather than Idol_talk_t and set no
		// background sprite.
		Manager_talk_t.text = string.Format("{0}",(string)text_controll.data[906][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1}",GroupName ,(string)text_controll.data[1085][setting_controll.lang_int]);
	}
	public void event_88()
	{
		Manager_talk_t.text = string.Format("{0}",(string)text_controll.data[920][setting_controll.lang_int]);
		// event_88 to event_90 put produ_result_controll.AlbumTitle on the second line. Only the
		// closing row differs (1068, 1069, 1070), and event_90 schedules no confetti.
		Content_t.text = string.Format("{0}{1}\n{2}{3}",GroupName ,(string)text_controll.data[1067][setting_controll.lang_int],produ_result_controll.AlbumTitle,(string)text_controll.data[1068][setting_controll.lang_int]);
		Invoke("conffeti", 2);
	}
	public void event_89()
	{
		Manager_talk_t.text = string.Format("{0}",(string)text_controll.data[907][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1}\n{2}{3}",GroupName ,(string)text_controll.data[1067][setting_controll.lang_int],produ_result_controll.AlbumTitle,(string)text_controll.data[1069][setting_controll.lang_int]);
		Invoke("conffeti", 2);
	}
	public void event_90()
	{
		Manager_talk_t.text = string.Format("{0}",(string)text_controll.data[910][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}{1}\n{2}{3}",GroupName ,(string)text_controll.data[1067][setting_controll.lang_int],produ_result_controll.AlbumTitle,(string)text_controll.data[1070][setting_controll.lang_int]);
	}
	public void event_91()
	{
		Manager_talk_t.text = string.Format("{0}",(string)text_controll.data[912][setting_controll.lang_int]);
		// event_91 is the only one of event_91 to event_95 that does not call conffeti.
		Content_t.text = string.Format("{0}",(string)text_controll.data[1075][setting_controll.lang_int]);
	}
	public void event_92()
	{
		Manager_talk_t.text = string.Format("{0}",(string)text_controll.data[913][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}",(string)text_controll.data[1072][setting_controll.lang_int]);
		Invoke("conffeti", 2);
	}
	public void event_93()
	{
		Manager_talk_t.text =string.Format("{0}",(string)text_controll.data[914][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}",(string)text_controll.data[1073][setting_controll.lang_int]);
		Invoke("conffeti", 2);
	}
	public void event_94()
	{
		Manager_talk_t.text = string.Format("{0}",(string)text_controll.data[986][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}",(string)text_controll.data[1074][setting_controll.lang_int]);
		Invoke("conffeti", 2);
	}
	public void event_95()
	{
		Manager_talk_t.text = string.Format("{0}",(string)text_controll.data[911][setting_controll.lang_int]);
		Content_t.text = string.Format("{0}",(string)text_controll.data[1071][setting_controll.lang_int]);
		Invoke("conffeti", 2);
	}

	/// <summary>
	/// Reads the stored manager number, which is 0 if the key was never set, and builds Resources
	/// paths from it, such as "Character/Manager/manager_hair_2". A path with no matching sprite
	/// makes Resources.Load return null.
	/// </summary>
	public void manager_setting()
	{
		manage_controll.manager_N = PlayerPrefs.GetInt("manager_N");	
		
		m_hair.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_hair_" + manage_controll.manager_N);
		m_clo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_" + manage_controll.manager_N);
		// Both leg images load the same sprite, the clothing path with "_d" appended.
		m_leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_" + manage_controll.manager_N + "_d");
		m_leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Manager/manager_clo_" + manage_controll.manager_N + "_d");
	}

	/// <summary>
	/// Plays the click sound, then pays the price from the living balance. A balance equal to the
	/// price is accepted: with living 50 and Price_living 50, the balance drops to 0 and the result
	/// screen runs. Otherwise Notification_ad is shown and nothing is deducted.
	/// </summary>
	public void event_Yes_Living()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		
		if(Money_controll.living >= Price_living)
		{
			Money_controll.living -= Price_living;
			// The deduction happens before event_Yes_Result, so the result step sees the reduced
			// balance.
			Money_controll.G_controll();
			
			event_Yes_Result();
		}
		
		else
		{
			Notification_ad();
		}
	}
	/// <summary>
	/// Same flow as event_Yes_Living, but it checks and deducts the alone balance against
	/// Price_alone.
	/// </summary>
	public void event_Yes_Alone()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		
		if(Money_controll.alone >= Price_alone)
		{
			Money_controll.alone -= Price_alone;
			Money_controll.G_controll();
			
			event_Yes_Result();
		}
		
		else
		{
			Notification_ad();
		}
	}
	/// <summary>
	/// Grants Get_Alone without any check, then shows the amount. The "{0:n0}" format adds group
	/// separators and no decimals, so 12000 becomes "12,000" under an English culture; the
	/// separator depends on the current culture.
	/// </summary>
	public void event_Ok_Alone()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		Money_controll.alone += Get_Alone;
		Money_controll.G_controll();
		GetGem_t.text = string.Format("{0:n0}", Get_Alone);
		
		// The result step runs before the gem animation starts.
		event_Yes_Result();
		gem_effect();
	}
	public void gem_effect()
	{
		// Plays the coin sound, then spawns the gem animation prefab under the object named
		// "content". Such an active object must exist, or the SetParent line throws.
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
		GameObject gem_ani;
		// This loaded copy is only read for its scale; the instance shown comes from the
		// Instantiate call below.
		GameObject gem_ani_l = (GameObject) Resources.Load("Prefab/gem_ani");
		gem_ani =(GameObject) Instantiate(Resources.Load("Prefab/gem_ani"));
		gem_ani.transform.SetParent(GameObject.Find("content").transform);
		gem_ani.transform.localPosition = new Vector3 (-146, -234.4f, 0);
		// SetParent keeps the world transform by default, which changes the local scale. Copying
		// the prefab's scale back restores its intended size under the new parent.
		gem_ani.transform.localScale = gem_ani_l.transform.localScale;
		// Instantiate names the copy "gem_ani(Clone)". Find returns one active object with that
		// name, which is destroyed after 1 second; if several clones exist it may not be the one
		// just made.
		Destroy(GameObject.Find("gem_ani(Clone)"), 1);
	}

	/// <summary>
	/// Removes the idol whose stored number equals EventNumber_st from the current group's member
	/// slots, closes the gap, and writes every slot back to PlayerPrefs.
	/// </summary>
	public void Expulsion()
	{
		int max;

		// Resets the group's Sche_Made flag to 0 before the roster changes.
		PlayerPrefs.SetInt("Sche_Made_" + IdolGroup.NowGroup_N, 0);

		// The member count is decremented, saved and read back, so NumofIdols then holds the count
		// after removal.
		NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
		NumofIdols--;
		PlayerPrefs.SetInt("NumofIdols_" + IdolGroup.NowGroup_N, NumofIdols);
		NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);

		Idol_Numbers = new List<string>();
		Idol_Numbers.Clear();

		// From here on the keys use the group number reloaded from PlayerPrefs, which is 0 if
		// unset; the lines above used the value IdolGroup.NowGroup_N held on entry.
		IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N", 0);
		// max is the number of member slots stored for the group; the loop reads that many
		// entries.
		max = PlayerPrefs.GetInt("Memeber_N_limit_" + IdolGroup.NowGroup_N);
		int _n;

		for(_n=0;_n<max;_n++)
		{
			Idol_Numbers.Add(PlayerPrefs.GetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" +_n));
			
			// Idol_N ends up as the last slot whose number matches. If no slot matches, Idol_N
			// keeps the value it had before this method.
			if(Idol_Numbers[_n] == EventNumber_st)
			{
				Idol_N = _n;
			}
		}
			DebugExtension.DebugLog("IIIIIIII" + EventNumber_st + "IIIIIIII" + Idol_N);
			
		
		// Removing from a slot before the last one nulls it and shifts later entries down one step
		// at a time. Example with max 4, slots [A,B,C,D], removing B, so NumofIdols goes from 4 to
		// 3. At i=1 the null pulls in C; at i=2 it pulls in D; at i=3, which is at least
		// NumofIdols, the slot is nulled. The result is [A,C,D,null].
		if(Idol_N < Idol_Numbers.Count-1)
		{	
			Idol_Numbers[Idol_N] = null;

			for(int i = 0; i < max; i++)
			{	
				if(i < NumofIdols)
				{
					if(Idol_Numbers[i]==null)
					{
						Idol_Numbers[i] = Idol_Numbers[i+1];
						Idol_Numbers[i+1] = null;
					}
				}

				if(i >= NumofIdols)
				{
					Idol_Numbers[i] = null;
				}
				
				// Every slot from 0 to max-1 is written back, including the unchanged ones before
				// the removed idol.
				PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" +i, Idol_Numbers[i]);
			}
		}
		
		
		// Removing the last slot needs no shift; only that slot is cleared and written back.
		if(Idol_N == Idol_Numbers.Count-1)
		{
			Idol_Numbers[Idol_N] = null;
			PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" +Idol_N, null);
		}
		// SaveIdolPosition runs before Manage_GetArray, so the office positions are stored before
		// its arrays are rebuilt from the new roster.
		_setIdolsinOffice.SaveIdolPosition();
		_setIdolsinOffice.Manage_GetArray();
	}

	/// <summary>
	/// Spawns the NewTopic prefab under the object named "Money_panel". It then copies the prefab's
	/// local position and scale, because SetParent keeps the world transform and would otherwise
	/// change both.
	/// </summary>
	public void InstantNewTopic()
	{
		GameObject NewTopic;
		GameObject NewTopic_l = (GameObject) Resources.Load("Prefab/NewTopic");
		NewTopic =(GameObject) Instantiate(Resources.Load("Prefab/NewTopic"));
		NewTopic.transform.SetParent(GameObject.Find("Money_panel").transform);
		
		NewTopic.transform.localPosition = NewTopic_l.transform.localPosition;
		NewTopic.transform.localScale = NewTopic_l.transform.localScale;
	}
}
