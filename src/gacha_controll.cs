/*
 * Rolls gacha-style casting results and saves the drawn characters to PlayerPrefs. Each casting
 * method draws a float in [0,100) to pick a rank band, then an integer character index inside that
 * band. The index fixes the rank letter, and its upper or lower half fixes the sex. CheckResult
 * counts the pull toward a quest and looks for the index among group members and trainees: a match
 * goes to PlusSameData, which merges stats, and a new index goes to ResultIdolAdd, which writes a
 * fresh record. The results pass between methods through shared static fields, so each method must
 * set them before calling CheckResult. The tutorial path draws six fixed slots, and a separate SS
 * showcase keeps a persisted SS index animating on a one-second Invoke loop.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class gacha_controll : MonoBehaviour
{
	/// <summary>
	/// Tutorial candidate pools, one per slot; pool k is indexed by TTk. Pools 0–3 have four
	/// entries, and random draws reach only indices 0–2, so index 3 appears only when a probability
	/// band forces it. Pool 4 has six entries (0–3 random, 4 and 5 forced) and pool 5 has five (0–3
	/// random, 4 forced).
	/// </summary>
	private List<int> tutoTainee0 = new List<int>() { 0, 1, 4, 71 };
	private List<int> tutoTainee1 = new List<int>() { 7, 8, 10, 36 };
	private List<int> tutoTainee2 = new List<int>() { 12, 13, 14, 113 };
	private List<int> tutoTainee3 = new List<int>() { 18, 20, 21, 53 };
	private List<int> tutoTainee4 = new List<int>() { 22, 23, 24, 25, 137, 145 };
	private List<int> tutoTainee5 = new List<int>() { 26, 27, 28, 29, 109 };
	/// <summary>
	/// Tutorial slots hold the chosen character index per slot; in ten-pull mode the casting
	/// methods also write each result here at casting_controll.ContinuousN, which must therefore
	/// stay within 0–5.
	/// </summary>
	public static int[] TutoTrainee = new int[6];
	public static string[] TutoResult_Sex = new string[6];
	public static string[] TutoIdolRank = new string[6];
	public GameObject window;
	/// <summary>
	/// Character index of the latest pull, also used as the index into the MainPlayerprefs.BCD_*
	/// arrays and as the suffix of per-character PlayerPrefs keys. Bands: 0–29 f, 30–59 d, 60–89 c,
	/// 90–109 b, 110–129 a, 130–139 s, 140–145 ss.
	/// </summary>
	public static int Result_Numbers_i;
	public static string Result_Rank;//f,d,c,b,a,s,ss
	/// <summary>
	/// Within every band the upper half is "f" and the lower half "m", e.g. band 30–59 splits at
	/// 45, so 44 is "m" and 45 is "f".
	/// </summary>
	public static string Result_Sex;//f or m
	float Probability_i;
	bool TutoSameNumbers = false;
	int tutoIdol_N;
	/// <summary>
	/// Per-slot indices into tutoTainee0..5, chosen fresh on every tutorial pull.
	/// </summary>
	int TT0;
	int TT1;
	int TT2;
	int TT3;
	int TT4;
	int TT5;
	float TutoIdolPer;
	int Ran_i;
	public static bool GetSSRANK;
	/// <summary>
	/// Set by CheckResult: true when the pulled index was found nowhere, which is the case where
	/// ResultIdolAdd runs; false after a duplicate is merged.
	/// </summary>
	public static bool GotoResult = false;
	/// <summary>
	/// True only when the duplicate was found in a group's member list, in which case
	/// GachaGroupName names that group; false for a trainee duplicate or a new character.
	/// </summary>
	public static bool TraineeOrMember = false;
	public static string GachaGroupName;
	/// <summary>
	/// Topic_SameIdol is the index most recently added as new, and HowManySame counts later
	/// duplicates of exactly that index; ResultIdolAdd resets both.
	/// </summary>
	public static int Topic_SameIdol = 0;
	public static int HowManySame = 0;
	/// <summary>
	/// Fan value parsed in PlusSameData and read by CalculRank; it holds the stored total before
	/// this pull's bonus is added.
	/// </summary>
	float fan_f;
	/// <summary>
	/// Loads the trainee cap (default 30) and current trainee count before any pull is compared
	/// against them, then fills the three preview figures.
	/// </summary>
	public void Start()
	{
		manage_Trainee.TraineeMaxint = PlayerPrefs.GetInt("TraineeMaxint",30);
		manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);
		SetRandomIdol_Img();
	}
	public void Gacha_InternetCasting()
	{
		// Tutorial branch: six trainees are drawn in one call, one per slot, with no rank band per
		// slot; a single roll decides which slot, if any, gets its rare pool entry.
		if(Tutorial_controll.Tutorial_N == 0)
		{
			// The bands below are contiguous and cover [0,100), so exactly one assigns all six TT
			// values. Example: 75 falls in 69–89, which forces TT1 = 3 and TT3 = 3, so slot 1 gets
			// 36 and slot 3 gets 53; the other slots stay random.
			TutoIdolPer = UnityEngine.Random.Range(0f, 100f);
			if (TutoIdolPer < 39f)
			{
				TT0 = UnityEngine.Random.Range(0, 3);
				TT1 = UnityEngine.Random.Range(0, 3);
				TT2 = UnityEngine.Random.Range(0, 3);
				TT3 = UnityEngine.Random.Range(0, 3);
				TT4 = UnityEngine.Random.Range(0, 4);
				TT5 = UnityEngine.Random.Range(0, 4);
			}
			if (TutoIdolPer >= 39f && TutoIdolPer < 69f)
			{
				TT0 = UnityEngine.Random.Range(0, 3);
				TT1 = 3;
				TT2 = UnityEngine.Random.Range(0, 3);
				TT3 = UnityEngine.Random.Range(0, 3);
				TT4 = UnityEngine.Random.Range(0, 4);
				TT5 = UnityEngine.Random.Range(0, 4);
			}
			if (TutoIdolPer >= 69f && TutoIdolPer < 89f)
			{
				TT0 = UnityEngine.Random.Range(0, 3);
				TT1 = 3;
				TT2 = UnityEngine.Random.Range(0, 3);
				TT3 = 3;
				TT4 = UnityEngine.Random.Range(0, 4);
				TT5 = UnityEngine.Random.Range(0, 4);
			}
			if (TutoIdolPer >= 89f && TutoIdolPer < 99f)
			{
				TT0 = 3;
				TT1 = UnityEngine.Random.Range(0, 3);
				TT2 = UnityEngine.Random.Range(0, 3);
				TT3 = UnityEngine.Random.Range(0, 3);
				TT4 = UnityEngine.Random.Range(0, 4);
				TT5 = UnityEngine.Random.Range(0, 4);
			}
			// Rare bands are each under one percent wide. Slot 5 gets 109 (0.45%), slot 2 gets 113
			// (0.30%), slot 4 gets 137 (0.20%), and slot 4 gets 145 in the last 0.05%.
			if (TutoIdolPer >= 99f && TutoIdolPer < 99.45f)
			{
				TT0 = UnityEngine.Random.Range(0, 3);
				TT1 = UnityEngine.Random.Range(0, 3);
				TT2 = UnityEngine.Random.Range(0, 3);
				TT3 = UnityEngine.Random.Range(0, 3);
				TT4 = UnityEngine.Random.Range(0, 4);
				TT5 = 4;
			}
			if (TutoIdolPer >= 99.45f && TutoIdolPer < 99.75f)
			{
				TT0 = UnityEngine.Random.Range(0, 3);
				TT1 = UnityEngine.Random.Range(0, 3);
				TT2 = 3;
				TT3 = UnityEngine.Random.Range(0, 3);
				TT4 = UnityEngine.Random.Range(0, 4);
				TT5 = UnityEngine.Random.Range(0, 4);
			}
			if (TutoIdolPer >= 99.75f && TutoIdolPer < 99.95)
			{
				TT0 = UnityEngine.Random.Range(0, 3);
				TT1 = UnityEngine.Random.Range(0, 3);
				TT2 = UnityEngine.Random.Range(0, 3);
				TT3 = UnityEngine.Random.Range(0, 3);
				TT4 = 4;
				TT5 = UnityEngine.Random.Range(0, 4);
			}
			if (TutoIdolPer >= 99.95f && TutoIdolPer < 100f)
			{
				TT0 = UnityEngine.Random.Range(0, 3);
				TT1 = UnityEngine.Random.Range(0, 3);
				TT2 = UnityEngine.Random.Range(0, 3);
				TT3 = UnityEngine.Random.Range(0, 3);
				TT4 = 5;
				TT5 = UnityEngine.Random.Range(0, 4);
			}


			// The same index thresholds as the main bands, written as uppercase letters for the
			// tutorial result display. Example: 71 → "C", 113 → "A", 137 → "S", 145 → "SS".
			if (tutoTainee0[TT0] < 30)
			{
				TutoIdolRank[0] = "F";
			}
			if (tutoTainee0[TT0] >= 30 && tutoTainee0[TT0] < 60)
			{
				TutoIdolRank[0] = "D";
			}
			if (tutoTainee0[TT0] >= 60 && tutoTainee0[TT0] < 90)
			{
				TutoIdolRank[0] = "C";
			}
			if (tutoTainee0[TT0] >= 90 && tutoTainee0[TT0] < 110)
			{
				TutoIdolRank[0] = "B";
			}
			if (tutoTainee0[TT0] >= 110 && tutoTainee0[TT0] < 130)
			{
				TutoIdolRank[0] = "A";
			}
			if (tutoTainee0[TT0] >= 130 && tutoTainee0[TT0] < 140)
			{
				TutoIdolRank[0] = "S";
			}
			if (tutoTainee0[TT0] >= 140)
			{
				TutoIdolRank[0] = "SS";
			}

			if (tutoTainee1[TT1] < 30)
			{
				TutoIdolRank[1] = "F";
			}
			if (tutoTainee1[TT1] >= 30 && tutoTainee1[TT1] < 60)
			{
				TutoIdolRank[1] = "D";
			}
			if (tutoTainee1[TT1] >= 60 && tutoTainee1[TT1] < 90)
			{
				TutoIdolRank[1] = "C";
			}
			if (tutoTainee1[TT1] >= 90 && tutoTainee1[TT1] < 110)
			{
				TutoIdolRank[1] = "B";
			}
			if (tutoTainee1[TT1] >= 110 && tutoTainee1[TT1] < 130)
			{
				TutoIdolRank[1] = "A";
			}
			if (tutoTainee1[TT1] >= 130 && tutoTainee1[TT1] < 140)
			{
				TutoIdolRank[1] = "S";
			}
			if (tutoTainee1[TT1] >= 140)
			{
				TutoIdolRank[1] = "SS";
			}

			if (tutoTainee2[TT2] < 30)
			{
				TutoIdolRank[2] = "F";
			}
			if (tutoTainee2[TT2] >= 30 && tutoTainee2[TT2] < 60)
			{
				TutoIdolRank[2] = "D";
			}
			if (tutoTainee2[TT2] >= 60 && tutoTainee2[TT2] < 90)
			{
				TutoIdolRank[2] = "C";
			}
			if (tutoTainee2[TT2] >= 90 && tutoTainee2[TT2] < 110)
			{
				TutoIdolRank[2] = "B";
			}
			if (tutoTainee2[TT2] >= 110 && tutoTainee2[TT2] < 130)
			{
				TutoIdolRank[2] = "A";
			}
			if (tutoTainee2[TT2] >= 130 && tutoTainee2[TT2] < 140)
			{
				TutoIdolRank[2] = "S";
			}
			if (tutoTainee2[TT2] >= 140)
			{
				TutoIdolRank[2] = "SS";
			}
			if (tutoTainee3[TT3] < 30)
			{
				TutoIdolRank[3] = "F";
			}
			if (tutoTainee3[TT3] >= 30 && tutoTainee3[TT3] < 60)
			{
				TutoIdolRank[3] = "D";
			}
			if (tutoTainee3[TT3] >= 60 && tutoTainee3[TT3] < 90)
			{
				TutoIdolRank[3] = "C";
			}
			if (tutoTainee3[TT3] >= 90 && tutoTainee3[TT3] < 110)
			{
				TutoIdolRank[3] = "B";
			}
			if (tutoTainee3[TT3] >= 110 && tutoTainee3[TT3] < 130)
			{
				TutoIdolRank[3] = "A";
			}
			if (tutoTainee3[TT3] >= 130 && tutoTainee3[TT3] < 140)
			{
				TutoIdolRank[3] = "S";
			}
			if (tutoTainee3[TT3] >= 140)
			{
				TutoIdolRank[3] = "SS";
			}
			if (tutoTainee4[TT4] < 30)
			{
				TutoIdolRank[4] = "F";
			}
			if (tutoTainee4[TT4] >= 30 && tutoTainee4[TT4] < 60)
			{
				TutoIdolRank[4] = "D";
			}
			if (tutoTainee4[TT4] >= 60 && tutoTainee4[TT4] < 90)
			{
				TutoIdolRank[4] = "C";
			}
			if (tutoTainee4[TT4] >= 90 && tutoTainee4[TT4] < 110)
			{
				TutoIdolRank[4] = "B";
			}
			if (tutoTainee4[TT4] >= 110 && tutoTainee4[TT4] < 130)
			{
				TutoIdolRank[4] = "A";
			}
			if (tutoTainee4[TT4] >= 130 && tutoTainee4[TT4] < 140)
			{
				TutoIdolRank[4] = "S";
			}
			if (tutoTainee4[TT4] >= 140)
			{
				TutoIdolRank[4] = "SS";
			}

			if (tutoTainee5[TT5] < 30)
			{
				TutoIdolRank[5] = "F";
			}
			if (tutoTainee5[TT5] >= 30 && tutoTainee5[TT5] < 60)
			{
				TutoIdolRank[5] = "D";
			}
			if (tutoTainee5[TT5] >= 60 && tutoTainee5[TT5] < 90)
			{
				TutoIdolRank[5] = "C";
			}
			if (tutoTainee5[TT5] >= 90 && tutoTainee5[TT5] < 110)
			{
				TutoIdolRank[5] = "B";
			}
			if (tutoTainee5[TT5] >= 110 && tutoTainee5[TT5] < 130)
			{
				TutoIdolRank[5] = "A";
			}
			if (tutoTainee5[TT5] >= 130 && tutoTainee5[TT5] < 140)
			{
				TutoIdolRank[5] = "S";
			}
			if (tutoTainee5[TT5] >= 140)
			{
				TutoIdolRank[5] = "SS";
			}

			// Order matters per slot: ResultIdolAdd_First reads TutoTrainee[tutoIdol_N] and
			// TutoResult_Sex[tutoIdol_N], so both must be stored and tutoIdol_N set before
			// CheckResult. Slots 0–2 are male and 3–5 female regardless of index.
			TutoTrainee[0] = tutoTainee0[TT0];
			TutoResult_Sex[0] = "m";
			tutoIdol_N = 0;
			CheckResult();
			TutoTrainee[1] = tutoTainee1[TT1];
			TutoResult_Sex[1] = "m";
			Result_Rank = "f";
			tutoIdol_N = 1;
			CheckResult();
			TutoTrainee[2] = tutoTainee2[TT2];
			TutoResult_Sex[2] = "m";
			Result_Rank = "f";
			tutoIdol_N = 2;
			CheckResult();
			TutoTrainee[3] = tutoTainee3[TT3];
			TutoResult_Sex[3] = "f";
			Result_Rank = "f";
			tutoIdol_N = 3;
			CheckResult();
			TutoTrainee[4] = tutoTainee4[TT4];
			TutoResult_Sex[4] = "f";
			Result_Rank = "f";
			tutoIdol_N = 4;
			CheckResult();
			TutoTrainee[5] = tutoTainee5[TT5];
			TutoResult_Sex[5] = "f";
			Result_Rank = "f";
			tutoIdol_N = 5;
			CheckResult();
		}
		if(Tutorial_controll.Tutorial_N != 0)
		{
			// Non-tutorial internet casting has only two outcomes: 30% rank d (index 30–59) and
			// 70% rank f (index 0–29).
			Probability_i = UnityEngine.Random.Range(0f, 100f);
			if (Probability_i >= 0f && Probability_i < 30f)
			{
				Result_Numbers_i = UnityEngine.Random.Range(30, 60);
				Result_Rank = "d";
				if(Result_Numbers_i >= 45)
				{
					Result_Sex = "f";
				}
				else
				{
					Result_Sex = "m";
				}
			}
			if (Probability_i >= 30f && Probability_i < 100f)
			{
				Result_Numbers_i = UnityEngine.Random.Range(0, 30);
				Result_Rank = "f";
				if (Result_Numbers_i >= 15)
				{
					Result_Sex = "f";
				}
				else
				{
					Result_Sex = "m";
				}
			}
			// Ten-pull mode records each result in its slot so the multi-result screen can read
			// all of them after the run.
			if(casting_controll._10continu == 1)
			{
				TutoTrainee[casting_controll.ContinuousN] = Result_Numbers_i;
			}
			CheckResult ();
		}
	}
	/// <summary>
	/// Street casting bands: s 0.5%, a 1.5%, b 13%, c 15%, d 25%, f 45%. Example: a roll of 20
	/// lands in 15–30, giving rank c and an index in 60–89.
	/// </summary>
	public void Gacha_StreetCasitng()
	{
		Probability_i = UnityEngine.Random.Range(0f, 100f);
		if (Probability_i >= 0f && Probability_i < 0.5f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(130, 140);
			Result_Rank = "s";
			if (Result_Numbers_i >= 135)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 0.5f && Probability_i < 2f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(110, 130);
			Result_Rank = "a";
			if (Result_Numbers_i >= 120)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 2f && Probability_i < 15f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(90, 110);
			Result_Rank = "b";
			if (Result_Numbers_i >= 100)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 15f && Probability_i < 30f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(60, 90);
			Result_Rank = "c";
			if (Result_Numbers_i >= 75)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 30f && Probability_i < 55f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(30, 60);
			Result_Rank = "d";
			if (Result_Numbers_i >= 45)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 55f && Probability_i < 100f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(0, 30);
			Result_Rank = "f";
			if (Result_Numbers_i >= 15)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if(casting_controll._10continu == 1)
		{
			TutoTrainee[casting_controll.ContinuousN] = Result_Numbers_i;
		}
		CheckResult();
	}
	/// <summary>
	/// Domestic audition bands: s 0.6%, a 2%, b 19.4%, c 30%, d 48%; there is no f band, so the
	/// index is always at least 30.
	/// </summary>
	public void Gacha_DomesticAuditon()
	{
		Probability_i = UnityEngine.Random.Range(0f, 100f);
		if (Probability_i >= 0f && Probability_i < 0.6f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(130, 140);
			Result_Rank = "s";
			if (Result_Numbers_i >= 135)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 0.6f && Probability_i < 2.6f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(110, 130);
			Result_Rank = "a";
			if (Result_Numbers_i >= 120)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 2.6f && Probability_i < 22f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(90, 110);
			Result_Rank = "b";
			if (Result_Numbers_i >= 100)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 22f && Probability_i < 52f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(60, 90);
			Result_Rank = "c";
			if (Result_Numbers_i >= 75)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 52f && Probability_i < 100f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(30, 60);
			Result_Rank = "d";
			if (Result_Numbers_i >= 45)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}

		if(casting_controll._10continu == 1)
		{
			TutoTrainee[casting_controll.ContinuousN] = Result_Numbers_i;
		}
		CheckResult();
	}
	/// <summary>
	/// Overseas audition bands: ss 0.08%, s 0.8%, a 2.42%, b 22.7%, c 28%, d 46%. It is one of
	/// three random casting methods that can reach ss (index 140–145); Btn_SS also reaches it.
	/// </summary>
	public void Gacha_OverseasAuditon()
	{
		Probability_i = UnityEngine.Random.Range(0f, 100f);
		if (Probability_i >= 0f && Probability_i < 0.08f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(140, 146);
			Result_Rank = "ss";
			if (Result_Numbers_i >= 143)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 0.08f && Probability_i < 0.88f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(130, 140);
			Result_Rank = "s";
			if (Result_Numbers_i >= 135)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 0.88f && Probability_i < 3.3f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(110, 130);
			Result_Rank = "a";
			if (Result_Numbers_i >= 120)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 3.3f && Probability_i < 26f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(90, 110);
			Result_Rank = "b";
			if (Result_Numbers_i >= 100)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 26f && Probability_i < 54f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(60, 90);
			Result_Rank = "c";
			if (Result_Numbers_i >= 75)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 54f && Probability_i < 100f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(30, 60);
			Result_Rank = "d";
			if (Result_Numbers_i >= 45)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if(casting_controll._10continu == 1)
		{
			TutoTrainee[casting_controll.ContinuousN] = Result_Numbers_i;
		}
		CheckResult();
	}
	/// <summary>
	/// Trainee scout bands: ss 0.1%, s 0.9%, a 11%, b 40%, c 48%; the minimum result is rank c
	/// (index 60).
	/// </summary>
	public void Gacha_TraineeScout()
	{
		Probability_i = UnityEngine.Random.Range(0f, 100f);
		if (Probability_i >= 0f && Probability_i < 0.1f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(140, 146);
			Result_Rank = "ss";
			if (Result_Numbers_i >= 143)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 0.1f && Probability_i < 1f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(130, 140);
			Result_Rank = "s";
			if (Result_Numbers_i >= 135)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 1f && Probability_i < 12f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(110, 130);
			Result_Rank = "a";
			if (Result_Numbers_i >= 120)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 12f && Probability_i < 52f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(90, 110);
			Result_Rank = "b";
			if (Result_Numbers_i >= 100)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 52f && Probability_i < 100f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(60, 90);
			Result_Rank = "c";
			if (Result_Numbers_i >= 75)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (casting_controll._10continu == 1)
		{
			TutoTrainee[casting_controll.ContinuousN] = Result_Numbers_i;
		}
		CheckResult();
	}
	/// <summary>
	/// Ad casting bands: ss 0.15%, s 0.3%, a 1%, b 13.55%, c 28%, d 30%, f 27%. This method goes
	/// straight to CheckResult without the ten-pull write into TutoTrainee.
	/// </summary>
	public void Gacha_CastingByAds()
	{
		Probability_i = UnityEngine.Random.Range(0f, 100f);
		if (Probability_i >= 0f && Probability_i < 0.15f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(140, 146);
			Result_Rank = "ss";
			if (Result_Numbers_i >= 143)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 0.15f && Probability_i < 0.45f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(130, 140);
			Result_Rank = "s";
			if (Result_Numbers_i >= 135)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 0.45f && Probability_i < 1.45f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(110, 130);
			Result_Rank = "a";
			if (Result_Numbers_i >= 120)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 1.45f && Probability_i < 15f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(90, 110);
			Result_Rank = "b";
			if (Result_Numbers_i >= 100)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 15f && Probability_i < 43f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(60, 90);
			Result_Rank = "c";
			if (Result_Numbers_i >= 75)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 43f && Probability_i < 73f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(30, 60);
			Result_Rank = "d";
			if (Result_Numbers_i >= 45)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		if (Probability_i >= 73f && Probability_i < 100f)
		{
			Result_Numbers_i = UnityEngine.Random.Range(0, 30);
			Result_Rank = "f";
			if (Result_Numbers_i >= 15)
			{
				Result_Sex = "f";
			}
			else
			{
				Result_Sex = "m";
			}
		}
		CheckResult();
	}

	/// <summary>
	/// Guaranteed-rank pulls: each fixes the band and only randomizes the index and, through it,
	/// the sex.
	/// </summary>
	public void GetIdol_A()
	{
		Result_Numbers_i = UnityEngine.Random.Range(110, 130);
		Result_Rank = "a";
		if (Result_Numbers_i >= 120)
		{
			Result_Sex = "f";
		}
		else
		{
			Result_Sex = "m";
		}
		CheckResult ();
	}
	public void GetIdol_S()
	{
		Result_Numbers_i = UnityEngine.Random.Range(130, 140);
		Result_Rank = "s";
		if (Result_Numbers_i >= 135)
		{
			Result_Sex = "f";
		}
		else
		{
			Result_Sex = "m";
		}
		CheckResult ();
	}
	public void GetIdol_SS()
	{
		Result_Numbers_i = UnityEngine.Random.Range(140, 146);
		Result_Rank = "ss";
		if (Result_Numbers_i >= 143)
		{
			Result_Sex = "f";
		}
		else
		{
			Result_Sex = "m";
		}
		CheckResult ();
	}

	/// <summary>
	/// Single entry point after a pull. The tutorial path bumps the quest counter and adds the
	/// tutorial slot. Otherwise it logs the pull, bumps the quest counter, and searches groups,
	/// then trainees, for the index; the first match merges stats and returns early.
	/// </summary>
	public void CheckResult()
	{
		TraineeOrMember = false;
		if(Tutorial_controll.Tutorial_N == 0)
		{
			// The pick counter is kept as a float in PlayerPrefs. It is read, incremented,
			// written, and read back, then compared with a max that defaults to 10. Example:
			// stored 9 becomes 10, which is ≥ 10, so Quest_Tq is set and the main panel's notice
			// is refreshed.
			QUEST.TQ_0_traineePick_pt = PlayerPrefs.GetFloat ("TQ_0_traineePick_pt",0);
			QUEST.TQ_0_traineePick_pt++;
			PlayerPrefs.SetFloat ("TQ_0_traineePick_pt", QUEST.TQ_0_traineePick_pt);
			QUEST.TQ_0_traineePick_pt = PlayerPrefs.GetFloat ("TQ_0_traineePick_pt",0);
			QUEST.TQ_0_traineePick_max = PlayerPrefs.GetFloat ("TQ_0_traineePick_max",10);
			if (QUEST.TQ_0_traineePick_pt >= QUEST.TQ_0_traineePick_max)
			{
				PlayerPrefs.SetInt ("Quest_Tq", 1);
				GameObject.Find ("Main_panel").GetComponent<Main_controll> ().SetQuestNotice ();
			}


			ResultIdolAdd_First();
		}
		else
		{
			// Appends the pulled index to a numbered casting history: with numofCasting 3, key
			// "CastedNumer3" gets the index and the count becomes 4.
			int _numofCasting = PlayerPrefs.GetInt("numofCasting",0);
			PlayerPrefs.SetString ("CastedNumer"+_numofCasting, Result_Numbers_i.ToString());
			_numofCasting++;
			PlayerPrefs.SetInt ("numofCasting", _numofCasting);

			QUEST.TQ_0_traineePick_pt = PlayerPrefs.GetFloat ("TQ_0_traineePick_pt",0);
			QUEST.TQ_0_traineePick_pt++;
			PlayerPrefs.SetFloat ("TQ_0_traineePick_pt", QUEST.TQ_0_traineePick_pt);
			QUEST.TQ_0_traineePick_pt = PlayerPrefs.GetFloat ("TQ_0_traineePick_pt",0);
			QUEST.TQ_0_traineePick_max = PlayerPrefs.GetFloat ("TQ_0_traineePick_max",10);
			if (QUEST.TQ_0_traineePick_pt >= QUEST.TQ_0_traineePick_max)
			{
				PlayerPrefs.SetInt ("Quest_Tq", 1);
				GameObject.Find ("Main_panel").GetComponent<Main_controll> ().SetQuestNotice ();
			}

			IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N");
			manage_company.NumOfGroups = PlayerPrefs.GetInt ("NumOfGroups");
			// Group members are stored as strings under "Idol_Member_Numbers_<group>_<slot>", so
			// the match compares the index's ToString form against them.
			if (manage_company.NumOfGroups > 0)
			{
				for (int j=0;j<manage_company.NumOfGroups;j++)
				{
					int _num_N = PlayerPrefs.GetInt ("NumofIdols_" + j);
					for (int i = 0; i < _num_N; i++)
					{
						string Idol_Member_Numbers_n = PlayerPrefs.GetString ("Idol_Member_Numbers_"+j+"_" + i);
						if (Result_Numbers_i.ToString () == Idol_Member_Numbers_n)
						{
							TraineeOrMember = true;
							GachaGroupName = PlayerPrefs.GetString ("GroupName_" + j);
							PlusSameData ();
							GotoResult = false;
							return;
						}
						else
						{
							GotoResult = true;
						}
					}
				}
			}
			// Trainees are searched only after groups, so an index present in both is reported as
			// a group member.
			manage_Trainee.NumofTrainees = PlayerPrefs.GetInt ("NumofTrainees",0);
			if (manage_Trainee.NumofTrainees > 0)
			{
				for(int i=0;i<manage_Trainee.NumofTrainees;i++)
				{
					string Trainee_Numbers_n = PlayerPrefs.GetString("Trainee_Numbers_"+i);
					if (Result_Numbers_i.ToString () == Trainee_Numbers_n)
					{
						TraineeOrMember = false;
						PlusSameData ();
						GotoResult = false;
						return;
					}
					else
					{
						GotoResult = true;
					}
				}
			}
			// Reaching this point without a match always leaves GotoResult true: either the
			// trainee loop made at least one non-matching pass or the trainee count was zero.
			if(manage_Trainee.NumofTrainees == 0)
			{
				GotoResult = true;
			}
			if (GotoResult == true)
			{
				ResultIdolAdd();
			}
		}
	}
	/// <summary>
	/// Creates the tutorial trainee for slot tutoIdol_N. The trainee key uses the slot number, not
	/// NumofTrainees, so the six tutorial trainees land in keys 0–5. Stats come from the BCD base
	/// arrays; HP, max HP and passion start at 100. Unlike ResultIdolAdd it writes no
	/// cool/cute/pretty/sexy, stage name, ImNew or FriendPoint keys.
	/// </summary>
	public void ResultIdolAdd_First()
	{
		GotoResult = true;
		manage_Trainee.NumofTrainees++;
		PlayerPrefs.SetInt ("NumofTrainees", manage_Trainee.NumofTrainees);
		int _tut = tutoIdol_N;
		PlayerPrefs.SetInt ("Quest_Idol_N_" + TutoTrainee[_tut],1);
		PlayerPrefs.SetString("Trainee_Numbers_"+_tut, TutoTrainee[_tut].ToString());
		PlayerPrefs.SetString("Trainee_Sex_"+_tut, TutoResult_Sex[_tut]);
		PlayerPrefs.SetString("Char_N_"+TutoTrainee[_tut]+"_sing", MainPlayerprefs.BCD_sing[TutoTrainee[_tut]].ToString());
		PlayerPrefs.SetString("Char_N_"+TutoTrainee[_tut]+"_dance", MainPlayerprefs.BCD_dance[TutoTrainee[_tut]].ToString());
		PlayerPrefs.SetString("Char_N_"+TutoTrainee[_tut]+"_variety", MainPlayerprefs.BCD_variety[TutoTrainee[_tut]].ToString());
		PlayerPrefs.SetString("Char_N_"+TutoTrainee[_tut]+"_act", MainPlayerprefs.BCD_act[TutoTrainee[_tut]].ToString());
		PlayerPrefs.SetString("Char_N_"+TutoTrainee[_tut]+"_write", MainPlayerprefs.BCD_write[TutoTrainee[_tut]].ToString());
		PlayerPrefs.SetString("Char_N_"+TutoTrainee[_tut]+"_comp", MainPlayerprefs.BCD_comp[TutoTrainee[_tut]].ToString());
		PlayerPrefs.SetString("Char_N_"+TutoTrainee[_tut]+"_fan", MainPlayerprefs.BCD_fan[TutoTrainee[_tut]].ToString());

		PlayerPrefs.SetFloat ("Me_Idol_HP_" + TutoTrainee[_tut], 100);
		PlayerPrefs.SetFloat ("Me_Idol_HPmax_" + TutoTrainee[_tut], 100);
		PlayerPrefs.SetFloat ("Me_Idol_Passion_" + TutoTrainee[_tut], 100);

		PlayerPrefs.SetInt ("Me_Idol_age_" + TutoTrainee[_tut], MainPlayerprefs.BCD_age[TutoTrainee[_tut]]);
		PlayerPrefs.SetString ("IdolSpHair" + TutoTrainee[_tut], null);
		PlayerPrefs.SetString ("IdolSpClo" + TutoTrainee[_tut], null);
		PlayerPrefs.SetString ("IdolHair" + TutoTrainee[_tut], MainPlayerprefs.BCD_Basic_Hair[TutoTrainee[_tut]]);
		PlayerPrefs.SetString ("IdolClo" + TutoTrainee[_tut], MainPlayerprefs.BCD_Basic_Clo[TutoTrainee[_tut]]);
		PlayerPrefs.SetString ("IdolHair_Number" + TutoTrainee[_tut], null);
		PlayerPrefs.SetString ("IdolClo_Number"+TutoTrainee[_tut], null);
		PlayerPrefs.SetString ("IdolSpHair_Number" + TutoTrainee[_tut], null);
		PlayerPrefs.SetString ("IdolSpClo_Number"+TutoTrainee[_tut], null);
		PlayerPrefs.SetInt ("SNS_have_Insta"+TutoTrainee[_tut],0);
		PlayerPrefs.SetInt ("SNS_have_Face"+TutoTrainee[_tut],0);
		PlayerPrefs.SetInt ("SNS_have_Twi"+TutoTrainee[_tut],0);
		PlayerPrefs.SetInt ("SNS_have_You"+TutoTrainee[_tut],0);
		PlayerPrefs.SetInt ("EventVera_s" + TutoTrainee [_tut], 0);
		PlayerPrefs.SetInt ("EventVera_s_b" + TutoTrainee [_tut], 0);


		// The achievement counter is set to 1 here rather than incremented, and this character's
		// first-cast flag is set so ResultIdolAdd won't count it again later.
		PlayerPrefs.SetInt ("GPGS_Achieve_1", 1);
		PlayerPrefs.SetInt ("GPGS_Casting_N" + TutoTrainee[_tut], 1);
		GPGS_controll.Achieve_casting ();
	}
	/// <summary>
	/// Appends a new trainee at slot NumofTrainees, then increments the count, keeping slots
	/// contiguous: with 4 trainees the new one goes to "Trainee_Numbers_4" and the count becomes 5.
	/// All per-character stats are initialized from the BCD base arrays.
	/// </summary>
	public void ResultIdolAdd()
	{
			PlayerPrefs.SetString("Trainee_Numbers_"+manage_Trainee.NumofTrainees, Result_Numbers_i.ToString());
			PlayerPrefs.SetString("Trainee_Sex_"+manage_Trainee.NumofTrainees, Result_Sex);
			manage_Trainee.NumofTrainees++;
			PlayerPrefs.SetInt ("NumofTrainees", manage_Trainee.NumofTrainees);
			PlayerPrefs.SetString("Char_N_"+Result_Numbers_i+"_sing", MainPlayerprefs.BCD_sing[Result_Numbers_i].ToString());
			PlayerPrefs.SetString("Char_N_"+Result_Numbers_i+"_dance", MainPlayerprefs.BCD_dance[Result_Numbers_i].ToString());
			PlayerPrefs.SetString("Char_N_"+Result_Numbers_i+"_variety", MainPlayerprefs.BCD_variety[Result_Numbers_i].ToString());
			PlayerPrefs.SetString("Char_N_"+Result_Numbers_i+"_act", MainPlayerprefs.BCD_act[Result_Numbers_i].ToString());
			PlayerPrefs.SetString("Char_N_"+Result_Numbers_i+"_write", MainPlayerprefs.BCD_write[Result_Numbers_i].ToString());
			PlayerPrefs.SetString("Char_N_"+Result_Numbers_i+"_comp", MainPlayerprefs.BCD_comp[Result_Numbers_i].ToString());
			PlayerPrefs.SetString("Char_N_"+Result_Numbers_i+"_fan", MainPlayerprefs.BCD_fan[Result_Numbers_i].ToString());
			PlayerPrefs.SetString("Char_N_"+Result_Numbers_i+"_cool", MainPlayerprefs.BCD_cool[Result_Numbers_i].ToString());
			PlayerPrefs.SetString("Char_N_"+Result_Numbers_i+"_cute", MainPlayerprefs.BCD_cute[Result_Numbers_i].ToString());
			PlayerPrefs.SetString("Char_N_"+Result_Numbers_i+"_pretty", MainPlayerprefs.BCD_pretty[Result_Numbers_i].ToString());
			PlayerPrefs.SetString("Char_N_"+Result_Numbers_i+"_sexy", MainPlayerprefs.BCD_sexy[Result_Numbers_i].ToString());
			PlayerPrefs.SetFloat ("Me_Idol_HP_" + Result_Numbers_i, 100);
			PlayerPrefs.SetFloat ("Me_Idol_HPmax_" + Result_Numbers_i, 100);
			PlayerPrefs.SetFloat ("Me_Idol_Passion_" + Result_Numbers_i, 100);
			PlayerPrefs.SetInt ("Me_Idol_age_" + Result_Numbers_i, MainPlayerprefs.BCD_age[Result_Numbers_i]);
			PlayerPrefs.SetString ("Me_Idol_stagename" + Result_Numbers_i, null);
			PlayerPrefs.SetString ("IdolSpHair" + Result_Numbers_i, null);
			PlayerPrefs.SetString ("IdolSpClo" + Result_Numbers_i, null);
			PlayerPrefs.SetString ("IdolHair" + Result_Numbers_i, MainPlayerprefs.BCD_Basic_Hair[Result_Numbers_i]);
			PlayerPrefs.SetString ("IdolClo" + Result_Numbers_i, MainPlayerprefs.BCD_Basic_Clo[Result_Numbers_i]);
			PlayerPrefs.SetString ("IdolHair_Number" + Result_Numbers_i, null);
			PlayerPrefs.SetString ("IdolClo_Number" + Result_Numbers_i, null);
			PlayerPrefs.SetString ("IdolSpHair_Number" + Result_Numbers_i, null);
			PlayerPrefs.SetString ("IdolSpClo_Number" + Result_Numbers_i, null);
			PlayerPrefs.SetInt ("SNS_have_Insta" + Result_Numbers_i, 0);
			PlayerPrefs.SetInt ("SNS_have_Face" + Result_Numbers_i, 0);
			PlayerPrefs.SetInt ("SNS_have_Twi" + Result_Numbers_i, 0);
			PlayerPrefs.SetInt ("SNS_have_You" + Result_Numbers_i, 0);
			PlayerPrefs.SetInt ("ImNew" + Result_Numbers_i, 0);

			PlayerPrefs.SetFloat("FriendPoint"+Result_Numbers_i,0);

			PlayerPrefs.SetInt ("EventVera_s" + Result_Numbers_i, 0);
			PlayerPrefs.SetInt ("EventVera_s_b" + Result_Numbers_i, 0);

		// Makes this character the reference for HowManySame, so only repeats of this newest pull
		// are counted.
		HowManySame = 0;
		Topic_SameIdol = Result_Numbers_i;

		GPGS_controll.GPGS_Achieve_1 = PlayerPrefs.GetInt ("GPGS_Achieve_1", 0);
		// The achievement counter grows once per distinct index ever cast, gated by the per-index
		// "GPGS_Casting_N" flag.
		int Get_isOneIdol = PlayerPrefs.GetInt ("GPGS_Casting_N"+Result_Numbers_i, 0);
		if(Get_isOneIdol == 0)
		{
			GPGS_controll.GPGS_Achieve_1++;
			PlayerPrefs.SetInt ("GPGS_Achieve_1", GPGS_controll.GPGS_Achieve_1);
			PlayerPrefs.SetInt ("GPGS_Casting_N" + Result_Numbers_i, 1);
			GPGS_controll.Achieve_casting ();
		}
		// In ten-pull runs with casting_N below 6, New_I marks this slot as new (0); PlusSameData
		// writes 1 for duplicates. Btn_SS sets casting_N to 7, so its pulls skip this.
		if (casting_controll._10continu == 1)
		{
			if (casting_controll.casting_N < 6)
			{
				Tuto_ResultCard_trainee.New_I [casting_controll.ContinuousN] = 0;
			}
		}

		QuestCheck();
	}
	/// <summary>
	/// Flags the character as obtained; SetQuest_notice checks these flags for collection quests.
	/// </summary>
	public void QuestCheck()
	{
		PlayerPrefs.SetInt ("Quest_Idol_N_" + Result_Numbers_i,1);
	}
	/// <summary>
	/// Re-evaluates collection quests before asking the main panel to refresh its quest notice, so
	/// the refresh sees the new Quest_Rq value.
	/// </summary>
	public void QuestCheck_Notice()
	{
		SetQuest_notice ();
		GameObject.Find ("Main_panel").GetComponent<Main_controll> ().SetQuestNotice ();
	}
	/// <summary>
	/// Five collection checks. Each fires when every listed index has its "Quest_Idol_N_" flag at 1
	/// and that collection's "Complete_k_i" is still 0. Any hit sets Quest_Rq to 1; nothing here
	/// clears it back to 0.
	/// </summary>
	public void SetQuest_notice()
	{
		int Com0Group = PlayerPrefs.GetInt ("Complete_0_i", 0);

		int Get_Count_q_3 = PlayerPrefs.GetInt ("Quest_Idol_N_3", 0);
		int Get_Count_q_6 = PlayerPrefs.GetInt ("Quest_Idol_N_6", 0);
		int Get_Count_q_9 = PlayerPrefs.GetInt ("Quest_Idol_N_9", 0);
		int Get_Count_q_11 = PlayerPrefs.GetInt ("Quest_Idol_N_11", 0);
		if(Com0Group == 0 && Get_Count_q_3 == 1 && Get_Count_q_6 == 1 && Get_Count_q_9 == 1 && Get_Count_q_11 == 1)
		{
		PlayerPrefs.SetInt ("Quest_Rq", 1);//복합 1개 추가됨
		}
		int Com1Group = PlayerPrefs.GetInt ("Complete_1_i", 0);
		int Get_Count_q_5 = PlayerPrefs.GetInt ("Quest_Idol_N_5", 0);
		int Get_Count_q_15 = PlayerPrefs.GetInt ("Quest_Idol_N_15", 0);
		int Get_Count_q_16 = PlayerPrefs.GetInt ("Quest_Idol_N_16", 0);
		int Get_Count_q_17 = PlayerPrefs.GetInt ("Quest_Idol_N_17", 0);
		if(Com1Group == 0 && Get_Count_q_5 == 1 && Get_Count_q_15 == 1 && Get_Count_q_16 == 1 && Get_Count_q_17 == 1)
		{
		PlayerPrefs.SetInt ("Quest_Rq", 1);
		}
		int Com2Group = PlayerPrefs.GetInt ("Complete_2_i", 0);
		int Get_Count_q_7 = PlayerPrefs.GetInt ("Quest_Idol_N_7", 0);
		int Get_Count_q_22 = PlayerPrefs.GetInt ("Quest_Idol_N_22", 0);
		int Get_Count_q_23 = PlayerPrefs.GetInt ("Quest_Idol_N_23", 0);
		// This set reuses index 11 from the first collection and adds 7, 22 and 23.
		if(Com2Group == 0 && Get_Count_q_7 == 1 && Get_Count_q_11 == 1 && Get_Count_q_22 == 1 && Get_Count_q_23 == 1)
		{
		PlayerPrefs.SetInt ("Quest_Rq", 1);
		}
		int Com3Group = PlayerPrefs.GetInt ("Complete_3_i", 0);
		int Get_Count_q_8 = PlayerPrefs.GetInt ("Quest_Idol_N_8", 0);
		int Get_Count_q_12 = PlayerPrefs.GetInt ("Quest_Idol_N_12", 0);
		int Get_Count_q_14 = PlayerPrefs.GetInt ("Quest_Idol_N_14", 0);
		int Get_Count_q_24 = PlayerPrefs.GetInt ("Quest_Idol_N_24", 0);
		if(Com3Group == 0 && Get_Count_q_8 == 1 && Get_Count_q_12 == 1 && Get_Count_q_14 == 1 && Get_Count_q_24 == 1)
		{
		PlayerPrefs.SetInt ("Quest_Rq", 1);
		}
		int Com4Group = PlayerPrefs.GetInt ("Complete_4_i", 0);
		int Get_Count_q_19 = PlayerPrefs.GetInt ("Quest_Idol_N_19", 0);
		// The last collection needs only indices 3 and 19, with 3 shared with the first
		// collection.
		if(Com4Group == 0 && Get_Count_q_3 == 1 && Get_Count_q_19 == 1)
		{
		PlayerPrefs.SetInt ("Quest_Rq", 1);
		}
	}
	/// <summary>
	/// Merges a duplicate pull into the stored character by adding one more copy of its base stats.
	/// The stored values must be integer strings (fan may be a float string); a missing or
	/// non-numeric value makes the parse throw. Example: stored sing "120" with base 40 becomes
	/// "160".
	/// </summary>
	public void PlusSameData()
	{
		string char_sing = PlayerPrefs.GetString ("Char_N_" + Result_Numbers_i + "_sing");
		string char_dance = PlayerPrefs.GetString ("Char_N_" + Result_Numbers_i + "_dance");
		string char_variety = PlayerPrefs.GetString ("Char_N_" + Result_Numbers_i + "_variety");
		string char_act = PlayerPrefs.GetString ("Char_N_" + Result_Numbers_i + "_act");
		string char_write = PlayerPrefs.GetString ("Char_N_" + Result_Numbers_i + "_write");
		string char_comp = PlayerPrefs.GetString ("Char_N_" + Result_Numbers_i + "_comp");
		string char_fan = PlayerPrefs.GetString ("Char_N_" + Result_Numbers_i + "_fan");

		long _sing_str = long.Parse(char_sing);
		long _dance_str = long.Parse (char_dance);
		long _variety_str = long.Parse(char_variety);
		long _act_str = long.Parse(char_act);
		long _write_str = long.Parse(char_write);
		long _comp_str = long.Parse(char_comp);
		fan_f = float.Parse(char_fan);
		long _fan_str = (long)fan_f;
		// Runs before the new totals are written, so OwnRank reflects the fan count as it stood
		// before this duplicate's bonus.
		CalculRank();
		PlayerPrefs.SetString ("Char_N_" + Result_Numbers_i + "_sing", (_sing_str+MainPlayerprefs.BCD_sing[Result_Numbers_i]).ToString());
		PlayerPrefs.SetString ("Char_N_" + Result_Numbers_i + "_dance", (_dance_str+MainPlayerprefs.BCD_dance[Result_Numbers_i]).ToString());
		PlayerPrefs.SetString ("Char_N_" + Result_Numbers_i + "_variety", (_variety_str+MainPlayerprefs.BCD_variety[Result_Numbers_i]).ToString());
		PlayerPrefs.SetString ("Char_N_" + Result_Numbers_i + "_act", (_act_str+MainPlayerprefs.BCD_act[Result_Numbers_i]).ToString());
		PlayerPrefs.SetString ("Char_N_" + Result_Numbers_i + "_write", (_write_str+MainPlayerprefs.BCD_write[Result_Numbers_i]).ToString());
		PlayerPrefs.SetString ("Char_N_" + Result_Numbers_i + "_comp", (_comp_str+MainPlayerprefs.BCD_comp[Result_Numbers_i]).ToString());
		PlayerPrefs.SetString ("Char_N_" + Result_Numbers_i + "_fan", (_fan_str+MainPlayerprefs.BCD_fan[Result_Numbers_i]).ToString());
		// Counts only repeats of the character most recently added as new, not duplicates in
		// general.
		if(Topic_SameIdol == Result_Numbers_i)
		{
			HowManySame++;
		}
		if (casting_controll._10continu == 1)
		{
			if (casting_controll.casting_N < 6)
			{
				Tuto_ResultCard_trainee.New_I [casting_controll.ContinuousN] = 1;
			}
		}
	}
	/// <summary>
	/// Maps the fan count to a rank string with minus/plain/plus steps per letter. Example: 7,500
	/// is in 5,000–10,000, giving "D"; 1,200,000,000 gives "SS+". The count is a long, so values
	/// above int range still map (P bands). A negative count matches no band and leaves OwnRank
	/// unchanged.
	/// </summary>
	public void CalculRank()
	{
		long _newFan_int = (long)fan_f;
		if(_newFan_int < 1000)
		{
			if(_newFan_int >= 0 && _newFan_int < 100)
			{
				resultcard_trainee.OwnRank = "F-";
			}
			if(_newFan_int >= 100 && _newFan_int < 500)
			{
				resultcard_trainee.OwnRank = "F";
			}
			if(_newFan_int >= 500 && _newFan_int < 1000)
			{
				resultcard_trainee.OwnRank = "F+";
			}
		}
		if(_newFan_int >= 1000 && _newFan_int < 30000)
		{
			if(_newFan_int >= 1000 && _newFan_int < 5000)
			{
				resultcard_trainee.OwnRank = "D-";
			}
			if(_newFan_int >= 5000 && _newFan_int < 10000)
			{
				resultcard_trainee.OwnRank = "D";
			}
			if(_newFan_int >= 10000 && _newFan_int < 30000)
			{
				resultcard_trainee.OwnRank = "D+";
			}
		}
		if(_newFan_int >= 30000 && _newFan_int < 200000)
		{
			if(_newFan_int >= 30000 && _newFan_int < 50000)
			{
				resultcard_trainee.OwnRank = "C-";
			}
			if(_newFan_int >= 50000 && _newFan_int < 100000)
			{
				resultcard_trainee.OwnRank = "C";
			}
			if(_newFan_int >= 100000 && _newFan_int < 200000)
			{
				resultcard_trainee.OwnRank = "C+";
			}
		}
		if(_newFan_int >= 200000 && _newFan_int < 3000000)
		{
			if(_newFan_int >= 200000 && _newFan_int < 500000)
			{
				resultcard_trainee.OwnRank = "B-";
			}
			if(_newFan_int >= 500000 && _newFan_int < 1000000)
			{
				resultcard_trainee.OwnRank = "B";
			}
			if(_newFan_int >= 1000000 && _newFan_int < 3000000)
			{
				resultcard_trainee.OwnRank = "B+";
			}
		}
		if(_newFan_int >= 3000000 && _newFan_int < 20000000)
		{
			if(_newFan_int >= 3000000 && _newFan_int < 5000000)
			{
				resultcard_trainee.OwnRank = "A-";
			}
			if(_newFan_int >= 5000000 && _newFan_int < 10000000)
			{
				resultcard_trainee.OwnRank = "A";
			}
			if(_newFan_int >= 10000000 && _newFan_int < 20000000)
			{
				resultcard_trainee.OwnRank = "A+";
			}
		}
		if(_newFan_int >= 20000000 && _newFan_int < 200000000)
		{
			if(_newFan_int >= 20000000 && _newFan_int < 50000000)
			{
				resultcard_trainee.OwnRank = "S-";
			}
			if(_newFan_int >= 50000000 && _newFan_int < 100000000)
			{
				resultcard_trainee.OwnRank = "S";
			}
			if(_newFan_int >= 100000000 && _newFan_int < 200000000)
			{
				resultcard_trainee.OwnRank = "S+";
			}
		}
		if(_newFan_int >= 200000000 && _newFan_int < 2000000000)
		{
			if(_newFan_int >= 200000000 && _newFan_int < 500000000)
			{
				resultcard_trainee.OwnRank = "SS-";
			}
			if(_newFan_int >= 500000000 && _newFan_int < 1000000000)
			{
				resultcard_trainee.OwnRank = "SS";
			}
			if(_newFan_int >= 1000000000 && _newFan_int < 2000000000)
			{
				resultcard_trainee.OwnRank = "SS+";
			}
		}
		if(_newFan_int >= 2000000000)
		{
			if(_newFan_int >= 2000000000 && _newFan_int < 5000000000)
			{
				resultcard_trainee.OwnRank = "P-";
			}
			if(_newFan_int >= 5000000000 && _newFan_int < 10000000000)
			{
				resultcard_trainee.OwnRank = "P";
			}
			if(_newFan_int >= 10000000000)
			{
				resultcard_trainee.OwnRank = "P+";
			}
		}
	}
	/// <summary>
	/// SS showcase state: SSNumber is the displayed SS index (140–145), persisted in PlayerPrefs so
	/// the same character survives restarts.
	/// </summary>
	public static int SSNumber;
	GameObject CastingWIn;GameObject CastingWIn_r;
	public int Change_SS_N;
	bool sameSS;
	int a;
	/// <summary>
	/// The first call ever (Change_SS_N 0) rolls and saves an SS index and sets the flag; later
	/// calls only reload it. Either way the display is refreshed.
	/// </summary>
	public void Casting_SS()
	{
		Change_SS_N = PlayerPrefs.GetInt ("Change_SS_N");
		if (Change_SS_N == 0)
		{
			SSNumber = UnityEngine.Random.Range (140, 146);
			PlayerPrefs.SetInt ("SSNumber", SSNumber);
			PlayerPrefs.SetInt ("Change_SS_N", 1);
		}
		SSNumber = PlayerPrefs.GetInt ("SSNumber");
		CheckHairCloID ();
	}
	/// <summary>
	/// Rerolls until the result differs from the current SS index; with six candidates each try
	/// succeeds with probability 5/6. The new index is saved before the display refresh.
	/// </summary>
	public void Btn_ChangeNewSS()
	{
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		sameSS = false;
		SSNumber = PlayerPrefs.GetInt ("SSNumber");
		while (sameSS == false)
		{
			a = UnityEngine.Random.Range (140, 146);
			if(a == SSNumber)
			{
				sameSS = false;
			}
			if(a != SSNumber)
			{
				SSNumber = a;
				sameSS = true;
			}
		}
		PlayerPrefs.SetInt ("SSNumber", SSNumber);
		SSNumber = PlayerPrefs.GetInt ("SSNumber");
		CheckHairCloID ();
	}
	/// <summary>
	/// Outside the tutorial, sets up a purchase confirmation (type 5, currency flag 1, amount 1000)
	/// and opens it under Main_panel. SetParent keeps world position by default, so local position
	/// and scale are copied back from the prefab.
	/// </summary>
	public void ChangeNewSS()
	{
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		if(Tutorial_controll.Tutorial_N != 0)
		{
			BuyOrNot_controll.BuyOrNot_N = 5;
			BuyOrNot_controll.MonOrGem_i = 1;
			BuyOrNot_controll.Amount_alone = 1000;
			GameObject _child;
			GameObject _child2;_child2 = (GameObject)Resources.Load ("Prefab/BUYORNOT");
			_child = (GameObject)Instantiate (Resources.Load ("Prefab/BUYORNOT"));
			_child.transform.SetParent (GameObject.Find ("Main_panel").transform);
			_child.transform.localPosition = _child2.transform.localPosition;
			_child.transform.localScale = _child2.transform.localScale;
		}
	}
	/// <summary>
	/// Three figure sets: the unsuffixed set shows the SS showcase animation (and the A preview at
	/// start), set 1 previews an S character and set 2 an SS character.
	/// </summary>
	string BasicHairID;
	string BasicCloID;
	public Image Head;
	public Image Clo;
	public Image Leg1;
	public Image Leg2;
	public Text Name;
	public GameObject Trainee_obj;

	string BasicHairID1;
	string BasicCloID1;
	public Image Head1;
	public Image Clo1;
	public Image Leg11;
	public Image Leg21;

	string BasicHairID2;
	string BasicCloID2;
	public Image Head2;
	public Image Clo2;
	public Image Leg12;
	public Image Leg22;
	/// <summary>
	/// Cancels every pending animation step before restarting at step 0; otherwise the old and new
	/// Invoke chains would both run and alternate frames. The name is chosen by the language code
	/// string "1"–"9"; any other value leaves the text unchanged.
	/// </summary>
	public void CheckHairCloID()
	{
		BasicHairID = MainPlayerprefs.BCD_Basic_Hair[SSNumber];
		BasicCloID = MainPlayerprefs.BCD_Basic_Clo[SSNumber];
		CancelInvoke ("SetTraineeImg_0");
		CancelInvoke ("SetTraineeImg_1");
		CancelInvoke ("SetTraineeImg_2");
		CancelInvoke ("SetTraineeImg_3");
		SetTraineeImg_0 ();
		if(setting_controll.lang_int == "1")
		{
			Name.text = MainPlayerprefs.BCD_name_kr_str[SSNumber];
		}
		if(setting_controll.lang_int == "2")
		{
			Name.text = MainPlayerprefs.BCD_name_eng_str[SSNumber];
		}
		if(setting_controll.lang_int == "3")
		{
			Name.text = MainPlayerprefs.BCD_name_port_str[SSNumber];
		}
		if(setting_controll.lang_int == "4")
		{
			Name.text = MainPlayerprefs.BCD_name_jp_str[SSNumber];
		}
		if(setting_controll.lang_int == "5")
		{
			Name.text = MainPlayerprefs.BCD_name_ch_str[SSNumber];
		}
		if(setting_controll.lang_int == "6")
		{
			Name.text = MainPlayerprefs.BCD_name_ch_b_str[SSNumber];
		}
		if(setting_controll.lang_int == "7")
		{
			Name.text = MainPlayerprefs.BCD_name_tl_str[SSNumber];
		}
		if(setting_controll.lang_int == "8")
		{
			Name.text = MainPlayerprefs.BCD_name_ind_str[SSNumber];
		}
		if(setting_controll.lang_int == "9")
		{
			Name.text = MainPlayerprefs.BCD_name_esp_str[SSNumber];
		}
	}
	/// <summary>
	/// Picks one random A, S and SS index and shows each in its figure set in the front pose: hair
	/// "_b", top "_a", legs "_d".
	/// </summary>
	public void SetRandomIdol_Img()
	{
		int _aNumber = UnityEngine.Random.Range (110, 130);
		int _sNumber = UnityEngine.Random.Range (130, 140);
		int _ssNumber = UnityEngine.Random.Range (140, 146);
		BasicHairID = MainPlayerprefs.BCD_Basic_Hair [_aNumber];
		BasicCloID = MainPlayerprefs.BCD_Basic_Clo [_aNumber];
		BasicHairID1 = MainPlayerprefs.BCD_Basic_Hair [_sNumber];
		BasicCloID1 = MainPlayerprefs.BCD_Basic_Clo [_sNumber];
		BasicHairID2 = MainPlayerprefs.BCD_Basic_Hair [_ssNumber];
		BasicCloID2 = MainPlayerprefs.BCD_Basic_Clo [_ssNumber];

		Head.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + BasicHairID + "_b");
		Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_a");
		Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
		Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");

		Head1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + BasicHairID1 + "_b");
		Clo1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID1 + "_a");
		Leg11.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID1 + "_d");
		Leg21.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID1 + "_d");

		Head2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + BasicHairID2 + "_b");
		Clo2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID2 + "_a");
		Leg12.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID2 + "_d");
		Leg22.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID2 + "_d");
	}
	/// <summary>
	/// Four-step pose loop, each step scheduling the next after one second and step 3 scheduling
	/// step 0, so it runs until CancelInvoke. Sprite suffixes: front (hair b, top a), right (hair
	/// a, top b), front (hair d, top c), left (hair c, top b); legs always "_d".
	/// </summary>
	public void SetTraineeImg_0()
	{
		Trainee_obj.GetComponent<Animator> ().Play ("SS_Front");
		Head.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + BasicHairID + "_b");
		Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_a");
		Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
		Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
		Invoke ("SetTraineeImg_1", 1);
	}
	public void SetTraineeImg_1()
	{
		Trainee_obj.GetComponent<Animator> ().Play ("SS_Right");
		Head.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + BasicHairID + "_a");
		Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_b");
		Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
		Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
		Invoke ("SetTraineeImg_2", 1);
	}
	public void SetTraineeImg_2()
	{
		Trainee_obj.GetComponent<Animator> ().Play ("SS_Front");
		Head.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + BasicHairID + "_d");
		Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_c");
		Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
		Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
		Invoke ("SetTraineeImg_3", 1);
	}
	public void SetTraineeImg_3()
	{
		Trainee_obj.GetComponent<Animator> ().Play ("SS_Left");
		Head.sprite = Resources.Load<Sprite> ("Character/Trains/Train_hair/" + BasicHairID + "_c");
		Clo.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_b");
		Leg1.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
		Leg2.sprite = Resources.Load<Sprite> ("Character/Trains/Train_clo/" + BasicCloID + "_d");
		Invoke ("SetTraineeImg_0", 1);
	}
	/// <summary>
	/// Opens the casting-in-progress window under Main_panel; the instance and its prefab are kept
	/// in Main_controll's static fields.
	/// </summary>
	public void get_casting_window()
	{
		Main_controll._child2 = (GameObject)Resources.Load ("Prefab/CASTING_ING");
		Main_controll._child =  (GameObject)Instantiate (Resources.Load("Prefab/CASTING_ING"));
		Main_controll._child.transform.SetParent (GameObject.Find ("Main_panel").transform);
		Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
	}
	/// <summary>
	/// Premium pull for 10000 money. Outside the tutorial it needs a trainee count below the cap
	/// and enough money. Rank bands are ss 10%, s 40% and a 50%. At the cap the casting-blocked
	/// message shows; a count above the cap matches neither branch and does nothing.
	/// </summary>
	public void Btn_SS()
	{
		manage_Trainee.TraineeMaxint = PlayerPrefs.GetInt("TraineeMaxint",30);
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		window.SetActive (false);
		if (Tutorial_controll.Tutorial_N != 0)
		{
			if (manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint)
			{
				if (Money_controll.alone < 10000)
				{
					cashshop_controll.notifi_1 ();
				}
				else
				{
					// A casting_N of 7 is not below 6, so ResultIdolAdd and PlusSameData skip
					// their ten-pull New_I writes for this pull.
					casting_controll.casting_N = 7;
					Probability_i = UnityEngine.Random.Range(0f, 100f);

					if(Probability_i >= 0f && Probability_i < 10f)
					{
						Result_Numbers_i = UnityEngine.Random.Range(140, 146);
						Result_Rank = "ss";
						if (Result_Numbers_i >= 143)
						{
							Result_Sex = "f";
						}
						else
						{
							Result_Sex = "m";
						}
					}
					if (Probability_i >= 10f && Probability_i < 50f)
					{
						Result_Numbers_i = UnityEngine.Random.Range (130, 140);
						Result_Rank = "s";
						if (Result_Numbers_i >= 135)
						{
							Result_Sex = "f";
						}
						else
						{
							Result_Sex = "m";
						}
					}
					if (Probability_i >= 50f && Probability_i < 100f)
					{
						Result_Numbers_i = UnityEngine.Random.Range (110, 130);
						Result_Rank = "a";
						if (Result_Numbers_i >= 120)
						{
							Result_Sex = "f";
						}
						else
						{
							Result_Sex = "m";
						}
					}
					// The pull is recorded and the result card opened before the cost is deducted
					// and the money display refreshed.
					CheckResult ();
						SetResultCard ();

					Money_controll.alone -= 10000;
					Money_controll.G_controll ();
				}
			}
			else if (manage_Trainee.NumofTrainees == manage_Trainee.TraineeMaxint)
			{
				GetComponent<casting_controll>().CannotCasting();
			}
		}
	}
	/// <summary>
	/// Instantiates the trainee result card under Main_panel, storing it in Main_controll's shared
	/// child fields like the other popups.
	/// </summary>
	public void SetResultCard()
	{
		Main_controll._child2 = (GameObject)Resources.Load ("Prefab/ResultCard_trainee");
		Main_controll._child =  (GameObject)Instantiate (Resources.Load("Prefab/ResultCard_trainee"));
		Main_controll._child.transform.SetParent (GameObject.Find ("Main_panel").transform);
		Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
	}
	/// <summary>
	/// Opens the casting info window; the instance and its prefab reference are kept in this
	/// component's own fields.
	/// </summary>
	public void Btn_SS_ShowInfo()
	{
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();
		CastingWIn_r = (GameObject)Resources.Load ("Prefab/Casting_window");
		CastingWIn = (GameObject)Instantiate (Resources.Load ("Prefab/Casting_window"));
		CastingWIn.transform.SetParent (GameObject.Find ("Main_panel").transform);
		CastingWIn.transform.localPosition = CastingWIn_r.transform.localPosition;
		CastingWIn.transform.localScale = CastingWIn_r.transform.localScale;
	}
}
