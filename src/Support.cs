/*
 * Shows one support item in a list and assigns it to, or removes it from, the room picked in
 * Interior.NowSelectRoom. The GameObject's name drives everything: it picks the sprite, is the
 * PlayerPrefs key for the point count, carries the type code after its first underscore, and is
 * the value stored in the static Interior_Support room slots. A press writes or clears the slot
 * for the current room, SetRoomLabel then strips the same name from the other four slots, and
 * Interior_Support.SetSupport on the inventory object is asked to refresh. Room numbers 2 to 6 map
 * to slots Room0_Sup to Room4_Sup.
 */
using UnityEngine;
using UnityEngine.UI;

public class Support : MonoBehaviour
{
	public Image Support_Img;
	/// <summary>
	/// Its active state decides what a press does: inactive assigns this item to the current room,
	/// active clears that room's slot.
	/// </summary>
	public GameObject checkImg;
	public GameObject RoomLabel;

	public Text Type_t;
	public Text Point_t;

	/// <summary>
	/// Read from PlayerPrefs under the object's name; it is 1 when that key was never saved.
	/// </summary>
	int SupportPoint;
	string[] Name_type;

	void Start ()
	{
		SetInfo ();
	}

	public void SetInfo ()
	{
		// The sprite path is the object name itself, so renaming the object changes which sprite
		// loads.
		Support_Img.sprite = Resources.Load<Sprite> ("support/" + gameObject.name);
		SupportPoint = PlayerPrefs.GetInt (gameObject.name, 1);
		Point_t.text = string.Format ("{0}", SupportPoint);

		// The name must contain at least one underscore, or Name_type[1] throws; a second token
		// other than co, cu, pt or s leaves Type_t with whatever text it already had.
		Name_type = gameObject.name.Split ('_');

		if (Name_type [1] == "co") {
			Type_t.text = LanguageNative.instance.GetText ("COOL");
		}
		if (Name_type [1] == "cu") {
			Type_t.text = LanguageNative.instance.GetText ("CUTE");
		}
		if (Name_type [1] == "pt") {
			Type_t.text = LanguageNative.instance.GetText ("PRETTY");
		}
		if (Name_type [1] == "s") {
			Type_t.text = LanguageNative.instance.GetText ("SEXY");
		}
	}

	public void btn_Select ()
	{
		// BGM_cont is looked up by name on every press, so it must exist in the scene with an
		// audio_controll component.
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 ();

		if (!checkImg.activeInHierarchy) {
			if (Interior.NowSelectRoom == 2) {
				// Example: with NowSelectRoom at 4 the name goes into Room2_Sup; a room number
				// outside 2 to 6 stores nothing, but SetSupport still runs.
				Interior_Support.Room0_Sup = gameObject.name;
			}
			if (Interior.NowSelectRoom == 3) {
				Interior_Support.Room1_Sup = gameObject.name;
			}
			if (Interior.NowSelectRoom == 4) {
				Interior_Support.Room2_Sup = gameObject.name;
			}
			if (Interior.NowSelectRoom == 5) {
				Interior_Support.Room3_Sup = gameObject.name;
			}
			if (Interior.NowSelectRoom == 6) {
				Interior_Support.Room4_Sup = gameObject.name;
			}
			// Clears this name from every other slot, so one support item is held by at most one
			// of the five rooms.
			SetRoomLabel ();
			// GameObject.Find returns only active objects, so the inventory object must be active
			// when a press arrives.
			GameObject.Find ("INVENTORY_FURNI(Clone)").GetComponent<Interior_Support> ().SetSupport ();
		} else if (checkImg.activeInHierarchy) {
			// Deselect path: only the current room's slot is emptied; other rooms keep their
			// items.
			if (Interior.NowSelectRoom == 2) {
				Interior_Support.Room0_Sup = string.Empty;
			}
			if (Interior.NowSelectRoom == 3) {
				Interior_Support.Room1_Sup = string.Empty;
			}
			if (Interior.NowSelectRoom == 4) {
				Interior_Support.Room2_Sup = string.Empty;
			}
			if (Interior.NowSelectRoom == 5) {
				Interior_Support.Room3_Sup = string.Empty;
			}
			if (Interior.NowSelectRoom == 6) {
				Interior_Support.Room4_Sup = string.Empty;
			}
			GameObject.Find ("INVENTORY_FURNI(Clone)").GetComponent<Interior_Support> ().SetSupport ();
		}
	}

	public void SetRoomLabel ()
	{
		// Each block skips the slot of the selected room, so the assignment just made in
		// btn_Select survives; the outer OR test only gates the four single checks inside it.
		if (Interior.NowSelectRoom == 2) {
			if (Interior_Support.Room1_Sup == gameObject.name || Interior_Support.Room2_Sup == gameObject.name || Interior_Support.Room3_Sup == gameObject.name || Interior_Support.Room4_Sup == gameObject.name) {
				if (Interior_Support.Room1_Sup == gameObject.name) {
					Interior_Support.Room1_Sup = string.Empty;
				}
				if (Interior_Support.Room2_Sup == gameObject.name) {
					Interior_Support.Room2_Sup = string.Empty;
				}
				if (Interior_Support.Room3_Sup == gameObject.name) {
					Interior_Support.Room3_Sup = string.Empty;
				}
				if (Interior_Support.Room4_Sup == gameObject.name) {
					Interior_Support.Room4_Sup = string.Empty;
				}
			}
		}
		if (Interior.NowSelectRoom == 3) {
			if (Interior_Support.Room0_Sup == gameObject.name || Interior_Support.Room2_Sup == gameObject.name || Interior_Support.Room3_Sup == gameObject.name || Interior_Support.Room4_Sup == gameObject.name) {
				if (Interior_Support.Room0_Sup == gameObject.name) {
					Interior_Support.Room0_Sup = string.Empty;
				}
				if (Interior_Support.Room2_Sup == gameObject.name) {
					Interior_Support.Room2_Sup = string.Empty;
				}
				if (Interior_Support.Room3_Sup == gameObject.name) {
					Interior_Support.Room3_Sup = string.Empty;
				}
				if (Interior_Support.Room4_Sup == gameObject.name) {
					Interior_Support.Room4_Sup = string.Empty;
				}
			}
		}
		if (Interior.NowSelectRoom == 4) {
			if (Interior_Support.Room0_Sup == gameObject.name || Interior_Support.Room1_Sup == gameObject.name || Interior_Support.Room3_Sup == gameObject.name || Interior_Support.Room4_Sup == gameObject.name) {
				if (Interior_Support.Room0_Sup == gameObject.name) {
					Interior_Support.Room0_Sup = string.Empty;
				}
				if (Interior_Support.Room1_Sup == gameObject.name) {
					Interior_Support.Room1_Sup = string.Empty;
				}
				if (Interior_Support.Room3_Sup == gameObject.name) {
					Interior_Support.Room3_Sup = string.Empty;
				}
				if (Interior_Support.Room4_Sup == gameObject.name) {
					Interior_Support.Room4_Sup = string.Empty;
				}
			}
		}
		if (Interior.NowSelectRoom == 5) {
			if (Interior_Support.Room0_Sup == gameObject.name || Interior_Support.Room1_Sup == gameObject.name || Interior_Support.Room2_Sup == gameObject.name || Interior_Support.Room4_Sup == gameObject.name) {
				if (Interior_Support.Room0_Sup == gameObject.name) {
					Interior_Support.Room0_Sup = string.Empty;
				}
				if (Interior_Support.Room1_Sup == gameObject.name) {
					Interior_Support.Room1_Sup = string.Empty;
				}
				if (Interior_Support.Room2_Sup == gameObject.name) {
					Interior_Support.Room2_Sup = string.Empty;
				}
				if (Interior_Support.Room4_Sup == gameObject.name) {
					Interior_Support.Room4_Sup = string.Empty;
				}
			}
		}
		if (Interior.NowSelectRoom == 6) {
			if (Interior_Support.Room0_Sup == gameObject.name || Interior_Support.Room1_Sup == gameObject.name || Interior_Support.Room2_Sup == gameObject.name || Interior_Support.Room3_Sup == gameObject.name) {
				if (Interior_Support.Room0_Sup == gameObject.name) {
					Interior_Support.Room0_Sup = string.Empty;
				}
				if (Interior_Support.Room1_Sup == gameObject.name) {
					Interior_Support.Room1_Sup = string.Empty;
				}
				if (Interior_Support.Room2_Sup == gameObject.name) {
					Interior_Support.Room2_Sup = string.Empty;
				}
				if (Interior_Support.Room3_Sup == gameObject.name) {
					Interior_Support.Room3_Sup = string.Empty;
				}
			}
		}
	}
}
