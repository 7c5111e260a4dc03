/*
 * Sets up the home interior screen. Start picks the language and fills its labels from the shared
 * text table. It then loads room levels, per-group wallpaper choices and the Skin_ values from
 * PlayerPrefs, unlocks room and wallpaper buttons by home level, and calls the decoration,
 * furniture, wallpaper and roommate setup methods in a fixed order. Levels are read twice from the
 * same keys: once into private fields that set_img_wallpaper uses, and once into IDOLHOME's static
 * fields that the unlock checks use. set_img_wallpaper shows wallpaper images in bands of 25 home
 * levels.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Interior : MonoBehaviour
{
        public Text interior_text;

        public Text living_Text;

        public Text bath_text;

        public Text room1_text;
        public Text room2_text;
        public Text room3_text;
        public Text room4_text;
        public Text roommate_text;
        public Text wallpaper_text;
        public Text furniture_text;
        public Text decorating_text;
        public Text deployment_text;
        public Text home_skin_text;
        public Text room5_text;
        public Text pet_text;

        /// <summary>
        /// Room tab buttons. Start gives every entry one sprite, then enables entries 3 and up one
        /// at a time as the home level passes 25, 50, 75 and 100.
        /// </summary>
        public GameObject[] room_btn = new GameObject[6];
        /// <summary>
        /// Start recolors only entries 1 to 4, one more for each level threshold reached. Entry 0
        /// keeps the color the scene gives it.
        /// </summary>
        public GameObject[] wallpaper_btn = new GameObject[6];
        public GameObject[] wallpaper_btn_lock = new GameObject[6];
        public Image Thumnail_Img;
        public Image Skin_BackImg;

        public Image[] RoomMate_Obj;
        public Image[] RoomMate_Thumnail_Img;
        public Image[] RoomMate_Thumnail_SpImg;
        public GameObject[] RoomMate_Thumnail_Obj;
        public Text[] RoomMate_Thumnail_NameT;
        /// <summary>
        /// Static, so every Interior instance shares this value and other scripts can read it
        /// without holding a reference to this component.
        /// </summary>
        public static int NowSelectRoom;

        public GameObject[] wallpaper_img;

        public GameObject[] wallpaper_img_check;

        public GameObject[] furniture_img;

        public GameObject[] furniture_img_check;

        public GameObject[] furniture_img_panel;


        public GameObject[] homeskin_img;

        /// <summary>
        /// Private copies of the saved level keys. set_img_wallpaper reads home_lv from here rather
        /// than from IDOLHOME, so these must be loaded before it is called.
        /// </summary>
        int home_lv, living_lv, kitchen_lv, bathroom_lv, room1_lv, room2_lv, room3_lv, room4_lv, room5_lv;

        public GameObject SelectIdol_panel;
        public Text SelectIdolPanel_Title_t,SelectIdolPanel_Btn_t;

        /// <summary>
        /// Static values loaded in Start from PlayerPrefs keys with the same names, each defaulting
        /// to 0 when the key was never saved. Because they are static, other scripts can read them
        /// once Start has run.
        /// </summary>
        public static int Skin_Living_20;
        public static int Skin_Toilet_20;
        public static int Skin_Room_20;
        public static int Skin_Living_21;
        public static int Skin_Toilet_21;
        public static int Skin_Room_21;
        public static int Skin_Living_22;
        public static int Skin_Toilet_22;
        public static int Skin_Room_22;
        public static int Skin_Living_23;
        public static int Skin_Toilet_23;
        public static int Skin_Room_23;

        /// <summary>
        /// Same pattern as the fields above, for suffixes 20 through 28: one int each for living,
        /// toilet and room, loaded in Start with a default of 0.
        /// </summary>
        public static int Skin_Wallpaper_living_20;
        public static int Skin_Wallpaper_toilet_20;
        public static int Skin_Wallpaper_room_20;
        public static int Skin_Wallpaper_living_21;
        public static int Skin_Wallpaper_toilet_21;
        public static int Skin_Wallpaper_room_21;
        public static int Skin_Wallpaper_living_22;
        public static int Skin_Wallpaper_toilet_22;
        public static int Skin_Wallpaper_room_22;
        public static int Skin_Wallpaper_living_23;
        public static int Skin_Wallpaper_toilet_23;
        public static int Skin_Wallpaper_room_23;
        public static int Skin_Wallpaper_living_24;
        public static int Skin_Wallpaper_toilet_24;
        public static int Skin_Wallpaper_room_24;
        public static int Skin_Wallpaper_living_25;
        public static int Skin_Wallpaper_toilet_25;
        public static int Skin_Wallpaper_room_25;
        public static int Skin_Wallpaper_living_26;
        public static int Skin_Wallpaper_toilet_26;
        public static int Skin_Wallpaper_room_26;
        public static int Skin_Wallpaper_living_27;
        public static int Skin_Wallpaper_toilet_27;
        public static int Skin_Wallpaper_room_27;
        public static int Skin_Wallpaper_living_28;
        public static int Skin_Wallpaper_toilet_28;
        public static int Skin_Wallpaper_room_28;

        public GameObject Fun_Price_Obj_20, Fun_Price_Obj_21, Fun_Price_Obj_22, Fun_Price_Obj_23;
        public GameObject Wallpaper_Price_Obj_20, Wallpaper_Price_Obj_21, Wallpaper_Price_Obj_22, Wallpaper_Price_Obj_23, Wallpaper_Price_Obj_24, Wallpaper_Price_Obj_25, Wallpaper_Price_Obj_26, Wallpaper_Price_Obj_27, Wallpaper_Price_Obj_28;

        public GameObject top_scroll;

        int setting_int;
        public GameObject[] under_menu;

        public GameObject[] under_menu_scroll;

        public GameObject window_other, window_home;

        int SelectDecoType;
        int BoughtSkin_20, BoughtSkin_21, BoughtSkin_22, BoughtSkin_23;

        private int RoomMateListCount;        
        private string RoomMateName;

        public GameObject[] thum_furni;

        int NowSelectWallpaper;

        int NumofIdols;

        List<GameObject> Idols = new List<GameObject> ();
        private int RoomMateNumber = 1000;
        public GameObject SelectIdol_panel_parent;
        GameObject Idol_obj_r;
        GameObject Idol_obj;

        public static int SelectedRM_N;
        public static bool GetOutRoomMate_b;
        long Fan_rate;

        public GameObject[] btn_interior;
        public GameObject[] panel_interior;

        public GameObject FunAndWallPanel;
        public GameObject SupportPanel;

        public static int SelectInteriorPanel;

        int NowSelectFurniture;

        int HOME_N;

        public GameObject[] check_skinImg;
        public GameObject[] PriceObj;
    
        public Image Btn_Skin_20,Btn_Skin_21,Btn_Skin_22,Btn_Skin_23;

        public Text Btn_Buy_T;
        public GameObject Btn_Buy,Btn_Buy_inapp;
        public static int SelectedSkinN;
        GameObject BuyOrNot;
        GameObject BuyOrNot_r;

        // Use this for initialization
        void Start ()
        {
                // Unity calls Start once, before the first frame. The language key is stored first
                // because every text lookup below indexes text_controll.data by it.
                setting_controll.lang_int = PlayerPrefs.GetString ("lang_int");
                // The object is looked up by name. If the scene has no object called Text_cont,
                // Find returns null and the chained call throws. Start then stops here, before any
                // label is set.
                GameObject.Find ("Text_cont").GetComponent<text_controll> ().CustomProcess_2 ();

                // Each label takes one row of the text table, chosen by a fixed index, in the
                // column for the current language. The {0} format only turns that entry into a
                // string.
                interior_text.text = string.Format ("{0}", text_controll.data[1435][setting_controll.lang_int]);
                living_Text.text = string.Format ("{0}", text_controll.data [1429] [setting_controll.lang_int]);
                bath_text.text = string.Format ("{0}", text_controll.data [1431] [setting_controll.lang_int]);
                // The five room labels share one table row and differ only in the digit the format
                // string appends. For example, row 1432 followed by 3 gives the label for room 3.
                room1_text.text = string.Format ("{0}1",text_controll.data [1432] [setting_controll.lang_int]);
                room2_text.text = string.Format ("{0}2", text_controll.data [1432] [setting_controll.lang_int]);
                room3_text.text = string.Format ("{0}3", text_controll.data [1432] [setting_controll.lang_int]);
                room4_text.text = string.Format ("{0}4", text_controll.data [1432] [setting_controll.lang_int]);
                room5_text.text = string.Format ("{0}5", text_controll.data [1432] [setting_controll.lang_int]);
                roommate_text.text = string.Format ("{0}", text_controll.data [1436] [setting_controll.lang_int]);
                wallpaper_text.text = string.Format ("{0}", text_controll.data [1437] [setting_controll.lang_int]);
                furniture_text.text = string.Format ("{0}", text_controll.data [1438] [setting_controll.lang_int]);
                decorating_text.text = string.Format ("{0}", text_controll.data [1449] [setting_controll.lang_int]);
                deployment_text.text = string.Format ("{0}", text_controll.data [1424] [setting_controll.lang_int]);
                home_skin_text.text = string.Format ("{0}", text_controll.data [1454] [setting_controll.lang_int]);
                pet_text.text = string.Format("{0}", text_controll.data[1455][setting_controll.lang_int]);
                Btn_Buy_T.text = string.Format ("{0}", text_controll.data [17] [setting_controll.lang_int]);

                SelectIdolPanel_Title_t.text = string.Format ("{0}", text_controll.data [440] [setting_controll.lang_int]);
                SelectIdolPanel_Btn_t.text = string.Format ("{0}", text_controll.data [314] [setting_controll.lang_int]);

                // Levels default to 1 when never saved. These keys carry no group suffix, so every
                // group shares the same home and room levels.
                home_lv = PlayerPrefs.GetInt ("home_lv", 1);
                living_lv = PlayerPrefs.GetInt ("living_lv", 1);
                kitchen_lv = PlayerPrefs.GetInt ("kitchen_lv", 1);
                bathroom_lv = PlayerPrefs.GetInt ("bathroom_lv", 1);
                room1_lv = PlayerPrefs.GetInt ("room1_lv", 1);
                room2_lv = PlayerPrefs.GetInt ("room2_lv", 1);
                room3_lv = PlayerPrefs.GetInt ("room3_lv", 1);
                room4_lv = PlayerPrefs.GetInt ("room4_lv", 1);
                room5_lv = PlayerPrefs.GetInt ("room5_lv", 1);

                // Wallpaper choices, unlike levels, are stored per group. The group number is
                // appended to the key, so with IdolGroup.NowGroup_N equal to 2 the key read is
                // Living_Wall_N2. Each choice defaults to index 0.
                IDOLHOME.Living_Wall_N = PlayerPrefs.GetInt ("Living_Wall_N" + IdolGroup.NowGroup_N, 0);
                IDOLHOME.Toilet_Wall_N = PlayerPrefs.GetInt ("Toilet_Wall_N" + IdolGroup.NowGroup_N, 0);
                IDOLHOME.Room0_Wall_N = PlayerPrefs.GetInt ("Room0_Wall_N" + IdolGroup.NowGroup_N, 0);
                IDOLHOME.Room1_Wall_N = PlayerPrefs.GetInt ("Room1_Wall_N" + IdolGroup.NowGroup_N, 0);
                IDOLHOME.Room2_Wall_N = PlayerPrefs.GetInt ("Room2_Wall_N" + IdolGroup.NowGroup_N, 0);
                IDOLHOME.Room3_Wall_N = PlayerPrefs.GetInt ("Room3_Wall_N" + IdolGroup.NowGroup_N, 0);
                IDOLHOME.Room4_Wall_N = PlayerPrefs.GetInt ("Room4_Wall_N" + IdolGroup.NowGroup_N, 0);

                // The same level keys are read again, this time into IDOLHOME's static fields. The
                // unlock checks below test IDOLHOME.home_lv, while set_img_wallpaper tests the
                // private home_lv. At this point both hold the same saved value.
                IDOLHOME.home_lv = PlayerPrefs.GetInt ("home_lv", 1);
                IDOLHOME.living_lv = PlayerPrefs.GetInt ("living_lv", 1);
                IDOLHOME.kitchen_lv = PlayerPrefs.GetInt ("kitchen_lv", 1);
                IDOLHOME.bathroom_lv = PlayerPrefs.GetInt ("bathroom_lv", 1);
                IDOLHOME.room1_lv = PlayerPrefs.GetInt ("room1_lv", 1);
                IDOLHOME.room2_lv = PlayerPrefs.GetInt ("room2_lv", 1);
                IDOLHOME.room3_lv = PlayerPrefs.GetInt ("room3_lv", 1);
                IDOLHOME.room4_lv = PlayerPrefs.GetInt ("room4_lv", 1);
                IDOLHOME.room5_lv = PlayerPrefs.GetInt ("room5_lv", 1);

                // Each key defaults to 0, so a save that has never stored these starts with every
                // one of them at 0.
                Skin_Living_20 = PlayerPrefs.GetInt ("Skin_Living_20", 0);
                Skin_Toilet_20 = PlayerPrefs.GetInt ("Skin_Toilet_20", 0);
                Skin_Room_20 = PlayerPrefs.GetInt ("Skin_Room_20", 0);

                Skin_Living_21 = PlayerPrefs.GetInt ("Skin_Living_21", 0);
                Skin_Toilet_21 = PlayerPrefs.GetInt ("Skin_Toilet_21", 0);
                Skin_Room_21 = PlayerPrefs.GetInt ("Skin_Room_21", 0);

                Skin_Living_22 = PlayerPrefs.GetInt ("Skin_Living_22", 0);
                Skin_Toilet_22 = PlayerPrefs.GetInt ("Skin_Toilet_22", 0);
                Skin_Room_22 = PlayerPrefs.GetInt ("Skin_Room_22", 0);

                Skin_Living_23 = PlayerPrefs.GetInt ("Skin_Living_23", 0);
                Skin_Toilet_23 = PlayerPrefs.GetInt ("Skin_Toilet_23", 0);
                Skin_Room_23 = PlayerPrefs.GetInt ("Skin_Room_23", 0);

                Skin_Wallpaper_living_20 = PlayerPrefs.GetInt ("Skin_Wallpaper_living_20", 0);
                Skin_Wallpaper_toilet_20 = PlayerPrefs.GetInt ("Skin_Wallpaper_toilet_20", 0);
                Skin_Wallpaper_room_20 = PlayerPrefs.GetInt ("Skin_Wallpaper_room_20", 0);

                Skin_Wallpaper_living_21 = PlayerPrefs.GetInt ("Skin_Wallpaper_living_21", 0);
                Skin_Wallpaper_toilet_21 = PlayerPrefs.GetInt ("Skin_Wallpaper_toilet_21", 0);
                Skin_Wallpaper_room_21 = PlayerPrefs.GetInt ("Skin_Wallpaper_room_21", 0);

                Skin_Wallpaper_living_22 = PlayerPrefs.GetInt ("Skin_Wallpaper_living_22", 0);
                Skin_Wallpaper_toilet_22 = PlayerPrefs.GetInt ("Skin_Wallpaper_toilet_22", 0);
                Skin_Wallpaper_room_22 = PlayerPrefs.GetInt ("Skin_Wallpaper_room_22", 0);

                Skin_Wallpaper_living_23 = PlayerPrefs.GetInt ("Skin_Wallpaper_living_23", 0);
                Skin_Wallpaper_toilet_23 = PlayerPrefs.GetInt ("Skin_Wallpaper_toilet_23", 0);
                Skin_Wallpaper_room_23 = PlayerPrefs.GetInt ("Skin_Wallpaper_room_23", 0);

                Skin_Wallpaper_living_24 = PlayerPrefs.GetInt ("Skin_Wallpaper_living_24", 0);
                Skin_Wallpaper_toilet_24 = PlayerPrefs.GetInt ("Skin_Wallpaper_toilet_24", 0);
                Skin_Wallpaper_room_24 = PlayerPrefs.GetInt ("Skin_Wallpaper_room_24", 0);

                Skin_Wallpaper_living_25 = PlayerPrefs.GetInt ("Skin_Wallpaper_living_25", 0);
                Skin_Wallpaper_toilet_25 = PlayerPrefs.GetInt ("Skin_Wallpaper_toilet_25", 0);
                Skin_Wallpaper_room_25 = PlayerPrefs.GetInt ("Skin_Wallpaper_room_25", 0);

                Skin_Wallpaper_living_26 = PlayerPrefs.GetInt ("Skin_Wallpaper_living_26", 0);
                Skin_Wallpaper_toilet_26 = PlayerPrefs.GetInt ("Skin_Wallpaper_toilet_26", 0);
                Skin_Wallpaper_room_26 = PlayerPrefs.GetInt ("Skin_Wallpaper_room_26", 0);

                Skin_Wallpaper_living_27 = PlayerPrefs.GetInt ("Skin_Wallpaper_living_27", 0);
                Skin_Wallpaper_toilet_27 = PlayerPrefs.GetInt ("Skin_Wallpaper_toilet_27", 0);
                Skin_Wallpaper_room_27 = PlayerPrefs.GetInt ("Skin_Wallpaper_room_27", 0);

                Skin_Wallpaper_living_28 = PlayerPrefs.GetInt ("Skin_Wallpaper_living_28", 0);
                Skin_Wallpaper_toilet_28 = PlayerPrefs.GetInt ("Skin_Wallpaper_toilet_28", 0);
                Skin_Wallpaper_room_28 = PlayerPrefs.GetInt ("Skin_Wallpaper_room_28", 0);


                // Every room button first gets the same sprite. Button 0 then alone gets a
                // different one, so the first room starts out marked apart from the others.
                for (int i = 0; i < room_btn.Length; i++) {
                        room_btn [i].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("_35_5");
                }
                room_btn [0].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("_35");
                // Buttons 3 to 6 are disabled first and re-enabled below by level. A button
                // therefore stays unclickable unless the home level reaches its threshold.
                room_btn [3].GetComponent<Button> ().enabled = false;
                room_btn [4].GetComponent<Button> ().enabled = false;
                room_btn [5].GetComponent<Button> ().enabled = false;
                room_btn [6].GetComponent<Button> ().enabled = false;
                // The blocks add up rather than exclude each other. At home level 60 the 25 and 50
                // blocks both run: room buttons 3 and 4 are enabled and wallpaper buttons 1 and 2
                // turn opaque white, while room buttons 5 and 6 stay disabled. Each block repeats
                // everything the lower ones do, so the result for a given level never depends on
                // which earlier blocks ran.
                if (IDOLHOME.home_lv >= 25) {
                        room_btn [3].GetComponent<Button> ().enabled = true;
                        // A Color32 of 255 on all four channels shows the sprite at full opacity
                        // with no tint. Locked buttons are never recolored here, so they keep the
                        // scene's color.
                        room_btn [3].GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
                        wallpaper_btn [1].GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
                }
                if (IDOLHOME.home_lv >= 50) {
                        room_btn [3].GetComponent<Button> ().enabled = true;
                        room_btn [3].GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
                        room_btn [4].GetComponent<Button> ().enabled = true;
                        room_btn [4].GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
                        wallpaper_btn [1].GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
                        wallpaper_btn [2].GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
                }
                if (IDOLHOME.home_lv >= 75) {
                        room_btn [3].GetComponent<Button> ().enabled = true;
                        room_btn [3].GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
                        room_btn [4].GetComponent<Button> ().enabled = true;
                        room_btn [4].GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
                        room_btn [5].GetComponent<Button> ().enabled = true;
                        room_btn [5].GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
                        wallpaper_btn [1].GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
                        wallpaper_btn [2].GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
                        wallpaper_btn [3].GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
                }
                if (IDOLHOME.home_lv >= 100) {
                        room_btn [3].GetComponent<Button> ().enabled = true;
                        room_btn [3].GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
                        room_btn [4].GetComponent<Button> ().enabled = true;
                        room_btn [4].GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
                        room_btn [5].GetComponent<Button> ().enabled = true;
                        room_btn [5].GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
                        room_btn [6].GetComponent<Button> ().enabled = true;
                        room_btn [6].GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
                        wallpaper_btn [1].GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
                        wallpaper_btn [2].GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
                        wallpaper_btn [3].GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
                        wallpaper_btn [4].GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
                }

                // These setup calls run only after every saved value above is loaded.
                // set_img_wallpaper in particular needs the private home_lv already read, or it
                // sees 0.
                btn_deco ();

                set_img_furniture ();

                set_img_wallpaper ();

                SetThum_furni_Img ();

                btn_wallpaper ();

                SetFalse_WallPaperCheck ();

                // Turns on the check mark at the living room wallpaper index loaded above, so a
                // save with no stored choice marks entry 0. This runs after
                // SetFalse_WallPaperCheck. The stored index must fall within wallpaper_img_check,
                // or the lookup throws.
                wallpaper_img_check [IDOLHOME.Living_Wall_N].SetActive (true);


                // The two roommate thumbnail setups run before btn_living_room, and
                // SetRoomMateThumnails_1 comes before SetRoomMateThumnail.
                SetRoomMateThumnails_1 ();

                SetRoomMateThumnail ();

                btn_living_room ();

                // Last step of Start, called after btn_living_room has run.
                InstantSelectIdols_RoomMate ();



        }

        /// <summary>
        /// Shows wallpaper images by the private home_lv, in bands of 25. Below 25, indices 0, 5
        /// and 6 are active. Each band from 25 upward adds one more of indices 1 to 4, so at 100 or
        /// more all seven are active, and indices 5 and 6 are active at every level. The bands
        /// cover every integer without overlap, so exactly one block runs per call. If home_lv has
        /// not been loaded, the field is 0 and falls in the lowest band.
        /// </summary>
        public void set_img_wallpaper ()
        {
                // Logged on every call, including the call from Start, which shows the level the
                // bands are tested against.
                Debug.LogFormat ("home_lv == {0}", home_lv);
                if (home_lv < 25) {
                        wallpaper_img [0].SetActive (true);
                        wallpaper_img [1].SetActive (false);
                        wallpaper_img [2].SetActive (false);
                        wallpaper_img [3].SetActive (false);
                        wallpaper_img [4].SetActive (false);
                        wallpaper_img [5].SetActive (true);
                        wallpaper_img [6].SetActive (true);
                }
                // Each band lists all seven entries, so it also hides images a higher band had
                // shown. For example, a home_lv of 30 matches only this block and shows indices 0,
                // 1, 5 and 6 while hiding 2, 3 and 4.
                if (home_lv >= 25 && home_lv < 50) {
                        wallpaper_img [0].SetActive (true);
                        wallpaper_img [1].SetActive (true);
                        wallpaper_img [2].SetActive (false);
                        wallpaper_img [3].SetActive (false);
                        wallpaper_img [4].SetActive (false);
                        wallpaper_img [5].SetActive (true);
                        wallpaper_img [6].SetActive (true);
                }
                // A home_lv of 60 matches only this band: indices 0, 1, 2, 5 and 6 are active, and
                // 3 and 4 are hidden.
                if (home_lv >= 50 && home_lv < 75) {
                        wallpaper_img [0].SetActive (true);
                        wallpaper_img [1].SetActive (true);
                        wallpaper_img [2].SetActive (true);
                        wallpaper_img [3].SetActive (false);
                        wallpaper_img [4].SetActive (false);
                        wallpaper_img [5].SetActive (true);
                        wallpaper_img [6].SetActive (true);
                }
                // The band from 75 to 99 adds index 3, leaving only index 4 hidden.
                if (home_lv >= 75 && home_lv < 100) {
                        wallpaper_img [0].SetActive (true);
                        wallpaper_img [1].SetActive (true);
                        wallpaper_img [2].SetActive (true);
                        wallpaper_img [3].SetActive (true);
                        wallpaper_img [4].SetActive (false);
                        wallpaper_img [5].SetActive (true);
                        wallpaper_img [6].SetActive (true);
                }
                // This band has no upper bound, so any level of 100 or higher gives the same full
                // set of seven active images.
                if (home_lv >= 100) {
                        wallpaper_img [0].SetActive (true);
                        wallpaper_img [1].SetActive (true);
                        wallpaper_img [2].SetActive (true);
                        wallpaper_img [3].SetActive (true);
                        wallpaper_img [4].SetActive (true);
                        wallpaper_img [5].SetActive (true);
                        wallpaper_img [6].SetActive (true);
                }
        }
}
