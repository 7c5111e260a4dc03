/*
 * Drives one fan figure on the schedule screen. Start gives the fan a random look based on the
 * saved group gender and may show a held stick with one of two sprites. It also adds the schedule
 * speed buff to the fan's Animator and makes love_get repeat every 3 seconds. Each love_get call
 * rolls once per idol of the current group. On a hit it swaps the fan's Animator controller and
 * spawns a reaction prefab above the fan under sche_mask_panel. Both methods read static state
 * held in schedule_controll, Main_controll and IdolGroup.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

public class fan_controll_3 : MonoBehaviour {
    /// <summary>
    /// Read in Start from the saved group gender. Only "m" and "f" choose a look; any other value
    /// leaves the sprites already set on the images.
    /// </summary>
    public string gender;
    private int random_n;
    //char 애님
    public GameObject head_img;
    public GameObject clo_img;
    public GameObject leg_1_img;
    public GameObject leg_2_img;
    /// <summary>
    /// Hidden in Start and shown again only on a 1-in-5 roll at the end of Start.
    /// </summary>
    public GameObject stick;
    /// <summary>
    /// Start adds the buff to this Animator's speed, and love_get swaps its controller when a
    /// reaction spawns.
    /// </summary>
    public Animator fan_motion;

	/// <summary>
	/// Stops its own repeat once schedule_controll.paper_destory_int is 1, and does nothing while a
	/// pre_award clone exists. Otherwise it rolls once per idol, so a group of 3 can spawn up to 3
	/// reactions in one 3-second tick.
	/// </summary>
	public void love_get(){

        // Stays true. It is compared against Find results in the num == 125 case, where a
        // GameObject converts to true when it exists.
        bool bad_check = true;
        // Count of idols in the current group, saved per group index. It bounds the loop, so it
        // must not exceed the length of schedule_controll.Idol_HP. With no saved key it is 0 and
        // no roll is made.
        int idol = PlayerPrefs.GetInt("NumofIdols_"+IdolGroup.NowGroup_N);
        if (schedule_controll.paper_destory_int == 1){
            // Cancels the repeat scheduled in Start, so no later tick runs; this call ends without
            // spawning anything.
            CancelInvoke("love_get");
        }else{
            if (GameObject.Find("pre_award(Clone)")){

            }else{
                // The two comparisons cover every int, so the loop runs for any stored choice.
                // Reading the entry still needs what_week_int between 1 and the length of
                // choice_N.
                if ((schedule_controll.choice_N[schedule_controll.what_week_int - 1]< 20) | 
                    (schedule_controll.choice_N[schedule_controll.what_week_int - 1] >= 20)){

                    for (int my_n = 0; my_n < idol; my_n++){
                    //애님 바꾸기용
                        if (schedule_controll.Idol_HP[my_n]<= 0) {
                            // The upper bound of an int Range is excluded, so num_n is 0 to 12. An
                            // idol with no HP therefore triggers the bad reaction on about 1 tick
                            // in 13.
                            int num_n = UnityEngine.Random.Range(0, 13);

                            if (num_n == 0) {
                            //적대 (노골)
                                {
                                    fan_motion.runtimeAnimatorController = Resources.Load<
                                    RuntimeAnimatorController>("schedule"+"/Animation/" + "sche_fan_1");
                                    // _child2 keeps the loaded prefab asset so its scale can be
                                    // copied after parenting, while _child holds the new instance.
                                    Main_controll._child2 = (GameObject)Resources.Load("schedule" + "/prefab/" + "bad");
                                    Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule" + "/prefab/" + "bad"));
                                    Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
                                    // Places the bubble at the fan's x and 250 units above its y,
                                    // using the fan's local position as a local position inside
                                    // the panel.
                                    Main_controll._child.transform.localPosition = new Vector3(transform.localPosition.x, 
                                                                                               transform.localPosition.y+250, 0);
                                    // SetParent with one argument keeps the world transform, which
                                    // alters localScale under the panel. Copying the prefab's own
                                    // scale restores it.
                                    Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                                }
                            }else {

                            }

                        }else {

                            // num is 0 to 5999. The ranges below give love 50, music 50, bad 25
                            // and gem_stone 1 chance in 6000, and 126 or more spawns nothing. For
                            // example, num = 60 falls in 50..99 and spawns music.
                            int num = UnityEngine.Random.Range(0, 6000);
                            if (num >= 0 && num < 50){
                                // During an autograph session the controller is left unchanged,
                                // but the love bubble still spawns below.
                                if (GameObject.Find("pre_Autograph_session(Clone)")){
                                }
                                else{
                                    fan_motion.runtimeAnimatorController = Resources.Load<
                                    RuntimeAnimatorController>("schedule" + "/Animation/" + "sche_fan_1");
                                }

                        //사랑에 빠진 수준
                                Main_controll._child2 = (GameObject)Resources.Load("schedule" + "/prefab/" + "love");
                                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule" + "/prefab/" + "love"));
                                Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
                                Main_controll._child.transform.localPosition = new Vector3(transform.localPosition.x, 
                                                                                           transform.localPosition.y+250, 0);
                                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                            }
                            if (num >= 50 && num < 100){
                                if (GameObject.Find("pre_Autograph_session(Clone)")){
                                }
                                else{
                                    fan_motion.runtimeAnimatorController = Resources.Load<
                                    RuntimeAnimatorController>("schedule" + "/Animation/" + "sche_fan_1");
                                }
                        //음표
                                Main_controll._child2 = (GameObject)Resources.Load("schedule" + "/prefab/" + "music");
                                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule" + "/prefab/" + "music"));
                                Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
                                Main_controll._child.transform.localPosition = new Vector3(transform.localPosition.x, 
                                                                                           transform.localPosition.y+250, 0);
                                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    
                            }
                            // Same bad prefab as for idols without HP, drawn here at 25 in 6000.
                            if (num >= 100 && num < 125){
                                if (GameObject.Find("pre_Autograph_session(Clone)")){
                                }
                                else{
                                    fan_motion.runtimeAnimatorController = Resources.Load<
                                    RuntimeAnimatorController>("schedule" + "/Animation/" + "sche_fan_1");
                                }
                        //실망 노려보기 
                                Main_controll._child2 = (GameObject)Resources.Load("schedule" + "/prefab/" + "bad");
                                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule" + "/prefab/" + "bad"));
                                Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
                                Main_controll._child.transform.localPosition = new Vector3(transform.localPosition.x, 
                                                                                           transform.localPosition.y+250, 0);
                                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    
                            }
                            // Rarest outcome, 1 in 6000 per idol per tick, and the only one that
                            // can pick the sche_fan_1_1 controller.
                            if (num == 125){
                                if (GameObject.Find("pre_Autograph_session(Clone)")){
                                }else {
                                    // Each Find result converts to a bool that is true when the
                                    // object exists. So sche_fan_1_1 is chosen when any of the
                                    // three clones is present, and the single | evaluates all
                                    // three Finds.
                                    if (GameObject.Find("pre_fan_meeting(Clone)") == bad_check |
                                         GameObject.Find("pre_F_count_down(Clone)") == bad_check |
                                         GameObject.Find("pre_university(Clone)") == bad_check) {

                                        fan_motion.runtimeAnimatorController = Resources.Load<
                                        RuntimeAnimatorController>("schedule" + "/Animation/" + "sche_fan_1_1");
                                    }else{
                                        fan_motion.runtimeAnimatorController = Resources.Load<
                                        RuntimeAnimatorController>("schedule" + "/Animation/" + "sche_fan_1");
                                    }
                                }
                        
                        //젬스톤 획득 (감사)
                                Main_controll._child2 = (GameObject)Resources.Load("schedule" + "/prefab/" + "gem_stone");
                                Main_controll._child = (GameObject)Instantiate(Resources.Load("schedule" + "/prefab/" + "gem_stone"));
                                Main_controll._child.transform.SetParent(GameObject.Find("sche_mask_panel").transform);
                                Main_controll._child.transform.localPosition = new Vector3(transform.localPosition.x, 
                                                                                           transform.localPosition.y+250, 0);
                                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
                    
                            }
                            if (num > 125){
                        
                            }

                        }//아이돌.생존체크
                    
                    }//아이돌 끝	// 애니바꾸기 위한 부분	
                }//지금주가설정		
            }//무대 아님		
        }//배드 나갔을 때

	}//끝
    /// <summary>
    /// Runs before the first love_get, because the repeat starts only after 1 second.
    /// </summary>
    void Start() {
        // Runs first so that speed_buff_f is current before it is added to the Animator speed.
        schedule_controll.buff_check();
        if (GameObject.Find("pre_award(Clone)")){

        }else{
            // Skipped during an award. Otherwise the buff is added, so speed 1 with buff 0.5 plays
            // at 1.5.
            fan_motion.speed = fan_motion.speed + schedule_controll.speed_buff_f;
        }
        
        
        // First love_get after 1 second, then every 3 seconds until love_get cancels it.
        InvokeRepeating("love_get", 1f, 3f);

        // Hidden by default; the roll at the end of Start may show it again.
        stick.GetComponent<Image>().enabled = false;

        gender = PlayerPrefs.GetString("Group_Gender_"+IdolGroup.NowGroup_N);

		//랜덤 지역 하나 생성 변수 생성. 
		if (gender== "m") {
			// This local random_n, 0 to 2, picks one of three looks (sets 137 to 139). Each set
			// uses its _3 sprite for clothes and its _6 sprite for both legs.
			int random_n = UnityEngine.Random.Range(0, 3);

            if (random_n == 0) {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_3");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_6");
            }
            if (random_n == 1) {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_3");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_6");
            }
            if (random_n == 2) {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_3");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_6");
            }

        }

        if (gender == "f") {
            // Female groups draw from five looks, 0 to 4, covering sets 136 to 140, so sets 137 to
            // 139 also appear for male groups.
            int random_n = UnityEngine.Random.Range(0, 5);
            if (random_n == 0) {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_136"); 
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_136_3");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_136_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_136_6");
            }
            else if (random_n == 1) {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_3");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_137_6");
            }
            else if (random_n == 2) {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_3");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_138_6");
            }
            else if (random_n == 3) {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139");
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_3");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_139_6");
            }
            else if (random_n == 4) {
                head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_140"); 
                clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_140_3");
                leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_140_6");
                leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_140_6");
            }

        }

		//풍선


        int num = UnityEngine.Random.Range(0, 5);

        // num is 0 to 4, so about 1 fan in 5 shows the stick, and num_n then picks one of its two
        // sprites with even odds.
        if (num == 0)
            {
            stick.GetComponent<Image>().enabled = true;
            int num_n = UnityEngine.Random.Range(0, 2);
            if (num_n == 0)
            {
                stick.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_152_2");
            }
            if (num_n == 1)
            {
                stick.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_152_3");
            }
        }




    }
}
