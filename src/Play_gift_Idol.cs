/*
 * Shows one of two idol figures in a gift scene and dresses it with sprites loaded from Resources.
 * Start reads the selected idol's number from the name of IDOLHOME.SelectedIdol_Obj. It then
 * branches on play_gift.RoomMateType and on whether this object is "sche_idol_1" (the first
 * figure) or "sche_idol_1 (1)" (the second) to choose IDOL_N, and draws the figure from that
 * idol's saved hair and clothing keys. SetIdolImg picks a front or back view and can raise friend
 * points. The static fields carry values between this class and others, and Start finishes by
 * asking the "Play_gift(Clone)" object's play_gift to refresh its content text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Play_gift_Idol : MonoBehaviour
	//아이돌 보깆
{
	/// <summary>
	/// Base body layers: Head gets hair sprites ("_b" front, "_d" back), Clo gets clothing ("_a"
	/// front, "_c" back), and both legs get the "_d" clothing sprite.
	/// </summary>
	public Image Head;
	public Image Clo;
	public Image Leg1;
	public Image Leg2;

	/// <summary>
	/// Overlay layers for special items; each has an Animator that is enabled only for specific
	/// animated items, otherwise a static sprite or Character/Transperant is shown.
	/// </summary>
	public Image SpHair;
	public Image SpClo;

	/// <summary>
	/// The selected object's name split on '/'; index 2 is parsed as the idol number, so a name
	/// like "a/b/7" gives idol 7.
	/// </summary>
	string[] IDOL_Number;
	/// <summary>
	/// Indexes MainPlayerprefs.BCD_Basic_Hair and BCD_Basic_Clo and suffixes every per-idol
	/// PlayerPrefs key, so it must be a valid index before any draw method runs.
	/// </summary>
	int IDOL_N;
	float FriendPoint;

	/// <summary>
	/// Set only by the second figure when RoomMateType is 0; in any other case it keeps whatever
	/// value it last held.
	/// </summary>
	public static string SecondIdolStageName;

	/// <summary>
	/// Becomes part of the "RoomMate" key read in the RoomMateType 1 branch; this class only reads
	/// it.
	/// </summary>
	public static int SelectedRoomN;

	/// <summary>
	/// Props that are hidden until the second figure activates them: HeadBath for types 2 and 4,
	/// Tissue for type 3.
	/// </summary>
	public GameObject HeadBath;
	public GameObject Tissue;

	/// <summary>
	/// Idol number the second figure shows in RoomMateType 2, 3 and 4; this class only reads it.
	/// </summary>
	public static int BathroomUsingMember;

	/// <summary>
	/// Caches of the IDs found by the last draw method; each draw method reloads them before use.
	/// </summary>
	string BasicHairID;
	string BasicCloID;
	string NewHairID;
	string NewCloID;

	// Use this for initialization
	void Start () {
		IDOL_Number = IDOLHOME.SelectedIdol_Obj.name.Split('/');
		// Type 0: the first figure shows the selected idol, the second a random other group
		// member.
		if (play_gift.RoomMateType == 0) {
			if (gameObject.name == "sche_idol_1") {
				IDOL_N = int.Parse(IDOL_Number[2]);
			}
			// The second figure picks a random group member other than the selected one; with
			// fewer than two distinct members stored, the selected member is shown again.
			if (gameObject.name == "sche_idol_1 (1)") {
				int NUmofIdols;
				NUmofIdols = PlayerPrefs.GetInt ("NumofIdols_" + IdolGroup.NowGroup_N);
				IDOL_N = int.Parse(IDOL_Number[2]);
				bool hasOther = false;
				for (int i = 0; i < NUmofIdols; i++) {
					if (PlayerPrefs.GetString ("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + i) != IDOL_Number [2]) {
						hasOther = true;
						break;
					}
				}
				while (hasOther) {
					int rannum;
					// Random.Range with ints excludes the upper bound, so with 4 members slots 0
					// to 3 are tried until one holds a different number.
					rannum = UnityEngine.Random.Range (0, NUmofIdols);
					if (PlayerPrefs.GetString ("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + rannum) != IDOL_Number [2]) {
						IDOL_N = int.Parse (PlayerPrefs.GetString ("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + rannum));
						break;
					}
				}
				// A non-empty custom stage name wins; otherwise the default name for lang_int "1"
				// to "9" is used, and any other lang_int leaves the field unchanged.
				if (PlayerPrefs.GetString ("Me_Idol_stagename" + IDOL_N).Length > 0) {
					SecondIdolStageName = PlayerPrefs.GetString ("Me_Idol_stagename" + IDOL_N);
				} else {
					if (setting_controll.lang_int == "1") {
						SecondIdolStageName = PlayerPrefs.GetString ("BCD_N_" + IDOL_N + "_stagename_kr");
					}
					if (setting_controll.lang_int == "2") {
						SecondIdolStageName = PlayerPrefs.GetString ("BCD_N_" + IDOL_N + "_stagename_eng");
					}
					if (setting_controll.lang_int == "3") {
						SecondIdolStageName = PlayerPrefs.GetString ("BCD_N_" + IDOL_N + "_stagename_port");
					}
					if (setting_controll.lang_int == "4") {
						SecondIdolStageName = PlayerPrefs.GetString ("BCD_N_" + IDOL_N + "_stagename_jp");
					}
					if (setting_controll.lang_int == "5") {
						SecondIdolStageName = PlayerPrefs.GetString ("BCD_N_" + IDOL_N + "_stagename_ch");
					}
					if (setting_controll.lang_int == "6") {
						SecondIdolStageName = PlayerPrefs.GetString ("BCD_N_" + IDOL_N + "_stagename_ch_b");
					}
					if (setting_controll.lang_int == "7") {
						SecondIdolStageName = PlayerPrefs.GetString ("BCD_N_" + IDOL_N + "_stagename_tl");
					}
					if (setting_controll.lang_int == "8") {
						SecondIdolStageName = PlayerPrefs.GetString ("BCD_N_" + IDOL_N + "_stagename_ind");
					}
					if (setting_controll.lang_int == "9") {
						SecondIdolStageName = PlayerPrefs.GetString ("BCD_N_" + IDOL_N + "_stagename_esp");
					}
				}
			}



			SetIdolImg ();
		}
		// Type 1: the second figure takes one of two room mate slots, with keys such as "RoomMate"
		// + group + room + "_0" or "_1".
		if (play_gift.RoomMateType == 1) {
			if (gameObject.name == "sche_idol_1") {
				IDOL_N = int.Parse(IDOL_Number[2]);
			}

			if (gameObject.name == "sche_idol_1 (1)") {
				
				while (true) {
					int rannum; 
				
					rannum = UnityEngine.Random.Range(0, 2);
					
					// A missing key yields the default 1000, and any value of 1000 or more counts
					// as an empty slot, so the loop draws again.
					IDOL_N = PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + SelectedRoomN + "_" + rannum, 1000); 
					if (IDOL_N < 1000) {
						break;
					}
				}


			}

			DebugExtension.DebugLog ("AAAAAAAIDOL_N" + IDOL_N);
			SetIdolImg ();
		}
		// Type 2: the second figure is the bathroom user, shown with HeadBath.
		if (play_gift.RoomMateType == 2) {
			if (gameObject.name == "sche_idol_1") {
				IDOL_N = int.Parse(IDOL_Number[2]);
				SetIdolImg ();
			}
			if (gameObject.name == "sche_idol_1 (1)") {

				int rannum;

				rannum = UnityEngine.Random.Range(0, 2);

				IDOL_N = BathroomUsingMember;

				HeadBath.SetActive (true);
				SetIdolImg ();
				// This must follow SetIdolImg, which may have enabled the Animator and set a
				// special hair sprite; clearing it afterwards keeps special hair from showing over
				// the bath head.
				SpHair.GetComponent<Animator> ().enabled = false;
				SpHair.sprite = Resources.Load<Sprite> ("Character/Transperant");

			
			}
		}

		// Type 3: both figures go through SetIdolImg after IDOL_N is chosen, and the second one
		// also shows Tissue.
		if (play_gift.RoomMateType == 3) {
			if (gameObject.name == "sche_idol_1") {
				IDOL_N = int.Parse(IDOL_Number[2]);
			}
			if (gameObject.name == "sche_idol_1 (1)") {

				int rannum;

				rannum = UnityEngine.Random.Range(0, 2);

				IDOL_N = BathroomUsingMember;
				Tissue.SetActive(true);


			}


			SetIdolImg ();
		}

		// Type 4: the second figure gets only its hair from saved data and fixed clothing sprites.
		// Because SetIdolImg is skipped, it gains no friend points, and SpHair and SpClo stay as
		// they were.
		if (play_gift.RoomMateType == 4) {
			if (gameObject.name == "sche_idol_1") {
				IDOL_N = int.Parse(IDOL_Number[2]);
				SetIdolImg ();
			}
			if (gameObject.name == "sche_idol_1 (1)") {

				int rannum;

				rannum = UnityEngine.Random.Range(0, 2);

				IDOL_N = BathroomUsingMember;

				HeadBath.SetActive (true);
				SetHair();
				Clo.sprite = Resources.Load<Sprite>("support/2");
				Leg1.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/fc_co_10_d");
				Leg2.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/fc_co_10_d");

			}

		}


		// Runs for each figure once its branch is done, after IDOL_N and, in type 0,
		// SecondIdolStageName are set.
		GameObject.Find ("Play_gift(Clone)").GetComponent<play_gift> ().Setcontent_text ();
	}

	/// <summary>
	/// Draws the back view only for the first figure when play_gift.SupportN is 4. When BothFriend
	/// is 1, each call adds 0.1 to this idol's stored friend point, so 1.2 becomes 1.3.
	/// </summary>
	public void SetIdolImg()
	{
		if (play_gift.SupportN == 4 && gameObject.name == "sche_idol_1") {
			setBackImg ();
		} else {
			setImg ();
		}

		if (play_gift.BothFriend == 1) {
			FriendPoint = PlayerPrefs.GetFloat ("FriendPoint" + IDOL_N);
			FriendPoint = FriendPoint + 0.1f;
			PlayerPrefs.SetFloat ("FriendPoint" + IDOL_N, FriendPoint);
		}

	}

	/// <summary>
	/// Front-view hair only. If the saved IdolHair equals the idol's basic hair ID, the sprite
	/// comes from the trainee hair folder; otherwise it is named by the "NewHair" key, not by
	/// IdolHair.
	/// </summary>
	public void SetHair()
	{
		string IdolHair;
		string IdolSp;

		IdolHair = PlayerPrefs.GetString ("IdolHair" + IDOL_N);
		IdolSp = PlayerPrefs.GetString ("IdolSpHair" + IDOL_N, null);

		BasicHairID = MainPlayerprefs.BCD_Basic_Hair [IDOL_N];
		NewHairID = PlayerPrefs.GetString("NewHair" + IDOL_N);

		if (BasicHairID == IdolHair) {
			Head.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + BasicHairID + "_b");
		} else {
			Head.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Hair/" + NewHairID + "_b");
		}
	}


	/// <summary>
	/// Front-view clothing with the same basic-or-"NewClo" choice as SetHair, setting Clo and both
	/// legs.
	/// </summary>
	public void SetClo()
	{
		string IdolClo;
		string IdolSp;

		IdolClo = PlayerPrefs.GetString ("IdolClo" + IDOL_N);
		IdolSp = PlayerPrefs.GetString ("IdolSpClo" + IDOL_N, null);

		BasicCloID = MainPlayerprefs.BCD_Basic_Clo [IDOL_N];
		NewCloID = PlayerPrefs.GetString("NewClo" + IDOL_N);

		if (BasicCloID == IdolClo) {
			Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_a");
			Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
			Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
		} else {
			Clo.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_a");
			Leg1.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_d");
			Leg2.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_d");
		}
	}

	/// <summary>
	/// Front view: it combines SetHair and SetClo, then adds the special hair and clothing
	/// overlays.
	/// </summary>
	public void setImg()
	{
		string IdolHair;
		string IdolClo;
		string IdolSpHair;
		string IdolSpClo;

		IdolHair = PlayerPrefs.GetString ("IdolHair" + IDOL_N);
		IdolClo = PlayerPrefs.GetString ("IdolClo" + IDOL_N);
		// Special items default to an empty string if the key is missing.
		IdolSpHair = PlayerPrefs.GetString ("IdolSpHair" + IDOL_N, "");
		IdolSpClo = PlayerPrefs.GetString ("IdolSpClo" + IDOL_N, "");

		BasicHairID = MainPlayerprefs.BCD_Basic_Hair [IDOL_N];
		BasicCloID = MainPlayerprefs.BCD_Basic_Clo [IDOL_N];
		NewHairID = PlayerPrefs.GetString("NewHair" + IDOL_N);
		NewCloID = PlayerPrefs.GetString("NewClo" + IDOL_N);


		if (BasicHairID == IdolHair) {
			Head.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + BasicHairID + "_b");
		} else {
			Head.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Hair/" + NewHairID + "_b");
		}

		if (BasicCloID == IdolClo) {
			Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_a");
			Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
			Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
		} else {
			Clo.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_a");
			Leg1.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_d");
			Leg2.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_d");
		}

		if (IdolSpHair.Length > 0) {
			// Only these two hair items are animated; their controller comes from the Anim folder.
			// Every other item disables the Animator and takes a static "_b" sprite.
			if (IdolSpHair == "Sh_co_3" || IdolSpHair == "Sh_p_3") {
				SpHair.GetComponent<Animator> ().enabled = true;
				SpHair.GetComponent<Animator> ().runtimeAnimatorController =  Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/"+IdolSpHair);
			}
			if (IdolSpHair != "Sh_co_3" && IdolSpHair != "Sh_p_3") {
				SpHair.GetComponent<Animator> ().enabled = false;
				SpHair.sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Hair/" + IdolSpHair + "_b");
			}
		} else {
			// With no special hair saved, the overlay becomes transparent, which replaces any
			// earlier item.
			SpHair.GetComponent<Animator> ().enabled = false;
			SpHair.sprite = Resources.Load<Sprite> ("Character/Transperant");
		}

		if (IdolSpClo.Length > 0) {
			// Sc_co_0 is the only animated clothing item; every other item is a static "_a"
			// sprite.
			if (IdolSpClo == "Sc_co_0") {
				SpClo.GetComponent<Animator> ().enabled = true;
				SpClo.GetComponent<Animator> ().runtimeAnimatorController =  Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/"+IdolSpClo);
			} else {
				SpClo.GetComponent<Animator> ().enabled = false;
				SpClo.sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Clo/" + IdolSpClo + "_a");
			}
		} else {
			SpClo.GetComponent<Animator> ().enabled = false;
			SpClo.sprite = Resources.Load<Sprite> ("Character/Transperant");
		}
	}

	/// <summary>
	/// Back view, with the same choices as setImg but different suffixes: hair and special hair use
	/// "_d", clothing and special clothing use "_c", and legs still use "_d". Animated items use
	/// the same controllers as the front view.
	/// </summary>
	public void setBackImg()
	{
		string IdolHair;
		string IdolClo;
		string IdolSpHair;
		string IdolSpClo;

		IdolHair = PlayerPrefs.GetString ("IdolHair" + IDOL_N);
		IdolClo = PlayerPrefs.GetString ("IdolClo" + IDOL_N);
		IdolSpHair = PlayerPrefs.GetString ("IdolSpHair" + IDOL_N, "");
		IdolSpClo = PlayerPrefs.GetString ("IdolSpClo" + IDOL_N, "");

		BasicHairID = MainPlayerprefs.BCD_Basic_Hair [IDOL_N];
		BasicCloID = MainPlayerprefs.BCD_Basic_Clo [IDOL_N];
		NewHairID = PlayerPrefs.GetString("NewHair" + IDOL_N);
		NewCloID = PlayerPrefs.GetString("NewClo" + IDOL_N);

		if (BasicHairID == IdolHair) {
			Head.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + BasicHairID + "_d");
		} else {
			Head.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Hair/" + NewHairID + "_d");
		}

		if (BasicCloID == IdolClo) {
			Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_c");
			Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
			Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
		} else {
			Clo.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_c");
			Leg1.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_d");
			Leg2.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewCloID + "_d");
		}

		if (IdolSpHair.Length > 0) {
			if (IdolSpHair == "Sh_co_3" || IdolSpHair == "Sh_p_3") {
				SpHair.GetComponent<Animator> ().enabled = true;
				SpHair.GetComponent<Animator> ().runtimeAnimatorController =  Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/"+IdolSpHair);
			}
			if (IdolSpHair != "Sh_co_3" && IdolSpHair != "Sh_p_3") {
				SpHair.GetComponent<Animator> ().enabled = false;
				SpHair.sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Hair/" + IdolSpHair + "_d");
			}
		} else {
			SpHair.GetComponent<Animator> ().enabled = false;
			SpHair.sprite = Resources.Load<Sprite> ("Character/Transperant");
		}

		if (IdolSpClo.Length > 0) {
			if (IdolSpClo == "Sc_co_0") {
				SpClo.GetComponent<Animator> ().enabled = true;
				SpClo.GetComponent<Animator> ().runtimeAnimatorController =  Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/"+IdolSpClo);
			} else {
				SpClo.GetComponent<Animator> ().enabled = false;
				SpClo.sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Clo/" + IdolSpClo + "_c");
			}
		} else {
			SpClo.GetComponent<Animator> ().enabled = false;
			SpClo.sprite = Resources.Load<Sprite> ("Character/Transperant");
		}
	}
}
