/*
 * Shows the latest click payout with a plus sign and the G_text suffix, e.g. 3000 gives "+3,000",
 * then removes it after one second.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


    public class plus_money_controll : MonoBehaviour
    {
        public Text plus_text;

        void Start()
        {
            plus_text.text = string.Format("+{0:n0}{1}", love_controll.click_income_money, text_controll.G_text);
            Destroy(gameObject, 1f);
        }
    }
