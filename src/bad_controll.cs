/*
 * A popup that destroys itself two seconds after appearing unless it is tapped first. A tap plays
 * a sound and marks the first-use hint as seen. It then spawns a Plus_fan effect under
 * Money_panel, picks a random fan loss from the rank band, counts the event, applies the loss to
 * the static fan_N and refreshes income through income_controll.
 */
using System;
using UnityEngine;

public class bad_controll : MonoBehaviour
{
	private void Start()
	{
		// The click hint shows only while emotion_int is still 0.
		love_controll.emotion_int = PlayerPrefs.GetInt("emotion_int");
		// The timed destroy is always scheduled; a tap destroys the popup sooner.
		base.Invoke("_destroy", 2f);
		if (love_controll.emotion_int > 0)
		{
			this.click_text.SetActive(false);
		}
		else
		{
			this.click_text.SetActive(true);
		}
	}

	public void btn_love()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_2();
		// Only the first tap raises emotion_int, from 0 to 1, which hides the hint on later
		// popups.
		if (love_controll.emotion_int == 0)
		{
			love_controll.emotion_int++;
			PlayerPrefs.SetInt("emotion_int", love_controll.emotion_int);
		}
		Main_controll._child2 = (Resources.Load("schedule/prefab/Plus_fan") as GameObject);
		Main_controll._child = (UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/Plus_fan")) as GameObject);
		Main_controll._child.transform.SetParent(GameObject.Find("Money_panel").transform);
		// The effect gets a fixed local position under Money_panel, while its scale is copied from
		// the prefab asset.
		Main_controll._child.transform.localPosition = new Vector3(-129f, -1311f, 0f);
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
		// Bands are checked in order and a later match overwrites an earlier one. A rank of
		// 2000000 matches both the 100000 and the 1000000 bands and ends on the Range(-500, -1000)
		// call.
		if (0L <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 500L)
		{
			bad_controll.random_minus_fan = UnityEngine.Random.Range(0, -10);
		}
		if (500L <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000L)
		{
			bad_controll.random_minus_fan = UnityEngine.Random.Range(-10, -50);
		}
		if (10000L <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 100000L)
		{
			bad_controll.random_minus_fan = UnityEngine.Random.Range(-50, -100);
		}
		if (100000L <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000L)
		{
			bad_controll.random_minus_fan = UnityEngine.Random.Range(-100, -500);
		}
		if (1000000L <= schedule_controll.test_tatal_rank && schedule_controll.test_tatal_rank < 10000000L)
		{
			bad_controll.random_minus_fan = UnityEngine.Random.Range(-500, -1000);
		}
		if (schedule_controll.test_tatal_rank >= 10000000L)
		{
			bad_controll.random_minus_fan = UnityEngine.Random.Range(-1000, -2000);
		}
		bad_controll.bad_check++;
		// The loss is applied only to a positive fan_N; zero or negative counts stay as they are.
		if (bad_controll.fan_N > 0)
		{
			bad_controll.fan_N += bad_controll.random_minus_fan;
		}
		// Income is refreshed whether or not any loss was applied.
		income_controll.fan_N_repeat();
		this._destroy();
	}

	public void _destroy()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public static int bad_check;

	public static long click_income_money;

	public GameObject click_text;

	public static int fan_N;

	public static int random_minus_fan;
}
