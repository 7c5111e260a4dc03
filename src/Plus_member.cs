/*
 * Raises how many members the current group may hold; the stored limit defaults to 5.
 * BuyOrNot_Plus_Member opens a buy dialog priced at (limit − 4) × 1000, so 1000 at 5 and 5000 at
 * 9, and shows nothing from 10 on. BtnClick_Plusmember saves the limit plus one and rebuilds
 * manage_Group's character boxes.
 */
using UnityEngine;

public class Plus_member : MonoBehaviour {

	manage_Group _manage_Group;
	GameObject BuyOrNot;
	GameObject BuyOrNot_r;
	GameObject parent;

	void Start(){
		_manage_Group = GameObject.Find ("MANAGE(Clone)").GetComponent<manage_Group> ();
		parent = GameObject.Find ("Main_panel");
	}

	public void BtnClick_Plusmember()
	{
		int Memeber_S;

		Memeber_S = PlayerPrefs.GetInt ("Memeber_N_limit_" + IdolGroup.NowGroup_N, 5);
		Memeber_S = Memeber_S + 1;
		PlayerPrefs.SetInt ("Memeber_N_limit_" + IdolGroup.NowGroup_N , Memeber_S);
		Memeber_S = PlayerPrefs.GetInt ("Memeber_N_limit_" + IdolGroup.NowGroup_N);
		// The array length is reset before the boxes are deleted and rebuilt, so the new boxes use
		// the new limit.
		_manage_Group.SetArrayLength ();
		_manage_Group.DeleteCharacterBoxes();
		_manage_Group.SetCharacterBoxes();
		
	}
	public void BuyOrNot_Plus_Member()
	{
		int Memeber_S;

		Memeber_S = PlayerPrefs.GetInt ("Memeber_N_limit_" + IdolGroup.NowGroup_N, 5);

		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		if (Memeber_S < 10) {
			BuyOrNot_controll.BuyOrNot_N = 1;
			BuyOrNot_controll.MonOrGem_i = 1;
			BuyOrNot_controll.Amount_alone = (Memeber_S - 4) * 1000;
			BuyOrNot_r = (GameObject)Resources.Load("Prefab/BUYORNOT");
			BuyOrNot = (GameObject)Instantiate(Resources.Load("Prefab/BUYORNOT"));
			BuyOrNot.transform.SetParent(parent.transform);
			BuyOrNot.transform.localPosition = BuyOrNot_r.transform.localPosition;
			BuyOrNot.transform.localScale = BuyOrNot_r.transform.localScale;
		
		
		}
		
	}

}
