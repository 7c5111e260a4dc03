/*
 * Drives one idol character on screen. It reads its slot index and idol number from the GameObject
 * name, then loads that idol's hair, clothing and special-item IDs from PlayerPrefs. Every 5
 * seconds it picks a new random direction. FixedUpdate moves the character that way, and on the
 * first frame after each change it swaps in that facing's sprites and walk animator. The Set*Act
 * methods stop movement and play a room-activity animation. The facing methods share the ID fields
 * filled by CheckHairCloID, so that method must run before any facing or leg method.
 */
using UnityEngine;
using UnityEngine.UI;

public class Me_Idol_controll : MonoBehaviour
{
    /// <summary>
    /// Current facing or stopped state. FixedUpdate reads it every physics step; RandomDirection,
    /// Set_D, SetDownAnim and Stop write it.
    /// </summary>
    Idol_D _Idol_D;

    int Idol_D_N;

    string Sex;
    string Idol_Numbers;

    /// <summary>
    /// These statics are shared by every instance, so they hold whatever the most recent instance's
    /// Start parsed.
    /// </summary>
    public static string Me_Idol_Name_N;
    public static string Me_Idol_Numbers;

    public string[] NameSplit;

    public static int Me_Idol_Name_N_i;

    setIdolsinOffice _setIdolsinOffice;
    string HairID;
    string CloID;

    string SpHairID;
    string SpCloID;

    int NumofIdols;

    /// <summary>
    /// While false, FixedUpdate neither moves the character nor swaps sprites; the Set*Act methods
    /// clear it and SetNormal_IDOLHOME sets it again.
    /// </summary>
    public bool IdolMove;

    bool Stop_b;
    bool NowOnCollision;
    bool CollisionInvoke_b;

    public Image Me_hair;
    public Image Me_clo;
    public Image Me_leg1;
    public Image Me_leg2;
    public Image SpHair;
    public Image SpClo;

    /// <summary>
    /// One-shot latch so the sprite and animator swap for a direction runs once, not every physics
    /// step. RandomDirection clears it so the next direction gets its own swap.
    /// </summary>
    bool changeD;

    /// <summary>
    /// Separator for the GameObject name; with a name like "X/2/7", index 1 is the slot ("2") and
    /// index 2 is the idol number ("7").
    /// </summary>
    char sp = '/';

    Vector3 moveDir = Vector3.zero;


    /// <summary>
    /// Stock hair and clothing IDs from MainPlayerprefs for this idol. When the saved HairID or
    /// CloID equals them, sprites load from the Trains folders; otherwise they load from the Idols
    /// folders using the New* IDs.
    /// </summary>
    string BasicHairID;
    string BasicCloID;

    string NewHairID;
    string NewCloID;

    public GameObject Me_button;
    public GameObject Eyepatch;

    public GameObject arm1;
    public GameObject arm2;

    /// <summary>
    /// Start order matters: NumofIdols and _setIdolsinOffice must be set before GetHairCloID,
    /// because CheckHairCloID compares the slot with NumofIdols and the special-idol branch reads
    /// _setIdolsinOffice.
    /// </summary>
    void Start()
    {
        IdolMove = true;

        // The key is per group, so the idol count depends on IdolGroup.NowGroup_N at the moment
        // Start runs.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);

        // The office object takes priority; otherwise the owner is looked up among the spawned
        // room clones. If both clones exist, CAFETERIA is checked last and wins.
        if (Main_controll.OFFICE_OBj.activeInHierarchy)
        {
            _setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();
        }
        else
        {
            if (GameObject.Find("IDOLHOME(Clone)"))
            {
                _setIdolsinOffice = GameObject.Find("IDOLHOME(Clone)").GetComponent<setIdolsinOffice>();
            }
            if (GameObject.Find("CAFETERIA(Clone)"))
            {
                _setIdolsinOffice = GameObject.Find("CAFETERIA(Clone)").GetComponent<setIdolsinOffice>();
            }
        }

        // The name must have at least two '/'-separated parts with an integer in part 1, or the
        // indexing and int.Parse below throw.
        NameSplit = gameObject.name.Split(sp);

        Me_Idol_Name_N = NameSplit[1];
        Me_Idol_Name_N_i = int.Parse(Me_Idol_Name_N);

        // Slots below NumofIdols are regular idols whose number is in the name. The slot equal to
        // NumofIdols is the special idol, whose number comes from setIdolsinOffice instead.
        if (int.Parse(NameSplit[1]) < NumofIdols)
        {
            Idol_Numbers = NameSplit[2];
        }

        GetHairCloID();

        // The first call runs immediately, so the idol picks a direction on its first frame and
        // then every 5 seconds.
        InvokeRepeating("CollisionInvoke", 0f, 5f);
    }

    /// <summary>
    /// Loads the IDs and reapplies the current facing before the leg sprites, because SetLegImage
    /// reads BasicCloID, CloID and NewCloID set by CheckHairCloID.
    /// </summary>
    public void GetHairCloID()
    {
        CheckHairCloID();

        SetLegImage();
    }

    public void Set_D()
    {
        _Idol_D = Idol_D.D;
    }

    /// <summary>
    /// Points the idol down and applies the down-facing hair, clothing and walk animator once,
    /// guarded by the same changeD latch that FixedUpdate uses.
    /// </summary>
    public void SetDownAnim()
    {
        _Idol_D = Idol_D.D;
        moveDir += Vector3.down;

        if (!changeD)
        {
            SetIdolHair_D();
            GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/Me_Idol_walk_U");
            changeD = true;
        }
    }

    /// <summary>
    /// Each branch compares _Idol_D with one direction, so at most one contributes to moveDir.
    /// </summary>
    private void FixedUpdate()
    {
        if (IdolMove)
        {
            // Reset every step so a direction does not accumulate across steps.
            moveDir = Vector3.zero;

            if (_Idol_D != Idol_D.S)
            {
                if (_Idol_D == Idol_D.U)
                {
                    moveDir += Vector3.up;

                    if (!changeD)
                    {
                        SetIdolHair_U();
                        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/Me_Idol_walk_U");
                        changeD = true;
                    }
                }

                if (_Idol_D == Idol_D.D)
                {
                    moveDir += Vector3.down;

                    if (!changeD)
                    {
                        SetIdolHair_D();
                        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/Me_Idol_walk_U");
                        changeD = true;
                    }
                }

                if (_Idol_D == Idol_D.L)
                {
                    moveDir += Vector3.left;

                    if (!changeD)
                    {
                        SetIdolHair_L();
                        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/Me_Idol_walk_L");
                        changeD = true;
                    }
                }

                if (_Idol_D == Idol_D.R)
                {
                    moveDir += Vector3.right;

                    if (!changeD)
                    {
                        SetIdolHair_R();
                        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/Me_Idol_walk_R");
                        changeD = true;
                    }
                }

                // Speed is 0.4 units per second; with a 0.02 s physics step the character moves
                // 0.008 units per step.
                this.transform.position += moveDir * Time.deltaTime * 0.4f;
            }
        }
    }

    /// <summary>
    /// Random.Range with int arguments excludes the upper bound, so this yields 1 to 4, mapped to
    /// U, D, L and R.
    /// </summary>
    public void RandomDirection()
    {
        Idol_D_N = Random.Range(1, 5);

        if (Idol_D_N == 1)
        {
            _Idol_D = Idol_D.U;
        }
        if (Idol_D_N == 2)
        {
            _Idol_D = Idol_D.D;
        }
        if (Idol_D_N == 3)
        {
            _Idol_D = Idol_D.L;
        }
        if (Idol_D_N == 4)
        {
            _Idol_D = Idol_D.R;
        }
        if (Idol_D_N == 5)
        {
            Stop();
        }

        // Clearing the latch lets the next FixedUpdate apply the new direction's sprites and
        // animator.
        changeD = false;

        if (NowOnCollision)
        {
            NowOnCollision = false;
        }
    }

    /// <summary>
    /// Stopping sets state S, which FixedUpdate skips entirely. The idol then shows the down-facing
    /// sprites on the walk_U controller until the next CollisionInvoke picks a direction.
    /// </summary>
    public void Stop()
    {
        Idol_D_N = 5;
        _Idol_D = Idol_D.S;
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/Me_Idol_walk_U");

        SetIdolHair_D();

        if (!Stop_b)
        {
            Stop_b = true;
        }
    }

    /// <summary>
    /// Scheduled by InvokeRepeating every 5 seconds. It turns the BoxCollider off and on before
    /// choosing a new direction, then clears Stop_b.
    /// </summary>
    public void CollisionInvoke()
    {
        GetComponent<BoxCollider>().enabled = false;
        GetComponent<BoxCollider>().enabled = true;

        RandomDirection();

        Stop_b = false;
    }

    public void CancelInvokeCollision()
    {
        CancelInvoke("CollisionInvoke");
    }

    /// <summary>
    /// InvokeRepeating adds a new schedule each time it is called, so pair this with
    /// CancelInvokeCollision to avoid several concurrent direction changes.
    /// </summary>
    public void StartInvokeCollision()
    {
        InvokeRepeating("CollisionInvoke", 0f, 5f);
    }

    /// <summary>
    /// Fills the ID fields the facing and leg methods read, then reapplies the facing encoded in
    /// the current hair sprite name.
    /// </summary>
    public void CheckHairCloID()
    {
        // Regular idol: every PlayerPrefs key is the prefix plus the idol number from the name,
        // e.g. "IdolHair7" for "X/2/7". A slot above NumofIdols matches neither branch and keeps
        // the old IDs.
        if (int.Parse(NameSplit[1]) < NumofIdols)
        {
            HairID = PlayerPrefs.GetString("IdolHair" + Idol_Numbers);
            CloID = PlayerPrefs.GetString("IdolClo" + Idol_Numbers);
            SpHairID = PlayerPrefs.GetString("IdolSpHair" + Idol_Numbers, null);
            SpCloID = PlayerPrefs.GetString("IdolSpClo" + Idol_Numbers, null);

            // Only these special IDs get a running Animator with a controller of the same name.
            // The facing methods skip them, so the animation is not overwritten by a static
            // sprite.
            if (SpCloID == "Sc_co_0")
            {
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + SpCloID);
            }
            if (SpHairID == "Sh_co_3" || SpHairID == "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + SpHairID);
            }

            // The idol number indexes the MainPlayerprefs tables directly, so it must be a valid
            // index into them.
            BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(Idol_Numbers)];
            BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(Idol_Numbers)];

            NewHairID = PlayerPrefs.GetString("NewHair" + Idol_Numbers);
            NewCloID = PlayerPrefs.GetString("NewClo" + Idol_Numbers);
        }
        // Special-idol slot: same keys, but the number comes from the owning setIdolsinOffice,
        // which must have been found in Start.
        if (int.Parse(NameSplit[1]) == NumofIdols)
        {
            HairID = PlayerPrefs.GetString("IdolHair" + _setIdolsinOffice.SpecialIdol_Numbers);
            CloID = PlayerPrefs.GetString("IdolClo" + _setIdolsinOffice.SpecialIdol_Numbers);
            SpHairID = PlayerPrefs.GetString("IdolSpHair" + _setIdolsinOffice.SpecialIdol_Numbers, null);
            SpCloID = PlayerPrefs.GetString("IdolSpClo" + _setIdolsinOffice.SpecialIdol_Numbers, null);

            BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(_setIdolsinOffice.SpecialIdol_Numbers)];
            BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(_setIdolsinOffice.SpecialIdol_Numbers)];

            NewHairID = PlayerPrefs.GetString("NewHair" + _setIdolsinOffice.SpecialIdol_Numbers);
            NewCloID = PlayerPrefs.GetString("NewClo" + _setIdolsinOffice.SpecialIdol_Numbers);
        }

        // The facing is recovered from the hair sprite name's last underscore part: a is right, b
        // is down, c is left, d is up. For example, a sprite named "h_b" splits into two parts and
        // reapplies the down-facing set with the fresh IDs.
        if (Me_hair.sprite != null)
        {
            string[] sprdir = Me_hair.sprite.name.Split('_');

            if (sprdir.Length == 2)
            {
                if (sprdir[1] == "a")
                {
                    SetIdolHair_R();
                }
                if (sprdir[1] == "b")
                {
                    SetIdolHair_D();
                }
                if (sprdir[1] == "c")
                {
                    SetIdolHair_L();
                }
                if (sprdir[1] == "d")
                {
                    SetIdolHair_U();
                }
            }

            // Names with four parts, such as "Sh_co_3_b", carry the facing letter at index 3;
            // names with any other part count are left as they are.
            if (sprdir.Length == 4)
            {
                if (sprdir[3] == "a")
                {
                    SetIdolHair_R();
                }
                if (sprdir[3] == "b")
                {
                    SetIdolHair_D();
                }
                if (sprdir[3] == "c")
                {
                    SetIdolHair_L();
                }
                if (sprdir[3] == "d")
                {
                    SetIdolHair_U();
                }
            }
        }
    }

    /// <summary>
    /// Left facing: hair suffix _c, clothing suffix _b. An empty special ID gets the transparent
    /// sprite so no earlier item stays visible.
    /// </summary>
    public void SetIdolHair_L()
    {
        if (BasicHairID == HairID)
        {
            Me_hair.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_c");
        }
        else
        {
            Me_hair.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_c");
        }

        if (SpHairID.Length > 0)
        {
            if (SpHairID != "Sh_co_3" && SpHairID != "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.transform.localRotation = new Quaternion(0, 0, 0, 0);

                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHairID + "_c");
            }
        }
        else
        {
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }


        //-------------------------------------------- clo
        if (BasicCloID == CloID)
        {
            Me_clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_b");
        }
        else
        {
            Me_clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_b");
        }

        if (SpCloID.Length > 0)
        {
            if (SpCloID != "Sc_co_0")
            {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpCloID + "_b");
            }
        }
        else
        {
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

        // Only z is zeroed; x and y keep their layout values.
        SpClo.transform.localPosition = new Vector3(SpClo.transform.localPosition.x, SpClo.transform.localPosition.y, 0);
        // In a UI hierarchy later siblings draw over earlier ones. Here special clothing goes
        // behind and both arms go to the front, with arm2 ending last.
        SpClo.transform.SetAsFirstSibling();

        arm1.transform.SetAsLastSibling();
        arm2.transform.SetAsLastSibling();
    }

    /// <summary>
    /// Right facing reuses the _c hair sprite of the left view with a different local rotation on
    /// the special hair; clothing uses _b, as for left.
    /// </summary>
    public void SetIdolHair_R()
    {
        if (BasicHairID == HairID)
        {
            Me_hair.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_a");
        }
        else
        {
            Me_hair.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_a");
        }

        if (SpHairID.Length > 0)
        {
            if (SpHairID != "Sh_co_3" && SpHairID != "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = false;
                // This rotation is what sets the right-facing special hair apart from the
                // left-facing one, since both load the same _c sprite.
                SpHair.transform.localRotation = new Quaternion(0, 180, 0, 0);

                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHairID + "_c");
            }
        }
        else
        {
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }


        //-------------------------------------------- clo

        if (BasicCloID == CloID)
        {
            Me_clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_b");
        }
        else
        {
            Me_clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_b");
        }

        if (SpCloID.Length > 0)
        {
            if (SpCloID != "Sc_co_0")
            {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpCloID + "_b");
            }
        }
        else
        {
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

        SpClo.transform.localPosition = new Vector3(SpClo.transform.localPosition.x, SpClo.transform.localPosition.y, 0);
        SpClo.transform.SetAsFirstSibling();

        arm1.transform.SetAsLastSibling();
        arm2.transform.SetAsLastSibling();
    }

    /// <summary>
    /// Up facing: hair _d, special hair _d, clothing _c.
    /// </summary>
    public void SetIdolHair_U()
    {
        if (BasicHairID == HairID)
        {
            Me_hair.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_d");
        }
        else
        {
            Me_hair.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_d");
        }

        if (SpHairID.Length > 0)
        {
            if (SpHairID != "Sh_co_3" && SpHairID != "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.transform.localRotation = new Quaternion(0, 0, 0, 0);

                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHairID + "_d");
            }
        }
        else
        {
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

        //-----------------------------------------------clo

        if (BasicCloID == CloID)
        {
            Me_clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_c");
        }
        else
        {
            Me_clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_c");
        }

        if (SpCloID.Length > 0)
        {
            if (SpCloID != "Sc_co_0")
            {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpCloID + "_c");
            }
        }
        else
        {
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

        SpClo.transform.localPosition = new Vector3(SpClo.transform.localPosition.x, SpClo.transform.localPosition.y, 0);
        // The layering is the reverse of the other facings: special clothing moves to the front
        // and both arms go behind, with arm2 ending first.
        SpClo.transform.SetAsLastSibling();

        arm1.transform.SetAsFirstSibling();
        arm2.transform.SetAsFirstSibling();
    }

    /// <summary>
    /// Down facing: hair _b, clothing _a. Stop, SetDownAnim and the front-facing room activities
    /// also use it.
    /// </summary>
    public void SetIdolHair_D()
    {
        if (BasicHairID == HairID)
        {
            Me_hair.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        }
        else
        {
            Me_hair.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }

        if (SpHairID.Length > 0)
        {
            if (SpHairID != "Sh_co_3" && SpHairID != "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.transform.localRotation = new Quaternion(0, 0, 0, 0);

                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHairID + "_b");
            }
        }
        else
        {
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

        //-----------------------------------------------clo

        if (BasicCloID == CloID)
        {
            Me_clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_a");
        }
        else
        {
            Me_clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_a");
        }

        if (SpCloID.Length > 0)
        {
            if (SpCloID != "Sc_co_0")
            {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpCloID + "_a");
            }
        }
        else
        {
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

        SpClo.transform.localPosition = new Vector3(SpClo.transform.localPosition.x, SpClo.transform.localPosition.y, 0);
        SpClo.transform.SetAsFirstSibling();

        arm1.transform.SetAsLastSibling();
        arm2.transform.SetAsLastSibling();
    }

    /// <summary>
    /// The legs use the clothing _d sprite in every facing, and both legs get the same image.
    /// </summary>
    public void SetLegImage()
    {
        if (BasicCloID == CloID)
        {
            Me_leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
            Me_leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
        }
        else
        {
            Me_leg1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
            Me_leg2.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
        }
    }

    /// <summary>
    /// Restores walking after an activity. Direction changes resume only while the CollisionInvoke
    /// schedule is running.
    /// </summary>
    public void SetNormal_IDOLHOME()
    {
        IdolMove = true;

        SetIdolHair_D();
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/Me_Idol_walk_U");
    }

    /// <summary>
    /// The activity methods share one pattern: apply the facing the animation needs, freeze
    /// movement by clearing IdolMove, then replace the animator controller.
    /// </summary>
    public void SetRoomAct()
    {
        SetIdolHair_D();

        IdolMove = false;
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/Me_Room");
    }

    public void SetTVAct()
    {
        SetIdolHair_U();

        IdolMove = false;
        // The int range excludes 3, so one of Me_TV_0, Me_TV_1 or Me_TV_2 is chosen.
        int RanNum = Random.Range(0, 3);
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/Me_TV_" + RanNum);
    }

    public void SetWashAct()
    {
        SetIdolHair_U();

        IdolMove = false;
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/Me_Kitchen");
    }

    public void SetToiletAct()
    {
        SetIdolHair_D();

        IdolMove = false;
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/Me_Toilet");
    }

    public void SetBathAct()
    {
        SetIdolHair_D();

        IdolMove = false;
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/Me_Bath");
    }

    public void SetKitchenAct()
    {
        SetIdolHair_U();

        IdolMove = false;
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/Me_Kitchen");
    }

    public void SetTableAct()
    {
        SetIdolHair_D();

        IdolMove = false;
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/Me_Table");
    }

    public void SetTableAct_Back()
    {
        SetIdolHair_U();

        IdolMove = false;
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/CAFE_table_back");
    }

    public void SetCAFEAct()
    {
        SetIdolHair_U();

        IdolMove = false;
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/CAFE_anim");
    }
}
