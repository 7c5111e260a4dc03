/*
 * Shows bad_controll.random_minus_fan as a label with group separators, red when positive and
 * white when zero or below, then removes it after one second.
 */
using UnityEngine;
using UnityEngine.UI;


    public class plus_bad_controll : MonoBehaviour
    {
        public Text plus_text;

        void Start()
        {
            if (bad_controll.random_minus_fan > 0)
            {
                plus_text.GetComponent<Text>().color = new Color32(255, 0, 0, 255);
                plus_text.text = string.Format("{0:n0}", bad_controll.random_minus_fan);
            }
            if (bad_controll.random_minus_fan <= 0)
            {
                plus_text.GetComponent<Text>().color = new Color32(255, 255, 255, 255);
                plus_text.text = string.Format("{0:n0}", bad_controll.random_minus_fan);
            }
            
            Destroy(gameObject, 1f);
        }
    }
