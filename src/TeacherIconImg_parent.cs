/*
 * Caches the setIdolsinOffice component of the active scene at start and can move its own object
 * to the end of its sibling list.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class TeacherIconImg_parent : MonoBehaviour
{
	setIdolsinOffice _setIdolsinOffice;
	// Use this for initialization
	void Start ()
	{
		if (Main_controll.OFFICE_OBj.activeInHierarchy) {
			_setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice> ();
		} else {
			if (GameObject.Find ("IDOLHOME(Clone)")) {
				_setIdolsinOffice = GameObject.Find ("IDOLHOME(Clone)").GetComponent<setIdolsinOffice> ();
			}
			// When both scenes exist, the cafeteria's assignment comes last and wins.
			if (GameObject.Find ("CAFETERIA(Clone)")) {
				_setIdolsinOffice = GameObject.Find ("CAFETERIA(Clone)").GetComponent<setIdolsinOffice> ();
			}
		}
	}
	
	public void SetParentLast ()
	{
		transform.SetAsLastSibling ();
	}
		
}
