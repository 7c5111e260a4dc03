/*
 * Handles a clickable income popup. Start shows or hides the click hint from the saved
 * emotion_int, then after two seconds either pays out through btn_love when BUFF_AUTO is 1 or
 * removes itself unclicked. btn_love plays a sound, spawns floating labels, raises shared
 * counters, adds a random payout scaled by the current schedule's sche_exp to the income totals,
 * then destroys the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


    public class music_controll : MonoBehaviour
    {      
        /// <summary>
        /// Static counter shared across popups, raised once per payout.
        /// </summary>
        public static int love_check=0;

        public GameObject click_text;

        void Start()
        {
            love_controll.emotion_int = PlayerPrefs.GetInt("emotion_int");
            if (shop_controll.BUFF_AUTO == 1)
            {
                Invoke("btn_love", 2f);
            }
            else
            {
                Invoke("_destroy", 2f);
            }

            if (love_controll.emotion_int > 0)
            {
                click_text.SetActive(false);
            }
            else
            {
                click_text.SetActive(true);
            }
        }

        public void btn_love()
        {
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().coin();

            // Only the first payout raises emotion_int from 0 to 1 and saves it, so later popups
            // start with the hint hidden.
            if (love_controll.emotion_int == 0)//한번만 클릭 가능
            {
                love_controll.emotion_int += 1;
                PlayerPrefs.SetInt("emotion_int", love_controll.emotion_int);
            }


            if (GameObject.Find("pre_WApp(Clone)"))
            {
                Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/plus_font");//유니티 폰트 오류 수정
                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/plus_font"));
                Main_controll._child.transform.SetParent(GameObject.Find("pre_WApp(Clone)").transform);//부모 설정   
                Main_controll._child.transform.localPosition = new Vector3(194f, -507f, 0f);
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }

            // Start on the spawned Plus_money object runs after this method returns, so its label
            // reads the click_income_money set below.
            Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/Plus_money");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule/prefab/Plus_money"));
            Main_controll._child.transform.SetParent(GameObject.Find("Money_panel").transform);//부모 설정   
            Main_controll._child.transform.localPosition = new Vector3(672f, -1311f, 0f);
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            //클릭 상승
            love_check += 1;//팬서비스 체크용
            pre_Autograph_session.gift_sco += 1;

            // The five brackets cover every sche_exp value exactly once, and the int Range
            // excludes its maximum. For example, 40 uses 10 to 39 and pays 10,000 to 39,000, and
            // the top payout above 300 is 39,999,000, which still fits an int.
            if (schedule_controll.sche_exp[schedule_controll.now_sche_int] <= 25)
            {
                int ran_index_1 = UnityEngine.Random.Range(1, 4);
                love_controll.click_income_money = ran_index_1 * 1000;//클릭 수익 증가
            }
            if (schedule_controll.sche_exp[schedule_controll.now_sche_int] > 25 && schedule_controll.sche_exp[schedule_controll.now_sche_int] <= 50)
            {
                int ran_index_1 = UnityEngine.Random.Range(10, 40);
                love_controll.click_income_money = ran_index_1 * 1000;//클릭 수익 증가
            }
            if (schedule_controll.sche_exp[schedule_controll.now_sche_int] > 50 && schedule_controll.sche_exp[schedule_controll.now_sche_int] <= 100)
            {
                int ran_index_1 = UnityEngine.Random.Range(100, 400);
                love_controll.click_income_money = ran_index_1 * 1000;//클릭 수익 증가
            }
            if (schedule_controll.sche_exp[schedule_controll.now_sche_int] > 100 && schedule_controll.sche_exp[schedule_controll.now_sche_int] <= 300)
            {
                int ran_index_1 = UnityEngine.Random.Range(1000, 4000);
                love_controll.click_income_money = ran_index_1 * 1000;//클릭 수익 증가
            }
            if (schedule_controll.sche_exp[schedule_controll.now_sche_int] > 300)
            {
                int ran_index_1 = UnityEngine.Random.Range(10000, 40000);
                love_controll.click_income_money = ran_index_1 * 1000;//클릭 수익 증가
            }
            // The same amount goes to the per-schedule click total and the long-running total
            // before living_repeat runs.
            income_controll.in_sche_click_earn += love_controll.click_income_money;
            income_controll.income_long += love_controll.click_income_money;

            income_controll.living_repeat();
            _destroy();
        }

        public void _destroy()
        {
            Destroy(gameObject);
        }
    }
