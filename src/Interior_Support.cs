/*
 * Tracks which support card is assigned to each of five rooms for the current idol group and shows
 * it on screen. Start loads the five assignments and the card count from PlayerPrefs, builds one
 * card per saved id under Parent in a two-column grid, then calls SetSupport. SetSupport shows the
 * selected room's support image and, when SelectInteriorPanel is 2, moves check marks and room
 * labels onto cards found by name. It then saves the five assignments and asks the home object, if
 * present, to redraw. The static RoomN_Sup strings carry the assignments between these steps.
 */
using UnityEngine;
using UnityEngine.UI;
public class Interior_Support : MonoBehaviour {
    /// <summary>
    /// Number of saved support cards. Unlike the room assignments, its key has no group suffix, so
    /// every group reads the same count.
    /// </summary>
    public static int NumofSupport;
    GameObject Support_obj;
    GameObject Support_obj_r;
    public GameObject Parent;
    float Support_obj_x;
    float Support_obj_y;
    public static string SupportID;
    /// <summary>
    /// Loop counter kept as a field because SetPosition reads it to pick the grid slot of the card
    /// just created in Support_obj.
    /// </summary>
    int i;
    public Image SupportImg;
    /// <summary>
    /// Support id assigned to each of five rooms, empty when the room has none. The ids match card
    /// object names, which is how SetSupport finds the cards.
    /// </summary>
    public static string Room0_Sup;
    public static string Room1_Sup;
    public static string Room2_Sup;
    public static string Room3_Sup;
    public static string Room4_Sup;
    // Use this for initialization
    void Start () {
        // Each key ends with the current group number, so every group keeps its own five
        // assignments.
        Room0_Sup = PlayerPrefs.GetString("Room0_Sup" + IdolGroup.NowGroup_N, string.Empty);
        Room1_Sup = PlayerPrefs.GetString("Room1_Sup" + IdolGroup.NowGroup_N, string.Empty);
        Room2_Sup = PlayerPrefs.GetString("Room2_Sup" + IdolGroup.NowGroup_N, string.Empty);
        Room3_Sup = PlayerPrefs.GetString("Room3_Sup" + IdolGroup.NowGroup_N, string.Empty);
        Room4_Sup = PlayerPrefs.GetString("Room4_Sup" + IdolGroup.NowGroup_N, string.Empty);
        NumofSupport = PlayerPrefs.GetInt("NumofSupport", 0);

        // Cards must exist before SetSupport runs, since it looks them up by name.
        IstantSupport();
        SetSupport();
    }
    public void IstantSupport() {
        
        for (i = 0; i < NumofSupport; i++)
        {
            string SupportSaveName = PlayerPrefs.GetString("SupportID" + i, string.Empty);
                Support_obj_r = (GameObject)Resources.Load("Prefab/Support");
            Support_obj = (GameObject)Instantiate(Resources.Load("Prefab/Support"));
            Support_obj.transform.SetParent(Parent.transform);
             // Naming the card by its saved id lets SetSupport reach it with GameObject.Find.
             Support_obj.name = SupportSaveName;
            SetPosition(); 
            // SetParent keeps the world transform by default, so under a scaled parent the local
            // scale changes; copying the loaded prefab's scale undoes that.
            Support_obj.transform.localScale = Support_obj_r.transform.localScale;
        }

        
    }



    /// <summary>
    /// Lays cards in two columns: even i goes left at x -190, odd i goes right at x 190, and each
    /// pair moves 400 further down from y -200.
    /// </summary>
    public void SetPosition() {


        if (i % 2 == 0)
        {
            Support_obj_x = -190;
        }
        if (i % 2 > 0)
        {
              Support_obj_x = 190;
        }

        // For i = 3: 3 % 2 is 1, so x is 190; 3 / 2 is 1 in integer math, so y is -200 - 400 =
        // -600.
        Support_obj.transform.localPosition = new Vector3(Support_obj_x, -200 - (i / 2) * 400, 0);
        
    }

    public void SetSupport() {
        
        // Rooms 2 to 6 map to Room0_Sup through Room4_Sup; any other NowSelectRoom leaves
        // SupportImg untouched.
        if (Interior.NowSelectRoom == 2 ) {
            if (Room0_Sup.Length < 1) {
                // An empty id shows the transparent sprite, so the image stays active but blank.
                SupportImg.sprite = Resources.Load<Sprite>("Character/Transperant");
            }
            else {
                SupportImg.sprite = Resources.Load<Sprite>("support/" + Room0_Sup);
            }
            SupportImg.gameObject.SetActive(true);

        }
          

        if (Interior.NowSelectRoom == 3) {
            if (Room1_Sup.Length < 1) {
                SupportImg.sprite = Resources.Load<Sprite>("Character/Transperant");
            }
            else {
                SupportImg.sprite = Resources.Load<Sprite>("support/" + Room1_Sup);
            }
            SupportImg.gameObject.SetActive(true);
        }
       

        if (Interior.NowSelectRoom == 4) {
            if (Room2_Sup.Length < 1) {
                SupportImg.sprite = Resources.Load<Sprite>("Character/Transperant");
            }
            else {
                SupportImg.sprite = Resources.Load<Sprite>("support/" + Room2_Sup);
            }
                    SupportImg.gameObject.SetActive(true);
        }
      
        if (Interior.NowSelectRoom == 5) {
            if (Room3_Sup.Length < 1) {
                SupportImg.sprite = Resources.Load<Sprite>("Character/Transperant");
            }
            else {
                SupportImg.sprite = Resources.Load<Sprite>("support/" + Room3_Sup);
            }
            SupportImg.gameObject.SetActive(true);
        }

        if (Interior.NowSelectRoom == 6) {
            if (Room4_Sup.Length < 1) {
                SupportImg.sprite = Resources.Load<Sprite>("Character/Transperant");
            }
            else {
                SupportImg.sprite = Resources.Load<Sprite>("support/" + Room4_Sup);
            }
            SupportImg.gameObject.SetActive(true);
        }

         // -----------------체크바꾸기----------------------------
        if (Interior.SelectInteriorPanel == 2) {
            // Clears every card's check mark and room label first; each child of Parent must carry
            // a Support component.
            foreach (Transform child in Parent.transform) {
                child.GetComponent<Support>().checkImg.SetActive(false);
                child.GetComponent<Support>().RoomLabel.SetActive(false);
            }






                // Only the selected room's card gets the check mark. GameObject.Find returns only
                // active objects, so the named card must be active.
                if (Interior.NowSelectRoom == 2 ) {
                if (Room0_Sup.Length < 1) {

                }
                else {
                    GameObject.Find(Room0_Sup).GetComponent<Support>().checkImg.SetActive(true);


                }
            }

            if (Interior.NowSelectRoom == 3){
                if (Room1_Sup.Length < 1) {

                }
                else {
                       GameObject.Find(Room1_Sup).GetComponent<Support>().checkImg.SetActive(true);
                }
            }

           if (Interior.NowSelectRoom == 4) {
                if (Room2_Sup.Length < 1) {

                }
                else {
                        GameObject.Find(Room2_Sup).GetComponent<Support>().checkImg.SetActive(true);
                }
           }

         if (Interior.NowSelectRoom == 5) {
                    if (Room3_Sup.Length < 1) {

                    }
                    else {
                        GameObject.Find(Room3_Sup).GetComponent<Support>().checkImg.SetActive(true);
                    }
             }

            if (Interior.NowSelectRoom == 6) {
                 if (Room4_Sup.Length < 1) {

                 }
                 else {
                       GameObject.Find(Room4_Sup).GetComponent<Support>().checkImg.SetActive(true);
                 }

            }



            // Room labels go on every card assigned to any room, not only the selected one.
            if (Room0_Sup.Length < 1) {

            }
            else {
                GameObject.Find(Room0_Sup).GetComponent<Support>().RoomLabel.SetActive(true);
                
            }
            if (Room1_Sup.Length < 1) {

            }
            else {
                GameObject.Find(Room1_Sup).GetComponent<Support>().RoomLabel.SetActive(true);
            }
            if (Room2_Sup.Length < 1) {

            }
            else {
                GameObject.Find(Room2_Sup).GetComponent<Support>().RoomLabel.SetActive(true);
            }
            if (Room3_Sup.Length < 1) {

            }
            else {
                GameObject.Find(Room3_Sup).GetComponent<Support>().RoomLabel.SetActive(true);
            }
            if (Room4_Sup.Length < 1) {

            }
            else {
                GameObject.Find(Room4_Sup).GetComponent<Support>().RoomLabel.SetActive(true);
            }
        }
        // --------------집------------
          PlayerPrefs.SetString("Room0_Sup" + IdolGroup.NowGroup_N, Room0_Sup);
            // All five assignments are written back under the group key each time SetSupport runs,
            // so changes to the static fields are saved here.
            PlayerPrefs.SetString("Room1_Sup" + IdolGroup.NowGroup_N, Room1_Sup);
            PlayerPrefs.SetString("Room2_Sup" + IdolGroup.NowGroup_N, Room2_Sup);
            PlayerPrefs.SetString("Room3_Sup" + IdolGroup.NowGroup_N, Room3_Sup);
            PlayerPrefs.SetString("Room4_Sup" + IdolGroup.NowGroup_N, Room4_Sup);
        
        if (GameObject.Find("IDOLHOME(Clone)")) { 
                GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().SetInterior();
        }
    }


}
