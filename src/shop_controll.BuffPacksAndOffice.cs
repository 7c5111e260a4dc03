/*
 * Sells permanent buffs and runs the office (real property) upgrade chain; it also sells one
 * money-priced concept item. Buff buttons set flags on this partial class, save them under
 * same-named PlayerPrefs keys, and refresh the shop and any open popups. Office upgrades charge
 * job_offer_money[7] and raise officeS_lv. CheckOfficeLevel then moves up to a higher office tier
 * when every threshold is met, and real_property_controll recomputes the level labels, training
 * times, upgrade costs and max caps from the seven facility levels. Shared state sits in static
 * fields on other controllers and in PlayerPrefs, so every step saves before the next one reads
 * back.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class shop_controll : MonoBehaviour {

	/// <summary>
	/// Also grants the video-ad buff by calling btn_buff_video_AD, so both ad flags end up at 1 and
	/// buff_shop_controll runs from both methods.
	/// </summary>
	public void btn_buff_AD() { // 초기화 광고 제거하기

    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

    BUFF_AD = 1;

		PlayerPrefs.SetInt ("BUFF_AD", BUFF_AD);

		GameObject.Find ("PlugInCONT").GetComponent<PlugIn_controller>().Destroy_BannerAds ();
	

		// Start is called directly, after the flag is saved, so the canvas setup runs again with
		// BUFF_AD already 1.
		GameObject.Find("Canvas").GetComponent<canvas_controll>().Start();

		// GameObject.Find returns null when no active object has that name, and Unity objects
		// convert to false, so the popup is only refreshed while its clone exists.
		if (GameObject.Find("Concert_sell(Clone)")) {

			GameObject.Find("Concert_sell(Clone)").GetComponent<concert_sell>().btn_2();
		}

		btn_buff_video_AD();

		buff_shop_controll ();
	}
	/// <summary>
	/// Sets only the video-ad flag. Unlike btn_buff_AD it plays no sound and leaves the banner
	/// alone.
	/// </summary>
	public void btn_buff_video_AD() { // 초기화 광고 제거하기

		BUFF_VIDEO_AD = 1;

		PlayerPrefs.SetInt ("BUFF_VIDEO_AD", BUFF_VIDEO_AD);


		buff_shop_controll ();
	}


	/// <summary>
	/// Sets five flags: EXP, PROFIT, SPEED, AUTO and AD. BUFF_VIDEO_AD is not set here.
	/// </summary>
	public void btn_buff_all() { // 모든 버프 구입하기

    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

    BUFF_EXP = 1;

		PlayerPrefs.SetInt ("BUFF_EXP", BUFF_EXP);
	
		BUFF_PROFIT = 1;

		PlayerPrefs.SetInt ("BUFF_PROFIT", BUFF_PROFIT);

    BUFF_SPEED = 1;

    PlayerPrefs.SetInt("BUFF_SPEED", BUFF_SPEED);

    BUFF_AUTO = 1;

    PlayerPrefs.SetInt("BUFF_AUTO", BUFF_AUTO);

    BUFF_AD = 1;

		PlayerPrefs.SetInt ("BUFF_AD", BUFF_AD);

		GameObject.Find ("PlugInCONT").GetComponent<PlugIn_controller>().Destroy_BannerAds ();

		//캐쉬상점세리프 수정
        if (GameObject.Find("cash_sell(Clone)"))//돈부족상점
        {
            // Lets the open money-shortage shop re-check its purchase state now that the buffs are
            // owned.
            GameObject.Find("cash_sell(Clone)").GetComponent<cash_sell_controll>().buy_check();
        }



		GameObject.Find("Canvas").GetComponent<canvas_controll>().Start();

		if (GameObject.Find("Concert_sell(Clone)")) {

			GameObject.Find("Concert_sell(Clone)").GetComponent<concert_sell>().btn_2();
		}

		buff_shop_controll ();
	}

  public void btn_body() {

    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

    // Money is checked against the same amount that is charged, company_lv * 1,000,000.
    if (Main_controll.company_lv * 1000000 <= Money_controll.living) {
      // The price is stored only after the money check passes, so the label keeps showing the last
      // amount paid. With company_lv 3, 3,000,000 is taken from living.
      concept_price[6] = Main_controll.company_lv * 1000000;
      Money_controll.living -= concept_price[6];
      Money_controll.G_controll();
      // n0 adds thousands separators, and G_text is appended as the currency suffix.
      concept_price_T[6].text = string.Format("{0:n0}{1}", concept_price[6],text_controll.G_text);
    }
    else { notifi_1();};
  }

    public void real_property_controll() { // 프로퍼티 조정하기

    // 실제 레벨 지정
    if (officeS_lv == 0) { officeS_lv = 1; }
    
    // Each level of 0 (for example an unset save) is raised to 1, so the bonuses, costs and level
    // labels below never start from zero.
    if (vocalS_lv == 0) {vocalS_lv = 1; }

		if (danceS_lv == 0) {danceS_lv = 1; }

    if (enterS_lv == 0) { enterS_lv = 1; }

		if (actingS_lv == 0) {actingS_lv = 1; }

    if (lyrS_lv == 0) {lyrS_lv = 1; }

    if (comS_lv == 0) {comS_lv = 1; }

    // Lock overlays are hidden before the labels are drawn, so rooms already unlocked appear open.
    Start_SetLock(); // 락 설정

    // 레벨
    officeS_lv_text.text = string.Format("{0} {1}",(string)text_controll.data[1763][setting_controll.lang_int],officeS_lv);

    // Each label is the localized word from text row 1763 in the current language, followed by the
    // level number.
    vocalS_lv_text.text = string.Format("{0} {1}", (string)text_controll.data[1763][setting_controll.lang_int], vocalS_lv);
    
    danceS_lv_text.text = string.Format("{0} {1}", (string)text_controll.data[1763][setting_controll.lang_int], danceS_lv);

    enterS_lv_text.text = string.Format("{0} {1}",(string)text_controll.data[1763][setting_controll.lang_int], enterS_lv);

    actingS_lv_text.text = string.Format("{0} {1}", (string)text_controll.data[1763][setting_controll.lang_int], actingS_lv);

    lyrS_lv_text.text = string.Format("{0} {1}", (string)text_controll.data[1763][setting_controll.lang_int], lyrS_lv);

    comS_lv_text.text = string.Format("{0} {1}", (string)text_controll.data[1763][setting_controll.lang_int], comS_lv);

    // The office bonus is 0.1 per level, so level 25 shows "+2.5%".
    float officeS_plusHp = officeS_lv * 0.1f;

    // Training bonus percent equals the level plus a fixed offset per room: 0, 0, 10, 20, 30, 40.
    // For example, enterS_lv 5 gives 15.
    float vocalS_trainEXP = vocalS_lv;
    float danceS_trainEXP = danceS_lv;
    float enterS_trainEXP = enterS_lv + 10;
    float actingS_trainEXP = actingS_lv + 20;
    float lyricS_trainEXP = lyrS_lv + 30;
    float composeS_trainEXP = comS_lv + 40;

    officeS_EXP_text.text = string.Format("+{0}%", officeS_plusHp);
    vocalS_EXP_text.text = string.Format("+{0}%", vocalS_trainEXP);
    danceS_EXP_text.text = string.Format("+{0}%", danceS_trainEXP);
    enterS_EXP_text.text = string.Format("+{0}%", enterS_trainEXP);
    actingS_EXP_text.text = string.Format("+{0}%", actingS_trainEXP);
    lyrS_EXP_text.text = string.Format("+{0}%", lyricS_trainEXP);
    comS_EXP_text.text = string.Format("+{0}%", composeS_trainEXP);

    // Only the office hp bonus is saved here; the training bonuses become times below.
    PlayerPrefs.SetFloat("PlusOfficeS_hp", officeS_plusHp);

    // training time 5s - 시간당 1% -> 정수로 1 + 플러스 퍼센트
    PlayerPrefs.SetFloat("PracTrain_time", 5f - (5f * danceS_trainEXP) / 100f);
    // time = 5 - 5*pct/100, so vocal level 20 gives 4 seconds. At each room's MAX level (60, 60,
    // 50, 40, 30, 20) the percent is 60 in every case, which gives 2 seconds.
    PlayerPrefs.SetFloat("RecoTrain_time", 5f - (5f * vocalS_trainEXP) / 100f);
    PlayerPrefs.SetFloat("VeraTrain_time",5f - (5f * enterS_trainEXP) / 100f);
    PlayerPrefs.SetFloat("ActTrain_time", 5f - (5f * actingS_trainEXP) / 100f);
    PlayerPrefs.SetFloat("WriteTrain_time", 5f - (5f * lyricS_trainEXP) / 100f);
    PlayerPrefs.SetFloat("CompTrain_time", 5f - (5f * composeS_trainEXP) / 100f);

    // set trainning Speed
    training_controll.PracTrain_time = PlayerPrefs.GetFloat("PracTrain_time");
    // The times are read back from PlayerPrefs, so the saved values stay the base times and the
    // speed buff below is applied only to the copies held in memory.
    training_controll.RecoTrain_time = PlayerPrefs.GetFloat("RecoTrain_time");
    training_controll.VeraTrain_time = PlayerPrefs.GetFloat("VeraTrain_time");
    training_controll.ActTrain_time = PlayerPrefs.GetFloat("ActTrain_time");
    training_controll.WriteTrain_time = PlayerPrefs.GetFloat("WriteTrain_time");
    training_controll.CompTrain_time = PlayerPrefs.GetFloat("CompTrain_time");

    // buff_check must run first so speed_buff_f is current before it scales the times.
    schedule_controll.buff_check();

    // Each time is multiplied by (1 - speed_buff_f). For example, 4 seconds with 0.2 becomes 3.2
    // seconds.
    training_controll.PracTrain_time -= (training_controll.PracTrain_time * schedule_controll.speed_buff_f);
    training_controll.RecoTrain_time -= (training_controll.RecoTrain_time * schedule_controll.speed_buff_f);
    training_controll.VeraTrain_time -= (training_controll.VeraTrain_time * schedule_controll.speed_buff_f);
    training_controll.ActTrain_time -= (training_controll.ActTrain_time * schedule_controll.speed_buff_f);
    training_controll.WriteTrain_time -= (training_controll.WriteTrain_time * schedule_controll.speed_buff_f);
    training_controll.CompTrain_time -= (training_controll.CompTrain_time * schedule_controll.speed_buff_f);

    //upgrade costs
    job_offer_money[7] = (long)officeS_lv * officeS_lv * 500000L;
    // Cost grows with the square of the level; the long cast on the first factor keeps the product
    // in 64 bits. Vocal level 10 costs 10*10*500,000 = 50,000,000.
    job_offer_money[8] = (long)vocalS_lv * vocalS_lv * 500000L;
    job_offer_money[9] = (long)danceS_lv * danceS_lv * 500000L;
    // The offsets match the training offsets, and the 10L literal promotes the sum to long.
    // enterS_lv 5 costs 15*15*1,000,000 = 225,000,000.
    job_offer_money[10] = ((enterS_lv + 10L) * (enterS_lv + 10L)) * 1000000L;
    job_offer_money[11] =  ((actingS_lv + 20L) * (actingS_lv + 20L)) * 1500000L;
    job_offer_money[12] =  ((lyrS_lv + 30L) * (lyrS_lv + 30L)) * 2000000L;
    job_offer_money[13] = ((comS_lv + 40L) * (comS_lv + 40L)) * 2500000L;

    //max check and off btn
    if(officeS_lv >= 60)
		{
      // Caps are 60, 60, 60, 50, 40, 30, 20. Label indices 7 to 13 pair with button indices 8 to
      // 14, one higher, so keep that offset when editing rows. "MAX" has no placeholder, so the
      // level argument is ignored.
      officeS_lv_text.text = string.Format("MAX", officeS_lv);
      job_offer_text_label[7].text = string.Format("MAX");
      job_offer_text_label[7].GetComponent<Text>().color = new Color(255,0,0,255);
      job_offer_up_btn[8].SetActive(false);
    }
		else {Office_Btn_Cont();}

    if(vocalS_lv >= 60) 
		{
      vocalS_lv_text.text = string.Format("MAX" , vocalS_lv);
      job_offer_text_label[8].text = string.Format("MAX");
      job_offer_text_label[8].GetComponent<Text>().color = new Color(255,0,0,255);
      job_offer_up_btn[9].SetActive(false);
    }
		else {Vocal_Btn_Cont();}

    if(danceS_lv >= 60)
		{
      danceS_lv_text.text = string.Format("MAX" ,danceS_lv);
      job_offer_text_label[9].text = string.Format("MAX");
      job_offer_text_label[9].GetComponent<Text>().color = new Color(255,0,0,255);
      job_offer_up_btn[10].SetActive(false);
    }
		else {Dance_Btn_Cont();}

    if(enterS_lv >= 50) 
		{
      enterS_lv_text.text = string.Format("MAX" ,enterS_lv);
      job_offer_text_label[10].text = string.Format("MAX");
      job_offer_text_label[10].GetComponent<Text>().color = new Color(255,0,0,255);
      job_offer_up_btn[11].SetActive(false);
    }
		else {Enter_Btn_Cont();}

    if(actingS_lv >= 40) 
		{
      actingS_lv_text.text = string.Format("MAX" ,actingS_lv);
      job_offer_text_label[11].text = string.Format("MAX");
      job_offer_text_label[11].GetComponent<Text>().color = new Color(255,0,0,255);
      job_offer_up_btn[12].SetActive(false);
    }
		else {Act_Btn_Cont();}

    if(lyrS_lv >= 30) 
		{
      lyrS_lv_text.text = string.Format("MAX" ,lyrS_lv);
      job_offer_text_label[12].text = string.Format("MAX");
      job_offer_text_label[12].GetComponent<Text>().color = new Color(255,0,0,255);
      job_offer_up_btn[13].SetActive(false);
    }
		else {Lyric_Btn_Cont();}

    if(comS_lv >= 20) 
		{
      comS_lv_text.text = string.Format("MAX" ,comS_lv);
      job_offer_text_label[13].text = string.Format("MAX");
      job_offer_text_label[13].GetComponent<Text>().color = new Color(255,0,0,255);
      job_offer_up_btn[14].SetActive(false);
    }
		else {Comp_Btn_Cont();}

    // Runs after every row is set, so the shop text sees the final MAX and button states.
    _shop_text.RealProperty_Up_Btn();
  }

  /// <summary>
  /// A missing key reads as 0. Flags only hide lock overlays here and never show them again.
  /// </summary>
  public void Start_SetLock() {

    Lock_vera = PlayerPrefs.GetInt("Lock_vera");

    Lock_act = PlayerPrefs.GetInt("Lock_act");

    Lock_write = PlayerPrefs.GetInt("Lock_write");

    Lock_comp = PlayerPrefs.GetInt("Lock_comp");

    if (Lock_vera == 1) {Vera_lock.SetActive(false); }

    if (Lock_act == 1) {Act_lock.SetActive(false);}

    if (Lock_write == 1) {Write_lock.SetActive(false);}

    if (Lock_comp == 1) {Comp_lock.SetActive(false);}

  }


  // real property
  public void CheckOfficeLevel() {

    // to vocal
    if (office_controll.Office_N == 0 && officeS_lv >= 10 && danceS_lv >= 10 && vocalS_lv >= 10 && Company_controll.Company_Lv >= 10) {

      // Each tier block tests Office_N after the block before it may have raised it. If a save
      // already meets later thresholds, one call can advance more than one tier. This first tier
      // needs office, dance and vocal at 10 or more and company level 10 or more.
      Vera_lock.SetActive(false);

      PlayerPrefs.SetInt("Lock_vera", 1);

      // Raising the tier also grants +1 to each level that was already open, and the *_N room
      // counters reset to 1.
      office_controll.Office_N++;

      PlayerPrefs.SetInt("Office_N", office_controll.Office_N);

      PlayerPrefs.SetInt("Off_N", 1);

      PlayerPrefs.SetInt("Reco_N", 1);

      PlayerPrefs.SetInt("Prac_N", 1);

      officeS_lv++;

      vocalS_lv++;

      danceS_lv++;

      PlayerPrefs.SetInt("officeS_lv", officeS_lv);

      PlayerPrefs.SetInt("vocalS_lv", vocalS_lv);

      PlayerPrefs.SetInt("danceS_lv", danceS_lv);

      // With the office view open, the scene is rebuilt in place; otherwise only a level-up notice
      // is shown.
      if (Main_controll.OFFICE_OBj.activeInHierarchy) {
        _office_controll.SetOfficeImage();
        HouseUpgade();
        if (GameObject.Find("GotoLiving(Clone)"))
				{ 
          // The animator is turned off first, because an enabled Animator driving the transform
          // can overwrite localPosition. Each tier uses its own fixed coordinates for the new
          // layout.
          GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false; 
          GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(-1082f, -737f, 0f);
        }
        if (GameObject.Find("LuckyBox(Clone)"))
				{
          GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false;           GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(502f, -965f, 0f);
        }
      }
			else { 
        LvUpNotification();
			}
    }

    // to act
    if (office_controll.Office_N == 1 && officeS_lv >= 20 && danceS_lv >= 20 && vocalS_lv >= 20 && enterS_lv >= 10 && Company_controll.Company_Lv >= 20) {

      // The second tier also requires enterS_lv at 10 or more and company level 20 or more, and it
      // unlocks acting.
      Vera_lock.SetActive(false);

      Act_lock.SetActive(false);

      PlayerPrefs.SetInt("Lock_act", 1);

      office_controll.Office_N++;

      PlayerPrefs.SetInt("Office_N", office_controll.Office_N);

      PlayerPrefs.SetInt("Off_N", 1);

      PlayerPrefs.SetInt("Reco_N", 1);

      PlayerPrefs.SetInt("Prac_N", 1);

      PlayerPrefs.SetInt("Vera_N", 1);

      officeS_lv++;

      vocalS_lv++;

      danceS_lv++;

      enterS_lv++;

            PlayerPrefs.SetInt("officeS_lv", officeS_lv);

      PlayerPrefs.SetInt("vocalS_lv", vocalS_lv);

      PlayerPrefs.SetInt("danceS_lv", danceS_lv);

      PlayerPrefs.SetInt("enterS_lv", enterS_lv);

      if (Main_controll.OFFICE_OBj.activeInHierarchy) {
        _office_controll.SetOfficeImage();
        HouseUpgade();
        if (GameObject.Find("GotoLiving(Clone)"))
				{ 
          GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false; 
          GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(-914f, -1152f, 0f);
        }
        if (GameObject.Find("LuckyBox(Clone)"))
				{
          GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false; GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(334f, -763f, 0f);
        }
      }
			else { LvUpNotification(); }
    }

    // to lyc
    if (office_controll.Office_N == 2 && officeS_lv >= 30 && danceS_lv >= 30 && vocalS_lv >= 30 && enterS_lv >= 20 && actingS_lv >= 10 && Company_controll.Company_Lv >= 30) {

			// The third tier also requires actingS_lv at 10 or more and company level 30 or more,
			// and it unlocks writing.
			Vera_lock.SetActive(false);

			Act_lock.SetActive(false);

			Write_lock.SetActive(false);

			PlayerPrefs.SetInt("Lock_write", 1);

			office_controll.Office_N++;

			PlayerPrefs.SetInt("Office_N", office_controll.Office_N);

			PlayerPrefs.SetInt("Off_N", 1);

			PlayerPrefs.SetInt("Reco_N", 1);

			PlayerPrefs.SetInt("Prac_N", 1);

			PlayerPrefs.SetInt("Vera_N", 1);

			PlayerPrefs.SetInt("Act_N", 1);

			officeS_lv++;

			vocalS_lv++;

			danceS_lv++;

			enterS_lv++;

			actingS_lv++;

            PlayerPrefs.SetInt("officeS_lv", officeS_lv);

			PlayerPrefs.SetInt("vocalS_lv", vocalS_lv);

			PlayerPrefs.SetInt("danceS_lv", danceS_lv);

			PlayerPrefs.SetInt("enterS_lv", enterS_lv);

			PlayerPrefs.SetInt("actingS_lv", actingS_lv);

      if (Main_controll.OFFICE_OBj.activeInHierarchy) {
        _office_controll.SetOfficeImage();
        HouseUpgade();
        if (GameObject.Find("GotoLiving(Clone)"))
				{ 
          GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false; 
          GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(611f, -1105f, 0f);
        }
        if (GameObject.Find("LuckyBox(Clone)"))
				{
          GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false; 
          GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(335f, -895f, 0f);
        }
      }
			else { LvUpNotification(); }
    }

    // to composition
    if (office_controll.Office_N == 3 && officeS_lv >= 40 && danceS_lv >= 40 && vocalS_lv >= 40 && enterS_lv >= 30 && actingS_lv >= 20 && lyrS_lv >= 10 && Company_controll.Company_Lv >= 40) {


      // The fourth tier also requires lyrS_lv at 10 or more and company level 40 or more, and it
      // unlocks composing.
      Vera_lock.SetActive(false);

      Act_lock.SetActive(false);

      Write_lock.SetActive(false);

      Comp_lock.SetActive(false);

      PlayerPrefs.SetInt("Lock_comp", 1);

      office_controll.Office_N++;

      PlayerPrefs.SetInt("Office_N", office_controll.Office_N);

      PlayerPrefs.SetInt("Off_N", 1);

      PlayerPrefs.SetInt("Reco_N", 1);

      PlayerPrefs.SetInt("Prac_N", 1);

      PlayerPrefs.SetInt("Vera_N", 1);

      PlayerPrefs.SetInt("Act_N", 1);

      PlayerPrefs.SetInt("Write_N", 1);

      officeS_lv++;

      vocalS_lv++;

      danceS_lv++;

      enterS_lv++;

      actingS_lv++;

      lyrS_lv++;

      PlayerPrefs.SetInt("officeS_lv", officeS_lv);

      PlayerPrefs.SetInt("vocalS_lv", vocalS_lv);

      PlayerPrefs.SetInt("danceS_lv", danceS_lv);

      PlayerPrefs.SetInt("enterS_lv", enterS_lv);

      PlayerPrefs.SetInt("actingS_lv", actingS_lv);

      PlayerPrefs.SetInt("lyrS_lv", lyrS_lv);

      if (Main_controll.OFFICE_OBj.activeInHierarchy) {
        HouseUpgade();
        _office_controll.SetOfficeImage();
        if (GameObject.Find("GotoLiving(Clone)"))
				{ 
          GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false; 
          GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(-237f, -811f, 0f);
        }
        if (GameObject.Find("LuckyBox(Clone)"))
				{
          GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false; 
          GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(-83f, -1096f, 0f);
        }
      }
			else { LvUpNotification(); }
    }


    // to Mixer
    CITY_controll.up_step = PlayerPrefs.GetInt("up_step",0);

    // up_step is reloaded from PlayerPrefs (default 0) just before this test, and it must equal 4.
    // The company threshold stays at 40. This tier saves no lock key, and it writes comS_lv
    // unchanged while bumping the other levels.
    if (office_controll.Office_N == 4 &&
      officeS_lv >= 50 && danceS_lv >= 50 &&
      vocalS_lv >= 50 && enterS_lv >= 40 &&
      actingS_lv >= 30 && lyrS_lv >= 20 &&
      comS_lv >= 10 && Company_controll.Company_Lv >= 40&&
      CITY_controll.up_step == 4)
    {

      Vera_lock.SetActive(false);

      Act_lock.SetActive(false);

      Write_lock.SetActive(false);

      Comp_lock.SetActive(false);

      office_controll.Office_N++;

      PlayerPrefs.SetInt("Office_N", office_controll.Office_N);

      PlayerPrefs.SetInt("Off_N", 1);

      PlayerPrefs.SetInt("Reco_N", 1);

      PlayerPrefs.SetInt("Prac_N", 1);

      PlayerPrefs.SetInt("Vera_N", 1);

      PlayerPrefs.SetInt("Act_N", 1);

      PlayerPrefs.SetInt("Write_N", 1);

      PlayerPrefs.SetInt("Comp_N", 1);

      officeS_lv++;

      vocalS_lv++;

      danceS_lv++;

      enterS_lv++;

      actingS_lv++;

      lyrS_lv++;

      PlayerPrefs.SetInt("officeS_lv", officeS_lv);

      PlayerPrefs.SetInt("vocalS_lv", vocalS_lv);

      PlayerPrefs.SetInt("danceS_lv", danceS_lv);

      PlayerPrefs.SetInt("enterS_lv", enterS_lv);

      PlayerPrefs.SetInt("actingS_lv", actingS_lv);

      PlayerPrefs.SetInt("lyrS_lv", lyrS_lv);

      PlayerPrefs.SetInt("comS_lv", comS_lv);

      if (Main_controll.OFFICE_OBj.activeInHierarchy) {
        HouseUpgade();
        _office_controll.SetOfficeImage();
        if (GameObject.Find("GotoLiving(Clone)"))
				{ 
          GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false; 
          GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(-237f, -811f, 0f);
        }
        if (GameObject.Find("LuckyBox(Clone)"))
				{
          GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false; 
          GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(-83f, -1096f, 0f);
        }
      }
			else { 
        LvUpNotification();
			}
    }
    // The room counters are reloaded so office_controll matches PlayerPrefs whether or not a tier
    // changed. A missing key reads as 0. Comp_N is not reloaded here.
    office_controll.Off_N = PlayerPrefs.GetInt("Off_N");
    office_controll.Reco_N = PlayerPrefs.GetInt("Reco_N");
    office_controll.Prac_N = PlayerPrefs.GetInt("Prac_N");
    office_controll.Vera_N = PlayerPrefs.GetInt("Vera_N");
    office_controll.Act_N = PlayerPrefs.GetInt("Act_N");
    office_controll.Write_N = PlayerPrefs.GetInt("Write_N");
  }

  /// <summary>
  /// There are two paths. The tutorial path runs when Tutorial_N is 0 at step 48, and the normal
  /// path runs when Tutorial_N is non-zero. When Tutorial_N is 0 at any other step, only the click
  /// sound plays.
  /// </summary>
  public void btn_officeR_upgade() { // 부동산 버튼
    GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
     // Moves the tutorial arrow and marks the lobby flag before the purchase is tried.
     if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 48) {
        Tutorial_lobby = true;
        TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(602f,28f,0f);
        // officeS_lv is capped per tier at (Office_N+1)*10, so tier 2 stops at 30 until
        // CheckOfficeLevel advances the tier.
        if (officeS_lv >= ((office_controll.Office_N + 1) * 10)) {
              Main_controll.notifi_12();
            return;
        }
        if (job_offer_money[7] <= Money_controll.living) {
            Money_controll.living -= job_offer_money[7];
            Money_controll.G_controll();
            officeS_lv++;
            // Off_N is the level within the current tier. Level 23 at tier 2 gives 3.
            // CheckOfficeLevel may then reset it to 1 if the tier goes up.
            office_controll.Off_N= officeS_lv - (office_controll.Office_N * 10);
            PlayerPrefs.SetInt("Off_N", office_controll.Off_N);
            office_controll.Off_N = PlayerPrefs.GetInt("Off_N");
            // The tier check runs before the save, so any tier bonus levels get stored.
            // real_property_controll runs last so the new costs use the final levels.
            CheckOfficeLevel();
            // Saves every value and then reads them all back, so the fields match PlayerPrefs
            // before the UI is rebuilt.
            playerpref_set_controll();
            playerpref_get_controll();
            real_property_controll();
            OfficeUpgrade_offi_b = true;
            OfficeUpgrade_b = true;
        }

  
        else { notifi_1(); }
        // Refreshes the money display whether or not the purchase went through.
        money_text();        
     }

     // 2컨텐츠 강화 튜토리얼
     if (Tutorial_controll.Tutorial_N != 0) {
      if (officeS_lv >= ((office_controll.Office_N + 1) * 10)) {
              Main_controll.notifi_12();
            return;
        }
        if (job_offer_money[7] <= Money_controll.living) {
            Money_controll.living -= job_offer_money[7];
            Money_controll.G_controll();
            officeS_lv++;
            office_controll.Off_N= officeS_lv - (office_controll.Office_N * 10);
            PlayerPrefs.SetInt("Off_N", office_controll.Off_N);
            office_controll.Off_N = PlayerPrefs.GetInt("Off_N");
            CheckOfficeLevel();
            playerpref_set_controll();
            playerpref_get_controll();
            real_property_controll();
            OfficeUpgrade_offi_b = true;
            OfficeUpgrade_b = true;
            // Only the normal path refreshes the idols placed in the office.
            _setIdolsinOffice.GetArray();
        }

  
        else { notifi_1(); };
        money_text();
     }
  }

  // 금액 체크
  
	public void Office_Btn_Cont() {
    // The price label is written first. The branches below then pick one of three states: at the
    // tier cap, unaffordable, or affordable.
    job_offer_text_label[7].text = string.Format("{0:n0}{1}",job_offer_money[7],text_controll.G_text);
    // At the cap the animation stops and the icon is tinted cyan; the price label color is left as
    // it was.
    if(officeS_lv >= ((office_controll.Office_N + 1) * 10)) { 
      Office_ani.enabled = false;
      // Resources.Load finds the sprite by name under a Resources folder.
      Office_ani.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_37_1");
      Office_ani.GetComponent<Image>().color = new Color32(122,255,243,255);
    }
        
    else if(job_offer_money[7] > Money_controll.living) {
      // When the player cannot afford it, the price turns red and the button animation stops. The
      // animator index 8 pairs with label 7, like the button arrays.
      job_offer_text_label[7].GetComponent<Text>().color = new Color(255,0,0,255);
      Office_ani.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_37_1");
      job_offer_ani[8].GetComponent<Animator>().enabled = false;
    }
    else
		{
      // When affordable, the price is black and the button animation runs.
      job_offer_text_label[7].GetComponent<Text>().color = new Color(0,0,0,255);
    job_offer_ani[8].GetComponent<Animator>().enabled = true;}
  }
}
