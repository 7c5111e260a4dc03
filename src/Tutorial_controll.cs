/*
 * Spawns the first tutorial at scene start when the saved step Tutorial_N is 0 and Story_b is
 * false. The static Tutorial_N is also read by week_event_controll.
 */
using UnityEngine;

public class Tutorial_controll : MonoBehaviour
{

	public static int Tutorial_N = new int();
	public static int Tutorial_trainee_N = new int();
	public static bool Story_b;

	public GameObject Money_penel;
	public void Start()
	{
		setting_controll.lang_int = PlayerPrefs.GetString("lang_int");

		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install counts as step 0.
		Tutorial_N = PlayerPrefs.GetInt("Tutorial_N");

		if (Tutorial_N == 0 && !Story_b)
		{
			InstantTutoFrist();
		}
	}

	public void InstantTutoFrist()
	{
		GameObject Tuto_child;
		GameObject Tuto_child2;

		Tuto_child2 = (GameObject)Resources.Load("Prefab/TUTORIAL");
		Tuto_child = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL"));
		// The prefab's local position and scale are copied after parenting because SetParent keeps
		// the world position by default, which would change the local values.
		Tuto_child.transform.SetParent(Money_penel.transform);
		Tuto_child.transform.localPosition = Tuto_child2.transform.localPosition;
		Tuto_child.transform.localScale = Tuto_child2.transform.localScale;
	}
}
