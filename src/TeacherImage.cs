/*
 * Dresses a teacher figure with head, clothing and leg sprites chosen from its parent object's
 * name and the matching teacher level in shop_controll. Start disables the Animator for objects
 * whose second name token is teacher, then FindParent caches the parent and calls SetImage and
 * setExtraPose; when an icon object is assigned, MakeIcon_parent moves that icon into a new
 * container under backgroundImg. SetImage runs SetHead before SetClo because SetHead computes the
 * level tiers that SetClo reads. For the recording parent, office_controll's office fields decide
 * between two head sprites and whether clothes and arms are hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class TeacherImage : MonoBehaviour
{
	/// <summary>
	/// Sprite targets filled by SetHead and SetClo; leg1 and leg2 always receive the same sprite.
	/// </summary>
	public Image t_head, t_clo, leg1, leg2;
	/// <summary>
	/// t_clo_obj and the two arm objects are the ones OnlyHeadOn hides.
	/// </summary>
	public GameObject t_head_obj, t_clo_obj, t_arm1_obj, t_arm2_obj;

	public GameObject Icon_obj;
	/// <summary>
	/// The teacher's direct parent, set by FindParent; its name selects the teacher type in every
	/// sprite method, so those methods need FindParent to have run first.
	/// </summary>
	GameObject thisparent;

	public Image Icon;
	/// <summary>
	/// Tiers: each shop level divided by 10 with integer division, read again by SetClo.
	/// </summary>
	int Vocal_T_dv;
	int Dance_T_dv;
	int Vera_T_dv;
	int Act_T_dv;
	int Write_T_dv;
	int Comp_T_dv;


	/// <summary>
	/// Icon_parent is the spawned container; Icon_parent_r is the prefab itself, kept only to read
	/// its scale.
	/// </summary>
	GameObject Icon_parent, Icon_parent_r;

	void Start ()
	{
		// The name needs at least one underscore, or Name_buff[1] throws.
		string[] Name_buff = gameObject.name.Split ('_');
		if (Name_buff [1] == "teacher") {
			gameObject.GetComponent<Animator> ().enabled = false;
		}

		FindParent ();
		// Icon placement reads thisparent, so it must follow FindParent.
		if (Icon_obj != null) {
			MakeIcon_parent ();
		}
	}

	public void FindParent ()
	{
		// Throws when the object has no parent.
		thisparent = transform.parent.gameObject;
		SetImage ();
		setExtraPose ();
	}

	public void SetImage ()
	{
		SetHead ();
		SetClo ();
	}

	public void MakeIcon_parent ()
	{
		string[] Name_buff = gameObject.name.Split ('_');
		// The prefab is loaded twice: this copy stays a reference, the next one is instantiated as
		// the icon's container.
		Icon_parent_r = (GameObject)Resources.Load ("Character/Teachers/TeacherIconImg_parent");
		Icon_parent = (GameObject)Instantiate (Resources.Load ("Character/Teachers/TeacherIconImg_parent"));
		// SetParent keeps the world transform, so Unity rewrites the local scale here; the
		// localScale line below restores the prefab's own scale.
		Icon_parent.transform.SetParent (GameObject.Find ("backgroundImg").transform); 
		// The suffix is the first name token, so teachers sharing that token get containers with
		// the same name.
		Icon_parent.name = "TeacherIconImg_parent_" + Name_buff [0];
		// The parent's local x and y are copied as local coordinates under backgroundImg, so they
		// match on screen only when both parents share one coordinate space; z is set to 0.
		Icon_parent.transform.localPosition = new Vector3 (thisparent.transform.localPosition.x,
			thisparent.transform.localPosition.y, 0);

		Icon_parent.transform.localScale = Icon_parent_r.transform.localScale;
		// The icon leaves the teacher's hierarchy and from here on moves with the container
		// instead.
		Icon_obj.transform.SetParent (Icon_parent.transform); 
	}

	public void SetHead ()
	{
		// Example: a level of 57 gives tier 5, so files ending in _5 are loaded.
		Vocal_T_dv = shop_controll.vocalT_lv / 10;
		Dance_T_dv = shop_controll.danceT_lv / 10;
		Vera_T_dv = shop_controll.enterT_lv / 10;
		Act_T_dv = shop_controll.actingT_lv / 10;
		Write_T_dv = shop_controll.lyrT_lv / 10;
		Comp_T_dv = shop_controll.comT_lv / 10;

		// Example for the recording parent: level 95 gives tier 9; with Office_N at 3 and Reco_N
		// at 2 the head becomes reco_th_d_9, the same case in which setExtraPose hides clothes and
		// arms, while Office_N of 1 or 2, or Reco_N of 1, picks reco_th_9.
		if (thisparent.name == "reco_parent") {
			Icon.sprite = Resources.Load<Sprite> ("icon_59_");
			if (Vocal_T_dv < 10) {
				if (office_controll.Office_N <= 2) {
					t_head.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_hair/reco_th_" + Vocal_T_dv);
					leg1.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/reco_leg_" + Vocal_T_dv);
					leg2.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/reco_leg_" + Vocal_T_dv);
				}
				if (office_controll.Office_N == 3) {
					if (office_controll.Reco_N != 1) {
						t_head.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_hair/reco_th_d_" + Vocal_T_dv);
						leg1.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/reco_leg_" + Vocal_T_dv);
						leg2.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/reco_leg_" + Vocal_T_dv);
					} else {
						t_head.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_hair/reco_th_" + Vocal_T_dv);
						leg1.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/reco_leg_" + Vocal_T_dv);
						leg2.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/reco_leg_" + Vocal_T_dv);
					}
				}
				if (office_controll.Office_N >= 4) {
					t_head.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_hair/reco_th_d_" + Vocal_T_dv);
					leg1.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/reco_leg_" + Vocal_T_dv);
					leg2.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/reco_leg_" + Vocal_T_dv);
				}
			}
			// Tier 10, levels 100 to 109, reuses the tier 9 sprites; a tier above 10 matches
			// neither branch and leaves the earlier sprites in place, and every parent below
			// follows the same rule.
			if (Vocal_T_dv == 10) {
				if (office_controll.Office_N <= 2) {
					t_head.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_hair/reco_th_" + 9);
					leg1.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/reco_leg_" + 9);
					leg2.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/reco_leg_" + 9);
				}
				if (office_controll.Office_N == 3) {
					if (office_controll.Reco_N != 1) {
						t_head.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_hair/reco_th_d_" + 9);
						leg1.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/reco_leg_" + 9);
						leg2.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/reco_leg_" + 9);
					} else {
						t_head.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_hair/reco_th_" + 9);
						leg1.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/reco_leg_" + 9);
						leg2.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/reco_leg_" + 9);
					}
				}
				if (office_controll.Office_N >= 4) {
					t_head.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_hair/reco_th_d_" + 9);
					leg1.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/reco_leg_" + 9);
					leg2.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/reco_leg_" + 9);
				}
			}
		}

		if (thisparent.name == "prac_parent") {
			Icon.sprite = Resources.Load<Sprite> ("icon_60_");
			if (Dance_T_dv < 10) {
				t_head.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_hair/prac_th_" + Dance_T_dv);
				leg1.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/prac_leg_" + Dance_T_dv);
				leg2.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/prac_leg_" + Dance_T_dv);
			}
			if (Dance_T_dv == 10 && thisparent.name == "prac_parent") {
				t_head.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_hair/prac_th_" + 9);
				leg1.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/prac_leg_" + 9);
				leg2.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/prac_leg_" + 9);
			}
		}

		if (thisparent.name == "vera_parent") {
			Icon.sprite = Resources.Load<Sprite> ("icon_61_");
			if (Vera_T_dv < 10) {
				t_head.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_hair/vera_th_" + Vera_T_dv);
				leg1.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/vera_leg_" + Vera_T_dv);
				leg2.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/vera_leg_" + Vera_T_dv);
			}
			if (Vera_T_dv == 10) {
				t_head.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_hair/vera_th_" + 9);
				leg1.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/vera_leg_" + 9);
				leg2.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/vera_leg_" + 9);
			}
		}

		if (thisparent.name == "act_parent") {
			Icon.sprite = Resources.Load<Sprite> ("icon_62_");
			if (Act_T_dv < 10) {
				t_head.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_hair/act_th_" + Act_T_dv);
				leg1.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/act_leg_" + Act_T_dv);
				leg2.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/act_leg_" + Act_T_dv);
			}
			if (Act_T_dv == 10) {
				t_head.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_hair/act_th_" + 9);
				leg1.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/act_leg_" + 9);
				leg2.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/act_leg_" + 9);
			}
		}

		if (thisparent.name == "write_parent") {
			Icon.sprite = Resources.Load<Sprite> ("icon_63_");
			if (Write_T_dv < 10) {
				t_head.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_hair/write_th_" + Write_T_dv);
				leg1.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/write_leg_" + Write_T_dv);
				leg2.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/write_leg_" + Write_T_dv);
			}
			if (Write_T_dv == 10) {
				t_head.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_hair/write_th_" + 9);
				leg1.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/write_leg_" + 9);
				leg2.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/write_leg_" + 9);
			}
		}

		if (thisparent.name == "comp_parent") {
			Icon.sprite = Resources.Load<Sprite> ("icon_64_");
			if (Comp_T_dv < 10) {
				t_head.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_hair/comp_th_" + Comp_T_dv);
				leg1.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/comp_leg_" + Comp_T_dv);
				leg2.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/comp_leg_" + Comp_T_dv);
			}
			if (Comp_T_dv == 10) {
				t_head.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_hair/comp_th_" + 9);
				leg1.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/comp_leg_" + 9);
				leg2.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/comp_leg_" + 9);
			}
		}
	}

	public void SetClo ()
	{
		// Without SetHead first, the tier fields are still 0 and the tier 0 clothing loads; the
		// reco branch here ignores the office fields, so clothing is set even when setExtraPose
		// then hides it.
		if (thisparent.name == "prac_parent") {
			if (Dance_T_dv < 10) {
				t_clo.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/prac_tclo_" + Dance_T_dv);
			}
			if (Dance_T_dv == 10) {
				t_clo.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/prac_tclo_" + 9);
			}
		}
		if (thisparent.name == "reco_parent") {
			if (Vocal_T_dv < 10) {
				t_clo.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/reco_tclo_" + Vocal_T_dv);
			}
			if (Vocal_T_dv == 10) {
				t_clo.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/reco_tclo_" + 9);
			}
		}
		if (thisparent.name == "vera_parent") {
			if (Vera_T_dv < 10) {
				t_clo.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/vera_tclo_" + Vera_T_dv);
			}
			if (Vera_T_dv == 10) {
				t_clo.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/vera_tclo_" + 9);
			}
		}
		if (thisparent.name == "act_parent") {
			if (Act_T_dv < 10) {
				t_clo.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/act_tclo_" + Act_T_dv);
			}
			if (Act_T_dv == 10) {
				t_clo.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/act_tclo_" + 9);
			}
		}
		if (thisparent.name == "write_parent") {
			if (Write_T_dv < 10) {
				t_clo.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/write_tclo_" + Write_T_dv);
			}
			if (Write_T_dv == 10) {
				t_clo.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/write_tclo_" + 9);
			}
		}
		if (thisparent.name == "comp_parent") {
			if (Comp_T_dv < 10) {
				t_clo.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/comp_tclo_" + Comp_T_dv);
			}
			if (Comp_T_dv == 10) {
				t_clo.sprite = Resources.Load<Sprite> ("Character/Teachers/teachers_clo/comp_tclo_" + 9);
			}
		}
	}

	public void setExtraPose ()
	{
		// Hides clothing and arms in exactly the office states where SetHead chose the reco_th_d_
		// head: Office_N 3 with Reco_N not 1, or Office_N 4 and above; other parents keep the full
		// figure.
		if (thisparent.name == "reco_parent") {
			if (office_controll.Office_N == 3 && office_controll.Reco_N != 1) {
				OnlyHeadOn ();
			}
			if (office_controll.Office_N >= 4) {
				OnlyHeadOn ();
			}
		}
	}

	public void OnlyHeadOn ()
	{
		// Nothing in this class switches these objects back on.
		t_clo_obj.SetActive (false);
		t_arm1_obj.SetActive (false);
		t_arm2_obj.SetActive (false);
	}
}
