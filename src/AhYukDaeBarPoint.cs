/*
 * Scores one player archery shot and advances a five-shot match. GameBtn re-arms the bar's trigger
 * and sets its animation speed, then schedules Archery_SetScore two seconds later. In between, the
 * first ring collider the bar touches writes a score from 10 down to 1 into
 * AhYukDae.Archery_MeScore at the current ArcheryStageLv. Archery_SetScore shows that score and
 * the running total, then either moves to the next stage or compares scores.
 */
using UnityEngine;
using UnityEngine.UI;

public class AhYukDaeBarPoint : MonoBehaviour {


	AhYukDae _AhYukDae;
	public static bool Checking;


	public static int AllScore;


	void Start () {
		_AhYukDae = GameObject.Find ("AkYukDae(Clone)").GetComponent<AhYukDae>();

		GetComponent<Animator>().enabled = false;
	}



	public void SetBarSpeed(){
		GetComponent<BoxCollider> ().enabled = true;
		GetComponent<Animator>().enabled = false;
 
		// Speed grows by half per level: Stage_Lv 2 gives 1 + 0.5 × 2 = 2.0.
		GetComponent<Animator>().speed = 1f + 0.5f * AhYukDae.Stage_Lv;
	}
	public void GameBtn(){
		SetBarSpeed();
		AhYukDae.MeShoot_b = false;
		// Scoring runs two seconds later whether or not a ring was touched in the meantime.
		Invoke ("Archery_SetScore",2f);
 
	}
	public void OnTriggerEnter(Collider col){
		// Only the first ring touched after SetBarSpeed counts, because the collider is switched
		// off at the end of this block. Each colour has two names: the plain name scores one more
		// than its underscore-suffixed name, e.g. Red 8 and Red_ 7.
		if (GetComponent<BoxCollider> ().enabled) {
			if (col.gameObject.name == "Yellow") {
				AhYukDae.Archery_MeScore[(AhYukDae.ArcheryStageLv)] = 10;
			}
			if (col.gameObject.name == "Yellow_") {
				AhYukDae.Archery_MeScore[(AhYukDae.ArcheryStageLv)] = 9;
			}
			if (col.gameObject.name == "Red") {
				AhYukDae.Archery_MeScore[(AhYukDae.ArcheryStageLv)] = 8;
			}
			if (col.gameObject.name == "Red_") {
				AhYukDae.Archery_MeScore[(AhYukDae.ArcheryStageLv)] = 7;
			}
			if (col.gameObject.name == "Blue") {
				AhYukDae.Archery_MeScore[(AhYukDae.ArcheryStageLv)] = 6;
			}
			if (col.gameObject.name == "Blue_") {
				AhYukDae.Archery_MeScore[(AhYukDae.ArcheryStageLv)] = 5;
			}
			if (col.gameObject.name == "Black") {
				AhYukDae.Archery_MeScore[(AhYukDae.ArcheryStageLv)] = 4;
			}
			if (col.gameObject.name == "Black_") {
				AhYukDae.Archery_MeScore[(AhYukDae.ArcheryStageLv)] = 3;
			}
			if (col.gameObject.name == "White") {
				AhYukDae.Archery_MeScore[(AhYukDae.ArcheryStageLv)] = 2;
			}
			if (col.gameObject.name == "White_") {
				AhYukDae.Archery_MeScore[(AhYukDae.ArcheryStageLv)] = 1;
			}
			GetComponent<BoxCollider> ().enabled = false;
		}
	}
	public void Archery_SetScore(){
		_AhYukDae.Me_Score [(AhYukDae.ArcheryStageLv)].gameObject.SetActive (true);
		_AhYukDae.Me_Result_t.gameObject.SetActive (true);
		_AhYukDae.Me_Score [(AhYukDae.ArcheryStageLv)].text = string.Format ("{0}", AhYukDae.Archery_MeScore [AhYukDae.ArcheryStageLv]);
 
		// AllScore is static and is only ever added to here.
		AllScore = AllScore + AhYukDae.Archery_MeScore [AhYukDae.ArcheryStageLv];
		_AhYukDae.Me_Result_t.text = string.Format ("{0}", AllScore);
		// Stages 0 to 3 each advance and hand over to the opponent's shot; stage 4 ends the match.
		if (AhYukDae.ArcheryStageLv < 4) {
			AhYukDae.ArcheryStageLv = AhYukDae.ArcheryStageLv + 1;
			_AhYukDae.EnemyShoot ();
		} else if (AhYukDae.ArcheryStageLv == 4) {
			_AhYukDae.CompareScore ();
		}
	}

}
