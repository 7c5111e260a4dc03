/*
 * Applies the outcome of accepting an event: it plays the yes-button sound, calls Result, and then
 * branches on Event_N. Each branch changes stats saved in PlayerPrefs, either for the one idol
 * keyed by EventNumber_st or for each of the first NumofIdols entries of
 * setIdolsinOffice.Idol_Numbers. It then fills talk and content text fields with rows from
 * text_controll.data, chosen by setting_controll.lang_int. Fan counts are stored as strings: they
 * are multiplied in float, truncated to long and capped at 900000000000000000. Passion and HP are
 * stored as floats, and steps that add or subtract passion clamp it at 100 or 0. Event_N,
 * EventNumber_st, EventIdol_Name, GroupName and NumofIdols are read as they stand, so they must be
 * set before the call.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Event : MonoBehaviour
{
/// <summary>
/// Each Event_N value from 0 to 95 matches exactly one of the independent if blocks below, so one
/// call applies one outcome. Any other value runs only the two calls at the top. Inside a block,
/// stored values are written before text fields are filled. A text field that a block does not
/// assign keeps whatever it held when the method started.
/// </summary>
public void event_Yes_Result()
    {

        // These two calls run first and for every Event_N, including values that match no block,
        // so they run before any stat change made below.
        Yes_Btn_Sound();
		Result();
        // Events 0 to 2 share one outcome: passion is set to 10 outright, not raised by 10. An
        // idol at 40 drops to 10 and one at 3 rises to 10.
        if (Event_N == 0 || Event_N == 1 || Event_N == 2)
        {
           PlayerPrefs.SetFloat("Me_Idol_Passion_" + EventNumber_st, (10));
           // Text lookup is data[row][lang_int]. The row picks the message and
           // setting_controll.lang_int picks the column, so both indexes must be in range for the
           // table or this line throws after the passion write above has already been saved.
           Idol_talk_t.text = string.Format("{0}", text_controll.data[856][setting_controll.lang_int]);
           // Wrapping a single value in string.Format with "{0}" only turns it into a string. The
           // outer format joins the idol name and row 855 with no separator between them, so any
           // spacing must come from the row text itself.
           Content_t.text = string.Format("{0}{1}", EventIdol_Name , string.Format("{0}", text_controll.data[855][setting_controll.lang_int]));
        }
        // Same absolute passion write of 10 as events 0 to 2. Only the idol's spoken line differs,
        // row 857 instead of 856, and the content text is identical.
        if (Event_N == 3)
        {
          PlayerPrefs.SetFloat("Me_Idol_Passion_" + EventNumber_st, (10));
          Idol_talk_t.text = string.Format("{0}", text_controll.data[857][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1}", EventIdol_Name , string.Format("{0}", text_controll.data[855][setting_controll.lang_int]));
        }
        // Single-idol fan gain of 5%, keyed by EventNumber_st. The stored string is parsed as
        // float, multiplied, and truncated toward zero by the long cast. For example "999" gives
        // 1048.95, which is stored as 1048, so fractional fans are always dropped rather than
        // rounded.
        if (Event_N == 4)
        {
          // Fan counts are kept as strings under Char_N_<id>_fan. A stored value that float.Parse
          // cannot read throws here, and that ends the method before any text field for this event
          // is set.
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          // The product is computed in float, which cannot represent every integer above 16777216.
          // For large counts the low digits of the stored result can therefore differ from an
          // exact 5% increase.
          long Fan = (long)(float.Parse(charaFan) * 1.05f);
          // Results above 900000000000000000 are written as that exact string, so the stored count
          // never exceeds this ceiling. For example, 880000000000000000 times 1.05 is about
          // 924000000000000000 and is stored as 900000000000000000.
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            // In the normal case, the truncated long is written back with ToString and replaces
            // the old string for this idol only.
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }

          string charaSing = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_sing");
          string charaDance = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_dance");
          string charaVari = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_variety");
          string charaAct = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_act");
          string charaWri = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_write");
          string charaComp = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_comp");

          // The +5% shown to the player is typed into the format string, not derived from the
          // 1.05f factor above. Changing the factor alone leaves the displayed figure unchanged,
          // so both must be edited together.
          Idol_talk_t.text = string.Format("{0}", text_controll.data[858][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +5%\n\n{2}", EventIdol_Name , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[861][setting_controll.lang_int]));
          // tears is indexed by EventType, not by Event_N. EventType must be a valid index into
          // tears, or this line throws after the fan count has already been saved.
          tears[EventType].SetActive(true);
        }
        // Same +5% fan rule and tears object as event 4. Only the idol line (859) and the closing
        // row (862) differ.
        if (Event_N == 5)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.05f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }

          Idol_talk_t.text = string.Format("{0}", text_controll.data[859][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +5%\n\n{2}", EventIdol_Name , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[862][setting_controll.lang_int]));
          tears[EventType].SetActive(true);
        }
        // Group outcome: every idol among the first NumofIdols entries of Idol_Numbers gains 3%
        // fans and loses 1 passion. Idol_Numbers must hold at least NumofIdols entries. If one
        // idol's stored fan string fails to parse, the loop stops partway, leaving earlier idols
        // updated and later ones untouched.
        if (Event_N == 6)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];

				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				// Example: "50" times 1.03f gives 51.5, which the cast stores as 51. Each idol's
				// keys are built from its own number, so every idol is scaled from its own count.
				long Fan = (long)(float.Parse(charaFan) * 1.03f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}

				// PlayerPrefs.GetFloat returns 0 for a missing key, so an idol with no stored
				// passion reads as 0 and stays at 0. The floor check sends 5 to 4, 0.6 to 0, and 1
				// to 0, because 1 - 1 <= 0 takes the floor branch.
				float Idol_Passion = PlayerPrefs.GetFloat("Me_Idol_Passion_" + Idol_Num);
				if (Idol_Passion -1 <= 0)
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num, 0);
				}
				else
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num, (Idol_Passion -1));
				}
			}
            // GroupName takes the place of the single idol's name. The two lines mirror the two
            // changes made in the loop, fans +3% and passion -1, as literal text.
            Content_t.text = string.Format("{0}{1} : +3%\n{2}{3} : -1\n\n{4}",  GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), GroupName, string.Format("{0}", text_controll.data[863][setting_controll.lang_int]), string.Format("{0}", text_controll.data[862][setting_controll.lang_int]));
            tears[EventType].SetActive(true);
        }
        // All office idols gain 1% fans. This outcome writes Content_t_3 and Group_talk_t instead
        // of Content_t, as events 20, 30, 38 and 42 also do, so its result shows in a different
        // pair of fields.
        if (Event_N == 7)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];

				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				// At a factor of 1.01 small counts do not move. For example 99 times 1.01 is
				// 99.99, which truncates back to 99, so any count below 100 is stored unchanged.
				long Fan = (long)(float.Parse(charaFan) * 1.01f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
			}
            Content_t_3.text = string.Format("{0}{1} : +1%\n{2}",  GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[862][setting_controll.lang_int]));
          Group_talk_t.text = string.Format("{0}", text_controll.data[1088][setting_controll.lang_int]);
        }
        // Single-idol +3% fan gain with no talk line set. Only Content_t changes, closing with row
        // 864.
        if (Event_N == 8)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.03f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }

          Content_t.text = string.Format("{0}{1} : +3%\n{2}", EventIdol_Name , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[864][setting_controll.lang_int]));
        }
        // This is the only single-idol outcome with a 2% factor: "1000" becomes 1020. The text
        // states +2% literally, so it must be kept in step with the factor.
        if (Event_N == 9)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.02f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }

          Content_t.text = string.Format("{0}{1} : +2%\n{2}", EventIdol_Name , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[865][setting_controll.lang_int]));
        }
        // Single-idol fans +3% and passion -1 with a floor of 0, the same passion rule as the
        // per-idol step in event 6. The content text names the idol twice, once for each change.
        if (Event_N == 10)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)((float.Parse(charaFan) * 1.03f));
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }
          float Idol_Passion = PlayerPrefs.GetFloat("Me_Idol_Passion_" + EventNumber_st);
          if (Idol_Passion -1 <= 0)
          {
            PlayerPrefs.SetFloat("Me_Idol_Passion_" + EventNumber_st, 0);
          }
          else
          {
            PlayerPrefs.SetFloat("Me_Idol_Passion_" + EventNumber_st, (Idol_Passion -1));
          }

          Content_t.text = string.Format("{0}{1} : +3%\n{2}{3} : -1\n{4}",  EventIdol_Name, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), EventIdol_Name, string.Format("{0}", text_controll.data[863][setting_controll.lang_int]), string.Format("{0}", text_controll.data[866][setting_controll.lang_int]));
        }
        // Events 11, 12 and 16 to 19 run the same single-idol +3% step with the same content text
        // ending in row 862. None of them assigns a talk field in this method.
        if (Event_N == 11)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.03f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }

          Content_t.text = string.Format("{0}{1} : +3%\n{2}", EventIdol_Name , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[862][setting_controll.lang_int]));
        }
        if (Event_N == 12)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.03f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }

          Content_t.text = string.Format("{0}{1} : +3%\n{2}", EventIdol_Name , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[862][setting_controll.lang_int]));
        }
        // Passion-only group outcome: no fan key is read here, so an unreadable fan string cannot
        // stop this loop. The content text reports the change as -3% with closing row 867.
        if (Event_N == 13)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];

				float Idol_Passion = PlayerPrefs.GetFloat("Me_Idol_Passion_" + Idol_Num);
				if (Idol_Passion * 0.95f <= 0)
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num, 0);
				}
				else
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num, (Idol_Passion * 0.97f));
				}
			}
          Content_t.text = string.Format("{0}{1} : -3%\n{2}",  GroupName, string.Format("{0}", text_controll.data[863][setting_controll.lang_int]), string.Format("{0}", text_controll.data[867][setting_controll.lang_int]));
        }
        // Text-only outcome: no stored value changes. Only Manager_talk_t and Content_t are
        // written.
        if (Event_N == 14)
        {
          Manager_talk_t.text = string.Format("{0}", text_controll.data[869][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}", text_controll.data[868][setting_controll.lang_int]);
        }
        // The stored act skill decides between two outcomes. System.Convert.ToInt64 needs an
        // integer string, so a stored value such as "150.5" throws here, before any fan change. At
        // "200000" or more, fans rise 10% ("1000" becomes 1100) and BGM_Good plays. Below that,
        // for example "199999", fans rise 3%, tears shows and BGM_Bad plays.
        if (Event_N == 15)
        {
          string charaAct = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_act");
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          if (System.Convert.ToInt64(charaAct) >= 200000)
          {
            long Fan = (long)(float.Parse(charaFan) * 1.1f);
            if (Fan > 900000000000000000)
            {
              PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
            }
            else if (Fan < -10000)
            {
              PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
            }
            else
            {
              PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
            }
            Idol_talk_t.text = string.Format("{0}", text_controll.data[870][setting_controll.lang_int]);
            Content_t.text = string.Format("{0}{1} : +10%", EventIdol_Name, string.Format("{0}", text_controll.data[873][setting_controll.lang_int]));
            // The music call comes after the fan write and the text updates. A parse failure
            // earlier in this branch therefore plays neither track.
            BGM_Good();
          }
          else
          {
            long Fan = (long)(float.Parse(charaFan) * 1.03f);
            if (Fan > 900000000000000000)
            {
              PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
            }
            else if (Fan < -10000)
            {
              PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
            }
            else
            {
              PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
            }
            Idol_talk_t.text = string.Format("{0}", text_controll.data[871][setting_controll.lang_int]);
            Content_t.text = string.Format("{0}{1} : +3%\n{2}", EventIdol_Name, string.Format("{0}", text_controll.data[874][setting_controll.lang_int]), string.Format("{0}", text_controll.data[875][setting_controll.lang_int]));
            // Only the lower-skill path activates tears; the 200000-and-above path leaves it as it
            // was.
            tears[EventType].SetActive(true);
            BGM_Bad();
          }
        }
        if (Event_N == 16)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.03f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }

          Content_t.text = string.Format("{0}{1} : +3%\n{2}", EventIdol_Name , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[862][setting_controll.lang_int]));
        }
        if (Event_N == 17)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.03f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }

          Content_t.text = string.Format("{0}{1} : +3%\n{2}", EventIdol_Name , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[862][setting_controll.lang_int]));
        }
        if (Event_N == 18)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.03f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }

          Content_t.text = string.Format("{0}{1} : +3%\n{2}", EventIdol_Name , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[862][setting_controll.lang_int]));
        }
        if (Event_N == 19)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.03f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }

          Content_t.text = string.Format("{0}{1} : +3%\n{2}", EventIdol_Name , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[862][setting_controll.lang_int]));
        }
        // Group +3% outcome whose lines go to Group_talk_t and Content_t_3 rather than Content_t,
        // with closing row 876.
        if (Event_N == 20)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				long Fan = (long)(float.Parse(charaFan) * 1.03f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
			}
            Group_talk_t.text = string.Format("{0}", text_controll.data[872][setting_controll.lang_int]);
            Content_t_3.text = string.Format("{0}{1} : +3%\n{2}",  GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[876][setting_controll.lang_int]));
        }
        if (Event_N == 21)
        {
          // tears is activated before the loop, so it is shown even if an idol's fan parse stops
          // the loop partway.
          tears[EventType].SetActive(true);
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				// This factor is the double literal 1.03, not 1.03f, so the parsed float is
				// widened and the product is computed in double before the long cast.
				long Fan = (long)(float.Parse(charaFan) * 1.03);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
			}
          Content_t.text = string.Format("{0}{1} : +3%\n{2}",  GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[862][setting_controll.lang_int]));
        }
        if (Event_N == 22)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				long Fan = (long)(float.Parse(charaFan) * 1.03f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
			}
          
          Manager_talk_t.text = string.Format("{0}", text_controll.data[878][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +3%", GroupName , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]));
        }
        // Same group fan gain as event 22, but the spoken line goes to Idol_talk_t (row 879) and
        // the content text again has no closing row.
        if (Event_N == 23)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				long Fan = (long)(float.Parse(charaFan) * 1.03f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
			}
			
          Idol_talk_t.text = string.Format("{0}", text_controll.data[879][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +3%",  GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]));
        }
        // Shared group outcome: each idol gains 3% fans and 1 passion, capped at 100. Passion 98
        // becomes 99, 99.5 becomes 100, and a stored 120 is pulled down to 100. The talk field
        // then depends on the event, while Content_t is common to all three.
        if (Event_N == 24 || Event_N == 25 || Event_N == 27)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				long Fan = (long)(float.Parse(charaFan) * 1.03f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
				float Idol_Passion = PlayerPrefs.GetFloat("Me_Idol_Passion_" + Idol_Num);
				if (Idol_Passion + 1 >= 100)
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num,100);
				}
				else
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num, (Idol_Passion + 1));
				}
          }
          // Events 24 and 25 speak through Idol_talk_t. Event 27 uses Group_talk_t with row 880,
          // so the idol field keeps its earlier text in that case.
          if(Event_N == 24 || Event_N == 25 )
          	{Idol_talk_t.text = string.Format("{0}", text_controll.data[879][setting_controll.lang_int]);}
          if(Event_N == 27)
          	{Group_talk_t.text = string.Format("{0}", text_controll.data[880][setting_controll.lang_int]);}
          Content_t.text = string.Format("{0}{1} : +3%\n{2}{3} : +1",  GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), GroupName, string.Format("{0}", text_controll.data[889][setting_controll.lang_int]));
        }
        if (Event_N == 26)
        {
          // The event_26 flag is written before the fan loop, so it is saved even if a later fan
          // parse throws partway through.
          PlayerPrefs.SetInt("event_26", 1);
		  int Event26 = PlayerPrefs.GetInt("event_26", 0);
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				// Group fan gain of 1% with no passion change. As with every 1% step, counts below
				// 100 stay the same.
				long Fan = (long)(float.Parse(charaFan) * 1.01f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
			}
          Manager_talk_t.text = string.Format("{0}", text_controll.data[888][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +1%",  GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]));
        }
        // Single-idol fans +1% and passion +1, capped at 100. The content text names the idol once
        // for each change.
        if (Event_N == 28)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.01f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }
          float Idol_Passion = PlayerPrefs.GetFloat("Me_Idol_Passion_" + EventNumber_st);
          if (Idol_Passion + 1 >= 100)
          {
            PlayerPrefs.SetFloat("Me_Idol_Passion_" + EventNumber_st, 100);
          }
          else
          {
            PlayerPrefs.SetFloat("Me_Idol_Passion_" + EventNumber_st, (Idol_Passion + 1));

          }
          Idol_talk_t.text = string.Format("{0}", text_controll.data[880][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +1%\n{2}{3} : +1", EventIdol_Name, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), EventIdol_Name, string.Format("{0}", text_controll.data[889][setting_controll.lang_int]));
        }
        // Passion drops by 5 for each office idol, with a floor of 0: 12 becomes 7 and 4 becomes
        // 0. HP is also scaled in the same pass.
        if (Event_N == 29)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];

				float Idol_Passion = PlayerPrefs.GetFloat("Me_Idol_Passion_" + Idol_Num);
				if (Idol_Passion - 5 <= 0)
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num, 0);
				}
				else
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num, (Idol_Passion - 5));
				}

				float Idol_HP = PlayerPrefs.GetFloat("Me_Idol_HP_" + Idol_Num);
				if (Idol_HP * 0.7f <= 0)
				{
					PlayerPrefs.SetFloat("Me_Idol_HP_" + Idol_Num, 0);
				}
				else
				{
					PlayerPrefs.SetFloat("Me_Idol_HP_" + Idol_Num, (Idol_HP * 0.97f));
				}
			}
          Manager_talk_t.text = string.Format("{0}", text_controll.data[881][setting_controll.lang_int]);
          // The -5 and -3% shown here are literal text in the format string, not values computed
          // from the loop.
          Content_t.text = string.Format("{0}{1} : -5\n{2}{3} : -3%",  GroupName, string.Format("{0}", text_controll.data[863][setting_controll.lang_int]),  GroupName, string.Format("{0}", text_controll.data[890][setting_controll.lang_int]));
        }
        // Group +1% outcome shown through Group_talk_t and Content_t_3, closing with row 905.
        if (Event_N == 30)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				long Fan = (long)(float.Parse(charaFan) * 1.01f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
			}
          Group_talk_t.text = string.Format("{0}", text_controll.data[882][setting_controll.lang_int]);
          Content_t_3.text = string.Format("{0}{1} : +1%\n{2}",  GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[905][setting_controll.lang_int]));
        }
        // Same two changes as event 28, passion +1 capped at 100, but with fans rising 3% instead
        // of 1%.
        if (Event_N == 31)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.03f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }
          float Idol_Passion = PlayerPrefs.GetFloat("Me_Idol_Passion_" + EventNumber_st);
          if (Idol_Passion + 1 >= 100)
          {
            PlayerPrefs.SetFloat("Me_Idol_Passion_" + EventNumber_st, 100);
          }
          else
          {
            PlayerPrefs.SetFloat("Me_Idol_Passion_" + EventNumber_st, (Idol_Passion + 1));

          }
          Idol_talk_t.text = string.Format("{0}", text_controll.data[880][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +3%\n{2}{3} : +1", EventIdol_Name, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), EventIdol_Name, string.Format("{0}", text_controll.data[889][setting_controll.lang_int]));
        }
        // Single-idol +3% fans only. The closing row 870 is the same row event 15 uses as its
        // higher-skill idol line.
        if (Event_N == 32)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.03f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }
          Idol_talk_t.text = string.Format("{0}", text_controll.data[880][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +3%\n{2}",EventIdol_Name , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[870][setting_controll.lang_int]));
        }
        // Group +3% shared by four events. The if/else below assigns exactly one idol line: row
        // 883 for event 35, row 880 for 33, 34 and 36.
        if (Event_N == 33 || Event_N == 34 || Event_N ==35 || Event_N == 36)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				long Fan = (long)(float.Parse(charaFan) * 1.03f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
			}
			  if(Event_N == 35)
			  {Idol_talk_t.text = string.Format("{0}", text_controll.data[883][setting_controll.lang_int]);}
			  else
          {Idol_talk_t.text = string.Format("{0}", text_controll.data[880][setting_controll.lang_int]);}
          Content_t.text = string.Format("{0}{1} : +3%", GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]));
        }
        if (Event_N == 37)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.03f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }
          
          Idol_talk_t.text = string.Format("{0}", text_controll.data[880][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +3%",EventIdol_Name , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]));
        }
        // Group fans +1% and passion +1 capped at 100, shown through Group_talk_t and Content_t_3.
        if (Event_N == 38)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				long Fan = (long)(float.Parse(charaFan) * 1.01f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
				float Idol_Passion = PlayerPrefs.GetFloat("Me_Idol_Passion_" + Idol_Num);
				if (Idol_Passion + 1 >= 100)
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num,100);
				}
				else
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num, (Idol_Passion + 1));
				}
			}
			Group_talk_t.text = string.Format("{0}", text_controll.data[884][setting_controll.lang_int]);
          	Content_t_3.text = string.Format("{0}{1} : +1%\n{2}{3} : +1",  GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), GroupName, string.Format("{0}", text_controll.data[889][setting_controll.lang_int]));
        }
        if (Event_N == 39)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.03f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }
          float Idol_Passion = PlayerPrefs.GetFloat("Me_Idol_Passion_" + EventNumber_st);
          if (Idol_Passion + 1 >= 100)
          {
            PlayerPrefs.SetFloat("Me_Idol_Passion_" + EventNumber_st, 100);
          }
          else
          {
            PlayerPrefs.SetFloat("Me_Idol_Passion_" + EventNumber_st, (Idol_Passion + 1));

          }
          Idol_talk_t.text = string.Format("{0}", text_controll.data[885][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +3%\n{2}{3} : +1", EventIdol_Name, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), EventIdol_Name, string.Format("{0}", text_controll.data[889][setting_controll.lang_int]));
        }
        // Passion-only group outcome: each idol loses 1 with a floor of 0, and fan counts are not
        // read.
        if (Event_N == 40)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];

				float Idol_Passion = PlayerPrefs.GetFloat("Me_Idol_Passion_" + Idol_Num);
				if (Idol_Passion - 1 <= 0)
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num, 0);
				}
				else
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num, (Idol_Passion - 1));
				}
			}
          Idol_talk_t.text = string.Format("{0}", text_controll.data[886][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : -1", GroupName, string.Format("{0}", text_controll.data[863][setting_controll.lang_int]));
        }
        // Both events apply group +3% first. Then event 41 fills the idol and content fields and
        // may raise topic 35, while event 42 fills Group_talk_t and Content_t_3.
        if (Event_N == 41 || Event_N ==42)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				long Fan = (long)(float.Parse(charaFan) * 1.03f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
			}
			if(Event_N==41)
			{
				  Idol_talk_t.text = string.Format("{0}", text_controll.data[887][setting_controll.lang_int]);
				  Content_t.text = string.Format("{0}{1} : +3%", GroupName , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]));
				// Topic_35 is read with a default of 0, so the topic is raised when the key was
				// never set or holds 0. This method never writes Topic_35, so repeated accepts of
				// event 41 raise it again as long as the key stays 0.
				int Topic35 = PlayerPrefs.GetInt("Topic_35", 0);
				if((Topic35) == 0)
				{
            		// NewTopic_N is assigned before date_controll.InstantNewTopic is called, so
            		// the number 35 is already in place when that call runs.
            		NewTopic.NewTopic_N = 35;
            		date_controll.InstantNewTopic();
				}
			}
			if(Event_N==42)
			{
				  Group_talk_t.text = string.Format("{0}", text_controll.data[886][setting_controll.lang_int]);
				  Content_t_3.text = string.Format("{0}{1} : +3%", GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]));
			}
        }
        if (Event_N == 43)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				long Fan = (long)(float.Parse(charaFan) * 1.01f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
				float Idol_Passion = PlayerPrefs.GetFloat("Me_Idol_Passion_" + Idol_Num);
				if (Idol_Passion + 1 >= 100)
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num, 100);
				}
				else
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num, (Idol_Passion + 1));
				}
			}
			Idol_talk_t.text = string.Format("{0}", text_controll.data[917][setting_controll.lang_int]);
          	Content_t.text = string.Format("{0}{1} : +1%\n{2}{3} : +1",  GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), GroupName, string.Format("{0}", text_controll.data[889][setting_controll.lang_int]));
        }
		// Group fans +3% and passion -5 with a floor of 0. A passion of 5 gives 5 - 5 = 0 and
		// takes the floor branch, and 7 becomes 2.
		if (Event_N == 44)
		{
			for (int i = 0; i < NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				long Fan = (long)(float.Parse(charaFan) * 1.03f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
				float Idol_Passion = PlayerPrefs.GetFloat("Me_Idol_Passion_" + Idol_Num);
				if (Idol_Passion - 5 <= 0)
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num, 0);
				}
				else
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num, (Idol_Passion - 5));
				}
			}
			Content_t.text = string.Format("{0}{1} : +3%\n{2}{3} : -5\n{4}", GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), GroupName, string.Format("{0}", text_controll.data[863][setting_controll.lang_int]), string.Format("{0}", text_controll.data[865][setting_controll.lang_int]));
		}
		// Six events share a plain group +3% gain that sets only Content_t and no talk line.
		if (Event_N == 45 || Event_N ==46 || Event_N ==47 || Event_N ==48 || Event_N ==49 || Event_N ==50)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				long Fan = (long)(float.Parse(charaFan) * 1.03f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
			}
          Content_t.text = string.Format("{0}{1} : +3%",  GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]));
        }
		// Same group +3% outcome and content text as events 45 to 50, kept as a separate block.
		if (Event_N == 51)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				long Fan = (long)(float.Parse(charaFan) * 1.03f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
			}

          Content_t.text = string.Format("{0}{1} : +3%",GroupName , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]));
        }
        // Also identical in effect to events 45 to 51: group +3% with only Content_t set.
        if (Event_N == 52)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				long Fan = (long)(float.Parse(charaFan) * 1.03f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
			}

          Content_t.text = string.Format("{0}{1} : +3%", GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]));
        }
        // HP gains a tenth of the stored HPmax: HP 40 with HPmax 100 becomes 50. Both values come
        // from GetFloat, so a missing HPmax key reads as 0 and adds nothing.
        if (Event_N == 53 || Event_N == 54 || Event_N == 55 || Event_N == 56 || Event_N == 57)
        {
          float idol_HP = PlayerPrefs.GetFloat("Me_Idol_HP_" + EventNumber_st);
          float idol_HPmax = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + EventNumber_st);
          PlayerPrefs.SetFloat("Me_Idol_HP_" + EventNumber_st, idol_HP + idol_HPmax * 0.1f);
          // After the HP write, every child under Idol_obj_Parent except one named "PET" has
          // SettingHPrefs called. Each such child must carry a Select_IdolInOffice component,
          // because GetComponent returns null otherwise and the call throws. The parent comes from
          // _setIdolsinOffice, a different member from the setIdolsinOffice used by the loops.
          foreach (Transform child in _setIdolsinOffice.Idol_obj_Parent.transform)
          {
            if (child.name != "PET")
            {
              child.GetComponent<Select_IdolInOffice>().SettingHPrefs();
            }
          }
          // Passion falls by 10 with a floor of 0: 25 becomes 15 and 10 becomes 0. The content
          // text states the HP and passion figures literally.
          float Idol_Passion = PlayerPrefs.GetFloat("Me_Idol_Passion_" + EventNumber_st);
          if (Idol_Passion - 10 <= 0)
          {
            PlayerPrefs.SetFloat("Me_Idol_Passion_" + EventNumber_st, 0);
          }
          else
          {
            PlayerPrefs.SetFloat("Me_Idol_Passion_" + EventNumber_st, (Idol_Passion -10));
          }
          Idol_talk_t.text = string.Format("{0}", text_controll.data[892][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +10%\n{2}{3} : -10\n{4}",  EventIdol_Name, string.Format("{0}", text_controll.data[918][setting_controll.lang_int]),EventIdol_Name, string.Format("{0}", text_controll.data[863][setting_controll.lang_int]), string.Format("{0}", text_controll.data[919][setting_controll.lang_int]));
        }
        if (Event_N == 58 || Event_N == 59 || Event_N == 60)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.03f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }
          Idol_talk_t.text = string.Format("{0}", text_controll.data[893][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +3%", EventIdol_Name , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]));
        }
        if (Event_N == 61 || Event_N == 62 || Event_N == 63 || Event_N == 64 || Event_N == 65 || Event_N == 66)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.03f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }

          Idol_talk_t.text = string.Format("{0}", text_controll.data[884][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +3%",EventIdol_Name , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]));
        }
        // Fans rise 1%, then one per-idol flag chosen by Event_N is set to 1 under a prefix
        // followed by EventNumber_st. The flags come after the fan write, so a fan parse failure
        // leaves the flag unset.
        if (Event_N == 67 || Event_N == 68 || Event_N == 69 || Event_N == 70 || Event_N == 71 || Event_N == 72)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.01f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }
          Idol_talk_t.text = string.Format("{0}", text_controll.data[920][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +1%", EventIdol_Name , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]));
          if (Event_N == 67)
          {
            PlayerPrefs.SetInt("prac100man_" + EventNumber_st, 1);
          }
          if (Event_N == 68)
          {
            PlayerPrefs.SetInt("reco100man_" + EventNumber_st, 1);
          }
          if (Event_N == 69)
          {
            PlayerPrefs.SetInt("vera100man_" + EventNumber_st, 1);
          }
          if (Event_N == 70)
          {
            PlayerPrefs.SetInt("act100man_" + EventNumber_st, 1);
          }
          if (Event_N == 71)
          {
            PlayerPrefs.SetInt("write100man_" + EventNumber_st, 1);
          }
          if (Event_N == 72)
          {
            PlayerPrefs.SetInt("comp100man_" + EventNumber_st, 1);
          }
        }
        // Same 1% fan step and texts as events 67 to 72. The six prefixes follow the same order as
        // there but end in 1man_ instead of 100man_.
        if (Event_N == 73 || Event_N == 74 || Event_N == 75 || Event_N == 76 || Event_N == 77 || Event_N == 78)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.01f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }
          Idol_talk_t.text = string.Format("{0}", text_controll.data[920][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +1%", EventIdol_Name , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]));
          if (Event_N == 73)
          {
            PlayerPrefs.SetInt("prac1man_" + EventNumber_st, 1);
          }
          if (Event_N == 74)
          {
            PlayerPrefs.SetInt("reco1man_" + EventNumber_st, 1);
          }
          if (Event_N == 75)
          {
            PlayerPrefs.SetInt("vera1man_" + EventNumber_st, 1);
          }
          if (Event_N == 76)
          {
            PlayerPrefs.SetInt("act1man_" + EventNumber_st, 1);
          }
          if (Event_N == 77)
          {
            PlayerPrefs.SetInt("write1man_" + EventNumber_st, 1);
          }
          if (Event_N == 78)
          {
            PlayerPrefs.SetInt("comp1man_" + EventNumber_st, 1);
          }
        }
        // Group +3%, then a flag keyed by IdolGroup.NowGroup_N rather than by idol is set to 1
        // after the loop. It is therefore written only if every idol's fan parse succeeds.
        if(Event_N == 79)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				long Fan = (long)(float.Parse(charaFan) * 1.03f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
			}
			PlayerPrefs.SetInt("Eventfestival_b"+IdolGroup.NowGroup_N, 1);
          Manager_talk_t.text = string.Format("{0}", text_controll.data[894][setting_controll.lang_int]);
			Content_t.text = string.Format("{0}{1} : +3%\n{2}",  GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[896][setting_controll.lang_int]));
		}
        // Same as event 79, except that the group-keyed flag is EventVera_b. The manager line and
        // content text are identical to event 79.
        if(Event_N == 80)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];

				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				long Fan = (long)(float.Parse(charaFan) * 1.03f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
			}
			  PlayerPrefs.SetInt("EventVera_b"+IdolGroup.NowGroup_N, 1);
          Manager_talk_t.text = string.Format("{0}", text_controll.data[894][setting_controll.lang_int]);
          	Content_t.text = string.Format("{0}{1} : +3%\n{2}",  GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[896][setting_controll.lang_int]));
		}
		// Single-idol +3%, then a flag keyed by EventNumber_st, the idol, not the group as in
		// event 80.
		if(Event_N == 81)
		{
          	string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          	long Fan = (long)(float.Parse(charaFan) * 1.03f);
          	if (Fan > 900000000000000000)
          	{
             	PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          	}
          	else if (Fan < -10000)
          	{
             	PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          	}
          	else
          	{
            	PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          	}
			  PlayerPrefs.SetInt("EventVera_s_b"+EventNumber_st, 1);
          	Content_t.text = string.Format("{0}{1} : +3%\n{2}", EventIdol_Name, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[896][setting_controll.lang_int]));
		}
        // Events 82 to 86 each apply the single-idol +3% step and differ only in their idol line
        // and closing row.
        if (Event_N == 82)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.03f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }
          Idol_talk_t.text = string.Format("{0}", text_controll.data[897][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +3%\n{2}", EventIdol_Name , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[898][setting_controll.lang_int]));
        }
        if (Event_N == 83)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.03f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }
          Idol_talk_t.text = string.Format("{0}", text_controll.data[899][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +3%\n{2}", EventIdol_Name , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[900][setting_controll.lang_int]));
        }
        if (Event_N == 84)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.03f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }
          Idol_talk_t.text = string.Format("{0}", text_controll.data[921][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +3%\n{2}", EventIdol_Name , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[901][setting_controll.lang_int]));
        }
        if (Event_N == 85)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.03f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }
          Idol_talk_t.text = string.Format("{0}", text_controll.data[1090][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +3%\n{2}", EventIdol_Name, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[903][setting_controll.lang_int]));
        }
        if (Event_N == 86)
        {
          string charaFan = PlayerPrefs.GetString("Char_N_" + EventNumber_st + "_fan");
          long Fan = (long)(float.Parse(charaFan) * 1.03f);
          if (Fan > 900000000000000000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else if (Fan < -10000)
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", "900000000000000000");
          }
          else
          {
            PlayerPrefs.SetString("Char_N_" + EventNumber_st + "_fan", Fan.ToString());
          }
          Idol_talk_t.text = string.Format("{0}", text_controll.data[904][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +3%\n{2}",EventIdol_Name , string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[905][setting_controll.lang_int]));
        }
        if (Event_N == 87)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				long Fan = (long)(float.Parse(charaFan) * 1.01f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
				float Idol_Passion = PlayerPrefs.GetFloat("Me_Idol_Passion_" + Idol_Num);
				if (Idol_Passion + 1 >= 100)
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num,100);
				}
				else
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num, (Idol_Passion + 1));
				}
			}
			int fes1 = PlayerPrefs.GetInt("EventHomMaster_b"+IdolGroup.NowGroup_N, 1);

			Manager_talk_t.text = string.Format("{0}", text_controll.data[906][setting_controll.lang_int]);
			Content_t.text = string.Format("{0}{1} : +1%\n{2}{3} : +1",  GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), GroupName, string.Format("{0}", text_controll.data[889][setting_controll.lang_int]));
		}
        // Random group outcome: each idol gets its own fan gain between 1% and 10% and a fixed
        // passion gain of 5, capped at 100.
        if (Event_N == 88 || Event_N == 89)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				// Random.Range with int arguments excludes the upper bound, so RandomNum is 0 to 9
				// and each idol rolls separately.
				int RandomNum = UnityEngine.Random.Range(0, 10);
				if(RandomNum == 0)
				{
					// The ten branches map a roll n to randolFloat = (n+1)/100 and Resultpoint =
					// n+1. A roll of 4 gives 0.05 and 5, so "2000" fans become 2100.
					randolFloat = 0.01f;
					Resultpoint = 1;
				}
				if(RandomNum == 1)
				{
					randolFloat = 0.02f;
					Resultpoint = 2;
				}
				if(RandomNum == 2)
				{
					randolFloat = 0.03f;
					Resultpoint = 3;
				}
				if(RandomNum == 3)
				{
					randolFloat = 0.04f;
					Resultpoint = 4;
				}
				if(RandomNum == 4)
				{
					randolFloat = 0.05f;
					Resultpoint = 5;
				}
				if(RandomNum == 5)
				{
					randolFloat = 0.06f;
					Resultpoint = 6;
				}
				if(RandomNum == 6)
				{
					randolFloat = 0.07f;
					Resultpoint = 7;
				}
				if(RandomNum == 7)
				{
					randolFloat = 0.08f;
					Resultpoint = 8;
				}
				if(RandomNum == 8)
				{
					randolFloat = 0.09f;
					Resultpoint = 9;
				}
				if(RandomNum == 9)
				{
					randolFloat = 0.1f;
					Resultpoint = 10;
				}
				// randolFloat and Resultpoint are fields, not locals, so after the loop they hold
				// the last idol's roll. The content text shows that single Resultpoint, even
				// though earlier idols may have gained a different percentage. With NumofIdols at
				// 0, both keep their earlier values.
				long Fan = (long)(float.Parse(charaFan) * (1 + randolFloat));
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
				// The passion cap works as before: 90 becomes 95, and 96 becomes 100 because 96 +
				// 5 >= 100.
				float Idol_Passion = PlayerPrefs.GetFloat("Me_Idol_Passion_" + Idol_Num);
				if (Idol_Passion + 5 >= 100)
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num,100);
				}
				else
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num, (Idol_Passion + 5));
				}
			  Manager_talk_t.text = string.Format("{0}", text_controll.data[908][setting_controll.lang_int]);
			}
			if(Event_N == 89)
			{Manager_talk_t.text = string.Format("{0}", text_controll.data[907][setting_controll.lang_int]);}
          	Content_t.text = string.Format("{0}{1} : +{2}%\n{3}{4} : +5\n{5}", GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), Resultpoint, GroupName, string.Format("{0}", text_controll.data[889][setting_controll.lang_int]), string.Format("{0}",text_controll.data[909][setting_controll.lang_int]));
		}
        // Passion-only group outcome: each idol loses 10 with a floor of 0, and fan counts are not
        // read.
        if (Event_N == 90)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				float Idol_Passion = PlayerPrefs.GetFloat("Me_Idol_Passion_" + Idol_Num);
				if (Idol_Passion - 10 <= 0)
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num, 0);
				}
				else
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num, (Idol_Passion -10));
				}
			}
          Manager_talk_t.text = string.Format("{0}", text_controll.data[910][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : -10\n{2}",  GroupName, string.Format("{0}", text_controll.data[863][setting_controll.lang_int]), string.Format("{0}", text_controll.data[911][setting_controll.lang_int]));
        }
        if (Event_N == 91)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				long Fan = (long)(float.Parse(charaFan) * 1.01f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
			}

          Manager_talk_t.text = string.Format("{0}", text_controll.data[910][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +1%\n{2}",  GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[912][setting_controll.lang_int]));
        }
        // The only fixed 2% group factor: "1000" becomes 1020. The manager line is row 912, which
        // event 91 uses as its closing row.
        if (Event_N == 92)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				long Fan = (long)(float.Parse(charaFan) * 1.02f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
			}

          Manager_talk_t.text = string.Format("{0}", text_controll.data[912][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +2%\n{2}",  GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[913][setting_controll.lang_int]));
        }
        if (Event_N == 93)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				long Fan = (long)(float.Parse(charaFan) * 1.03f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
			}

          Manager_talk_t.text = string.Format("{0}", text_controll.data[909][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +3%\n{2}", GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[914][setting_controll.lang_int]));
        }
        if (Event_N == 94)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				string charaFan = PlayerPrefs.GetString("Char_N_" + Idol_Num + "_fan");
				long Fan = (long)(float.Parse(charaFan) * 1.03f);
				if (Fan > 900000000000000000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else if (Fan < -10000)
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", "900000000000000000");
				}
				else
				{
					PlayerPrefs.SetString("Char_N_" + Idol_Num + "_fan", Fan.ToString());
				}
			}

          Manager_talk_t.text = string.Format("{0}", text_controll.data[907][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : +3%\n{2}", GroupName, string.Format("{0}", text_controll.data[877][setting_controll.lang_int]), string.Format("{0}", text_controll.data[915][setting_controll.lang_int]));
        }
        if (Event_N == 95)
        {
			for(int i=0; i<NumofIdols; i++)
			{
				string Idol_Num = setIdolsinOffice.Idol_Numbers[i];
				float Idol_Passion = PlayerPrefs.GetFloat("Me_Idol_Passion_" + Idol_Num);
				if (Idol_Passion - 10 <= 0)
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num, 0);
				}
				else
				{
					PlayerPrefs.SetFloat("Me_Idol_Passion_" + Idol_Num, (Idol_Passion - 10));
				}
			}
          Manager_talk_t.text = string.Format("{0}", text_controll.data[916][setting_controll.lang_int]);
          Content_t.text = string.Format("{0}{1} : -10", GroupName, string.Format("{0}", text_controll.data[863][setting_controll.lang_int]));
        }
	}
}
