/*
 * Runs a guided tutorial as a numbered state machine driven by the static Tuto_Step_N. NextBtn and
 * BackBtn move the step by one and call SetPrafab. SetPrafab runs the block for that step: it
 * writes localized text into Info_t, moves and resizes the panel TUTO_OBJ, places the shared
 * TutorialArrow, enables or disables the Next button, moves the Gray_panel overlay and creates or
 * destroys helper buttons under "TUTORIAL(Clone)". Some steps are advanced from inside this class:
 * FixedUpdate advances step 13 after a scroll, and MakeCompanyName_Btn advances after a valid
 * name. TutorialQuitBtn saves completion and destroys the tutorial objects.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

[System.Serializable]
public class TUTORIAL : MonoBehaviour {
    /// <summary>
    /// Main explanation text; almost every step overwrites it with a row of text_controll.data
    /// picked by the current language key.
    /// </summary>
    public Text Info_t;
    /// <summary>
    /// Current tutorial step, shared by every instance and readable from other classes. SetPrafab
    /// has blocks for 0 through 113. Values outside that range match no block, so the screen stays
    /// as it was.
    /// </summary>
    public static int Tuto_Step_N;
    /// <summary>
    /// TUTO_OBJ is the explanation panel that steps move up and down the screen.
    /// TUTO_MakeCompanyName is the name-entry panel shown at step 2 and hidden at step 3.
    /// </summary>
    public GameObject TUTO_OBJ, TUTO_MakeCompanyName;
    /// <summary>
    /// Gray_panel is reparented from step to step under the window being explained, usually as
    /// first sibling, so it draws behind that window's own children. Blank and ScheduleInfo are
    /// shown only by some steps.
    /// </summary>
    public GameObject NextBtn_obj, NextBtn_Img, TextBtn, Blank, ScheduleInfo, Gray_panel;
    /// <summary>
    /// Exactly three entries (0, 1, 2) are needed, because the ScheduleInfoAni_* methods index all
    /// three.
    /// </summary>
    public GameObject[] ScheduleInfo_;
    /// <summary>
    /// Needs at least three entries; step 68 fills indices 0, 1 and 2 from text rows 1217 to 1219.
    /// </summary>
    public Text[] ScheduleInfo_t;
    public Text OKText;
    /// <summary>
    /// Set only by SetRandomGroup_BeforeCasting, to 0 or 1.
    /// </summary>
    int RandomGender;
    int NewGroup_N;
    string NewGroupName;
    string GroupGender;
    /// <summary>
    /// List object cached at step 13; FixedUpdate reads its local y to detect the scroll gesture.
    /// </summary>
    GameObject SNSList;
    /// <summary>
    /// One-way latch. Once FixedUpdate has handled the scroll at step 13, it stops checking.
    /// </summary>
    bool SNSListCheck;

    public Text Title_t;
    public Text CompanyName_t;
    public Text Entertext_t;
    public Text TextField_t;
    /// <summary>
    /// Static, so the static InstantBlueArrow can replace it. Nearly every step moves or toggles
    /// it, so it must exist from step 2 onward. TutorialArrow_r holds the loaded prefab asset, used
    /// only to copy its scale.
    /// </summary>
    public static GameObject TutorialArrow, TutorialArrow_r;
    /// <summary>
    /// Second arrow used when two places must be pointed at together. moreArrow_r is its prefab
    /// asset, used for scale.
    /// </summary>
    GameObject moreArrow, moreArrow_r;

    // Use this for initialization
    void Start () {
        // The language key is reloaded before any lookup, because every text assignment indexes
        // text_controll.data with setting_controll.lang_int.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        // Called before the first table lookup in this component.
        text_controll.CustomProcess();

        // Start lays out the first page only when the tutorial is at step 0. For any other saved
        // step, nothing is redrawn here until NextBtn or BackBtn calls SetPrafab.
        if (Tuto_Step_N == 0) {
            TUTO_OBJ.SetActive(true);
            Blank.SetActive(false);
            ScheduleInfo.SetActive(false);

            // Same layout as the step 0 block in SetPrafab. If one of the two is changed, the
            // other must be changed to match.
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 647);
            Info_t.text = string.Format("{0}", text_controll.data[1096][setting_controll.lang_int]);
            // The first page has no target to tap, so Next is enabled for the player to go on.
            SetNextBtnTrue();
        }

        // TextBtn stays hidden until steps 18, 28 and 58 show it. Steps 21 and 51 hide it again.
        TextBtn.SetActive(false);
        // A fixed literal, not a text-table row, so this label does not change with the language
        // key.
        OKText.text = "好的";
    }

    public void notifi() {
        // gift_int is set before the notification prefab is created, so it is already in place
        // when the new object's scripts start.
        GotoLiving.gift_int = 3;
        // _child2 keeps the loaded asset and _child the scene copy. SetParent keeps world position
        // by default, so the asset's local position and scale are copied onto the copy after
        // reparenting. The same load, instantiate, reparent and copy pattern recurs throughout
        // this class.
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/SCHE_NOTIFI");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHE_NOTIFI"));
        Main_controll._child.transform.SetParent(GameObject.Find("Money_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    /// <summary>
    /// Used when the tutorial is skipped before casting. If no company name is saved, the
    /// name-entry panel and an arrow are shown. A random group type is picked and the tutorial is
    /// then closed at once through TutorialQuitBtn.
    /// </summary>
    public void SetRandomGroup_BeforeCasting() {
        // The "CompanyName" key is written only by MakeCompanyName_Btn, so this branch runs when
        // no name was ever entered.
        if(!PlayerPrefs.HasKey("CompanyName")) {
            TUTO_MakeCompanyName.SetActive(true);
            Title_t.text = string.Format("{0}", text_controll.data[427][setting_controll.lang_int]);
            CompanyName_t.text = string.Format("{0}", text_controll.data[428][setting_controll.lang_int]);
            Entertext_t.text = string.Format("{0}", text_controll.data[429][setting_controll.lang_int]);
            // Creates a fresh arrow under Money_panel and replaces the static reference before it
            // is positioned.
            InstantBlueArrow();
            TutorialArrow.transform.localPosition = new Vector3(569, 110, 0);
        }

        // The int overload of Random.Range excludes its upper bound, so this yields 0 or 1 and
        // exactly one of the two blocks below runs.
        RandomGender = Random.Range(0, 2);

        if(RandomGender == 0) {
            NewGroupName = "BOY_GROUP";
            GroupGender = "m";
        }

        if (RandomGender == 1) {
            NewGroupName = "GIRL_GROUP";
            GroupGender = "f";
        }

        NewGroup_N = 0;
        // Sets the group member limit on manage_Group to 5 before the tutorial closes.
        manage_Group.Memeber_N_limit_0 = 5;
        TutorialQuitBtn();
    }

    /// <summary>
    /// Skipping after casting only needs the shared quit steps.
    /// </summary>
    public void SetRandomGroup_AfterCasting() {
        TutorialQuitBtn();
    }

    /// <summary>
    /// Ends the tutorial by any path. It marks the step and the saved flag as finished, removes
    /// tutorial arrows and the overlay, and destroys this object. It does not call SetPrafab, so
    /// the final card of step 113 is not created here.
    /// </summary>
    public void TutorialQuitBtn() {
        // 113 is the last step number handled by SetPrafab, so other readers of Tuto_Step_N see
        // the tutorial as finished.
        Tuto_Step_N = 113;
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // The completion flag is saved first and then read back, so Tutorial_controll.Tutorial_N
        // matches the stored value.
        PlayerPrefs.SetInt("Tutorial_N", 1);
        Tutorial_controll.Tutorial_N = PlayerPrefs.GetInt("Tutorial_N");
        Main_controll.open_notice();
        // Only direct children of "Canvas" are checked. Arrows nested deeper, such as IdolArrow
        // objects under idol objects, are not visited by this loop. Destroy takes effect at the
        // end of the frame, so removing children while enumerating them does not disturb the loop.
        foreach (Transform child in GameObject.Find("Canvas").transform) {
            if (child.name == "Tuto_arrow(Clone)" || child.name == "IdolArrow") {
                Destroy(child.gameObject);
            }
        }
        // Gray_panel may have been reparented under some other window, so it is destroyed on its
        // own rather than relying on this object's destruction.
        Destroy(Gray_panel);
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Plays the click sound, advances one step and applies that step's block. There is no upper
    /// limit; a step above 113 matches no block.
    /// </summary>
    public void NextBtn() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Tuto_Step_N += 1;
        SetPrafab();
    }

    /// <summary>
    /// SetPrafab only applies the target step's block. Objects created by the step being left, and
    /// one-off effects such as the money grant of step 1, are not undone unless the target block
    /// handles them. Below 0 no block matches.
    /// </summary>
    public void BackBtn() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Tuto_Step_N -= 1;
        SetPrafab();
    }

    /// <summary>
    /// Re-enables the Button and its Animator together and restores the normal sprite, so the Next
    /// control both reacts and animates.
    /// </summary>
    public void SetNextBtnTrue() {
        NextBtn_Img.GetComponent<Button>().enabled = true;
        NextBtn_Img.GetComponent<Animator>().enabled = true;
        NextBtn_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_150_1_b_l_1");
    }

    /// <summary>
    /// Disables clicks and animation and swaps to the alternate sprite. Steps that call this can
    /// only advance through other callers of NextBtn, such as FixedUpdate and MakeCompanyName_Btn.
    /// </summary>
    public void SetNextBtnFalse() {
        NextBtn_Img.GetComponent<Button>().enabled = false;
        NextBtn_Img.GetComponent<Animator>().enabled = false;
        NextBtn_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_150_1_b_l_1_g");
    }

    /// <summary>
    /// Applies the layout for the current Tuto_Step_N. Each block is a separate if, not else-if, so
    /// a block that changes Tuto_Step_N lets a later block run in the same call. Step 14 depends on
    /// this.
    /// </summary>
    public void SetPrafab() {
        Debug.Log("Tuto_Step_N" + Tuto_Step_N);
        if (Tuto_Step_N == 0) {
            TUTO_OBJ.SetActive(true);
            Blank.SetActive(false);
            ScheduleInfo.SetActive(false);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 647);
            Info_t.text = string.Format("{0}", text_controll.data[1096][setting_controll.lang_int]);
        }

        // Each entry into step 1 adds 10000000 to Money_controll.living, including a return from
        // step 2 through BackBtn. G_controll is then called.
        if (Tuto_Step_N == 1) {
            Info_t.text = string.Format("{0}", text_controll.data[1097][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, 0, 0);
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
            Money_controll.living += 10000000;
            Money_controll.G_controll();
        }

        // The info panel is swapped for the name panel and a fresh arrow is created. Gray_panel
        // moves under the name panel as first sibling, so it draws behind the panel's inputs but
        // over the rest of the screen.
        if (Tuto_Step_N == 2) {
            TUTO_OBJ.SetActive(false);
            TUTO_MakeCompanyName.SetActive(true);
            Title_t.text = string.Format("{0}", text_controll.data[427][setting_controll.lang_int]);
            CompanyName_t.text = string.Format("{0}", text_controll.data[428][setting_controll.lang_int]);
            Entertext_t.text = string.Format("{0}", text_controll.data[429][setting_controll.lang_int]);
            InstantBlueArrow();
            TutorialArrow.transform.localPosition = new Vector3(569, 110, 0);
            // SetParent appends as last child; SetAsFirstSibling then moves the overlay to the
            // back of the new parent's draw order.
            Gray_panel.transform.SetParent(TUTO_MakeCompanyName.transform);
            Gray_panel.transform.SetAsFirstSibling();
        }

        // Reached by MakeCompanyName_Btn after a valid name. The arrow is hidden, not destroyed,
        // because later steps show it again.
        if (Tuto_Step_N == 3) {
            TUTO_OBJ.SetActive(true);
            TUTO_MakeCompanyName.SetActive(false);
            TutorialArrow.SetActive(false);
            // The typed name comes straight from the input text. For a name "Star" the result is
            // "Star..", then row 1098, a line break and row 1099.
            Info_t.text = string.Format("{0}..{1}\n{2}",
                TextField_t.text, text_controll.data[1098][setting_controll.lang_int], text_controll.data[1099][setting_controll.lang_int]);

            // Gray_panel moves back under this object so it covers the main screen again.
            Gray_panel.transform.SetParent(gameObject.transform);
            Gray_panel.transform.SetAsFirstSibling();
        }

        // Next is disabled. A CASTING_btn copy is placed over the object tagged "casting", in
        // world space, with the arrow 0.5 world units above it.
        if (Tuto_Step_N == 4) {
            Info_t.text = string.Format("{0}", text_controll.data[1100][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();
            GameObject btn;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)"), obj;

            // FindGameObjectWithTag returns one active object with that tag; the step expects
            // exactly one such target to be active.
            obj = GameObject.FindGameObjectWithTag("casting");
            TutorialArrow.transform.position = obj.transform.position + new Vector3(0, 0.5f, 0);
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/CASTING_btn"));
            btn.transform.SetParent(parent.transform);
            // World position is copied, not local, so the copy lands on the target whatever its
            // parent is; scale is copied from the target's local scale.
            btn.transform.position = obj.transform.position;
            btn.transform.localScale = obj.transform.localScale;
        }

        // Removes the casting copy from step 4 and adds the internet-casting copy at the prefab's
        // stored local position. The panel moves to y -1413.
        if (Tuto_Step_N == 5) {
            TUTO_OBJ.transform.localPosition = new Vector3(0f, -1413, 0);
            Info_t.text = string.Format("{0}", text_controll.data[1101][setting_controll.lang_int]);
            Destroy(GameObject.Find("CASTING_btn(Clone)"));
            GameObject btn, prefab;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/CASTING_internetbtn");
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/CASTING_internetbtn"));
            btn.transform.SetParent(parent.transform);
            btn.transform.localPosition = prefab.transform.localPosition;
            btn.transform.localScale = prefab.transform.localScale;
        }

        // Only the internet-casting copy from step 5 is removed here.
        if (Tuto_Step_N == 6) {
            Info_t.text = string.Format("{0}", "LALALALALA");
            Destroy(GameObject.Find("CASTING_internetbtn(Clone)"));
        }

        // GameObject.Find with a slash path resolves "BG" under the result card object, which must
        // be active at this point.
        if (Tuto_Step_N == 7) {
            Info_t.text = string.Format("{0}", text_controll.data[1102][setting_controll.lang_int]);
            Gray_panel.transform.SetParent(GameObject.Find("Tuto_ResultCard_trainee(Clone)/BG").transform);
            Gray_panel.transform.SetAsFirstSibling();
        }

        // Same world-space overlay pattern as step 4, aimed at the object tagged "manage".
        if (Tuto_Step_N == 8) {
            Info_t.text = string.Format("{0}", text_controll.data[1103][setting_controll.lang_int]);
            GameObject btn;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)"), obj;

            obj = GameObject.FindGameObjectWithTag("manage");
            TutorialArrow.transform.position = obj.transform.position + new Vector3(0, 0.5f, 0);

            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/MANAGE_btn"));
            btn.transform.SetParent(parent.transform);
            btn.transform.position = obj.transform.position;
            btn.transform.localScale = obj.transform.localScale;
        }

        // Removes the manage copy from step 8 and moves the panel and arrow for the next screen.
        if (Tuto_Step_N == 9) {
            TUTO_OBJ.transform.localPosition = new Vector3(0f, -1413, 0);
            Info_t.text = string.Format("{0}", text_controll.data[1104][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(-691, 945, 0);
            Destroy(GameObject.Find("MANAGE_btn(Clone)"));
        }

        // The overlay moves under "MAKE_GROUP(Clone)", so that window must be open when this step
        // runs.
        if (Tuto_Step_N == 10) {
            Info_t.text = string.Format("{0}", text_controll.data[1105][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(544, -282, 0);
            Gray_panel.transform.SetParent(GameObject.Find("MAKE_GROUP(Clone)").transform);
            Gray_panel.transform.SetAsFirstSibling();
        }

        if (Tuto_Step_N == 11) {
            Info_t.text = string.Format("{0}", text_controll.data[1106][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(544, -396, 0);
        }

        // The name comes from PlayerPrefs key "GroupName_" plus IdolGroup.NowGroup_N. For group 2
        // the key is "GroupName_2", and the result is the group name followed by row 1107.
        if (Tuto_Step_N == 12) {
            string GroupName = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
            Info_t.text = string.Format("{0}{1}", GroupName, text_controll.data[1107][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
        }

        // SNSList is cached here for FixedUpdate, which advances this step once the list is
        // scrolled past y 60. The Next button is disabled so that scroll is the way forward.
        if (Tuto_Step_N == 13) {
            SNSList = GameObject.Find("_4_list");
            string GroupName = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
            Info_t.text = string.Format("{0}", text_controll.data[1108][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, 802, 0);
            TutorialArrow.transform.localPosition = new Vector3(0, -1493, 0);
            TutorialArrow.SetActive(true);
            // Only the arrow's first child is relabelled and shown; the break stops after one
            // iteration. That first child must carry a Text component.
            foreach (Transform child in TutorialArrow.transform) {
                child.GetComponent<Text>().text = "往上拉";
                child.gameObject.SetActive(true);
                break;
            }
            SetNextBtnFalse();
        }

        // When gacha_controll.GetSSRANK is true, the step becomes 15 and the separate step 15
        // block below runs in the same call. Otherwise the arrow is parked under "non", which is
        // then moved under "Main_panel".
        if (Tuto_Step_N == 14) {
            if (gacha_controll.GetSSRANK) {
                Tuto_Step_N = 15;
            } else {
                Info_t.text = string.Format("{0}", text_controll.data[1109][setting_controll.lang_int]);
                TutorialArrow.transform.SetParent(GameObject.Find("non").transform);
                TutorialArrow.transform.localPosition = new Vector3(0f, 178, 0);
                GameObject.Find("non").transform.SetParent(GameObject.Find("Main_panel").transform);
            }
        }

        // The arrow is moved to Money_panel before "non" is destroyed. Destroying a parent also
        // destroys its children, so the reverse order would destroy the arrow.
        if (Tuto_Step_N == 15) {
            Info_t.text = string.Format("{0}", text_controll.data[1110][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, -463, 0);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 578);
            TutorialArrow.transform.SetParent(GameObject.Find("Money_panel").transform);
            TutorialArrow.transform.localPosition = new Vector3(63, 949, 0);

            // GameObject.Find returns null when "non" is absent or inactive, and the Unity null
            // check makes the guard false. The SSRANK path, which skips the parking branch, needs
            // no cleanup here.
            if (GameObject.Find("non")) {
                Destroy(GameObject.Find("non"));
            }

            GameObject btn, prefab;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_btn_Group");
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_btn_Group"));
            btn.transform.SetParent(parent.transform);
            btn.transform.localPosition = prefab.transform.localPosition;
            btn.transform.localScale = prefab.transform.localScale;
        }

        // The group-button copy from step 15 is removed. An edit-button copy goes at a fixed local
        // position instead of the prefab's stored one.
        if (Tuto_Step_N == 16) {
            TUTO_OBJ.transform.localPosition = new Vector3(0f, 1238, 0);
            Info_t.text = string.Format("{0}", text_controll.data[1111][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(299, -517, 0);
            Destroy(GameObject.Find("TUTO_btn_Group(Clone)"));
            GameObject btn, prefab;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_editBtn");
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_editBtn"));
            btn.transform.SetParent(parent.transform);
            btn.transform.localPosition = new Vector3(300, -687, 0);
            btn.transform.localScale = prefab.transform.localScale;
        }

        // A second edit-button copy is added at another fixed spot. The step 16 copy is not
        // removed, so two objects share the name "TUTO_editBtn(Clone)". Steps 51 and 52 each
        // destroy at most one of them, found by that name.
        if (Tuto_Step_N == 17) {
            Info_t.text = string.Format("{0}", text_controll.data[1112][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(745, -754, 0);

            GameObject btn, prefab;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_editBtn");
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_editBtn"));
            btn.transform.SetParent(parent.transform);
            btn.transform.localPosition = new Vector3(747, -922, 0);
            btn.transform.localScale = prefab.transform.localScale;
        }

        // Next and TextBtn are shown. The overlay moves under "MAIN_PANEL_3/window_2" without
        // SetAsFirstSibling, so it stays the last child until the contract bar copy is appended
        // after it.
        if (Tuto_Step_N == 18) {
            Info_t.text = string.Format("{0}", text_controll.data[1113][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(237, -25, 0);
            SetNextBtnTrue();
            TextBtn.SetActive(true);
            // The contract bar copy is attached to the same window rather than to
            // "TUTORIAL(Clone)", so it scrolls and hides with that window.
            Gray_panel.transform.SetParent(GameObject.Find("MAIN_PANEL_3/window_2").transform);

            GameObject btn, prefab;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_ContractBar");
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_ContractBar"));
            btn.transform.SetParent(GameObject.Find("MAIN_PANEL_3/window_2").transform);
            btn.transform.localPosition = new Vector3(223, 315, 0);
            btn.transform.localScale = prefab.transform.localScale;
            
        }

        // The contract bar from step 18 is removed and the trainee-button copy appears at the
        // prefab's stored local position.
        if (Tuto_Step_N == 19) {
            Info_t.text = string.Format("{0}", text_controll.data[1114][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(-275, 926, 0);
            SetNextBtnFalse();

            GameObject btn, prefab;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_btn_Trainee");
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_btn_Trainee"));
            btn.transform.SetParent(parent.transform);
            btn.transform.localPosition = prefab.transform.localPosition;
            btn.transform.localScale = prefab.transform.localScale;
            Destroy(GameObject.Find("TUTO_ContractBar(Clone)"));
        }

        // Removes the trainee-button copy and hides the overlay so the opened window can be used
        // freely.
        if (Tuto_Step_N == 20) {
            Info_t.text = string.Format("{0}", text_controll.data[1115][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(-634, 566, 0);
            SetNextBtnFalse();
            Destroy(GameObject.Find("TUTO_btn_Trainee(Clone)"));
            Gray_panel.SetActive(false);
        }

        // The overlay is re-enabled and returned to this object as first sibling before the
        // expulsion-button copy is placed. TextBtn is hidden.
        if (Tuto_Step_N == 21) {
            Info_t.text = string.Format("{0}", text_controll.data[1116][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(623, 47, 0);
            SetNextBtnFalse();
            TextBtn.SetActive(false);
            Gray_panel.SetActive(true);
            Gray_panel.transform.SetParent(this.gameObject.transform);
            Gray_panel.transform.SetAsFirstSibling();

            GameObject btn, prefab;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_Expulsion_btn");
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_Expulsion_btn"));
            btn.transform.SetParent(parent.transform);
            btn.transform.localPosition = prefab.transform.localPosition;
            btn.transform.localScale = prefab.transform.localScale;
        }

        // Steps 22, 24, 25 and 26 only change the text and keep Next disabled, so they wait for an
        // outside call to NextBtn.
        if (Tuto_Step_N == 22) {
            Info_t.text = string.Format("{0}", text_controll.data[1117][setting_controll.lang_int]);
            SetNextBtnFalse();
        }

        // The overlay is attached last under "Trainee_window(Clone)", without SetAsFirstSibling,
        // so it draws over that window's existing children. The arrow points at the PlusData copy.
        if (Tuto_Step_N == 23) {
            Info_t.text = string.Format("{0}", text_controll.data[1118][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(623, -136, 0);
            SetNextBtnFalse();

            GameObject btn, prefab;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_PlusData_btn");
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_PlusData_btn"));
            btn.transform.SetParent(parent.transform);
            btn.transform.localPosition = prefab.transform.localPosition;
            btn.transform.localScale = prefab.transform.localScale;

            Gray_panel.SetActive(true);
            Gray_panel.transform.SetParent(GameObject.Find("Trainee_window(Clone)").transform);
        }

        if (Tuto_Step_N == 24) {
            Info_t.text = string.Format("{0}", text_controll.data[1119][setting_controll.lang_int]);
            SetNextBtnFalse();
        }

        if (Tuto_Step_N == 25) {
            Info_t.text = string.Format("{0}", text_controll.data[1120][setting_controll.lang_int]);
            SetNextBtnFalse();
        }

        if (Tuto_Step_N == 26) {
            Info_t.text = string.Format("{0}", text_controll.data[1121][setting_controll.lang_int]);
            SetNextBtnFalse();
        }

        // Same overlay placement as step 23, then a special-idol button copy at the prefab's local
        // position.
        if (Tuto_Step_N == 27) {
            Info_t.text = string.Format("{0}", text_controll.data[1122][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(-587, 772, 0);
            SetNextBtnFalse();
            Gray_panel.SetActive(true);
            Gray_panel.transform.SetParent(GameObject.Find("Trainee_window(Clone)").transform);

            GameObject btn, prefab;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_SpecilaIdol_btn");
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_SpecilaIdol_btn"));
            btn.transform.SetParent(parent.transform);
            btn.transform.localPosition = prefab.transform.localPosition;
            btn.transform.localScale = prefab.transform.localScale;
        }

        // The special-idol copy is removed. An exit-button copy goes at a fixed local spot, with
        // the arrow just above it.
        if (Tuto_Step_N == 28) {
            TUTO_OBJ.transform.localPosition = new Vector3(0f, -463, 0);
            Info_t.text = string.Format("{0}", text_controll.data[1123][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(766, 1149, 0);
            SetNextBtnFalse();
            TextBtn.SetActive(true);
            Gray_panel.SetActive(true);
            Gray_panel.transform.SetParent(this.gameObject.transform);
            Gray_panel.transform.SetAsFirstSibling();
            Destroy(GameObject.Find("TUTO_SpecilaIdol_btn(Clone)"));

            GameObject btn, prefab;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_manage_Exit");
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_manage_Exit"));
            btn.transform.SetParent(parent.transform);
            btn.transform.localPosition = new Vector3(764, 1004, 0);
            btn.transform.localScale = prefab.transform.localScale;
            Gray_panel.transform.SetParent(this.gameObject.transform);
        }

        // The exit-button copy is removed, and the overlay moves under "OfficeBtn" while Next is
        // enabled.
        if (Tuto_Step_N == 29) {
            TUTO_OBJ.transform.localPosition = new Vector3(0f, 967, 0);
            Info_t.text = string.Format("{0}", text_controll.data[1124][setting_controll.lang_int]);
            SetNextBtnTrue();
            Destroy(GameObject.Find("TUTO_manage_Exit(Clone)"));
            Gray_panel.transform.SetParent(GameObject.Find("OfficeBtn").transform);
        }

        // An idol arrow found by hierarchy path is removed. For NumofIdols 3 and a
        // SpecialIdol_Numbers that prints as 1, the path is "Me_Idol_AI_/3/1/Tuto_arrow(Clone)".
        // The shared arrow then moves to Money_panel and is placed over the object tagged
        // "tuto_shop".
        if (Tuto_Step_N == 30) {
            Info_t.text = string.Format("{0}", text_controll.data[1125][setting_controll.lang_int]);
            // Read from key "NumofIdols_" plus the current group number; a missing key gives 0.
            int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
            setIdolsinOffice setIdols = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();

            Destroy(GameObject.Find("Me_Idol_AI_/" + NumofIdols + "/" + setIdols.SpecialIdol_Numbers + "/Tuto_arrow(Clone)"));
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.SetParent(GameObject.Find("Money_panel").transform);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, 0, 0);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 684);
            SetNextBtnFalse();
            Gray_panel.transform.SetParent(this.gameObject.transform);
            Gray_panel.transform.SetAsFirstSibling();

            GameObject btn, obj;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            obj = GameObject.FindGameObjectWithTag("tuto_shop");

            // 0.8 world units above the shop target; steps differ in this offset (0.3, 0.5, 0.8,
            // 1), depending on the target.
            TutorialArrow.transform.position = obj.transform.position + new Vector3(0, 0.8f, 0);
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_shop"));
            btn.transform.SetParent(parent.transform);
            btn.transform.position = obj.transform.position;
            btn.transform.localScale = obj.transform.localScale;
        }

        // The shop copy is removed; the hair-button copy goes at a fixed local position, and the
        // panel moves to the top with a smaller height.
        if (Tuto_Step_N == 31) {
            Info_t.text = string.Format("{0}", text_controll.data[1126][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(-412, -341, 0);

            TUTO_OBJ.transform.localPosition = new Vector3(0f, 1240f, 0);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 513);
            SetNextBtnFalse();
            Destroy(GameObject.Find("TUTO_shop(Clone)"));

            GameObject btn, prefab;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_Hair_0_Btn");
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_Hair_0_Btn"));
            btn.transform.SetParent(parent.transform);
            btn.transform.localPosition = new Vector3(-429, -497, 0);
            btn.transform.localScale = prefab.transform.localScale;
        }

        // The hair copy from step 31 is replaced by the clothes-button copy at a mirrored x
        // position.
        if (Tuto_Step_N == 32) {
            Info_t.text = string.Format("{0}", text_controll.data[1127][setting_controll.lang_int]);
            SetNextBtnFalse();
            Destroy(GameObject.Find("TUTO_Hair_0_Btn(Clone)"));

            GameObject btn, prefab;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_Clo_0_Btn");
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_Clo_0_Btn"));
            btn.transform.SetParent(parent.transform);
            btn.transform.localPosition = new Vector3(417, -497, 0);
            btn.transform.localScale = prefab.transform.localScale;
        }

        // The clothes copy is removed and the arrow hidden, so only the Next button leads on.
        if (Tuto_Step_N == 33) {
            Info_t.text = string.Format("{0}", text_controll.data[1128][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
            Destroy(GameObject.Find("TUTO_Clo_0_Btn(Clone)"));
        }

        // Job-offer button copy at its prefab position, with the arrow on it and Next disabled.
        if (Tuto_Step_N == 34) {
            Info_t.text = string.Format("{0}", text_controll.data[1129][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(-458, 931, 0);
            SetNextBtnFalse();

            GameObject btn, prefab;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_btn_Joboffer");
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_btn_Joboffer"));
            btn.transform.SetParent(parent.transform);
            btn.transform.localPosition = prefab.transform.localPosition;
            btn.transform.localScale = prefab.transform.localScale;
        }

        if (Tuto_Step_N == 35) {
            Info_t.text = string.Format("{0}", text_controll.data[1130][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
            Destroy(GameObject.Find("TUTO_btn_Joboffer(Clone)"));
        }

        // The overlay is hidden so the player can tap the real control under the arrow.
        if (Tuto_Step_N == 36) {
            Info_t.text = string.Format("{0}", text_controll.data[1131][setting_controll.lang_int]);

            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(609, 42, 0);
            SetNextBtnFalse();
            Gray_panel.SetActive(false);
        }

        if (Tuto_Step_N == 37) {
            Info_t.text = string.Format("{0}", text_controll.data[1132][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(609, 547, 0);
            SetNextBtnFalse();
        }

        // The overlay is turned back on for the food-shop button copy.
        if (Tuto_Step_N == 38) {
            Info_t.text = string.Format("{0}", text_controll.data[1133][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(-146, 931, 0);
            SetNextBtnFalse();

            GameObject btn, prefab;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_btn_Foodshop");
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_btn_Foodshop"));
            btn.transform.SetParent(parent.transform);
            btn.transform.localPosition = prefab.transform.localPosition;
            btn.transform.localScale = prefab.transform.localScale;

            Gray_panel.SetActive(true);
        }

        if (Tuto_Step_N == 39) {
            Info_t.text = string.Format("{0}", text_controll.data[1134][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
            Destroy(GameObject.Find("TUTO_btn_Foodshop(Clone)"));
        }

        // Steps 40 and 41 hide the overlay and point at two spots in turn, with Next disabled.
        if (Tuto_Step_N == 40) {
            Info_t.text = string.Format("{0}", text_controll.data[1135][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(646, -591, 0);
            SetNextBtnFalse();
            Gray_panel.SetActive(false);
        }

        if (Tuto_Step_N == 41) {
            Info_t.text = string.Format("{0}", text_controll.data[1136][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(649, -170, 0);
            SetNextBtnFalse();
        }

        // The overlay returns and Next is enabled, since nothing needs tapping.
        if (Tuto_Step_N == 42) {
            Info_t.text = string.Format("{0}", text_controll.data[1137][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
            Gray_panel.SetActive(true);
        }

        if (Tuto_Step_N == 43) {
            Info_t.text = string.Format("{0}", text_controll.data[1138][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(161, 931, 0);
            SetNextBtnFalse();

            GameObject btn, prefab;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_btn_Buffshop");
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_btn_Buffshop"));
            btn.transform.SetParent(parent.transform);
            btn.transform.localPosition = prefab.transform.localPosition;
            btn.transform.localScale = prefab.transform.localScale;
        }

        // Blank is shown only for this step; step 45 hides it again when the real-property copy
        // appears.
        if (Tuto_Step_N == 44) {
            Info_t.text = string.Format("{0}", text_controll.data[1139][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
            Blank.SetActive(true);
            Gray_panel.SetActive(false);
            Destroy(GameObject.Find("TUTO_btn_Buffshop(Clone)"));
        }

        // Same pattern as steps 34 and 43: the arrow above a button copy at its prefab position,
        // with the overlay on.
        if (Tuto_Step_N == 45) {
            Info_t.text = string.Format("{0}", text_controll.data[1140][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(460, 931, 0);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();
            Blank.SetActive(false);
            Gray_panel.SetActive(true);

            GameObject btn, prefab;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_btn_Realproperty");
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_btn_Realproperty"));
            btn.transform.SetParent(parent.transform);
            btn.transform.localPosition = prefab.transform.localPosition;
            btn.transform.localScale = prefab.transform.localScale;
        }

        if (Tuto_Step_N == 46) {
            Info_t.text = string.Format("{0}", text_controll.data[1141][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
            Destroy(GameObject.Find("TUTO_btn_Realproperty(Clone)"));
        }

        // Text only. Next stays enabled and the arrow stays hidden, as in step 46.
        if (Tuto_Step_N == 47) {
            Info_t.text = string.Format("{0}", text_controll.data[1142][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
        }

        // The overlay is hidden so the arrowed control can be used directly.
        if (Tuto_Step_N == 48) {
            Info_t.text = string.Format("{0}", text_controll.data[1143][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(602, 576, 0);
            SetNextBtnFalse();
            Gray_panel.SetActive(false);
        }

        // An exit-button copy at the same fixed spot as in step 28; step 50 removes it.
        if (Tuto_Step_N == 49) {
            Info_t.text = string.Format("{0}", text_controll.data[1144][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, -1411, 0);
            TutorialArrow.transform.localPosition = new Vector3(763, 1169, 0);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();
            Gray_panel.SetActive(true);

            GameObject btn, prefab;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_manage_Exit");
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_manage_Exit"));
            btn.transform.SetParent(parent.transform);
            btn.transform.localPosition = new Vector3(764, 1004, 0);
            btn.transform.localScale = prefab.transform.localScale;
        }

        // The panel returns to the centre at full height. A producing-button copy is placed over
        // the object tagged "tuto_producing".
        if (Tuto_Step_N == 50) {
            Info_t.text = string.Format("{0}", text_controll.data[1145][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, 0, 0);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 684);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();
            Destroy(GameObject.Find("TUTO_manage_Exit(Clone)"));

            GameObject btn, obj;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            obj = GameObject.FindGameObjectWithTag("tuto_producing");

            TutorialArrow.transform.position = obj.transform.position + new Vector3(0, 0.8f, 0);
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_producing"));
            btn.transform.SetParent(parent.transform);
            btn.transform.position = obj.transform.position;
            btn.transform.localScale = obj.transform.localScale;
        }

        // Leftovers from earlier steps are removed only if they can be found, because the Find
        // result is checked before Destroy.
        if (Tuto_Step_N == 51) {
            if (GameObject.Find("TUTO_pro_COOL(Clone)")) {
                Destroy(GameObject.Find("TUTO_pro_COOL(Clone)"));
            }

            if (GameObject.Find("TUTO_editBtn(Clone)")) {
                Destroy(GameObject.Find("TUTO_editBtn(Clone)"));
            }

            TextBtn.SetActive(false);
            Info_t.text = string.Format("{0}", text_controll.data[1146][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, -1006, 0);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 542);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();
            Destroy(GameObject.Find("TUTO_producing(Clone)"));

            GameObject btn, obj;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            // obj here is the loaded prefab asset, not a scene object, so the arrow is placed from
            // the asset's stored position. The copy is then moved to a fixed local spot.
            obj = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_editBtn");
            TutorialArrow.transform.position = obj.transform.position + new Vector3(0, 0.8f, 0);
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_editBtn"));
            btn.transform.SetParent(parent.transform);
            btn.transform.localPosition = new Vector3(772, 387, 0);
            btn.transform.localScale = obj.transform.localScale;
        }

        // The same cleanup as step 51 runs again. Each Find returns at most one object, so this
        // removes the next remaining "TUTO_editBtn(Clone)" if one is left.
        if (Tuto_Step_N == 52) {
            if (GameObject.Find("TUTO_pro_COOL(Clone)")) {
                Destroy(GameObject.Find("TUTO_pro_COOL(Clone)"));
            }

            if (GameObject.Find("TUTO_editBtn(Clone)")) {
                Destroy(GameObject.Find("TUTO_editBtn(Clone)"));
            }

            Info_t.text = string.Format("{0}", text_controll.data[1147][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, 173, 0);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 663);

            TutorialArrow.transform.localPosition = new Vector3(-576, 988, 0);
            TutorialArrow.SetActive(true);
            SetNextBtnTrue();
        }

        // Steps 53 and 54 create a second arrow each time they run. moreArrow is overwritten, and
        // an arrow from an earlier call is not destroyed here.
        if (Tuto_Step_N == 53) {
            Info_t.text = string.Format("{0}", text_controll.data[1148][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, 1230, 0);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 586.6f);

            TutorialArrow.transform.localPosition = new Vector3(-535, 290, 0);
            InstantBlueArrow_More();
            moreArrow.transform.localPosition = new Vector3(-535, -554, 0);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();
            Gray_panel.SetActive(false);
        }

        if (Tuto_Step_N == 54) {
            Info_t.text = string.Format("{0}", text_controll.data[1149][setting_controll.lang_int]);

            TutorialArrow.transform.localPosition = new Vector3(-535, 290, 0);
            InstantBlueArrow_More();
            moreArrow.transform.localPosition = new Vector3(-535, -554, 0);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();
            Gray_panel.SetActive(false);
        }

        if (Tuto_Step_N == 55) {
            Info_t.text = string.Format("{0}", text_controll.data[1150][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(-793, 849, 0);
            TutorialArrow.SetActive(true);
            Blank.SetActive(true);
            SetNextBtnTrue();
        }

        // Blank is hidden, and SetNewNotices_Hair is called on the "proINVENTORY" Inventory before
        // the next-button copy appears.
        if (Tuto_Step_N == 56) {
            Info_t.text = string.Format("{0}", text_controll.data[1151][setting_controll.lang_int]);
            Blank.SetActive(false);
            SetNextBtnFalse();
            GameObject.Find("proINVENTORY").GetComponent<Inventory>().SetNewNotices_Hair();

            GameObject btn, prefab;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_pro_next");
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_pro_next"));
            // The copy is renamed so it can be told apart from the copies of the same prefab made
            // at steps 64 and 94, which get their own names.
            btn.name = "TUTO_pro_next_albumstart";
            btn.transform.SetParent(parent.transform);
            btn.transform.localPosition = prefab.transform.localPosition;
            btn.transform.localScale = prefab.transform.localScale;
        }

        if (Tuto_Step_N == 57) {
            Info_t.text = string.Format("{0}", text_controll.data[1152][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(570, -1314, 0);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();
        }

        // TextBtn is shown again. The overlay is returned to "TUTORIAL(Clone)" through a fresh
        // lookup, and a copy is placed over the object tagged "tuto_schedule".
        if (Tuto_Step_N == 58) {
            TextBtn.SetActive(true);
            Info_t.text = string.Format("{0}", text_controll.data[1153][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, 0f, 0);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 684);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();
            // Resolves the component by object name rather than using this instance; when this
            // component sits on "TUTORIAL(Clone)", both are the same.
            TUTORIAL tutorial = GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>();
            tutorial.Gray_panel.transform.SetParent(GameObject.Find("TUTORIAL(Clone)").transform);
            tutorial.Gray_panel.transform.SetAsFirstSibling();

            GameObject btn, obj;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            obj = GameObject.FindGameObjectWithTag("tuto_schedule");

            TutorialArrow.transform.position = obj.transform.position + new Vector3(0, 0.8f, 0);
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_schedule"));
            btn.transform.SetParent(parent.transform);
            btn.transform.position = obj.transform.position;
            btn.transform.localScale = obj.transform.localScale;
        }

        // The schedule copy is removed. Blank and Next are shown, and the panel moves to the top.
        if (Tuto_Step_N == 59) {
            Info_t.text = string.Format("{0}", text_controll.data[1154][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, 1201, 0);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 639.5f);

            TutorialArrow.transform.localPosition = new Vector3(-402, 932, 0);
            TutorialArrow.SetActive(true);
            SetNextBtnTrue();
            Blank.SetActive(true);

            Destroy(GameObject.Find("TUTO_schedule(Clone)"));
        }

        if (Tuto_Step_N == 60) {
            Info_t.text = string.Format("{0}", text_controll.data[1155][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            SetNextBtnTrue();
        }

        // Steps 61 to 63 move the arrow between two spots with Next disabled. Steps 61 and 63
        // share the same position.
        if (Tuto_Step_N == 61) {
            Info_t.text = string.Format("{0}", text_controll.data[1156][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(676, 81, 0);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();
            Blank.SetActive(false);
            Gray_panel.SetActive(false);
        }

        if (Tuto_Step_N == 62) {
            Info_t.text = string.Format("{0}", text_controll.data[1157][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(461, 459, 0);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();
        }

        if (Tuto_Step_N == 63) {
            Info_t.text = string.Format("{0}", text_controll.data[1158][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(676, 81, 0);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();
        }

        // The pro_next copy is named "TUTO_pro_next_sche", which is the exact name step 65
        // destroys. The overlay goes back under this object as first sibling.
        if (Tuto_Step_N == 64) {
            Info_t.text = string.Format("{0}", text_controll.data[1159][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(569, -1302, 0);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();

            GameObject btn, prefab;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_pro_next");
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_pro_next"));
            btn.name = "TUTO_pro_next_sche";
            btn.transform.SetParent(parent.transform);
            btn.transform.localPosition = prefab.transform.localPosition;
            btn.transform.localScale = prefab.transform.localScale;
            Gray_panel.transform.SetParent(this.gameObject.transform);
            Gray_panel.transform.SetAsFirstSibling();
            Gray_panel.SetActive(true);
        }

        // Destroys by the renamed object name, so the copies from steps 56 and 94 are not touched.
        if (Tuto_Step_N == 65) {
            Info_t.text = string.Format("{0}", text_controll.data[1160][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(-648, -1360, 0);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();

            Gray_panel.SetActive(false);
            Destroy(GameObject.Find("TUTO_pro_next_sche"));
        }

        if (Tuto_Step_N == 66) {
            Info_t.text = string.Format("{0}", text_controll.data[1161][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(142, -1202, 0);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();
        }

        if (Tuto_Step_N == 67) {
            Info_t.text = string.Format("{0}", text_controll.data[1162][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(-648, -1360, 0);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();
        }

        // Fills the three schedule texts and starts the page cycle. The cycle keeps running
        // through Invoke until step 69 cancels it.
        if (Tuto_Step_N == 68) {
            Info_t.text = string.Format("{0}", text_controll.data[1163][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnFalse();
            ScheduleInfo.SetActive(true);
            ScheduleInfo_t[0].text = string.Format("{0}", text_controll.data[1217][setting_controll.lang_int]);
            ScheduleInfo_t[1].text = string.Format("{0}", text_controll.data[1218][setting_controll.lang_int]);
            ScheduleInfo_t[2].text = string.Format("{0}", text_controll.data[1219][setting_controll.lang_int]);
            ScheduleInfoAni_0();
        }

        // All three Invoke names are cancelled, because whichever page is showing has queued the
        // next one. Only this step cancels them, so leaving step 68 by BackBtn leaves the cycle
        // running.
        if (Tuto_Step_N == 69) {
            Info_t.text = string.Format("{0}", text_controll.data[1164][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, 1278, 0);
            SetNextBtnFalse();
            ScheduleInfo.SetActive(false);
            CancelInvoke("ScheduleInfoAni_0");
            CancelInvoke("ScheduleInfoAni_1");
            CancelInvoke("ScheduleInfoAni_2");
        }

        // The panel colour changes. SetAsLastSibling moves this object, and then the arrow within
        // its own parent, to the end of the draw order so they draw over windows opened later.
        if (Tuto_Step_N == 70) {
            TUTO_OBJ.GetComponent<Image>().color = new Color32(44, 224, 212, 255);
            this.gameObject.transform.SetAsLastSibling();
            Info_t.text = string.Format("{0}", text_controll.data[1165][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, 1114, 0);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 624.6f);

            TutorialArrow.transform.SetAsLastSibling();
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(521, -290, 0);
        }

        if (Tuto_Step_N == 71) {
            Info_t.text = string.Format("{0}", text_controll.data[1166][setting_controll.lang_int]);
            SetNextBtnFalse();
        }

        // The draw order is raised again because windows opened since step 70 may now come after
        // this object.
        if (Tuto_Step_N == 72) {
            Info_t.text = string.Format("{0}", text_controll.data[1167][setting_controll.lang_int]);
            this.gameObject.transform.SetAsLastSibling();
            TutorialArrow.transform.SetAsLastSibling();
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(664, 733, 0);
            SetNextBtnFalse();
        }

        // The panel gets another colour and returns to the centre. The producing copy is renamed
        // "TUTO_producing_complete" so step 74 can remove exactly this one.
        if (Tuto_Step_N == 73) {
            TUTO_OBJ.GetComponent<Image>().color = new Color32(255, 191, 15, 255);
            Info_t.text = string.Format("{0}", text_controll.data[1168][setting_controll.lang_int]);
			TUTO_OBJ.transform.localPosition = new Vector3 (0f, 0, 0);
			TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 684);
            SetNextBtnFalse();
			Gray_panel.SetActive (true);


            GameObject btn, obj;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            obj = GameObject.FindGameObjectWithTag("tuto_producing");

            TutorialArrow.transform.position = obj.transform.position + new Vector3(0, 0.8f, 0);
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_producing"));
            btn.name = "TUTO_producing_complete";
            btn.transform.SetParent(parent.transform);
            btn.transform.position = obj.transform.position;
            btn.transform.localScale = obj.transform.localScale;
        }

        if (Tuto_Step_N == 74) {
            Info_t.text = string.Format("{0}", text_controll.data[1169][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, 1199, 0);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 643);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
            Destroy(GameObject.Find("TUTO_producing_complete"));
            Gray_panel.SetActive(false);
        }

        if (Tuto_Step_N == 75) {
            Info_t.text = string.Format("{0}", text_controll.data[1170][setting_controll.lang_int]);
            SetNextBtnTrue();
        }

        // Same overlay pattern, aimed at the object tagged "tuto_exit", using the exit-button
        // prefab.
        if (Tuto_Step_N == 76) {
            Info_t.text = string.Format("{0}", text_controll.data[1171][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();
            Gray_panel.SetActive(true);

            GameObject btn, obj;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            obj = GameObject.FindGameObjectWithTag("tuto_exit");

            TutorialArrow.transform.position = obj.transform.position + new Vector3(0, 0.5f, 0);
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_manage_Exit"));
            btn.transform.SetParent(parent.transform);
            btn.transform.position = obj.transform.position;
            btn.transform.localScale = obj.transform.localScale;
        }

        // The overlay moves under "_Album_sell" as first sibling, with Next enabled.
        if (Tuto_Step_N == 77) {
            Info_t.text = string.Format("{0}", text_controll.data[1172][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, -1024, 0);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 681);

            TutorialArrow.transform.localPosition = new Vector3(-558, -272, 0);
            SetNextBtnTrue();
            Gray_panel.transform.SetParent(GameObject.Find("_Album_sell").transform);
            Gray_panel.transform.SetAsFirstSibling();
            Gray_panel.SetActive(true);
        }

        // The arrow first takes a local position, then only its world y is replaced. For a
        // "tuto_up" object at world y 2.0, the arrow's y becomes 3.0, while x and z stay from the
        // local placement.
        if (Tuto_Step_N == 78) {
            Info_t.text = string.Format("{0}", text_controll.data[1173][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(-636, 0, 0);
            GameObject obj = GameObject.FindGameObjectWithTag("tuto_up");
            TutorialArrow.transform.position = new Vector3(TutorialArrow.transform.position.x, obj.transform.position.y + 1, TutorialArrow.transform.position.z);
            SetNextBtnTrue();
        }

        // Same as step 78 but 0.5 world units above the "tuto_up" object.
        if (Tuto_Step_N == 79) {
            Info_t.text = string.Format("{0}", text_controll.data[1174][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(-558, -272, 0);
            GameObject obj = GameObject.FindGameObjectWithTag("tuto_up");
            TutorialArrow.transform.position = new Vector3(TutorialArrow.transform.position.x, obj.transform.position.y + 0.5f, TutorialArrow.transform.position.z);
            SetNextBtnFalse();
        }

        // After the y adjustment, the overlay is attached last under "Album_sell(Clone)/btn_up",
        // so it draws over that button's other children.
        if (Tuto_Step_N == 80) {
            Info_t.text = string.Format("{0}", text_controll.data[1175][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(515, -255, 0);
            SetNextBtnFalse();
            GameObject obj = GameObject.FindGameObjectWithTag("tuto_up");
            TutorialArrow.transform.position = new Vector3(TutorialArrow.transform.position.x, obj.transform.position.y + 0.5f, TutorialArrow.transform.position.z);

            Gray_panel.transform.SetParent(GameObject.Find("Album_sell(Clone)/btn_up").transform);
        }

        if (Tuto_Step_N == 81) {
            Info_t.text = string.Format("{0}", text_controll.data[1176][setting_controll.lang_int]);
            GameObject obj = GameObject.FindGameObjectWithTag("tuto_up");
            TutorialArrow.transform.position = new Vector3(TutorialArrow.transform.position.x, obj.transform.position.y + 0.5f, TutorialArrow.transform.position.z);
            SetNextBtnTrue();
        }

        // Steps 82 to 85 move the arrow or only change the text, keeping Next enabled.
        if (Tuto_Step_N == 82) {
            Info_t.text = string.Format("{0}", text_controll.data[1177][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(508, 230, 0);
            SetNextBtnTrue();
        }

        if (Tuto_Step_N == 83) {
            Info_t.text = string.Format("{0}", text_controll.data[1178][setting_controll.lang_int]);
            SetNextBtnTrue();
        }

        if (Tuto_Step_N == 84) {
            Info_t.text = string.Format("{0}", text_controll.data[1179][setting_controll.lang_int]);
            SetNextBtnTrue();
        }

        if (Tuto_Step_N == 85) {
            Info_t.text = string.Format("{0}", text_controll.data[1180][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(-629, 230, 0);
            SetNextBtnTrue();
        }

        // The whole world position is set from the "tuto_up" object, 0.3 units higher.
        if (Tuto_Step_N == 86) {
            Info_t.text = string.Format("{0}", text_controll.data[1181][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            GameObject obj = GameObject.FindGameObjectWithTag("tuto_up");
            TutorialArrow.transform.position = obj.transform.position + new Vector3(0, 0.3f, 0);
            SetNextBtnFalse();
        }

        // The local arrow placement set here is replaced by the world placement over the object
        // tagged "tuto_concert" a few statements later.
        if (Tuto_Step_N == 87) {
            Info_t.text = string.Format("{0}", text_controll.data[1182][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0, 1088, 0);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 672.6f);

            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(0f, -1147, 0);
            SetNextBtnFalse();
            Gray_panel.transform.SetParent(this.gameObject.transform);
            Gray_panel.transform.SetAsFirstSibling();

            GameObject btn, obj;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            obj = GameObject.FindGameObjectWithTag("tuto_concert");

            TutorialArrow.transform.position = obj.transform.position + new Vector3(0, 0.8f, 0);
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_concert"));
            btn.transform.SetParent(parent.transform);
            btn.transform.position = obj.transform.position;
            btn.transform.localScale = obj.transform.localScale;
        }

        // The concert copy is removed and the arrow hidden while the concert window is explained.
        if (Tuto_Step_N == 88) {
            Info_t.text = string.Format("{0}", text_controll.data[1183][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, 1241, 0);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 606.8f);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
            Destroy(GameObject.Find("TUTO_concert(Clone)"));
        }

        // Steps 89 to 93 walk the arrow across the concert window. The overlay is hidden at step
        // 89 so those controls can be reached.
        if (Tuto_Step_N == 89) {
            Info_t.text = string.Format("{0}", text_controll.data[1184][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(-650, 522, 0);
            SetNextBtnFalse();
            Gray_panel.SetActive(false);
        }

        if (Tuto_Step_N == 90) {
            Info_t.text = string.Format("{0}", text_controll.data[1185][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(-608, 986, 0);
            SetNextBtnTrue();
        }

        if (Tuto_Step_N == 91) {
            Info_t.text = string.Format("{0}", text_controll.data[1186][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(-641, 75, 0);
            SetNextBtnTrue();
        }

        if (Tuto_Step_N == 92) {
            Info_t.text = string.Format("{0}", text_controll.data[1187][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(641, 82, 0);
            SetNextBtnFalse();
        }

        if (Tuto_Step_N == 93) {
            Info_t.text = string.Format("{0}", text_controll.data[1188][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(-529, -587, 0);
            SetNextBtnFalse();
        }

        // The copy is named "TUTO_pro_next_start". No step in this class destroys that exact name.
        if (Tuto_Step_N == 94) {
            Info_t.text = string.Format("{0}", text_controll.data[1189][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(560, -1296, 0);
            SetNextBtnFalse();
            Gray_panel.SetActive(true);

            GameObject btn, prefab;
            GameObject parent = GameObject.Find("TUTORIAL(Clone)");
            prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/TUTO_pro_next");
            btn = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/TUTO_pro_next"));
            btn.name = "TUTO_pro_next_start";
            btn.transform.SetParent(parent.transform);
            btn.transform.localPosition = prefab.transform.localPosition;
            btn.transform.localScale = prefab.transform.localScale;
        }

        // The overlay moves under "Concert_sell(Clone)" as first sibling, and the panel moves down
        // the screen.
        if (Tuto_Step_N == 95) {
            Info_t.text = string.Format("{0}", text_controll.data[1190][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, -850, 0);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 666.4f);

            TutorialArrow.transform.localPosition = new Vector3(-39, 659, 0);
            TutorialArrow.SetActive(true);
            SetNextBtnTrue();
            Gray_panel.transform.SetParent(GameObject.Find("Concert_sell(Clone)").transform);
            Gray_panel.transform.SetAsFirstSibling();
        }

        if (Tuto_Step_N == 96) {
            Info_t.text = string.Format("{0}", text_controll.data[1191][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(5, -843, 0);
            SetNextBtnTrue();
        }

        if (Tuto_Step_N == 97) {
            Info_t.text = string.Format("{0}", text_controll.data[1192][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(-555, -9, 0);
            SetNextBtnFalse();
        }

        // The arrow is set 0.5 units above the object tagged "tuto_concert2". The overlay moves
        // under "Concert_sell(Clone)/interface".
        if (Tuto_Step_N == 98) {
            Info_t.text = string.Format("{0}", text_controll.data[1193][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            GameObject obj = GameObject.FindGameObjectWithTag("tuto_concert2");
            TutorialArrow.transform.position = obj.transform.position + new Vector3(0, 0.5f, 0);
            SetNextBtnFalse();
            Gray_panel.transform.SetParent(GameObject.Find("Concert_sell(Clone)/interface").transform);
            Gray_panel.transform.SetAsFirstSibling();
        }

        // Steps 99 to 103 only move the arrow with Next enabled. Steps 102 and 103 share a
        // position.
        if (Tuto_Step_N == 99) {
            Info_t.text = string.Format("{0}", text_controll.data[1194][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, 1160.4f, 0);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 526);

            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(651, 933, 0);
            SetNextBtnTrue();
        }

        if (Tuto_Step_N == 100) {
            Info_t.text = string.Format("{0}", text_controll.data[1195][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(-577, -1254, 0);
            SetNextBtnTrue();
        }

        if (Tuto_Step_N == 101) {
            Info_t.text = string.Format("{0}", text_controll.data[1196][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(10, 895, 0);
            SetNextBtnTrue();
        }

        if (Tuto_Step_N == 102) {
            Info_t.text = string.Format("{0}", text_controll.data[1197][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(220, 895, 0);
            SetNextBtnTrue();
        }

        if (Tuto_Step_N == 103) {
            Info_t.text = string.Format("{0}", text_controll.data[1198][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(220, 895, 0);
            SetNextBtnTrue();
        }

        if (Tuto_Step_N == 104) {
            Info_t.text = string.Format("{0}", text_controll.data[1199][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnFalse();
        }

        // This object and the arrow are raised to the end of the draw order again, for the same
        // reason as step 72.
        if (Tuto_Step_N == 105) {
            Info_t.text = string.Format("{0}", text_controll.data[1200][setting_controll.lang_int]);
            TutorialArrow.transform.SetAsLastSibling();
            this.gameObject.transform.SetAsLastSibling();
            TUTO_OBJ.transform.localPosition = new Vector3(0, 831, 0);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(663, 475, 0);
            SetNextBtnFalse();
        }

        if (Tuto_Step_N == 106) {
            Info_t.text = string.Format("{0}", text_controll.data[1201][setting_controll.lang_int]);

            TUTO_OBJ.transform.localPosition = new Vector3(0f, 1083.6f, 0);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 687.5f);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
            Gray_panel.SetActive(true);
        }

        // Adds an arrow over the first office idol and hides the shared arrow. The overlay moves
        // under "OfficeBtn".
        if (Tuto_Step_N == 107) {
            Info_t.text = string.Format("{0}", text_controll.data[1202][setting_controll.lang_int]);
            SetIdolArrow();
            TutorialArrow.SetActive(false);
            SetNextBtnFalse();
            Gray_panel.transform.SetParent(GameObject.Find("OfficeBtn").transform);
        }

        if (Tuto_Step_N == 108) {
            Info_t.text = string.Format("{0}", text_controll.data[1203][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
        }

        // SetIdolArrow creates another "IdolArrow"; the one from step 107 is not removed here.
        if (Tuto_Step_N == 109) {
            Info_t.text = string.Format("{0}", text_controll.data[1204][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetIdolArrow();
            SetNextBtnFalse();
        }

        if (Tuto_Step_N == 110) {
            Info_t.text = string.Format("{0}", text_controll.data[1205][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnFalse();
        }

        // The panel returns to the centre, and the overlay goes back under this object.
        if (Tuto_Step_N == 111) {
            Info_t.text = string.Format("{0}", text_controll.data[1206][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, 0, 0);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 684);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
            Gray_panel.transform.SetParent(this.gameObject.transform);
            Gray_panel.transform.SetAsFirstSibling();
        }

        if (Tuto_Step_N == 112) {
            Info_t.text = string.Format("{0}", text_controll.data[1207][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
        }

        // The final step shows the reward card, but nothing here closes the tutorial;
        // TutorialQuitBtn does that.
        if (Tuto_Step_N == 113) {
            LastPresent();
        }
    }

    /// <summary>
    /// IdolsObjs on the office's setIdolsinOffice must hold at least one entry. The arrow goes 282
    /// local units above index 0 and keeps the prefab's scale.
    /// </summary>
    public void SetIdolArrow() {
        GameObject arrow, prefab;
        GameObject parent = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>().IdolsObjs[0];
        prefab = (GameObject)Resources.Load("Prefab/TUTORIAL/Tuto_arrow");
        arrow = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/Tuto_arrow"));
        // TutorialQuitBtn looks for this name among direct children of "Canvas".
        arrow.name = "IdolArrow";
        arrow.transform.SetParent(parent.transform);
        arrow.transform.localPosition = new Vector3(0, 282, 0);
        arrow.transform.localScale = prefab.transform.localScale;
    }

    /// <summary>
    /// The three ScheduleInfoAni methods form a loop: each shows its own page, hides the other two
    /// and schedules the next one in 3 seconds (0 → 1 → 2 → 0). It stops only through CancelInvoke
    /// by name or when this object is destroyed.
    /// </summary>
    public void ScheduleInfoAni_0() {
        ScheduleInfo_[0].SetActive(true);
        ScheduleInfo_[1].SetActive(false);
        ScheduleInfo_[2].SetActive(false);
        Invoke("ScheduleInfoAni_1", 3);
    }

    public void ScheduleInfoAni_1() {
        ScheduleInfo_[1].SetActive(true);
        ScheduleInfo_[0].SetActive(false);
        ScheduleInfo_[2].SetActive(false);
        Invoke("ScheduleInfoAni_2", 3);
    }

    public void ScheduleInfoAni_2() {
        ScheduleInfo_[2].SetActive(true);
        ScheduleInfo_[0].SetActive(false);
        ScheduleInfo_[1].SetActive(false);
        Invoke("ScheduleInfoAni_0", 3);
    }

    /// <summary>
    /// Places a LuckyResultCard copy under Money_panel at the prefab's stored local position and
    /// scale.
    /// </summary>
    public void LastPresent() {
        GameObject btn, prefab;
        prefab = (GameObject)Resources.Load("Prefab/LuckyResultCard");
        btn = (GameObject)Instantiate(Resources.Load("Prefab/LuckyResultCard"));

        btn.transform.SetParent(GameObject.Find("Money_panel").transform);
        btn.transform.localPosition = prefab.transform.localPosition;
        btn.transform.localScale = prefab.transform.localScale;
    }

    /// <summary>
    /// Polls the scroll gesture for step 13. When the cached list's local y passes 60, scrolling is
    /// frozen, the step advances through NextBtn, and the latch stops further checks. SNSList must
    /// have been set by the step 13 block before this runs.
    /// </summary>
    public void FixedUpdate() {
        if (!SNSListCheck) {
            if (Tuto_Step_N == 13) {
                if (SNSList.transform.localPosition.y > 60) {
                    // Disabling the ScrollRect on the list's parent stops further dragging once
                    // the gesture has counted.
                    SNSList.transform.parent.GetComponent<ScrollRect>().enabled = false;
                    NextBtn();

                    // GameObject.Find only returns active objects, so the label is hidden only if
                    // it is still showing.
                    if (GameObject.Find("Tuto_arrow_t")) {
                        GameObject.Find("Tuto_arrow_t").SetActive(false);
                    }

                    SNSListCheck = true;
                }
            }
        }
    }

    /// <summary>
    /// Validates and saves the company name. Empty input does nothing. Input containing any of '/',
    /// '_', '=', ':' or ',' shows a notice and saves nothing. Otherwise the step advances, and the
    /// name, start date and a first history entry are stored.
    /// </summary>
    public void MakeCompanyName_Btn() {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (TextField_t.text.Length > 0) {
            bool check = TextField_t.text.Contains("/");
            bool check2 = TextField_t.text.Contains("_");
            bool check3 = TextField_t.text.Contains("=");
            bool check4 = TextField_t.text.Contains(":");
            bool check5 = TextField_t.text.Contains(",");
            // Any one rejected character is enough. The nested checks below let only text with
            // none of them reach the save.
            if (check || check2 || check3 || check4 || check5) {
                Notice();
            }

            if (!check) {
                if (!check2) {
                    if (!check3) {
                        if (!check4) {
                            if (!check5) {
                                // NextBtn runs before the save. Step 3 reads TextField_t directly,
                                // so the name shows even though PlayerPrefs is written afterwards.
                                NextBtn();
                                PlayerPrefs.SetString("CompanyName", TextField_t.text);
                                // The network time is fetched before CallTime.local is read for
                                // the start date and the history entry.
                                CallTime.GetNetworkTime();
                                manage_company.CompanyStartTime = CallTime.local.Date.ToString();

                                // An existing "CompanyHistory_st" value is returned unchanged.
                                // Only when the key is missing is the default built: year, ',',
                                // month, ':', name, '=0'. For month 3 and name Star it ends with
                                // ",3:Star=0". ',', ':' and '=' are the separators here, which the
                                // validation above keeps out of the name.
                                string prefs = PlayerPrefs.GetString("CompanyHistory_st", CallTime.local.Year.ToString() + "," + CallTime.local.Month.ToString() + ":" + TextField_t.text + "=0");                     
                                PlayerPrefs.SetString("CompanyHistory_st", prefs);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// notifi_N is set to 29 before the NOTIFICATION prefab is created, so the value is in place
    /// when the new object's scripts start.
    /// </summary>
    public void Notice() {
        notification_controll.notifi_N = 29;
        GameObject btn, prefab;
        prefab = (GameObject)Resources.Load("Prefab/NOTIFICATION");
        btn = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
        btn.transform.SetParent(GameObject.Find("Money_panel").transform);
        btn.transform.localPosition = prefab.transform.localPosition;
        btn.transform.localScale = prefab.transform.localScale;
    }

    /// <summary>
    /// Static, so it can be called without an instance. Each call creates a new arrow under
    /// Money_panel and overwrites TutorialArrow; an arrow from an earlier call stays in the scene.
    /// </summary>
    public static void InstantBlueArrow() {
        TutorialArrow_r = (GameObject)Resources.Load("Prefab/TUTORIAL/Tuto_arrow");
        TutorialArrow = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/Tuto_arrow"));
        TutorialArrow.transform.SetParent(GameObject.Find("Money_panel").transform);
        TutorialArrow.transform.localScale = TutorialArrow_r.transform.localScale;
    }

    /// <summary>
    /// Instance version for the second arrow, placed under Money_panel with the prefab's scale. The
    /// caller sets its position.
    /// </summary>
    public void InstantBlueArrow_More() {
        moreArrow_r = (GameObject)Resources.Load("Prefab/TUTORIAL/Tuto_arrow");
        moreArrow = (GameObject)Instantiate(Resources.Load("Prefab/TUTORIAL/Tuto_arrow"));
        moreArrow.transform.SetParent(GameObject.Find("Money_panel").transform);
        moreArrow.transform.localScale = moreArrow_r.transform.localScale;
    }
}
