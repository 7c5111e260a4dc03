/*
 * Collects a gem: it marks the gem as taken in PlayerPrefs under a key built from the object's
 * name, adds 5 to Money_controll.alone and refreshes the money display, and plays the gem sound
 * and animation. It then asks the quest panel to recheck its notices and destroys itself.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class QUESTGEM : MonoBehaviour
{
	private QUEST_ITEM _QUEST_ITEM;

	private string[] NameSplit;

	public void GetGem()
	{
		// The name needs at least three '/'-separated parts, and the key joins the second and
		// third: "Gem/3/7" gives "37".
		NameSplit = base.gameObject.name.Split('/');
		PlayerPrefs.SetInt(NameSplit[1] + NameSplit[2], 1);
		DebugExtension.DebugLog(NameSplit[1] + NameSplit[2]);
		Money_controll.alone += 5;
		Money_controll.G_controll();
		gem_effect();
		_QUEST_ITEM = GameObject.Find("QUEST(Clone)").GetComponent<QUEST_ITEM>();
		_QUEST_ITEM.CheckNotice_WH();
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public void gem_effect()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
		Main_controll._child2 = (GameObject)Resources.Load("Prefab/gem_ani");
		Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/gem_ani"));
		Main_controll._child.transform.SetParent(GameObject.Find("content").transform);
		Main_controll._child.transform.localPosition = new Vector3(-146f, -234.4f, 0f);
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
		UnityEngine.Object.Destroy(GameObject.Find("gem_ani(Clone)"), 1f);
	}
}
