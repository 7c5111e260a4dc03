/*
 * Loads the language setting and runs text processing, then schedules this object's destruction
 * based on its name. Gift objects go after 3 seconds, small effect animations after 0.4 seconds,
 * and sell_fire and con_sold_out after 4 seconds; con_sold_out also plays a sound. Objects with
 * any other name stay alive.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class real_destory : MonoBehaviour
{
	private void Start()
	{
		setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
		// Each check compares the exact name, so spawned prefabs must keep their "(Clone)" suffix
		// to match.
		if (base.gameObject.name == "gift_1")
		{
			UnityEngine.Object.Destroy(base.gameObject, 3f);
		}
		if (base.gameObject.name == "gift_2")
		{
			UnityEngine.Object.Destroy(base.gameObject, 3f);
		}
		if (base.gameObject.name == "gift_3")
		{
			UnityEngine.Object.Destroy(base.gameObject, 3f);
		}
		if (base.gameObject.name == "lovegem_ani(Clone)")
		{
			UnityEngine.Object.Destroy(base.gameObject, 0.4f);
		}
		if (base.gameObject.name == "gem_ani(Clone)")
		{
			UnityEngine.Object.Destroy(base.gameObject, 0.4f);
		}
		if (base.gameObject.name == "money_ani(Clone)")
		{
			UnityEngine.Object.Destroy(base.gameObject, 0.4f);
		}
		if (base.gameObject.name == "exp_ani(Clone)")
		{
			UnityEngine.Object.Destroy(base.gameObject, 0.4f);
		}
		if (base.gameObject.name == "sell_fire(Clone)")
		{
			UnityEngine.Object.Destroy(base.gameObject, 4f);
		}
		if (base.gameObject.name == "exp_")
		{
			UnityEngine.Object.Destroy(base.gameObject, 0.4f);
		}
		if (base.gameObject.name == "flash_effect(Clone)")
		{
			UnityEngine.Object.Destroy(base.gameObject, 0.4f);
		}
		if (base.gameObject.name == "con_sold_out(Clone)")
		{
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().yeah();
			UnityEngine.Object.Destroy(base.gameObject, 4f);
		}
	}
}
