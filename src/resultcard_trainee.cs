/*
 * Builds a result card for the character at slot gacha_controll.Result_Numbers_i, reading names,
 * outfit keys and fan counts from PlayerPrefs and MainPlayerprefs and loading sprites and animator
 * controllers through Resources. Start runs once: it localizes the texts through change_lang,
 * derives a letter grade from the base fan count, then either shows only the base look (GotoResult
 * true) or also puts the stored idol look and the OwnRank background on the underscore-suffixed
 * image set. When GotoResult is false, change_lang schedules same_trainee_text and SetRankT by
 * name 3.5 seconds later; these redraw the first set with the idol look, spawn an effect and swap
 * the rank labels. Fan, Fan_rate, Rank, Basic_Rank and StageName are shared state written by these
 * steps, and the static OwnRank must be set before Start. btn_exit removes the card and resets the
 * casting flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class resultcard_trainee : MonoBehaviour {
	/// <summary>
	/// Static rank string read by SetOwnRankImg, SetOwnRankImg_ and SetRankT. When GotoResult is
	/// false it must be non-null and hold at least one character before Start runs, because its
	/// first letter picks the background. A second letter "S" picks the SS background.
	/// </summary>
	public static string OwnRank;

	public Text casting_comple_text;

	public Text content_text;

	/// <summary>
	/// Fields without a trailing underscore drive the first figure. Name_t_ and Rank_t_ belong to
	/// the second figure, which is also drawn by the underscore-suffixed images.
	/// </summary>
	public Text Name_t;
	public Text Rank_t;

	public Text Name_t_;
	public Text Rank_t_;

	/// <summary>
	/// Layered body parts for the first figure. SpHair and SpClo are extra overlay layers that
	/// SetBasicImg hides by setting alpha to zero. BackImg holds the rank background, either as a
	/// static sprite or through its Animator.
	/// </summary>
	public Image Head, Clo, Leg1, Leg2, SpHair, SpClo, BackImg;
	/// <summary>
	/// Same layers for the second figure, written by SetMemberImg_new, SetOwnRankImg_ and
	/// SetRankImg.
	/// </summary>
	public Image Head_, Clo_, Leg1_, Leg2_, SpHair_, SpClo_, BackImg_;
	public Image arm1, arm2, arm1_, arm2_;
    public GameObject btn_esc;

    /// <summary>
    /// Grade computed by SetRankImg from the "Char_N_" fan count and shown on Rank_t_ by SetRankT.
    /// </summary>
    string Rank;
	/// <summary>
	/// Grade computed by SetBasicRankImg from the "BCD_N_" fan count. If that count is negative, no
	/// sub-range matches and the field keeps its previous value.
	/// </summary>
	string Basic_Rank;

	/// <summary>
	/// Set by change_lang and later reused by same_trainee_text for the names and the announcement
	/// line.
	/// </summary>
	string StageName;
	/// <summary>
	/// Scratch values overwritten by each rank method, so they hold whichever count was parsed
	/// last.
	/// </summary>
	long Fan_rate;
	string Fan;

    /// <summary>
    /// Order matters here. lang_int must be loaded before change_lang and any text lookup, because
    /// text_controll.data is indexed by it. SetBasicRankImg must run before the Rank_t assignment
    /// at the end, which reads Basic_Rank.
    /// </summary>
    void Start () {
		// Records this object's name in a shared static on Main_controll.
		Main_controll.GameOBJ_name = this.gameObject.name;

		// Clears the shared effect source's clip before the card's own music call.
		GameObject.Find ("Effect_sound").GetComponent <AudioSource> ().clip = null;
		GameObject.Find ("BGM_cont").GetComponent <audio_controll> ().yeah ();

		setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");

		GameObject.Find ("Text_cont").GetComponent <text_controll> ().CustomProcess_2 ();
		change_lang ();

		SetBasicRankImg ();

		// GotoResult true: the DIFF animation controller is used, and both figures get only the
		// base trainee look.
		if (gacha_controll.GotoResult) {
			this.GetComponent <Animator>().runtimeAnimatorController = Resources.Load ("Animation/ResultCard_DIFF") as RuntimeAnimatorController;

			SetBasicImg ();
		}

		// GotoResult false: the SAME controller is used, the second figure gets the stored idol
		// look, and its background follows OwnRank rather than a computed fan grade.
		if (!gacha_controll.GotoResult) {
			this.GetComponent <Animator>().runtimeAnimatorController = Resources.Load ("Animation/ResultCard_SAME") as RuntimeAnimatorController;

			SetBasicImg ();
			SetMemberImg_new ();

			// The second rank label stays hidden until SetRankT turns it back on after the 3.5
			// second delay.
			Rank_t_.gameObject.SetActive (false);
			SetOwnRankImg_ ();
		}

		// Shows Basic_Rank followed by the localized "Rank" word; a Basic_Rank of "C+" gives "C+ "
		// plus that word. In the delayed path, SetRankT later replaces this text with OwnRank.
		Rank_t.text = string.Format ("{0} {1}", Basic_Rank, LanguageNative.instance.GetText("Rank"));
	}

	/// <summary>
	/// Called only by name through Invoke from change_lang, so renaming it stops it running without
	/// any compile error. SetRankImg first fills Rank and BackImg_ from the "Char_N_" count. The
	/// first label and background then switch to OwnRank and the second label shows Rank, so after
	/// the delay the figures trade grades relative to Start.
	/// </summary>
	public void SetRankT () {
		SetRankImg ();

		Rank_t_.gameObject.SetActive (true);
		Rank_t.text = string.Format ("{0} {1}", OwnRank, LanguageNative.instance.GetText("Rank"));

		Rank_t_.text = string.Format ("{0} {1}", Rank, LanguageNative.instance.GetText("Rank"));

		SetOwnRankImg ();
	}


    /// <summary>
    /// Delayed step in the GotoResult false path, also invoked by name. It redraws the first figure
    /// with the idol look, spawns the effect and rewrites the message. Because the name texts are
    /// set here to StageName, this runs after change_lang's per-language names and replaces them.
    /// </summary>
    public void same_trainee_text () {
		SetMemberImg_pro ();

		// _child2 keeps a reference to the prefab asset itself. Its localScale is copied below
		// because SetParent keeps the world transform by default, which would otherwise rescale
		// the instance under the card.
		Main_controll._child2 = (GameObject)Resources.Load ("Prefab/effect_2");
		Main_controll._child = (GameObject)Instantiate (Resources.Load ("Prefab/effect_2"));
		// Throws if no "result_card" object is active in the scene.
		Main_controll._child.transform.SetParent(GameObject.Find("result_card").transform);
		// Fixed offset inside the result_card transform where the effect appears.
		Main_controll._child.transform.localPosition = new Vector3 (361, -168, 0);
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

		// The GotoResult true text is the same line change_lang already set, so this branch only
		// reapplies it.
		if (gacha_controll.GotoResult) {
			content_text.text = string.Format ("{0}", text_controll.data [369] [setting_controll.lang_int]);
		}

		if (!gacha_controll.GotoResult) {
            // The exit button is hidden while the text is rebuilt, and the final SetActive(true)
            // below shows it again on every path through this method.
            btn_esc.SetActive(false);
            // Adds entry 442 as a second line. change_lang's initial text for this case shows
            // entry 441 alone.
            if(!gacha_controll.TraineeOrMember) content_text.text = string.Format("{0}", text_controll.data[441][setting_controll.lang_int] + "\n"
                                                                                    + text_controll.data[442][setting_controll.lang_int]);
            if (gacha_controll.TraineeOrMember) {
                // The first line is the group name, entry 549 and StageName. The second line is
                // entry 1388 with entry 442 under it.
                content_text.text = string.Format("{0}\n{1}", gacha_controll.GachaGroupName + text_controll.data[549][setting_controll.lang_int] + " " + StageName,
                                                                                    text_controll.data[1388][setting_controll.lang_int] + "\n" + text_controll.data[442][setting_controll.lang_int]);
                Name_t.text = string.Format("{0}", StageName);
                Name_t_.text = string.Format("{0}", StageName);
            }
        }
        btn_esc.SetActive(true);
    }


	/// <summary>
	/// Fills the stage name, titles and message for the current lang_int. In the GotoResult false
	/// path it queues the two delayed steps, so each call in that state schedules another pair.
	/// </summary>
	public void change_lang () {
		// A stored "Me_Idol_stagename" value for the slot takes precedence over the per-language
		// default names.
		string StageNameTrainee = PlayerPrefs.GetString("Me_Idol_stagename" + gacha_controll.Result_Numbers_i);

		if (StageNameTrainee.Length > 0)
		{
			StageName = PlayerPrefs.GetString("Me_Idol_stagename" + gacha_controll.Result_Numbers_i);
		}
		else 
		{

			// Codes "1" to "9" each read a key with their own suffix. Any other code leaves
			// StageName unchanged, which is null on the first call.
			if (setting_controll.lang_int == "1")
			{
				StageName = PlayerPrefs.GetString("BCD_N_" + gacha_controll.Result_Numbers_i + "_stagename_kr");
			}

			if (setting_controll.lang_int == "2")
			{
				StageName = PlayerPrefs.GetString("BCD_N_" + gacha_controll.Result_Numbers_i + "_stagename_eng");
			}

			if (setting_controll.lang_int == "3")
			{
				StageName = PlayerPrefs.GetString("BCD_N_" + gacha_controll.Result_Numbers_i + "_stagename_port");
			}

			if (setting_controll.lang_int == "4") 
			{
				StageName = PlayerPrefs.GetString("BCD_N_" + gacha_controll.Result_Numbers_i + "_stagename_jp");
			}

			if (setting_controll.lang_int == "5") {
				StageName = PlayerPrefs.GetString("BCD_N_" + gacha_controll.Result_Numbers_i + "_stagename_ch");
			}

			if (setting_controll.lang_int == "6") {
				StageName = PlayerPrefs.GetString("BCD_N_" + gacha_controll.Result_Numbers_i + "_stagename_ch_b");
			}

			if (setting_controll.lang_int == "7") {
				StageName = PlayerPrefs.GetString("BCD_N_" + gacha_controll.Result_Numbers_i + "_stagename_tl");
			}

			if (setting_controll.lang_int == "8") {
				StageName = PlayerPrefs.GetString("BCD_N_" + gacha_controll.Result_Numbers_i + "_stagename_ind");
			}

			if (setting_controll.lang_int == "9") {
				StageName = PlayerPrefs.GetString("BCD_N_" + gacha_controll.Result_Numbers_i + "_stagename_esp");
			}
		}

		// This is overwritten by the per-language block below whenever lang_int is "1" to "9".
		if (gacha_controll.TraineeOrMember) Name_t_.text = string.Format("{0}", StageName);

        casting_comple_text.text = string.Format("{0}", text_controll.data[368][setting_controll.lang_int]);

		if (gacha_controll.GotoResult) {
			content_text.text = string.Format ("{0}", text_controll.data [369] [setting_controll.lang_int]);
		}

		// First stage of the GotoResult false message, shown until the Invoke calls below run 3.5
		// seconds later.
		if (!gacha_controll.GotoResult) {
            btn_esc.SetActive(false);
            if (!gacha_controll.TraineeOrMember) content_text.text = string.Format("{0}", text_controll.data[441][setting_controll.lang_int] );
            if (gacha_controll.TraineeOrMember) content_text.text = string.Format("{0}\n{1}", gacha_controll.GachaGroupName + text_controll.data[549][setting_controll.lang_int] + " " + StageName,
                                                                                   text_controll.data[1388][setting_controll.lang_int] );
            // Both methods are scheduled for the same delay, in this order. Invoke looks them up
            // by string at run time.
            Invoke ("same_trainee_text", 3.5f);
			Invoke ("SetRankT", 3.5f);
		}

		// Both name texts take the per-language base name for the slot. The name is passed to
		// string.Format as the format string itself, not as an argument.
		if (setting_controll.lang_int == "1") {
			Name_t_.text = string.Format(MainPlayerprefs.BCD_name_kr_str[gacha_controll.Result_Numbers_i]);
			Name_t.text = string.Format(MainPlayerprefs.BCD_name_kr_str[gacha_controll.Result_Numbers_i]);
		}

		if (setting_controll.lang_int == "2") {
			Name_t_.text = string.Format(MainPlayerprefs.BCD_name_eng_str[gacha_controll.Result_Numbers_i]);
			Name_t.text = string.Format(MainPlayerprefs.BCD_name_eng_str[gacha_controll.Result_Numbers_i]);
		}

		if (setting_controll.lang_int == "3") {
			Name_t_.text = string.Format(MainPlayerprefs.BCD_name_port_str[gacha_controll.Result_Numbers_i]);
			Name_t.text = string.Format(MainPlayerprefs.BCD_name_port_str[gacha_controll.Result_Numbers_i]);
		}

		if (setting_controll.lang_int == "4") {
			Name_t_.text = string.Format(MainPlayerprefs.BCD_name_jp_str[gacha_controll.Result_Numbers_i]);
			Name_t.text = string.Format(MainPlayerprefs.BCD_name_jp_str[gacha_controll.Result_Numbers_i]);
		}

		if (setting_controll.lang_int == "5") {
			Name_t_.text = string.Format(MainPlayerprefs.BCD_name_ch_str[gacha_controll.Result_Numbers_i]);
			Name_t.text = string.Format(MainPlayerprefs.BCD_name_ch_str[gacha_controll.Result_Numbers_i]);
		}

		if (setting_controll.lang_int == "6") {
			Name_t_.text = string.Format(MainPlayerprefs.BCD_name_ch_b_str[gacha_controll.Result_Numbers_i]);
			Name_t.text = string.Format(MainPlayerprefs.BCD_name_ch_b_str[gacha_controll.Result_Numbers_i]);
		}

		if (setting_controll.lang_int == "7") {
			Name_t_.text = string.Format(MainPlayerprefs.BCD_name_tl_str[gacha_controll.Result_Numbers_i]);
			Name_t.text = string.Format(MainPlayerprefs.BCD_name_tl_str[gacha_controll.Result_Numbers_i]);
		}

		if (setting_controll.lang_int == "8") {
			Name_t_.text = string.Format(MainPlayerprefs.BCD_name_ind_str[gacha_controll.Result_Numbers_i]);
			Name_t.text = string.Format(MainPlayerprefs.BCD_name_ind_str[gacha_controll.Result_Numbers_i]);
		}

		if (setting_controll.lang_int == "9") {
			Name_t_.text = string.Format(MainPlayerprefs.BCD_name_esp_str[gacha_controll.Result_Numbers_i]);
			Name_t.text = string.Format(MainPlayerprefs.BCD_name_esp_str[gacha_controll.Result_Numbers_i]);
		}
	}

	/// <summary>
	/// Resets both figures to the base trainee look with full opacity on the main parts. Arm colors
	/// are set here, but their sprites are left unchanged.
	/// </summary>
	public void SetBasicImg () {
		Head.color = new Color32 (255, 255, 255, 255);
		Clo.color = new Color32 (255, 255, 255, 255);
		Leg1.color = new Color32 (255, 255, 255, 255);
		Leg2.color = new Color32 (255, 255, 255, 255);
		// Zero alpha hides the special hair and clothing overlays, since the base look has none.
		SpHair.color = new Color32 (0, 0, 0, 0);
		SpClo.color = new Color32 (0, 0, 0, 0);
		arm1.color = new Color32 (255, 255, 255, 255);
		arm2.color = new Color32 (255, 255, 255, 255);

		Head_.color = new Color32 (255, 255, 255, 255);
		Clo_.color = new Color32 (255, 255, 255, 255);
		Leg1_.color = new Color32 (255, 255, 255, 255);
		Leg2_.color = new Color32 (255, 255, 255, 255);
		SpHair_.color = new Color32 (0, 0, 0, 0);
		SpClo_.color = new Color32 (0, 0, 0, 0);
		arm1_.color = new Color32 (255, 255, 255, 255);
		arm2_.color = new Color32 (255, 255, 255, 255);

		// Base hair and clothing keys for the slot come from the MainPlayerprefs arrays, not from
		// PlayerPrefs.
		string Basic_Hair = MainPlayerprefs.BCD_Basic_Hair [gacha_controll.Result_Numbers_i];
		string Basic_Clo = MainPlayerprefs.BCD_Basic_Clo [gacha_controll.Result_Numbers_i];

		// Sprite names add a suffix to the key: "_b" for hair, "_a" for the body and "_d" for the
		// legs. Both legs share one sprite.
		Head.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + Basic_Hair + "_b");
		Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + Basic_Clo + "_a");
		Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + Basic_Clo + "_d");
		Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + Basic_Clo + "_d");

		Head_.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + Basic_Hair + "_b");
		Clo_.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + Basic_Clo + "_a");
		Leg1_.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + Basic_Clo + "_d");
		Leg2_.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + Basic_Clo + "_d");
	}

	/// <summary>
	/// Draws the slot's current look on the second figure and shows its special layers at full
	/// opacity. SetMemberImg_pro does the same for the first figure.
	/// </summary>
	public void SetMemberImg_new () {
		Head_.color = new Color32 (255, 255, 255, 255);
		Clo_.color = new Color32 (255, 255, 255, 255);
		Leg1_.color = new Color32 (255, 255, 255, 255);
		Leg2_.color = new Color32 (255, 255, 255, 255);
		SpHair_.color = new Color32 (255, 255, 255, 255);
		SpClo_.color = new Color32 (255, 255, 255, 255);
		arm1_.color = new Color32 (255, 255, 255, 255);
		arm2_.color = new Color32 (255, 255, 255, 255);

		string Basic_Hair = MainPlayerprefs.BCD_Basic_Hair [gacha_controll.Result_Numbers_i];
		string Basic_Clo = MainPlayerprefs.BCD_Basic_Clo [gacha_controll.Result_Numbers_i];

		// NewHair and NewClo name the idol sprites to load. IdolHair and IdolClo are only compared
		// with the base keys to decide which set to use.
		string NewHair = PlayerPrefs.GetString ("NewHair" + gacha_controll.Result_Numbers_i);
		string NewClo = PlayerPrefs.GetString ("NewClo" + gacha_controll.Result_Numbers_i);

		string IdolHair = PlayerPrefs.GetString ("IdolHair" + gacha_controll.Result_Numbers_i);
		string IdolClo = PlayerPrefs.GetString ("IdolClo" + gacha_controll.Result_Numbers_i);

		string Spair = PlayerPrefs.GetString ("IdolSpHair" + gacha_controll.Result_Numbers_i, null);
		string Spclo = PlayerPrefs.GetString ("IdolSpClo" + gacha_controll.Result_Numbers_i, null);

		// If the stored idol hair equals the base hair, the trainee sprite is kept. Otherwise the
		// NewHair sprite is loaded from the idol folder. The clothing check below works the same
		// way.
		if (Basic_Hair == IdolHair) {
			Head_.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + Basic_Hair + "_b");
		}

		else {
			Head_.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Hair/" + NewHair + "_b");
		}

		if (Basic_Clo == IdolClo) {
			Clo_.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + Basic_Clo + "_a");
			Leg1_.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + Basic_Clo + "_d");
			Leg2_.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + Basic_Clo + "_d");
		} else {
			Clo_.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewClo + "_a");
			Leg1_.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewClo + "_d");
			Leg2_.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewClo + "_d");
		}

		// A non-empty special hair key shows an overlay. Otherwise the layer gets the transparent
		// sprite.
		if (Spair.Length > 0) {

			// These two keys are animated: enabling the Animator with their controller lets the
			// animation drive the sprite.
			if (Spair == "Sh_co_3" || Spair == "Sh_p_3") {
				SpHair_.GetComponent<Animator> ().enabled = true;
				SpHair_.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Character/Idols/Sp_Hair/Anim/" + Spair);
			}

			// The Animator is disabled so it does not overwrite the static "_b" sprite loaded
			// here.
			if (Spair != "Sh_co_3" && Spair != "Sh_p_3") {
				SpHair_.GetComponent<Animator> ().enabled = false;
				SpHair_.sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Hair/" + Spair + "_b");
			}
		}

		else {
			// Disabling the Animator stops any earlier controller from replacing this transparent
			// sprite.
			SpHair_.GetComponent <Animator>().enabled = false;
			SpHair_.sprite = Resources.Load<Sprite> ("Character/Transperant");
		}

		if (Spclo.Length > 0) {

			// Only "Sc_co_0" is animated among special clothing keys. Every other non-empty key
			// loads a static "_a" sprite.
			if (Spclo == "Sc_co_0") {
				SpClo_.GetComponent<Animator> ().enabled = true;
				SpClo_.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Character/Idols/Sp_Clo/Anim/" + Spclo);
			}

			else {
				SpClo_.GetComponent<Animator> ().enabled = false;
				SpClo_.sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Clo/" + Spclo + "_a");
			}
		}

		else {
			SpClo_.GetComponent <Animator>().enabled = false;
			SpClo_.sprite = Resources.Load<Sprite> ("Character/Transperant");
		}
	}

	/// <summary>
	/// Mirror of SetMemberImg_new that writes the first figure. It is called from same_trainee_text
	/// after the delay, so in that path both figures end up with the idol look.
	/// </summary>
	public void SetMemberImg_pro () {
		Head.color = new Color32 (255, 255, 255, 255);
		Clo.color = new Color32 (255, 255, 255, 255);
		Leg1.color = new Color32 (255, 255, 255, 255);
		Leg2.color = new Color32 (255, 255, 255, 255);
		SpHair.color = new Color32 (255, 255, 255, 255);
		SpClo.color = new Color32 (255, 255, 255, 255);
		arm1.color = new Color32 (255, 255, 255, 255);
		arm2.color = new Color32 (255, 255, 255, 255);

		string Basic_Hair = MainPlayerprefs.BCD_Basic_Hair [gacha_controll.Result_Numbers_i];
		string Basic_Clo = MainPlayerprefs.BCD_Basic_Clo [gacha_controll.Result_Numbers_i];

		string NewHair = PlayerPrefs.GetString ("NewHair" + gacha_controll.Result_Numbers_i);
		string NewClo = PlayerPrefs.GetString ("NewClo" + gacha_controll.Result_Numbers_i);

		string IdolHair = PlayerPrefs.GetString ("IdolHair" + gacha_controll.Result_Numbers_i);
		string IdolClo = PlayerPrefs.GetString ("IdolClo" + gacha_controll.Result_Numbers_i);

		string Spair = PlayerPrefs.GetString ("IdolSpHair" + gacha_controll.Result_Numbers_i, null);
		string Spclo = PlayerPrefs.GetString ("IdolSpClo" + gacha_controll.Result_Numbers_i, null);

		if (Basic_Hair == IdolHair) {
			Head.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + Basic_Hair + "_b");
		}

		else {
			Head.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Hair/" + NewHair + "_b");
		}

		if (Basic_Clo == IdolClo) {
			Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + Basic_Clo + "_a");
			Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + Basic_Clo + "_d");
			Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + Basic_Clo + "_d");
		} else {
			Clo.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewClo + "_a");
			Leg1.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewClo + "_d");
			Leg2.sprite = Resources.Load<Sprite> ("Character/Idols/Idol_Clo/" + NewClo + "_d");
		}

		if (Spair.Length > 0) {

			if (Spair == "Sh_co_3" || Spair == "Sh_p_3") {
				SpHair.GetComponent<Animator> ().enabled = true;
				SpHair.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Character/Idols/Sp_Hair/Anim/" + Spair);
			}

			if (Spair != "Sh_co_3" && Spair != "Sh_p_3") {
				SpHair.GetComponent<Animator> ().enabled = false;
				SpHair.sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Hair/" + Spair + "_b");
			}
		}

		else {
			SpHair.GetComponent <Animator>().enabled = false;
			SpHair.sprite = Resources.Load<Sprite> ("Character/Transperant");
		}

		if (Spclo.Length > 0) {

			if (Spclo == "Sc_co_0") {
				SpClo.GetComponent<Animator> ().enabled = true;
				SpClo.GetComponent<Animator> ().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Character/Idols/Sp_Clo/Anim/" + Spclo);
			}

			else {
				SpClo.GetComponent<Animator> ().enabled = false;
				SpClo.sprite = Resources.Load<Sprite> ("Character/Idols/Sp_Clo/" + Spclo + "_a");
			}
		}

		else {
			SpClo.GetComponent <Animator>().enabled = false;
			SpClo.sprite = Resources.Load<Sprite> ("Character/Transperant");
		}
	}


	/// <summary>
	/// Maps the slot's base fan count to a grade in Basic_Rank and a background on BackImg. Each
	/// letter tier covers a count range with three sub-grades. F is below 1000. D is 1000 to 29999.
	/// C is 30000 to 199999. B runs up to 2999999, A up to 19999999, S up to 199999999, SS up to
	/// 1999999999, and P covers anything higher.
	/// </summary>
	public void SetBasicRankImg () {
		Fan = PlayerPrefs.GetString ("BCD_N_" + gacha_controll.Result_Numbers_i + "_fan");
		// float.Parse uses the current culture and throws on a missing or non-numeric value.
		// Casting to long truncates toward zero, so "1234.9" becomes 1234, which falls in the D
		// tier as "D-" with the "_70_d" sprite.
		float rate = float.Parse (Fan);

		Fan_rate = (long)rate;

		if (Fan_rate < 1000) {
			BackImg.gameObject.GetComponent <Animator> ().enabled = false;
			BackImg.sprite = Resources.Load<Sprite> ("_70_f");

			// A negative count enters this tier and loads the F sprite, but none of the three F
			// ranges start below zero, so Basic_Rank is not assigned.
			if(Fan_rate >= 0 && Fan_rate < 100) Basic_Rank = "F-";
			if(Fan_rate >= 100 && Fan_rate < 500) Basic_Rank = "F";
			if(Fan_rate >= 500 && Fan_rate < 1000) Basic_Rank = "F+";
		}

		if (Fan_rate >= 1000 && Fan_rate < 30000) {
			BackImg.gameObject.GetComponent <Animator> ().enabled = false;
			BackImg.sprite = Resources.Load<Sprite> ("_70_d");

			if(Fan_rate >= 1000 && Fan_rate < 5000) Basic_Rank = "D-";
			if(Fan_rate >= 5000 && Fan_rate < 10000) Basic_Rank = "D";
			if(Fan_rate >= 10000 && Fan_rate < 30000) Basic_Rank = "D+";
		}

		if (Fan_rate >= 30000 && Fan_rate < 200000) {
			BackImg.gameObject.GetComponent <Animator> ().enabled = false;

			BackImg.sprite = Resources.Load<Sprite> ("_70_c");

			if(Fan_rate >= 30000 && Fan_rate < 50000) Basic_Rank = "C-";
			if(Fan_rate >= 50000 && Fan_rate < 100000) Basic_Rank = "C";
			if(Fan_rate >= 100000 && Fan_rate < 200000) Basic_Rank = "C+";
		}

		if (Fan_rate >= 200000 && Fan_rate < 3000000) {
			BackImg.gameObject.GetComponent <Animator> ().enabled = false;
			BackImg.sprite = Resources.Load<Sprite> ("_70_b");
			if(Fan_rate >= 200000 && Fan_rate < 500000)Basic_Rank = "B-" ;
			if(Fan_rate >= 500000 && Fan_rate < 1000000)Basic_Rank = "B" ;
			if(Fan_rate >= 1000000 && Fan_rate < 3000000)Basic_Rank = "B+" ;
		}

		if (Fan_rate >= 3000000 && Fan_rate < 20000000) {
			BackImg.gameObject.GetComponent <Animator> ().enabled = false;
			BackImg.sprite = Resources.Load<Sprite> ("_70_a");

			if(Fan_rate >= 3000000 && Fan_rate < 5000000) Basic_Rank = "A-";
			if(Fan_rate >= 5000000 && Fan_rate < 10000000) Basic_Rank = "A";
			if(Fan_rate >= 10000000 && Fan_rate < 20000000) Basic_Rank = "A+";
		}

		// From the S tier up, the background is an animation controller on BackImg's Animator
		// instead of a static sprite, so the Animator is switched on.
		if (Fan_rate >= 20000000 && Fan_rate < 200000000) {
			BackImg.gameObject.GetComponent <Animator> ().enabled = true;
			BackImg.gameObject.GetComponent <Animator> ().runtimeAnimatorController = Resources.Load("Animation/Manage_member_backImg_S") as RuntimeAnimatorController;

			if(Fan_rate >= 20000000 && Fan_rate < 50000000)Basic_Rank = "S-" ;
			if(Fan_rate >= 50000000 && Fan_rate < 100000000)Basic_Rank = "S" ;
			if(Fan_rate >= 100000000 && Fan_rate < 200000000)Basic_Rank = "S+" ;
		}

		if (Fan_rate >= 200000000 && Fan_rate < 2000000000) {
			BackImg.gameObject.GetComponent <Animator> ().enabled = true;
			BackImg.gameObject.GetComponent <Animator> ().runtimeAnimatorController = Resources.Load("Animation/Manage_member_backImg_SS") as RuntimeAnimatorController;

			if(Fan_rate >= 200000000 && Fan_rate < 500000000)Basic_Rank = "SS-" ;
			if(Fan_rate >= 500000000 && Fan_rate < 1000000000)Basic_Rank = "SS" ;
			if(Fan_rate >= 1000000000 && Fan_rate < 2000000000)Basic_Rank = "SS+" ;
		}

		if (Fan_rate >= 2000000000) {
			BackImg.gameObject.GetComponent <Animator> ().enabled = true;
			BackImg.gameObject.GetComponent <Animator> ().runtimeAnimatorController = Resources.Load("Animation/Manage_member_backImg_P") as RuntimeAnimatorController;

			// Literals above the int range are long, which is why Fan_rate is a long. For example,
			// 7000000000 gives "P".
			if(Fan_rate >= 2000000000 && Fan_rate < 5000000000)Basic_Rank = "P-" ;
			if(Fan_rate >= 5000000000 && Fan_rate < 10000000000)Basic_Rank = "P" ;
			if(Fan_rate >= 10000000000)Basic_Rank = "P+" ;
		}
	}


	/// <summary>
	/// Same tiers as SetBasicRankImg, but the count is read from the "Char_N_" key, the grade goes
	/// into Rank, and the background goes onto BackImg_. It runs only from SetRankT.
	/// </summary>
	public void SetRankImg () {

		Fan = PlayerPrefs.GetString ("Char_N_" + gacha_controll.Result_Numbers_i + "_fan");

		float rate = float.Parse (Fan);
		Fan_rate = (long)rate;

		if (Fan_rate < 1000) {
			BackImg_.gameObject.GetComponent <Animator> ().enabled = false;
			BackImg_.sprite = Resources.Load<Sprite> ("_70_f");

			if(Fan_rate >= 0 && Fan_rate < 100) Rank = "F-";
			if(Fan_rate >= 100 && Fan_rate < 500) Rank = "F";
			if(Fan_rate >= 500 && Fan_rate < 1000) Rank = "F+";
		}

		if (Fan_rate >= 1000 && Fan_rate < 30000) {
			BackImg_.gameObject.GetComponent <Animator> ().enabled = false;
			BackImg_.sprite = Resources.Load<Sprite> ("_70_d");

			if(Fan_rate >= 1000 && Fan_rate < 5000) Rank = "D-";
			if(Fan_rate >= 5000 && Fan_rate < 10000) Rank = "D";
			if(Fan_rate >= 10000 && Fan_rate < 30000) Rank = "D+";
		}

		if (Fan_rate >= 30000 && Fan_rate < 200000) {
			BackImg_.gameObject.GetComponent <Animator> ().enabled = false;

			BackImg_.sprite = Resources.Load<Sprite> ("_70_c");

			if(Fan_rate >= 30000 && Fan_rate < 50000) Rank = "C-";
			if(Fan_rate >= 50000 && Fan_rate < 100000) Rank = "C";
			if(Fan_rate >= 100000 && Fan_rate < 200000) Rank = "C+";
		}

		if (Fan_rate >= 200000 && Fan_rate < 3000000) {
			BackImg_.gameObject.GetComponent <Animator> ().enabled = false;
			BackImg_.sprite = Resources.Load<Sprite> ("_70_b");
			if(Fan_rate >= 200000 && Fan_rate < 500000)Rank = "B-" ;
			if(Fan_rate >= 500000 && Fan_rate < 1000000)Rank = "B" ;
			if(Fan_rate >= 1000000 && Fan_rate < 3000000)Rank = "B+" ;
		}

		if (Fan_rate >= 3000000 && Fan_rate < 20000000) {
			BackImg_.gameObject.GetComponent <Animator> ().enabled = false;
			BackImg_.sprite = Resources.Load<Sprite> ("_70_a");

			if(Fan_rate >= 3000000 && Fan_rate < 5000000) Rank = "A-";
			if(Fan_rate >= 5000000 && Fan_rate < 10000000) Rank = "A";
			if(Fan_rate >= 10000000 && Fan_rate < 20000000) Rank = "A+";
		}

		if (Fan_rate >= 20000000 && Fan_rate < 200000000) {
			BackImg_.gameObject.GetComponent <Animator> ().enabled = true;
			BackImg_.gameObject.GetComponent <Animator> ().runtimeAnimatorController = Resources.Load("Animation/Manage_member_backImg_S") as RuntimeAnimatorController;

			if(Fan_rate >= 20000000 && Fan_rate < 50000000)Rank = "S-" ;
			if(Fan_rate >= 50000000 && Fan_rate < 100000000)Rank = "S" ;
			if(Fan_rate >= 100000000 && Fan_rate < 200000000)Rank = "S+" ;
		}

		if (Fan_rate >= 200000000 && Fan_rate < 2000000000) {
			BackImg_.gameObject.GetComponent <Animator> ().enabled = true;
			BackImg_.gameObject.GetComponent <Animator> ().runtimeAnimatorController = Resources.Load("Animation/Manage_member_backImg_SS") as RuntimeAnimatorController;

			if(Fan_rate >= 200000000 && Fan_rate < 500000000)Rank = "SS-" ;
			if(Fan_rate >= 500000000 && Fan_rate < 1000000000)Rank = "SS" ;
			if(Fan_rate >= 1000000000 && Fan_rate < 2000000000)Rank = "SS+" ;
		}

		if (Fan_rate >= 2000000000) {
			BackImg_.gameObject.GetComponent <Animator> ().enabled = true;
			BackImg_.gameObject.GetComponent <Animator> ().runtimeAnimatorController = Resources.Load("Animation/Manage_member_backImg_P") as RuntimeAnimatorController;

			if(Fan_rate >= 2000000000 && Fan_rate < 5000000000)Rank = "P-" ;
			if(Fan_rate >= 5000000000 && Fan_rate < 10000000000)Rank = "P" ;
			if(Fan_rate >= 10000000000)Rank = "P+" ;
		}
	}

	public void SetOwnRankImg () {
		// Only the first character picks the tier. A null or empty OwnRank throws here.
		string rankLetter = OwnRank.Substring (0, 1);

		if (rankLetter == "F") {
			BackImg.gameObject.GetComponent <Animator> ().enabled = false;
			BackImg.sprite = Resources.Load<Sprite> ("_70_f");
		}

		if (rankLetter == "D") {
			BackImg.gameObject.GetComponent <Animator> ().enabled = false;
			BackImg.sprite = Resources.Load<Sprite> ("_70_d");
		}

		if (rankLetter == "C") {
			BackImg.gameObject.GetComponent <Animator> ().enabled = false;

			BackImg.sprite = Resources.Load<Sprite> ("_70_c");
		}

		if (rankLetter == "B") {
			BackImg.gameObject.GetComponent <Animator> ().enabled = false;
			BackImg.sprite = Resources.Load<Sprite> ("_70_b");
		}

		if (rankLetter == "A") {
			BackImg.gameObject.GetComponent <Animator> ().enabled = false;
			BackImg.sprite = Resources.Load<Sprite> ("_70_a");
		}

		// For any rank starting with "S", the S controller is set first. The check below then
		// replaces it with SS when the second character is also "S". "SS-" ends on SS, while "S+"
		// stays on S.
		if (rankLetter == "S") {
			BackImg.gameObject.GetComponent <Animator> ().enabled = true;
			BackImg.gameObject.GetComponent <Animator> ().runtimeAnimatorController = Resources.Load("Animation/Manage_member_backImg_S") as RuntimeAnimatorController;
		}

		// The Length check keeps Substring(1, 1) from throwing on a one-character rank such as
		// "S".
		if (rankLetter == "S" && OwnRank.Length > 1) {
			if (rankLetter == "S" && OwnRank.Substring (1, 1) == "S") {
				BackImg.gameObject.GetComponent <Animator> ().enabled = true;
				BackImg.gameObject.GetComponent <Animator> ().runtimeAnimatorController = Resources.Load("Animation/Manage_member_backImg_SS") as RuntimeAnimatorController;
			}
		}

		// A first letter outside F, D, C, B, A, S and P matches no branch and leaves the
		// background unchanged.
		if (rankLetter == "P") {
			BackImg.gameObject.GetComponent <Animator> ().enabled = true;
			BackImg.gameObject.GetComponent <Animator> ().runtimeAnimatorController = Resources.Load("Animation/Manage_member_backImg_P") as RuntimeAnimatorController;
		}
	}

	/// <summary>
	/// Same letter-to-background mapping as SetOwnRankImg, but it writes the second figure's
	/// background. It is called from Start in the GotoResult false path.
	/// </summary>
	public void SetOwnRankImg_ () {
		string rankLetter = OwnRank.Substring (0, 1);
		DebugExtension.DebugLog ("SetOwnRankImg_" + rankLetter);

		if (rankLetter == "F") {
			BackImg_.gameObject.GetComponent <Animator> ().enabled = false;
			BackImg_.sprite = Resources.Load<Sprite> ("_70_f");
		}

		if (rankLetter == "D") {
			BackImg_.gameObject.GetComponent <Animator> ().enabled = false;
			BackImg_.sprite = Resources.Load<Sprite> ("_70_d");
		}

		if (rankLetter == "C") {
			BackImg_.gameObject.GetComponent <Animator> ().enabled = false;

			BackImg_.sprite = Resources.Load<Sprite> ("_70_c");
		}

		if (rankLetter == "B") {
			BackImg_.gameObject.GetComponent <Animator> ().enabled = false;
			BackImg_.sprite = Resources.Load<Sprite> ("_70_b");
		}

		if (rankLetter == "A") {
			BackImg_.gameObject.GetComponent <Animator> ().enabled = false;
			BackImg_.sprite = Resources.Load<Sprite> ("_70_a");
		}

		if (rankLetter == "S") {
			BackImg_.gameObject.GetComponent <Animator> ().enabled = true;
			BackImg_.gameObject.GetComponent <Animator> ().runtimeAnimatorController = Resources.Load("Animation/Manage_member_backImg_S") as RuntimeAnimatorController;
		}

		if (rankLetter == "S" && OwnRank.Length > 1) {
			if (rankLetter == "S" && OwnRank.Substring (1, 1) == "S") {
				BackImg_.gameObject.GetComponent <Animator> ().enabled = true;
				BackImg_.gameObject.GetComponent <Animator> ().runtimeAnimatorController = Resources.Load("Animation/Manage_member_backImg_SS") as RuntimeAnimatorController;
			}
		}

		if (rankLetter == "P") {
			BackImg_.gameObject.GetComponent <Animator> ().enabled = true;
			BackImg_.gameObject.GetComponent <Animator> ().runtimeAnimatorController = Resources.Load("Animation/Manage_member_backImg_P") as RuntimeAnimatorController;
		}
	}


	/// <summary>
	/// Plays the button sound, resets casting_N to 0 and street_N to false, then removes the card.
	/// </summary>
	public void btn_exit () {
		GameObject.Find ("BGM_cont").GetComponent <audio_controll> ().btn_1 ();
		casting_controll.casting_N = 0;
		casting_ing_controll.street_N = false;
		// Destroy takes effect at the end of the frame, so the lookup below still runs. An
		// "ATTENDANCE(Clone)" object is destroyed only if one is present.
		Destroy (gameObject);

		if (GameObject.Find ("ATTENDANCE(Clone)")) Destroy (GameObject.Find ("ATTENDANCE(Clone)"));
	}
}
