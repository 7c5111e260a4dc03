using UnityEngine;
using UnityEngine.UI;

public partial class shop_controll : MonoBehaviour
{
    /// <summary>
    /// Prices of the job-offer tab: job_offer_money[0..5] hire the next vocal, dance, variety,
    /// acting, lyric and composing trainer level, [6] the next van level. Every buy button calls
    /// this after raising the level and only then takes job_offer_money[i], so the price must not
    /// depend on the trainer's own level, or the amount taken would differ from the amount checked.
    /// Nothing in the callers gives the amount; it follows the concept items of food_shop_controll:
    /// 10,000,000 per company level, capped at 1,000,000,000 from level 100, and free while the
    /// tutorial runs.
    /// </summary>
    public void job_offer_controll()
    {
        long price;
        if (Tutorial_controll.Tutorial_N == 0)
        {
            price = 0;
        }
        else if (Company_controll.Company_Lv >= 100)
        {
            price = 1000000000;
        }
        else
        {
            price = 10000000L * Company_controll.Company_Lv;
        }

        int[] level = { vocalT_lv, danceT_lv, enterT_lv, actingT_lv, lyrT_lv, comT_lv, venT_lv };
        for (int i = 0; i < 7; i++)
        {
            job_offer_money[i] = price;
            // Trainer i uses up button and animator i; the van uses 7, because 6 belongs to the
            // food-and-drink upgrade (food_shop_controll) and 8 and up to the office rooms.
            int btn_i = (i == 6) ? 7 : i;
            // Level 101 is the top, as setactive_controll hides the trainer buttons there.
            if (level[i] >= 101)
            {
                job_offer_text_label[i].text = string.Format("MAX");
                job_offer_text_label[i].GetComponent<Text>().color = new Color(255, 0, 0, 255);
                job_offer_up_btn[btn_i].SetActive(false);
                job_offer_ani[btn_i].GetComponent<Animator>().enabled = false;
            }
            else
            {
                job_offer_text_label[i].text = string.Format("{0:n0}{1}", job_offer_money[i], text_controll.G_text);
                // Red and still when the player cannot afford it, black and animated when he can.
                if (job_offer_money[i] > Money_controll.living)
                {
                    job_offer_text_label[i].GetComponent<Text>().color = new Color(255, 0, 0, 255);
                    job_offer_ani[btn_i].GetComponent<Animator>().enabled = false;
                }
                else
                {
                    job_offer_text_label[i].GetComponent<Text>().color = new Color(0, 0, 0, 255);
                    job_offer_ani[btn_i].GetComponent<Animator>().enabled = true;
                }
            }
        }
    }
}
