/*
 * Shows a cinematography schedule page for one solo idol of the current group and lets the player
 * book it into the week. Awake reads whether the schedule was already made, then either draws a
 * solo idol or reloads the saved one. Start loads or computes the group's profit, shows the fan
 * buff and page texts, and draws that idol's hair sprite, which relies on SoloIdol_N from Awake.
 * btn_choice writes code 31, the idol and the profit into the first free of four shared
 * schedule_controll slots and saves the money per group in PlayerPrefs. FixedUpdate re-enables the
 * button once all four slots are empty again.
 */
using UnityEngine.UI;

public class Cinematography_s : UnityEngine.MonoBehaviour
{
	// 페이지에 적용하는것은 이곳에서
	public UnityEngine.UI.Text title_text;
	public UnityEngine.UI.Text get_text;
	public UnityEngine.UI.Text choice_text;
    public UnityEngine.UI.Text profit_text;
	public UnityEngine.GameObject btn;
    public UnityEngine.UI.Text fan_text;
    public UnityEngine.UI.Text fan_T_text;
    public UnityEngine.UI.Text hp_T_text;
	// -------------------------------
	// 이 페이지에 쓰인 변수들
	public static int profit_N_Cinematography_s;
    // -------------------------------

    public float fan_result;
    public Image Idol_head;
    /// <summary>
    /// Read per group from "Sche_Made_" + group number. Zero, which is also what GetInt returns for
    /// a missing key, makes GetSoloIdolN draw a new idol; any other value reloads the stored one.
    /// </summary>
    int ScheMade;
    /// <summary>
    /// Idol number parsed from schedule_controll.IDolNumberslist. It selects the hair keys and
    /// sprite, and it is stored in the booked slot of choice_N_Idol_N.
    /// </summary>
    int SoloIdol_N;
    string BasicHairID;
    string NewHairID;
    string HairID;
    /// <summary>
    /// Index into IDolNumberslist, chosen by rank and list size in GetSoloIdolN.
    /// </summary>
    int i;
    /// <summary>
    /// Runs before Start, so SoloIdol_N is settled before SetIdolHead uses it at the end of Start.
    /// </summary>
    public void Awake()
    {
        ScheMade = UnityEngine.PlayerPrefs.GetInt("Sche_Made_" + IdolGroup.NowGroup_N);
        GetSoloIdolN();
    }

		private void Start()
		{

            UnityEngine.GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

            // -------------------------------스케줄에 들어갈 비용 계산-------------------------------
            // 그룹별로 돈이 다르게 설정됩니다.
            if (IdolGroup.NowGroup_N == 0){ profit_N_Cinematography_s = UnityEngine.PlayerPrefs.GetInt("profit_N_Cinematography_s_0");}
            if (IdolGroup.NowGroup_N == 1){ profit_N_Cinematography_s = UnityEngine.PlayerPrefs.GetInt("profit_N_Cinematography_s_1");}
            if (IdolGroup.NowGroup_N == 2){ profit_N_Cinematography_s = UnityEngine.PlayerPrefs.GetInt("profit_N_Cinematography_s_2");}
            if (IdolGroup.NowGroup_N == 3){ profit_N_Cinematography_s = UnityEngine.PlayerPrefs.GetInt("profit_N_Cinematography_s_3");}
            if (IdolGroup.NowGroup_N == 4){ profit_N_Cinematography_s = UnityEngine.PlayerPrefs.GetInt("profit_N_Cinematography_s_4");}
            
            // 저장된 수익이 0이면 새로 계산해서 저장
            if (profit_N_Cinematography_s == 0) {
                schedule_controll.profit_controll_2();
                profit_N_Cinematography_s = schedule_controll.sche_profit_use;

                if (IdolGroup.NowGroup_N == 0){UnityEngine.PlayerPrefs.SetInt("profit_N_Cinematography_s_0", profit_N_Cinematography_s);}
                if (IdolGroup.NowGroup_N == 1){ UnityEngine.PlayerPrefs.SetInt("profit_N_Cinematography_s_1", profit_N_Cinematography_s);}
                if (IdolGroup.NowGroup_N == 2){ UnityEngine.PlayerPrefs.SetInt("profit_N_Cinematography_s_2", profit_N_Cinematography_s);}
                if (IdolGroup.NowGroup_N == 3){ UnityEngine.PlayerPrefs.SetInt("profit_N_Cinematography_s_3", profit_N_Cinematography_s);}
                if (IdolGroup.NowGroup_N == 4){ UnityEngine.PlayerPrefs.SetInt("profit_N_Cinematography_s_4", profit_N_Cinematography_s);}
            }
            
            
            // The n0 format adds group separators and drops decimals. For example, 1234567 becomes
            // "1,234,567", with the separator depending on culture, followed by the G_text suffix.
            profit_text.text = string.Format("{0:n0}{1}", profit_N_Cinematography_s, text_controll.G_text);
            
			// -------------------------------버프 적용-------------------------------
            schedule_controll.fan_buff_controll();
			fan_result = schedule_controll.fan_buff;
            fan_T_text.text = string.Format("+{0}%", fan_result);
			// ----------------------------------------------------------------------
            
			// 페이지 내용
			title_text.text = string.Format("{0}", text_controll.data[305][setting_controll.lang_int]);
            get_text.text = string.Format("{0}", text_controll.data[120][setting_controll.lang_int]);
			choice_text.text = string.Format("{0}", text_controll.data[314][setting_controll.lang_int]);
            fan_text.text = string.Format("{0}", text_controll.data[131][setting_controll.lang_int]);
            
            
            
            // Relies on SoloIdol_N, which Awake set.
            SetIdolHead();
		}

        /// <summary>
        /// Picks which group member does the solo shoot, and requires IDolNumberslist to hold at
        /// least one entry. Ranks F and D always take the first listed idol. For C and B, a list of
        /// two or more gives index 0 or 1, because Random.Range with ints excludes the upper bound.
        /// For A, S, SS and P, two idols give 0 or 1, and three or more give 0, 1 or 2. With any
        /// other rank, SoloIdol_N keeps its current value, which is 0 on first use.
        /// </summary>
        public void GetSoloIdolN()
        {
            if (ScheMade == 0)
            {
                if (schedule_controll.GroupRank_str == "F")
                {
                    SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);
                }
                if (schedule_controll.GroupRank_str == "D")
                {
                    SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[0]);
                }
                if (schedule_controll.GroupRank_str == "C")
                {
                    if (schedule_controll.IDolNumberslist.Count == 1)
                    {
                        i = 0;
                    }
                    if (schedule_controll.IDolNumberslist.Count == 2)
                    {
                        i = UnityEngine.Random.Range(0, 2);
                    }
                    if (schedule_controll.IDolNumberslist.Count >= 3)
                    {
                        i = UnityEngine.Random.Range(0, 2);
                    }


                    SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
                }
                if (schedule_controll.GroupRank_str == "B")
                {
                    if (schedule_controll.IDolNumberslist.Count == 1)
                    {
                        i = 0;
                    }
                    if (schedule_controll.IDolNumberslist.Count == 2)
                    {
                        i = UnityEngine.Random.Range(0, 2);
                    }
                    if (schedule_controll.IDolNumberslist.Count >= 3)
                    {
                        i = UnityEngine.Random.Range(0, 2);
                    }


                    SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
                }
                if (schedule_controll.GroupRank_str == "A")
                {
                    if (schedule_controll.IDolNumberslist.Count == 1)
                    {
                        i = 0;
                    }
                    if (schedule_controll.IDolNumberslist.Count == 2)
                    {
                        i = UnityEngine.Random.Range(0, 2);
                    }
                    if (schedule_controll.IDolNumberslist.Count >= 3)
                    {
                        // The upper bound of 3 lets the third listed idol be picked, which ranks C
                        // and B never allow.
                        i = UnityEngine.Random.Range(0, 3);
                    }


                    SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
                }
                if (schedule_controll.GroupRank_str == "S")
                {
                    if (schedule_controll.IDolNumberslist.Count == 1)
                    {
                        i = 0;
                    }
                    if (schedule_controll.IDolNumberslist.Count == 2)
                    {
                        i = UnityEngine.Random.Range(0, 2);
                    }
                    if (schedule_controll.IDolNumberslist.Count >= 3)
                    {
                        i = UnityEngine.Random.Range(0, 3);
                    }


                    SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
                }
                if (schedule_controll.GroupRank_str == "SS")
                {
                    if (schedule_controll.IDolNumberslist.Count == 1)
                    {
                        i = 0;
                    }
                    if (schedule_controll.IDolNumberslist.Count == 2)
                    {
                        i = UnityEngine.Random.Range(0, 2);
                    }
                    if (schedule_controll.IDolNumberslist.Count >= 3)
                    {
                        i = UnityEngine.Random.Range(0, 3);
                    }


                    SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
                }
                if (schedule_controll.GroupRank_str == "P")
                {
                    if (schedule_controll.IDolNumberslist.Count == 1)
                    {
                        i = 0;
                    }
                    if (schedule_controll.IDolNumberslist.Count == 2)
                    {
                        i = UnityEngine.Random.Range(0, 2);
                    }
                    if (schedule_controll.IDolNumberslist.Count >= 3)
                    {
                        i = UnityEngine.Random.Range(0, 3);
                    }


                    SoloIdol_N = int.Parse(schedule_controll.IDolNumberslist[i]);
                }

                // The idol is saved so that, while Sche_Made_ stays nonzero, the page reloads the
                // same idol instead of drawing again. The key text must stay identical to the one
                // read in the else branch.
                UnityEngine.PlayerPrefs.SetInt("Solo_Cinematopraphy_Numbers_" + IdolGroup.NowGroup_N, SoloIdol_N);	
            }
            else
            {
                SoloIdol_N = UnityEngine.PlayerPrefs.GetInt("Solo_Cinematopraphy_Numbers_" + IdolGroup.NowGroup_N);
            }
            
            
        }
        /// <summary>
        /// Fills the three hair fields for SoloIdol_N, which SetIdolHead compares right after.
        /// </summary>
        public void CheckHairCloID()
        {

            HairID = UnityEngine.PlayerPrefs.GetString("IdolHair" + SoloIdol_N);
            BasicHairID = MainPlayerprefs.BCD_Basic_Hair[SoloIdol_N];
            NewHairID = UnityEngine.PlayerPrefs.GetString("NewHair" + SoloIdol_N);
        }
        public void SetIdolHead()
        {
            CheckHairCloID();
            // When the saved hair equals the default from MainPlayerprefs.BCD_Basic_Hair, the
            // sprite comes from the Train_hair folder. Otherwise the NewHair ID is loaded from
            // Idol_Hair. Both paths add "_b", and Resources.Load returns null when no sprite
            // exists at the path.
            if (BasicHairID == HairID)
            {
                Idol_head.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
            }
            else
            {
                Idol_head.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
            }
        }

        /// <summary>
        /// Checked every physics step. It re-enables and whitens the button only when all four
        /// slots hold 0, so after a booking the button stays grey until the whole week is cleared
        /// elsewhere. It never disables the button itself.
        /// </summary>
        void FixedUpdate(){
            if (schedule_controll.choice_N[0] == 0 && schedule_controll.choice_N[1] == 0 && schedule_controll.choice_N[2] == 0 && schedule_controll.choice_N[3] == 0)
			{
				btn.GetComponent<UnityEngine.UI.Button>().enabled = true;
				btn.GetComponent<Image>().color = new UnityEngine.Color32(255,255,255,255);
			}
        }

		/// <summary>
		/// Plays the button sound, then books into the first slot whose code is 0, checking slots 0
		/// to 3 in order. When all four are taken, only the sound plays.
		/// </summary>
		public void btn_choice(){
			UnityEngine.GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
			if (schedule_controll.choice_N[0] == 0)
			{
				// 31 marks the slot as a cinematography booking. The button is disabled and tinted
				// grey (130,130,130) until FixedUpdate finds all slots free.
				schedule_controll.choice_N[0] = 31;
                schedule_controll.choice_N_Idol_N[0] = SoloIdol_N;
				btn.GetComponent<UnityEngine.UI.Button>().enabled = false;
				btn.GetComponent<Image>().color = new UnityEngine.Color32(130,130,130,255);
				
				// The slot's money is kept in memory and also saved under
				// "save_week_money[slot]_group"; for example, slot 0 of group 2 uses
				// "save_week_money[0]_2". Only groups 0 to 4 are saved.
				schedule_controll.save_week_money[0] = profit_N_Cinematography_s;
				if (IdolGroup.NowGroup_N == 0){ UnityEngine.PlayerPrefs.SetInt("save_week_money[0]_0", schedule_controll.save_week_money[0]);}
                if (IdolGroup.NowGroup_N == 1){ UnityEngine.PlayerPrefs.SetInt("save_week_money[0]_1", schedule_controll.save_week_money[0]);}
                if (IdolGroup.NowGroup_N == 2){ UnityEngine.PlayerPrefs.SetInt("save_week_money[0]_2", schedule_controll.save_week_money[0]);}
                if (IdolGroup.NowGroup_N == 3){ UnityEngine.PlayerPrefs.SetInt("save_week_money[0]_3", schedule_controll.save_week_money[0]);}
                if (IdolGroup.NowGroup_N == 4){ UnityEngine.PlayerPrefs.SetInt("save_week_money[0]_4", schedule_controll.save_week_money[0]);}


			}
			else if (schedule_controll.choice_N[1] == 0)
			{
				// Same steps as slot 0, reached only when slot 0 is already booked.
				schedule_controll.choice_N[1] = 31;
                schedule_controll.choice_N_Idol_N[1] = SoloIdol_N;
				btn.GetComponent<UnityEngine.UI.Button>().enabled = false;
				btn.GetComponent<Image>().color = new UnityEngine.Color32(130,130,130,255);
				
				schedule_controll.save_week_money[1] = profit_N_Cinematography_s;
				if (IdolGroup.NowGroup_N == 0){ UnityEngine.PlayerPrefs.SetInt("save_week_money[1]_0", schedule_controll.save_week_money[1]);}
                if (IdolGroup.NowGroup_N == 1){ UnityEngine.PlayerPrefs.SetInt("save_week_money[1]_1", schedule_controll.save_week_money[1]);}
                if (IdolGroup.NowGroup_N == 2){ UnityEngine.PlayerPrefs.SetInt("save_week_money[1]_2", schedule_controll.save_week_money[1]);}
                if (IdolGroup.NowGroup_N == 3){ UnityEngine.PlayerPrefs.SetInt("save_week_money[1]_3", schedule_controll.save_week_money[1]);}
                if (IdolGroup.NowGroup_N == 4){ UnityEngine.PlayerPrefs.SetInt("save_week_money[1]_4", schedule_controll.save_week_money[1]);}
			}
			else if (schedule_controll.choice_N[2] == 0)
			{
				schedule_controll.choice_N[2] = 31;
                schedule_controll.choice_N_Idol_N[2] = SoloIdol_N;
				btn.GetComponent<UnityEngine.UI.Button>().enabled = false;
				btn.GetComponent<Image>().color = new UnityEngine.Color32(130,130,130,255);
				
				schedule_controll.save_week_money[2] = profit_N_Cinematography_s;
				if (IdolGroup.NowGroup_N == 0){ UnityEngine.PlayerPrefs.SetInt("save_week_money[2]_0", schedule_controll.save_week_money[2]);}
                if (IdolGroup.NowGroup_N == 1){ UnityEngine.PlayerPrefs.SetInt("save_week_money[2]_1", schedule_controll.save_week_money[2]);}
                if (IdolGroup.NowGroup_N == 2){ UnityEngine.PlayerPrefs.SetInt("save_week_money[2]_2", schedule_controll.save_week_money[2]);}
                if (IdolGroup.NowGroup_N == 3){ UnityEngine.PlayerPrefs.SetInt("save_week_money[2]_3", schedule_controll.save_week_money[2]);}
                if (IdolGroup.NowGroup_N == 4){ UnityEngine.PlayerPrefs.SetInt("save_week_money[2]_4", schedule_controll.save_week_money[2]);}
			}
			else if (schedule_controll.choice_N[3] == 0)
			{
				schedule_controll.choice_N[3] = 31;
                schedule_controll.choice_N_Idol_N[3] = SoloIdol_N;
				btn.GetComponent<UnityEngine.UI.Button>().enabled = false;
				btn.GetComponent<Image>().color = new UnityEngine.Color32(130,130,130,255);
				
				schedule_controll.save_week_money[3] = profit_N_Cinematography_s;
				if (IdolGroup.NowGroup_N == 0){ UnityEngine.PlayerPrefs.SetInt("save_week_money[3]_0", schedule_controll.save_week_money[3]);}
                if (IdolGroup.NowGroup_N == 1){ UnityEngine.PlayerPrefs.SetInt("save_week_money[3]_1", schedule_controll.save_week_money[3]);}
                if (IdolGroup.NowGroup_N == 2){ UnityEngine.PlayerPrefs.SetInt("save_week_money[3]_2", schedule_controll.save_week_money[3]);}
                if (IdolGroup.NowGroup_N == 3){ UnityEngine.PlayerPrefs.SetInt("save_week_money[3]_3", schedule_controll.save_week_money[3]);}
                if (IdolGroup.NowGroup_N == 4){ UnityEngine.PlayerPrefs.SetInt("save_week_money[3]_4", schedule_controll.save_week_money[3]);}
			}



		}



}
