/*
 * Holds a placement-to-flag table; Start copies its keys into placementIdList and array and sets
 * appID to the Android ID. Vungle_ad_Play forwards to PlugIn_controller.ShowRewardBasedVideo on
 * the same GameObject.
 */
using System.Collections.Generic;
using UnityEngine;

public class VungleScript : MonoBehaviour
{
	//App ID from the Vungle Dashboard: iOS, Android and Windows respectively
	private string appID = string.Empty;
	private string iosAppID = "YOUR_VUNGLE_IOS_APP_ID";
	private string androidAppID = "YOUR_VUNGLE_ANDROID_APP_ID";

	private string windowsAppID = "windows_app_id";

	string[] array;
	private Dictionary<string, bool> placements = new Dictionary<string, bool>()
	{
		{"YOUR_VUNGLE_PLACEMENT_ID", false},
	};
	private List<string> placementIdList;

	private bool adInited = false;

	void Start()
	{
		placementIdList = new List<string>(placements.Keys);
		array = new string[placements.Keys.Count];
		placements.Keys.CopyTo(array, 0);

		appID = androidAppID;
	}

	public void Vungle_ad_Play()
	{
		// Requires a PlugIn_controller on this GameObject. Without one, GetComponent yields null
		// and the call throws.
		GetComponent<PlugIn_controller>().ShowRewardBasedVideo();
	}

	void initializeEventHandlers()
	{
	}
}
