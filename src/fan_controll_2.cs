/*
 * Gives a second kind of fan figure a random look when it is created. Start reads the group gender
 * into gender and calls schedule_controll.buff_check. It then adds schedule_controll.speed_buff_f
 * to the animator speed without any scene check, and picks one of four sprite sets for the head,
 * clothes and both legs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;


public class fan_controll_2 : MonoBehaviour {

	public string gender;
	public Animator fan_motion;
	int random_n;

	public GameObject head_img;
	public GameObject clo_img;
	public GameObject leg_1_img;
	public GameObject leg_2_img;
		void Start ()
	{
		gender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
		schedule_controll.buff_check(); //이벤트
		// Unlike fan_controll, the buff is added even while the award screen or fan_box is active.
		fan_motion.speed = fan_motion.speed + schedule_controll.speed_buff_f;
		//auto random setting
		int fan_grp = Random.Range(0, 4);
		// Range(0, 4) gives 0 to 3, so exactly one of the four sets below is applied, each with a
		// 1 in 4 chance.
		if (fan_grp == 0)
		{
			head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_141_2");
			clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_141_5");
			leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_141_6");
			leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_141_6");
		}
		if (fan_grp == 1)
		{
			head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_142_2");
			clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_142_5");
			leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_142_6");
			leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_142_6");
		}
		if (fan_grp == 2)
		{
			head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_143_2");
			clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_143_5");
			leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_143_6");
			leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_143_6");
		}
		if (fan_grp == 3)
		{
			head_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_144_2");
			clo_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_144_5");
			// Set 3 pairs the 144 head and clothes with the 142 leg sprites.
			leg_1_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_142_6");
			leg_2_img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_142_6");
		}


	}

   
}
