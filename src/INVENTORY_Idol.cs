/*
 * Builds a ranked display of idols by fan count, and shows one idol's stats and stage name. Start
 * picks one of two rosters by the object's name: the current group's members (count from
 * PlayerPrefs, numbers from setIdolsinOffice), or the producing roster held by the
 * ProducingIdol_controll on the "PRODUCING(Clone)" object. Either path reads each member's fan
 * string from PlayerPrefs and ranks members from most to fewest fans. It then instantiates one
 * inventory prefab per member under Idol_parent and places each through a fixed layout table keyed
 * by member count and rank. The field intant carries the current rank from the spawning loop into
 * the layout method, so the two only work together. SetData is separate and reads whichever idol
 * inven_idol_controll.Idol_N names.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class INVENTORY_Idol : MonoBehaviour {

	/// <summary>
	/// Labels filled by SetData with the selected idol's four stats and stage name.
	/// </summary>
	public Text cool_t;
	public Text cute_t;
	public Text pretty_t;
	public Text sexy_t;
	public Text Name_t;

	/// <summary>
	/// Member numbers of the current group, sized in Start to NumofIdols; only the group path fills
	/// it.
	/// </summary>
	private string[] Idol_Numbers;

	/// <summary>
	/// Member count of the group named by IdolGroup.NowGroup_N, read once in Start; FindBestIdols
	/// and SetPosition both depend on it.
	/// </summary>
	int NumofIdols;
	
	/// <summary>
	/// Fan counts sorted from highest to lowest; entry i is the fan count of rank i.
	/// </summary>
	public List<long> IDolfan_list;
	/// <summary>
	/// Member numbers in rank order, built by matching each sorted fan count back to its member;
	/// its length sets how many prefabs are spawned.
	/// </summary>
	public List<string> IDolNumberslist;

	long IdolFans;
	string IdolFans_str;
	
	/// <summary>
	/// numbers_ and IdolFans_ are parallel arrays: index j holds a member number and that member's
	/// raw fan string.
	/// </summary>
	string[] numbers_;
	string[] IdolFans_;

	ProducingIdol_controll _ProducingIdol_controll;
	
	/// <summary>
	/// Current rank while spawning; a field rather than a loop local because SetPosition and
	/// Pro_SetPosition read it to choose the slot.
	/// </summary>
	int intant;
	/// <summary>
	/// Idol is the instance just created; Idol_r is the loaded prefab, kept only to copy its scale.
	/// </summary>
	GameObject Idol;
	GameObject Idol_r;
	/// <summary>
	/// Container that receives every spawned item; DestoryProInvenIdol empties it.
	/// </summary>
	public GameObject Idol_parent;

	/// <summary>
	/// Values last read by SetData; StageName keeps its previous value when no language branch
	/// assigns it.
	/// </summary>
	string cool;
	string cute;
	string pretty;
	string sexy;
	string StageName;
	
	// Use this for initialization
	void Start () {
		// Must run before either ranking method, because FindBestIdols loops over NumofIdols and
		// writes into Idol_Numbers.
		NumofIdols = PlayerPrefs.GetInt ("NumofIdols_" + IdolGroup.NowGroup_N);
		Idol_Numbers = new string[NumofIdols];

		// The producing inventory reuses this component, and its object name selects the producing
		// roster instead of the current group.
		if(this.gameObject.name == "proINVENTORY")
			Pro_FindBestIdols ();
		else
			FindBestIdols ();
	}
	
	
	public void FindBestIdols()
	{
		IDolfan_list = new List<long>();
		IDolNumberslist = new List<string>();
		//각 그룹별 멤버 수만큼 돌면서 fan데이터를 float로 바꾼후 long으로 바꾸고 리스트 만든다..
		for (int i = 0; i < NumofIdols; i++) {
			// Fan strings are parsed as float and then truncated to long, e.g. "1520.9" becomes
			// 1520; each fan key must hold text that float.Parse accepts.
			Idol_Numbers[i] = setIdolsinOffice.Idol_Numbers[i];
			IdolFans_str = PlayerPrefs.GetString ("Char_N_" + Idol_Numbers[i] + "_fan");
			float f = float.Parse (IdolFans_str);
			IdolFans = (long)f;
			IDolfan_list.Add (IdolFans);
		}
		//그리고 리스트 순서대로 소팅해준다.
		// Sorting
		IDolfan_list.Sort ();
		IDolfan_list.Reverse ();
		
		//멤버,fan 정하기
		numbers_ = new string[NumofIdols];
		IdolFans_ = new string[NumofIdols];
		
		// Re-reads the same numbers and fan strings so the matching loop below can compare each
		// member against the sorted values.
		for (int i = 0; i < NumofIdols; i++) {	
			numbers_[i] = setIdolsinOffice.Idol_Numbers[i];
			IdolFans_[i] = PlayerPrefs.GetString ("Char_N_" + numbers_[i] + "_fan");
		}
		
		//위에서 소팅해준 리스트를 각각의 번호(즉 멤버)와 매치시켜준다.
		for (int i = 0; i < NumofIdols; i++) {
			for (int j = 0; j < NumofIdols; j++) {
				float f = float.Parse (IdolFans_[j]);
				if (IDolfan_list [i] == (long)f && IDolNumberslist.Contains(numbers_[j]) == false) {
					IDolNumberslist.Add (numbers_[j]);
				}
			}
		}

		for (intant = 0; intant < IDolNumberslist.Count; intant++)
        {
			// The prefab is loaded separately as a template so its localScale can be restored
			// after reparenting below.
			Idol_r = Resources.Load ("Prefab/INVENTORY/inven_idol_1") as GameObject;
			Idol = (GameObject)Instantiate (Resources.Load ("Prefab/INVENTORY/inven_idol_1") as GameObject);
			// SetParent keeps the world transform by default, which can change localScale; the
			// scale copy on the next step resets it.
			Idol.transform.SetParent(Idol_parent.transform);
			
			Idol.transform.localScale = Idol_r.transform.localScale;
			// The name encodes rank and member number separated by slashes, e.g.
			// "inven_idol_1/0/12" for top-ranked member 12.
			Idol.name = "inven_idol_1/" + intant + "/" + IDolNumberslist[intant];
			// Relies on intant and Idol being set above. It only assigns a position, and for
			// counts outside 1 to 10 the item keeps the position it had after SetParent.
			SetPosition ();
			// Each new item moves to the front of the sibling list, so the final order is reversed
			// and rank 0 ends last, which Unity UI draws above the others.
			Idol.transform.SetAsFirstSibling ();
		}
	
	}

	/// <summary>
	/// Removes every child of Idol_parent, not only spawned idol items. Destroy takes effect at the
	/// end of the frame, so the children can be iterated while they are being destroyed.
	/// </summary>
	public void DestoryProInvenIdol()
	{
		foreach (Transform child in Idol_parent.transform)
		{
			if (child != null)
			{
				GameObject.Destroy(child.gameObject);
			}
		}
	}

	/// <summary>
	/// Same ranking and spawning as FindBestIdols, but the static NumofProduce gives the count and
	/// the instance's ProduceIdolNumbers gives the member numbers. Requires an active object named
	/// "PRODUCING(Clone)" that carries that component.
	/// </summary>
	public void Pro_FindBestIdols()
	{
		//프로듀싱용 inventory인경우.
		_ProducingIdol_controll = GameObject.Find ("PRODUCING(Clone)").GetComponent<ProducingIdol_controll> ();
		IDolfan_list = new List<long>();
		IDolNumberslist = new List<string>();

		// ProduceIdolNumbers must hold at least NumofProduce entries, each with a fan string that
		// float.Parse accepts.
		for (int i = 0; i < ProducingIdol_controll.NumofProduce; i++) {
			IdolFans_str = PlayerPrefs.GetString ("Char_N_" + _ProducingIdol_controll.ProduceIdolNumbers[i] + "_fan");
			float f = float.Parse (IdolFans_str);
			IdolFans = (long)f;
			IDolfan_list.Add (IdolFans);
		}
		
		IDolfan_list.Sort ();
		IDolfan_list.Reverse ();
		
//		멤버,fan 정하기
		numbers_ = new string[ProducingIdol_controll.NumofProduce];
		IdolFans_ = new string[ProducingIdol_controll.NumofProduce];
		
		for (int i = 0; i < ProducingIdol_controll.NumofProduce; i++) {
			IdolFans_[i] = PlayerPrefs.GetString ("Char_N_" + _ProducingIdol_controll.ProduceIdolNumbers[i] + "_fan");
			numbers_[i] = _ProducingIdol_controll.ProduceIdolNumbers[i];
		}
		
		
		// Same tie handling as the group path: members with equal fan counts are listed in roster
		// order.
		for (int i = 0; i < ProducingIdol_controll.NumofProduce; i++) {
			for (int j = 0; j < ProducingIdol_controll.NumofProduce; j++) {
				float f = float.Parse (IdolFans_[j]);
				if (IDolfan_list [i] == (long)f && IDolNumberslist.Contains(numbers_[j]) == false) {
					IDolNumberslist.Add (numbers_[j]);
				}
			}
		}
		
		for (intant = 0; intant < IDolNumberslist.Count; intant++)
        {
			Idol_r = Resources.Load ("Prefab/INVENTORY/inven_idol_1") as GameObject;
			Idol = (GameObject)Instantiate (Resources.Load ("Prefab/INVENTORY/inven_idol_1") as GameObject);
			Idol.transform.SetParent(Idol_parent.transform);
			
			Idol.transform.localScale = Idol_r.transform.localScale;
			// The "Proinven_idol_1" prefix tells these items' names apart from the group
			// inventory's.
			Idol.name = "Proinven_idol_1/" + intant + "/" + IDolNumberslist[intant];
			// Uses the producing layout, which is keyed by NumofProduce rather than NumofIdols.
			Pro_SetPosition ();
			Idol.transform.SetAsFirstSibling ();
		}
	}
	

	/// <summary>
	/// Maps the current rank to a fixed local position for the group's size. Rank 0 sits front and
	/// centre (x 0, lowest y), except for two and four members, where ranks 0 and 1 share the front
	/// row. Later ranks mostly come in mirrored left and right pairs whose y generally rises with
	/// rank. For five members: rank 0 at (0, -149), ranks 1 and 2 at (-223 and 223, -113), ranks 3
	/// and 4 at (-433 and 433, -49).
	/// </summary>
	public void SetPosition()
    {
		if (NumofIdols == 1) {
			if (intant == 0) {
				Idol.transform.localPosition = new Vector3 (0f, -90f, 0);
			}
		}
		// The checks for one, two and three members are separate ifs, while three to ten form one
		// else-if chain; each tests a distinct count, so at most one block applies.
		if (NumofIdols == 2) {
			if (intant == 0) {
				Idol.transform.localPosition = new Vector3 (-136f, -90f, 0);
			}
			else if (intant == 1) {
				Idol.transform.localPosition = new Vector3 (136f, -90f, 0);
			}
		}
		if (NumofIdols == 3) {
			if (intant == 0) {
				Idol.transform.localPosition = new Vector3 (0f, -90f, 0);
			}
			else if (intant == 1) {
				Idol.transform.localPosition = new Vector3 (-279, -40f, 0);
			}
			else if (intant == 2) {
				Idol.transform.localPosition = new Vector3 (279, -40f, 0);
			}
		}
		else if (NumofIdols == 4) {
			if (intant == 0) {
				Idol.transform.localPosition = new Vector3 (-136f, -90f, 0);
			}
			else if (intant == 1) {
				Idol.transform.localPosition = new Vector3 (136f, -90f, 0);
			}
			else if (intant == 2) {
				Idol.transform.localPosition = new Vector3 (-395, -49f, 0);
			}
			else if (intant == 3) {
				Idol.transform.localPosition = new Vector3 (395, -49f, 0);
			}
		}
		else if (NumofIdols == 5) {
			if (intant == 0) {
				Idol.transform.localPosition = new Vector3 (0f, -149f, 0);
			}
			else if (intant == 1) {
				Idol.transform.localPosition = new Vector3 (-223, -113f, 0);
			}
			else if (intant == 2) {
				Idol.transform.localPosition = new Vector3 (223, -113f, 0);
			}
			else if (intant == 3) {
				Idol.transform.localPosition = new Vector3 (-433, -49f, 0);
			}
			else if (intant == 4) {
				Idol.transform.localPosition = new Vector3 (433, -49f, 0);
			}
		}
		else if (NumofIdols == 6) {
			if (intant == 0) {
				Idol.transform.localPosition = new Vector3 (0f, -157f, 0);
			}
			else if (intant == 1) {
				Idol.transform.localPosition = new Vector3 (-223, -113f, 0);
			}
			else if (intant == 2) {
				Idol.transform.localPosition = new Vector3 (223, -113f, 0);
			}
			else if (intant == 3) {
				Idol.transform.localPosition = new Vector3 (-433, -49f, 0);
			}
			else if (intant == 4) {
				Idol.transform.localPosition = new Vector3 (433, -49f, 0);
			}
			else if (intant == 5) {
				Idol.transform.localPosition = new Vector3 (0, 60f, 0);
			}
		}
		else if (NumofIdols == 7) {
			if (intant == 0) {
				Idol.transform.localPosition = new Vector3 (0f, -157f, 0);
			}
			else if (intant == 1) {
				Idol.transform.localPosition = new Vector3 (-245, -126f, 0);
			}
			else if (intant == 2) {
				Idol.transform.localPosition = new Vector3 (245, -126f, 0);
			}
			else if (intant == 3) {
				Idol.transform.localPosition = new Vector3 (-462, -49f, 0);
			}
			else if (intant == 4) {
				Idol.transform.localPosition = new Vector3 (462, -49f, 0);
			}
			else if (intant == 5) {
				Idol.transform.localPosition = new Vector3 (-125, 60f, 0);
			}
			else if (intant == 6) {
				Idol.transform.localPosition = new Vector3 (125, 60f, 0);
			}
		}
		else if (NumofIdols == 8) {
			if (intant == 0) {
				Idol.transform.localPosition = new Vector3 (0f, -157f, 0);
			}
			else if (intant == 1) {
				Idol.transform.localPosition = new Vector3 (-223, -130f, 0);
			}
			else if (intant == 2) {
				Idol.transform.localPosition = new Vector3 (223, -130f, 0);
			}
			else if (intant == 3) {
				Idol.transform.localPosition = new Vector3 (-433, -91f, 0);
			}
			else if (intant == 4) {
				Idol.transform.localPosition = new Vector3 (433, -91f, 0);
			}
			else if (intant == 5) {
				Idol.transform.localPosition = new Vector3 (-633, -47f, 0);
			}
			else if (intant == 6) {
				Idol.transform.localPosition = new Vector3 (633, -47f, 0);
			}
			else if (intant == 7) {
				Idol.transform.localPosition = new Vector3 (0, 61f, 0);
			}
		}
		else if (NumofIdols == 9) {
			if (intant == 0) {
				Idol.transform.localPosition = new Vector3 (0f, -157f, 0);
			}
			else if (intant == 1) {
				Idol.transform.localPosition = new Vector3 (-223, -130f, 0);
			}
			else if (intant == 2) {
				Idol.transform.localPosition = new Vector3 (223, -130f, 0);
			}
			else if (intant == 3) {
				Idol.transform.localPosition = new Vector3 (-433, -91f, 0);
			}
			else if (intant == 4) {
				Idol.transform.localPosition = new Vector3 (433, -91f, 0);
			}
			else if (intant == 5) {
				Idol.transform.localPosition = new Vector3 (-633, -47f, 0);
			}
			else if (intant == 6) {
				Idol.transform.localPosition = new Vector3 (633, -47f, 0);
			}
			else if (intant == 7) {
				Idol.transform.localPosition = new Vector3 (-156, 60f, 0);
			}
			else if (intant == 8) {
				Idol.transform.localPosition = new Vector3 (156, 60f, 0);
			}
		}
		else if (NumofIdols == 10) {
			if (intant == 0) {
				Idol.transform.localPosition = new Vector3 (0f, -157f, 0);
			}
			else if (intant == 1) {
				Idol.transform.localPosition = new Vector3 (-223, -130f, 0);
			}
			else if (intant == 2) {
				Idol.transform.localPosition = new Vector3 (223, -130f, 0);
			}
			else if (intant == 3) {
				Idol.transform.localPosition = new Vector3 (-433, -91f, 0);
			}
			else if (intant == 4) {
				Idol.transform.localPosition = new Vector3 (433, -91f, 0);
			}
			else if (intant == 5) {
				Idol.transform.localPosition = new Vector3 (-633, -47f, 0);
			}
			else if (intant == 6) {
				Idol.transform.localPosition = new Vector3 (633, -47f, 0);
			}
			else if (intant == 7) {
				Idol.transform.localPosition = new Vector3 (0, 43f, 0);
			}
			else if (intant == 8) {
				Idol.transform.localPosition = new Vector3 (-244, 53f, 0);
			}
			else if (intant == 9) {
				Idol.transform.localPosition = new Vector3 (244, 53f, 0);
			}
		}
	}

	/// <summary>
	/// Same layout scheme as SetPosition, applied to the producing roster and keyed by
	/// ProducingIdol_controll.NumofProduce. Counts up to seven share SetPosition's coordinates,
	/// while eight to ten use their own wider spreads.
	/// </summary>
	public void Pro_SetPosition()
	{
		if (ProducingIdol_controll.NumofProduce == 1) {
			if (intant == 0) {
				Idol.transform.localPosition = new Vector3 (0f, -90f, 0);
			}
		}
		if (ProducingIdol_controll.NumofProduce == 2) {
			if (intant == 0) {
				Idol.transform.localPosition = new Vector3 (-136f, -90f, 0);
			}
			else if (intant == 1) {
				Idol.transform.localPosition = new Vector3 (136f, -90f, 0);
			}
		}
		if (ProducingIdol_controll.NumofProduce == 3) {
			if (intant == 0) {
				Idol.transform.localPosition = new Vector3 (0f, -90f, 0);
			}
			else if (intant == 1) {
				Idol.transform.localPosition = new Vector3 (-279, -40f, 0);
			}
			else if (intant == 2) {
				Idol.transform.localPosition = new Vector3 (279, -40f, 0);
			}
		}
		else if (ProducingIdol_controll.NumofProduce == 4) {
			if (intant == 0) {
				Idol.transform.localPosition = new Vector3 (-136f, -90f, 0);
			}
			else if (intant == 1) {
				Idol.transform.localPosition = new Vector3 (136f, -90f, 0);
			}
			else if (intant == 2) {
				Idol.transform.localPosition = new Vector3 (-395, -49f, 0);
			}
			else if (intant == 3) {
				Idol.transform.localPosition = new Vector3 (395, -49f, 0);
			}
		}
		else if (ProducingIdol_controll.NumofProduce == 5) {
			if (intant == 0) {
				Idol.transform.localPosition = new Vector3 (0f, -149f, 0);
			}
			else if (intant == 1) {
				Idol.transform.localPosition = new Vector3 (-223, -113f, 0);
			}
			else if (intant == 2) {
				Idol.transform.localPosition = new Vector3 (223, -113f, 0);
			}
			else if (intant == 3) {
				Idol.transform.localPosition = new Vector3 (-433, -49f, 0);
			}
			else if (intant == 4) {
				Idol.transform.localPosition = new Vector3 (433, -49f, 0);
			}
		}
		else if (ProducingIdol_controll.NumofProduce == 6) {
			if (intant == 0) {
				Idol.transform.localPosition = new Vector3 (0f, -157f, 0);
			}
			else if (intant == 1) {
				Idol.transform.localPosition = new Vector3 (-223, -113f, 0);
			}
			else if (intant == 2) {
				Idol.transform.localPosition = new Vector3 (223, -113f, 0);
			}
			else if (intant == 3) {
				Idol.transform.localPosition = new Vector3 (-433, -49f, 0);
			}
			else if (intant == 4) {
				Idol.transform.localPosition = new Vector3 (433, -49f, 0);
			}
			else if (intant == 5) {
				Idol.transform.localPosition = new Vector3 (0, 60f, 0);
			}
		}
		else if (ProducingIdol_controll.NumofProduce == 7) {
			if (intant == 0) {
				Idol.transform.localPosition = new Vector3 (0f, -157f, 0);
			}
			else if (intant == 1) {
				Idol.transform.localPosition = new Vector3 (-245, -126f, 0);
			}
			else if (intant == 2) {
				Idol.transform.localPosition = new Vector3 (245, -126f, 0);
			}
			else if (intant == 3) {
				Idol.transform.localPosition = new Vector3 (-462, -49f, 0);
			}
			else if (intant == 4) {
				Idol.transform.localPosition = new Vector3 (462, -49f, 0);
			}
			else if (intant == 5) {
				Idol.transform.localPosition = new Vector3 (-125, 60f, 0);
			}
			else if (intant == 6) {
				Idol.transform.localPosition = new Vector3 (125, 60f, 0);
			}
		}
		else if (ProducingIdol_controll.NumofProduce == 8) {
			if (intant == 0) {
				Idol.transform.localPosition = new Vector3 (0f, -157f, 0);
			}
			else if (intant == 1) {
				Idol.transform.localPosition = new Vector3 (-243, -126f, 0);
			}
			else if (intant == 2) {
				Idol.transform.localPosition = new Vector3 (243, -126f, 0);
			}
			else if (intant == 3) {
				Idol.transform.localPosition = new Vector3 (-504, -49f, 0);
			}
			else if (intant == 4) {
				Idol.transform.localPosition = new Vector3 (504, -49f, 0);
			}
			else if (intant == 5) {
				Idol.transform.localPosition = new Vector3 (-328, 60f, 0);
			}
			else if (intant == 6) {
				Idol.transform.localPosition = new Vector3 (328, 60f, 0);
			}
			else if (intant == 7) {
				Idol.transform.localPosition = new Vector3 (0, 61f, 0);
			}
		}
		else if (ProducingIdol_controll.NumofProduce == 9) {
			if (intant == 0) {
				Idol.transform.localPosition = new Vector3 (0f, -157f, 0);
			}
			else if (intant == 1) {
				Idol.transform.localPosition = new Vector3 (-252, -126f, 0);
			}
			else if (intant == 2) {
				Idol.transform.localPosition = new Vector3 (252, -126f, 0);
			}
			else if (intant == 3) {
				Idol.transform.localPosition = new Vector3 (-471, -12f, 0);
			}
			else if (intant == 4) {
				Idol.transform.localPosition = new Vector3 (471, -12f, 0);
			}
			else if (intant == 5) {
				Idol.transform.localPosition = new Vector3 (-663, 69f, 0);
			}
			else if (intant == 6) {
				Idol.transform.localPosition = new Vector3 (663, 69f, 0);
			}
			else if (intant == 7) {
				Idol.transform.localPosition = new Vector3 (-156, 60f, 0);
			}
			else if (intant == 8) {
				Idol.transform.localPosition = new Vector3 (156, 60f, 0);
			}
		}
		else if (ProducingIdol_controll.NumofProduce == 10) {
			if (intant == 0) {
				Idol.transform.localPosition = new Vector3 (0f, -157f, 0);
			}
			else if (intant == 1) {
				Idol.transform.localPosition = new Vector3 (-223, -130f, 0);
			}
			else if (intant == 2) {
				Idol.transform.localPosition = new Vector3 (223, -130f, 0);
			}
			else if (intant == 3) {
				Idol.transform.localPosition = new Vector3 (-471, -12f, 0);
			}
			else if (intant == 4) {
				Idol.transform.localPosition = new Vector3 (471, -12f, 0);
			}
			else if (intant == 5) {
				Idol.transform.localPosition = new Vector3 (-663, 69f, 0);
			}
			else if (intant == 6) {
				Idol.transform.localPosition = new Vector3 (663, 69f, 0);
			}
			else if (intant == 7) {
				Idol.transform.localPosition = new Vector3 (0, 43f, 0);
			}
			else if (intant == 8) {
				Idol.transform.localPosition = new Vector3 (-223, 53f, 0);
			}
			else if (intant == 9) {
				Idol.transform.localPosition = new Vector3 (223, 53f, 0);
			}
		}
	}

	/// <summary>
	/// Shows the idol chosen by the static inven_idol_controll.Idol_N: its four stats as stored in
	/// PlayerPrefs, and a stage name.
	/// </summary>
	public void SetData()
    {
		cool = PlayerPrefs.GetString ("Char_N_" + inven_idol_controll.Idol_N + "_cool");
		cute = PlayerPrefs.GetString ("Char_N_" + inven_idol_controll.Idol_N + "_cute");
		pretty = PlayerPrefs.GetString ("Char_N_" + inven_idol_controll.Idol_N + "_pretty");
		sexy = PlayerPrefs.GetString ("Char_N_" + inven_idol_controll.Idol_N + "_sexy");
		
		cool_t.text = string.Format ("{0:n0}", cool);
		cute_t.text = string.Format ("{0:n0}", cute);
		pretty_t.text = string.Format ("{0:n0}", pretty);
		sexy_t.text = string.Format ("{0:n0}", sexy);

		// A non-empty stage name set by the user takes priority; otherwise the built-in name for
		// the current language is used, chosen by setting_controll.lang_int from "1" to "9".
		string User_Stage_Name = PlayerPrefs.GetString("Me_Idol_stagename" + inven_idol_controll.Idol_N);

        if(User_Stage_Name.Length > 0)
        {
			StageName = PlayerPrefs.GetString("Me_Idol_stagename" + inven_idol_controll.Idol_N);
		}
        else
        {
			// Any other lang_int value matches none of these branches, so Name_t shows whatever
			// StageName held from an earlier call, or the still unassigned field on the first
			// call.
			if(setting_controll.lang_int == "1")
			{//한국어
				StageName = PlayerPrefs.GetString("BCD_N_" + inven_idol_controll.Idol_N + "_stagename_kr");
			}
			if(setting_controll.lang_int == "2")
			{//영어
				StageName = PlayerPrefs.GetString("BCD_N_" + inven_idol_controll.Idol_N + "_stagename_eng");
			}
			if(setting_controll.lang_int == "3")
			{//포루투칼어
				StageName = PlayerPrefs.GetString("BCD_N_" + inven_idol_controll.Idol_N + "_stagename_port");
			}
			if(setting_controll.lang_int == "4")
			{//일본어
				StageName = PlayerPrefs.GetString("BCD_N_" + inven_idol_controll.Idol_N + "_stagename_jp");
			}
			if(setting_controll.lang_int == "5")
			{//중국어간체
				StageName = PlayerPrefs.GetString("BCD_N_" + inven_idol_controll.Idol_N + "_stagename_ch");
			}
			if(setting_controll.lang_int == "6")
			{//중국어번체
				StageName = PlayerPrefs.GetString("BCD_N_" + inven_idol_controll.Idol_N + "_stagename_ch_b");
			}
			if(setting_controll.lang_int == "7")
			{//태국어
				StageName = PlayerPrefs.GetString("BCD_N_" + inven_idol_controll.Idol_N + "_stagename_tl");
			}
			if(setting_controll.lang_int == "8")
			{//인니어
				StageName = PlayerPrefs.GetString("BCD_N_" + inven_idol_controll.Idol_N + "_stagename_ind");
			}
			if(setting_controll.lang_int == "9")
			{//스페인어
				StageName = PlayerPrefs.GetString("BCD_N_" + inven_idol_controll.Idol_N + "_stagename_esp");
			}
		}
		Name_t.text = StageName;
	}
}
