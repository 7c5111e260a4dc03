/*
 * Stops race movement when, with sport 0 selected, this trigger meets the rail end clone.
 */
using UnityEngine;

public class Race_StopPoint : MonoBehaviour
{
	public void OnTriggerEnter(Collider col)
	{
		if (AhYukDae_Select.Sports_N == 0)
		{
			if (col.gameObject.name == "rail_end(Clone)")
			{
				AhYukDae.RaceMoveStart = false;
			}
		}
	}
}
