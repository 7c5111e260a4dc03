/*
 * Sets up the shop and event widgets on the bottom menu and schedules a recurring event spawn.
 * Start reads three buff flags: if any is 1, the cash_sell offer is removed; otherwise a fresh one
 * is spawned. The hair event and item package 2 widgets are spawned only if no clone exists yet.
 * Every spawn goes through the shared static slots Main_controll._child and _child2, overwriting
 * whatever they held.
 */
using UnityEngine;

public class week_event_controll : MonoBehaviour
{
    public week_event_controll()
    {

    }
	public void Start()
	{
        shop_controll.BUFF_PROFIT = PlayerPrefs.GetInt("BUFF_PROFIT");
        shop_controll.BUFF_SPEED = PlayerPrefs.GetInt("BUFF_SPEED");
        shop_controll.BUFF_AUTO = PlayerPrefs.GetInt("BUFF_AUTO");

        if (shop_controll.BUFF_PROFIT == 1 || shop_controll.BUFF_SPEED == 1 || shop_controll.BUFF_AUTO == 1)
        {
            Destroy(GameObject.Find("cash_sell(Clone)"));
        }
        else
        {
            // Local position and scale come from the prefab because SetParent keeps the world
            // position by default.
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/cash_sell");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/cash_sell"));
            Main_controll._child.transform.SetParent(GameObject.Find("Menu_bottom").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }

        if (GameObject.Find("event_get_hair(Clone)"))
        {
        }
        else
        {
            // This prefab is loaded from the Resources root, not the Prefab folder, and is then
            // moved to a fixed spot on the bottom menu.
            Main_controll._child2 = (GameObject)Resources.Load("event_get_hair");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("event_get_hair"));
            Main_controll._child.transform.SetParent(GameObject.Find("Menu_bottom").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;

        	if (GameObject.Find("event_get_hair(Clone)"))
        	{
				GameObject.Find("event_get_hair(Clone)").GetComponent<RectTransform>().localPosition = new Vector3(-1244, -626, 0);
        	}
        }

        if (GameObject.Find("cash_sell_itempackage_2(Clone)"))
        {
        }
        else
        {
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/cash_sell_itempackage_2");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/cash_sell_itempackage_2"));
            Main_controll._child.transform.SetParent(GameObject.Find("Menu_bottom").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }

        // The first call to time_check_3 comes after 10 seconds, then one every 35 seconds.
        InvokeRepeating("time_check_3", 10.0f, 35.0f);
    }

	public void time_check()
	{
		Main_controll._child2 = (GameObject)Resources.Load("Prefab/click_goast");
		Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/click_goast"));
		Main_controll._child.transform.SetParent(GameObject.Find("event_panel").transform);
		// Random.Range with floats includes both ends, so the spawn point lies anywhere in x
		// -830..830 and y -1576..1230 of event_panel.
		float a = Random.Range(-830f, 830f);
		float b = Random.Range(-1576f, 1230f);
		Main_controll._child.transform.localPosition = new Vector3(a, b, 0);
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
	}

	public void time_check_3()
	{
		// The event appears only when the saved tutorial step is nonzero. Its x is fixed and its y
		// is drawn from -863..528.
		if (Tutorial_controll.Tutorial_N != 0)
		{
				Main_controll._child2 = (GameObject)Resources.Load("Prefab/event_new_year");
				Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/event_new_year"));
				Main_controll._child.transform.SetParent(GameObject.Find("event_panel").transform);
				float a = Random.Range(-863f, 528f);
				Main_controll._child.transform.localPosition = new Vector3(1.199834f, a, 0);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
		}
	}
}
