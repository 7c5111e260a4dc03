/*
 * Shows a drama shooting schedule page and lets the player book it into the week. Start loads the
 * current group's cached profit, or computes and caches it through schedule_controll, then fills
 * the page texts. btn_choice writes code 12, the profit and an experience value into the first
 * free of four shared schedule_controll slots, and saves the money per group in PlayerPrefs.
 * FixedUpdate re-enables the button only once all four slots are empty again.
 */
using UnityEngine.UI;
using DG.Tweening;

public class Drama_shooting : UnityEngine.MonoBehaviour
{
	// 페이지에 적용하는것은 이곳에서
	public UnityEngine.UI.Text title_text;
	public UnityEngine.UI.Text hp_text;
	public UnityEngine.UI.Text exp_text;
	public UnityEngine.UI.Text get_text;
	public UnityEngine.UI.Text choice_text;
    public UnityEngine.UI.Text profit_text;
	public UnityEngine.GameObject btn;
	public UnityEngine.UI.Image img_EXP;
    public UnityEngine.UI.Text lv_text;
	// -------------------------------
	// 이 페이지에 쓰인 변수들
	public int EXP_lv;
	public float now_EXP;
	/// <summary>
	/// Static and shared across instances; it is copied into the week's money slot on booking.
	/// </summary>
	public static int profit_N_Drama_shooting;

    void Start()
		{
            // Called on the Text_cont object before any page text is set.
            UnityEngine.GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

            // -------------------------------스케줄에 들어갈 비용 계산-------------------------------
            // 그룹별로 돈이 다르게 설정됩니다.
            if (IdolGroup.NowGroup_N == 0){ profit_N_Drama_shooting = UnityEngine.PlayerPrefs.GetInt("profit_N_Drama_shooting_0");}
            if (IdolGroup.NowGroup_N == 1){ profit_N_Drama_shooting = UnityEngine.PlayerPrefs.GetInt("profit_N_Drama_shooting_1");}
            if (IdolGroup.NowGroup_N == 2){ profit_N_Drama_shooting = UnityEngine.PlayerPrefs.GetInt("profit_N_Drama_shooting_2");}
            if (IdolGroup.NowGroup_N == 3){ profit_N_Drama_shooting = UnityEngine.PlayerPrefs.GetInt("profit_N_Drama_shooting_3");}
            if (IdolGroup.NowGroup_N == 4){ profit_N_Drama_shooting = UnityEngine.PlayerPrefs.GetInt("profit_N_Drama_shooting_4");}
            // 저장된 수익이 0이면 새로 계산해서 저장
            if (profit_N_Drama_shooting == 0)
            {
                schedule_controll.profit_controll_2();
                profit_N_Drama_shooting = schedule_controll.sche_profit_use;

                if (IdolGroup.NowGroup_N == 0) { UnityEngine.PlayerPrefs.SetInt("profit_N_Drama_shooting_0", profit_N_Drama_shooting); }
                if (IdolGroup.NowGroup_N == 1) { UnityEngine.PlayerPrefs.SetInt("profit_N_Drama_shooting_1", profit_N_Drama_shooting); }
                if (IdolGroup.NowGroup_N == 2) { UnityEngine.PlayerPrefs.SetInt("profit_N_Drama_shooting_2", profit_N_Drama_shooting); }
                if (IdolGroup.NowGroup_N == 3) { UnityEngine.PlayerPrefs.SetInt("profit_N_Drama_shooting_3", profit_N_Drama_shooting); }
                if (IdolGroup.NowGroup_N == 4) { UnityEngine.PlayerPrefs.SetInt("profit_N_Drama_shooting_4", profit_N_Drama_shooting); }
            }
            // Prints the profit with group separators, so 50000 shows as "50,000", followed by the
            // G_text suffix.
            profit_text.text = string.Format("{0:n0}{1}", profit_N_Drama_shooting, text_controll.G_text);
            
			// 페이지 내용
			title_text.text = string.Format("{0}", text_controll.data[304][setting_controll.lang_int]);
            get_text.text = string.Format("{0}", text_controll.data[120][setting_controll.lang_int]);
			choice_text.text = string.Format("{0}", text_controll.data[314][setting_controll.lang_int]);

		}
	
	
		/// <summary>
		/// Runs every physics step and only ever enables the button; disabling happens in
		/// btn_choice.
		/// </summary>
		void FixedUpdate(){
			// 네 개의 스케줄 칸이 모두 비어 있을 때만 버튼을 다시 활성화함.
			if (schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0 && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0){
				btn.GetComponent<UnityEngine.UI.Button>().enabled = true;
				btn.GetComponent<Image>().color = new UnityEngine.Color32(255,255,255,255);
			}
		}
		/// <summary>
		/// Plays the button sound, then fills the first of slots 0 to 3 whose code is 0. If no slot
		/// is free, nothing else changes.
		/// </summary>
		public void btn_choice(){
			UnityEngine.GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
			if (schedule_controll.choice_N[0] == 0){
				// 12 marks the slot as drama shooting. The button stays disabled and grey until
				// FixedUpdate finds all slots empty.
				schedule_controll.choice_N[0] = 12;
				btn.GetComponent<UnityEngine.UI.Button>().enabled = false;
				btn.GetComponent<UnityEngine.UI.Image>().color = new UnityEngine.Color32(130,130,130,255);


				// -------------------------------스케줄 - 돈을 주거나 뺀다 -------------------------------
				schedule_controll.save_week_money[0] = profit_N_Drama_shooting;
				// Experience is written only into schedule_controll.save_week_exp in memory. Only
				// the money is saved to PlayerPrefs, under "save_week_money[slot]_group".
				schedule_controll.save_week_exp[0] =  EXP_lv+1;
					if (IdolGroup.NowGroup_N == 0){ UnityEngine.PlayerPrefs.SetInt("save_week_money[0]_0", schedule_controll.save_week_money[0]);}
					if (IdolGroup.NowGroup_N == 1){ UnityEngine.PlayerPrefs.SetInt("save_week_money[0]_1", schedule_controll.save_week_money[0]);}
					if (IdolGroup.NowGroup_N == 2){ UnityEngine.PlayerPrefs.SetInt("save_week_money[0]_2", schedule_controll.save_week_money[0]);}
					if (IdolGroup.NowGroup_N == 3){ UnityEngine.PlayerPrefs.SetInt("save_week_money[0]_3", schedule_controll.save_week_money[0]);}
					if (IdolGroup.NowGroup_N == 4){ UnityEngine.PlayerPrefs.SetInt("save_week_money[0]_4", schedule_controll.save_week_money[0]);}



			}
			else if (schedule_controll.choice_N[1] == 0){
				// Same steps as slot 0, reached only once slot 0 is taken.
				schedule_controll.choice_N[1] = 12;
				btn.GetComponent<UnityEngine.UI.Button>().enabled = false;
				btn.GetComponent<UnityEngine.UI.Image>().color = new UnityEngine.Color32(130,130,130,255);

                // -------------------------------스케줄 - 돈을 주거나 뺀다 -------------------------------
                schedule_controll.save_week_money[1] = profit_N_Drama_shooting;
				schedule_controll.save_week_exp[1] =  EXP_lv+1;
					if (IdolGroup.NowGroup_N == 0){ UnityEngine.PlayerPrefs.SetInt("save_week_money[1]_0", schedule_controll.save_week_money[1]);}
					if (IdolGroup.NowGroup_N == 1){ UnityEngine.PlayerPrefs.SetInt("save_week_money[1]_1", schedule_controll.save_week_money[1]);}
					if (IdolGroup.NowGroup_N == 2){ UnityEngine.PlayerPrefs.SetInt("save_week_money[1]_2", schedule_controll.save_week_money[1]);}
					if (IdolGroup.NowGroup_N == 3){ UnityEngine.PlayerPrefs.SetInt("save_week_money[1]_3", schedule_controll.save_week_money[1]);}
					if (IdolGroup.NowGroup_N == 4){ UnityEngine.PlayerPrefs.SetInt("save_week_money[1]_4", schedule_controll.save_week_money[1]);}

			}
			else if (schedule_controll.choice_N[2] == 0){
				schedule_controll.choice_N[2] = 12;
				btn.GetComponent<UnityEngine.UI.Button>().enabled = false;
				
				btn.GetComponent<UnityEngine.UI.Image>().color = new UnityEngine.Color32(130,130,130,255);


                // -------------------------------스케줄 - 돈을 주거나 뺀다 -------------------------------
                schedule_controll.save_week_money[2] = profit_N_Drama_shooting;
				schedule_controll.save_week_exp[2] =  EXP_lv+1;
					if (IdolGroup.NowGroup_N == 0){ UnityEngine.PlayerPrefs.SetInt("save_week_money[2]_0", schedule_controll.save_week_money[2]);}
					if (IdolGroup.NowGroup_N == 1){ UnityEngine.PlayerPrefs.SetInt("save_week_money[2]_1", schedule_controll.save_week_money[2]);}
					if (IdolGroup.NowGroup_N == 2){ UnityEngine.PlayerPrefs.SetInt("save_week_money[2]_2", schedule_controll.save_week_money[2]);}
					if (IdolGroup.NowGroup_N == 3){ UnityEngine.PlayerPrefs.SetInt("save_week_money[2]_3", schedule_controll.save_week_money[2]);}
					if (IdolGroup.NowGroup_N == 4){ UnityEngine.PlayerPrefs.SetInt("save_week_money[2]_4", schedule_controll.save_week_money[2]);}

			}
			else if (schedule_controll.choice_N[3] == 0){
				schedule_controll.choice_N[3] = 12;
				btn.GetComponent<UnityEngine.UI.Button>().enabled = false;
				btn.GetComponent<UnityEngine.UI.Image>().color = new UnityEngine.Color32(130,130,130,255);

                // -------------------------------스케줄 - 돈을 주거나 뺀다 -------------------------------
                schedule_controll.save_week_money[3] = profit_N_Drama_shooting;
				schedule_controll.save_week_exp[3] =  EXP_lv+1;
					if (IdolGroup.NowGroup_N == 0){ UnityEngine.PlayerPrefs.SetInt("save_week_money[3]_0", schedule_controll.save_week_money[3]);}
					if (IdolGroup.NowGroup_N == 1){ UnityEngine.PlayerPrefs.SetInt("save_week_money[3]_1", schedule_controll.save_week_money[3]);}
					if (IdolGroup.NowGroup_N == 2){ UnityEngine.PlayerPrefs.SetInt("save_week_money[3]_2", schedule_controll.save_week_money[3]);}
					if (IdolGroup.NowGroup_N == 3){ UnityEngine.PlayerPrefs.SetInt("save_week_money[3]_3", schedule_controll.save_week_money[3]);}
					if (IdolGroup.NowGroup_N == 4){ UnityEngine.PlayerPrefs.SetInt("save_week_money[3]_4", schedule_controll.save_week_money[3]);}
			}

		}



}
