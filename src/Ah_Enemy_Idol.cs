/*
 * Drives the computer-controlled opponent in a set of mini-games chosen by
 * AhYukDae_Select.Sports_N: 0 is a race, 2 hurdles, 3 a wrestling push match, and 1 an archery
 * round. set_MeImg is the setup call: it dresses the opponent with a random hair and colour that
 * differ from the player's, then sets Rigidbody constraints, gravity and props for the active
 * sport. After that, FixedUpdate moves the opponent each physics step, gated by the static
 * Idol_en_Running flag or AhYukDae.SsireumPlaying. Collisions, triggers and Invoke timers drive
 * jumps, falls, finishes and scoring. Results are reported back through the AhYukDae and
 * AhYukDae_MeIdol components, which are found by their clone object names.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Ah_Enemy_Idol : MonoBehaviour
{
    public Image Head;
    public Image Clo;
    public Image Leg1;
    public Image Leg2;
    public Image arm1;
    public GameObject Ssireum_satba;
    public GameObject bow;
    public GameObject Trun;
    public GameObject SsireumCol;
    /// <summary>
    /// Cached in Start and used for the impulses and velocity resets. Other places call
    /// GetComponent&lt;Rigidbody&gt;() directly, which returns the same component.
    /// </summary>
    private Rigidbody rigidbody;


    /// <summary>
    /// Static, so it is shared with any other code that reads it. It gates race and hurdle movement
    /// in FixedUpdate, is cleared on a hurdle fall or the finish, and is set again by RunAgain.
    /// </summary>
    public static bool Idol_en_Running;




    private AhYukDae _AhYukDae;
    private AhYukDae_MeIdol _AhYukDae_MeIdol;

    private string BasicHairID;
    private string NewHairID;
    private string Color;
    private string randomHairID;

    /// <summary>
    /// Per-stage record of the opponent's colour and hair ID, filled by set_MeImg for stages 1 to
    /// 3. Being static, the values outlive this object.
    /// </summary>
    public static string Colorstage_1, Colorstage_2, Colorstage_3;
    public static string HairIDstage_1, HairIDstage_2, HairIDstage_3;

    private bool DeffrentHair;
    private bool DeffrentColor;
    private string HairGender;
    private string Type;
    private int ranHairN;

    /// <summary>
    /// Blocks a second jump impulse until the opponent lands on the object named "rail_0".
    /// </summary>
    private bool IsJumped;

    float waitTime;


    public GameObject Arrows;

    private int ArcheryPoints;

    /// <summary>
    /// Static running total of archery points. Nothing in this class resets it, so it keeps adding
    /// across calls and instances.
    /// </summary>
    public static int AllScore;


    void Start()
    {
        // Looks up the game controller by its clone name. The lookup fails with an exception if no
        // object of that name exists when Start runs.
        _AhYukDae = GameObject.Find("AkYukDae(Clone)").GetComponent<AhYukDae>();
        rigidbody = GetComponent<Rigidbody>();
        Idol_en_Running = false;

        if (AhYukDae_Select.Sports_N == 1)
        {
            // Deactivating and reactivating the object fires its OnDisable and OnEnable callbacks
            // before it is moved to the fixed archery position.
            this.gameObject.SetActive(false);
            this.gameObject.SetActive(true);
            this.gameObject.transform.localPosition = new Vector3(-736, 77, 0);
        }
    }

    public void set_MeImg()
    {
        DeffrentHair = false;
        DeffrentColor = false;

        // The gender is stored per group under a key built from IdolGroup.NowGroup_N. Only "m" and
        // "f" set HairGender.
        string Gender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
        if (Gender == "m")
        {
            HairGender = "mh_";
        }

        if (Gender == "f")
        {
            HairGender = "fh_";
        }

        // Draws hair until the ID differs from the player's. hairType is 0 to 3 and ranHairN is 0
        // to 24, because the int Range maximum is exclusive. For example, "fh_" with type 1 and
        // number 7 gives "fh_ct_7". With 100 combinations a clash is rare, so the loop usually
        // runs once.
        while (DeffrentHair == false)
        {
            int hairType = UnityEngine.Random.Range(0, 4);

            ranHairN = UnityEngine.Random.Range(0, 25);

            if (hairType == 0)
            {
                Type = "co_";
            }
            if (hairType == 1)
            {
                Type = "ct_";
            }
            if (hairType == 2)
            {
                Type = "p_";
            }
            if (hairType == 3)
            {
                Type = "s_";
            }
            randomHairID = HairGender + Type + ranHairN;

            if (randomHairID != AhYukDae_MeIdol.HairID)
            {
                DeffrentHair = true;
            }
        }

        // The "_a" sprite is the in-game hair. The win and lose poses switch to the "_b" variant
        // of the same ID.
        Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + randomHairID + "_a");

        ////////////////////////////////////////////////////////////////////////////

        while (DeffrentColor == false)
        {
            // Range(0, 11) yields 0 to 10, which maps onto the 11 colour names below. The loop
            // repeats until the colour differs from the player's selected colour.
            int ranColor = UnityEngine.Random.Range(0, 11);

            if (ranColor == 0)
            {
                Color = "red";
            }
            if (ranColor == 1)
            {
                Color = "orange";
            }
            if (ranColor == 2)
            {
                Color = "pink";
            }
            if (ranColor == 3)
            {
                Color = "yellow";
            }
            if (ranColor == 4)
            {
                Color = "green";
            }
            if (ranColor == 5)
            {
                Color = "lightblue";
            }
            if (ranColor == 6)
            {
                Color = "blue";
            }
            if (ranColor == 7)
            {
                Color = "purple";
            }
            if (ranColor == 8)
            {
                Color = "mint";
            }
            if (ranColor == 9)
            {
                Color = "white";
            }
            if (ranColor == 10)
            {
                Color = "defalt";
            }

            if (AhYukDae_Select.Color != Color)
            {
                DeffrentColor = true;
            }
        }

        Clo.sprite = Resources.Load<Sprite>("AhyukDae/" + Color + "_clo_b");

        ////////////////////////////////////////////////////////////////////////////

        Leg1.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");
        Leg2.sprite = Resources.Load<Sprite>("AhyukDae/clo_d");

        // Moves the arm to the first sibling so it draws behind the other UI images. The final
        // poses move it last so it draws on top.
        arm1.transform.SetAsFirstSibling();

        if (AhYukDae.Stage_Lv == 1)
        {
            Colorstage_1 = Color;
            HairIDstage_1 = randomHairID;
        }
        if (AhYukDae.Stage_Lv == 2)
        {
            Colorstage_2 = Color;
            HairIDstage_2 = randomHairID;
        }
        if (AhYukDae.Stage_Lv == 3)
        {
            Colorstage_3 = Color;
            HairIDstage_3 = randomHairID;
        }

        // Clears any constraints left from a previous setup before the per-sport branch applies
        // its own set.
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        if (AhYukDae_Select.Sports_N == 0)
        {
            GetComponent<Rigidbody>().useGravity = false;
            // Race: with no gravity, Z and rotation are locked, so the body only moves by the
            // position steps in FixedUpdate.
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
            Arrows.SetActive(false);
            bow.SetActive(false);
            Trun.SetActive(false);
            RunningStartAnim();
        }

        if (AhYukDae_Select.Sports_N == 1)
        {
            GetComponent<Rigidbody>().useGravity = false;
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
        }
        if (AhYukDae_Select.Sports_N == 2)
        {
            GetComponent<Rigidbody>().useGravity = true;
            // Hurdles: gravity is on and only Y is free, so the jump impulse lifts the body and
            // gravity brings it back down onto the rail.
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
            
                        bow.SetActive(false);
                        Arrows.SetActive(false);
                        Trun.SetActive(false);
            RunningStartAnim();
        }
        // This else pairs only with the Sports_N == 3 test, so the wrestling props are hidden for
        // every other sport.
        if (AhYukDae_Select.Sports_N == 3)
        {
            GetComponent<Rigidbody>().useGravity = true;
            // Wrestling: only X is free, so the per-step impulses in FixedUpdate push the opponent
            // sideways.
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
            Ssireum_satba.SetActive(true);
                        bow.SetActive(false);
                        Arrows.SetActive(false);
                        Trun.SetActive(false);
            SsireumCol.SetActive(true);
        }
        else
        {
            Ssireum_satba.SetActive(false);
            SsireumCol.SetActive(false);
        }
    }

    public void FixedUpdate()
    {
        // Keeps the opponent on the UI plane by snapping local Z back to 0 every physics step.
        if (transform.localPosition.z != 0)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0);
        }

        if (AhYukDae_Select.Sports_N == 0)
        {
            if (Idol_en_Running == true)
            {
                if (AhYukDae.Stage_Lv == 1)
                {
                    // Time.deltaTime inside FixedUpdate returns the fixed step, so speed is in
                    // units per second. For example, RaceGameSpeed 2 at stage 2 moves 10 units per
                    // second. Higher stages add a larger bonus.
                    transform.position += Vector3.right * Time.deltaTime * (AhYukDae.RaceGameSpeed + 7.5f);
                }
                if (AhYukDae.Stage_Lv == 2)
                {
                    transform.position += Vector3.right * Time.deltaTime * (AhYukDae.RaceGameSpeed + 8);
                }
                if (AhYukDae.Stage_Lv == 3)
                {
                    transform.position += Vector3.right * Time.deltaTime * (AhYukDae.RaceGameSpeed + 8.3f);
                }
            }
        }
        if (AhYukDae_Select.Sports_N == 1)
        {
            // Reapplied every step so nothing can move the archery opponent.
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
        }
        if (AhYukDae_Select.Sports_N == 2)
        {
            if (Idol_en_Running == true)
            {
                if (AhYukDae.Stage_Lv == 1)
                {
                    transform.position += Vector3.right * Time.deltaTime * (AhYukDae.HurdleGameSpeed + 0.4f);
                }
                if (AhYukDae.Stage_Lv == 2)
                {
                    transform.position += Vector3.right * Time.deltaTime * (AhYukDae.HurdleGameSpeed + 0.8f);
                }
                if (AhYukDae.Stage_Lv == 3)
                {
                    transform.position += Vector3.right * Time.deltaTime * (AhYukDae.HurdleGameSpeed + 1f);
                }
            }
        }
        if (AhYukDae_Select.Sports_N == 3)
        {
            if (AhYukDae.SsireumPlaying == true)
            {
                if (AhYukDae.Stage_Lv == 1)
                {
                    // An impulse is added every physics step, not once, so the rightward push
                    // builds up until SsireumPushTiming or SsireumStop zeroes the velocity.
                    rigidbody.AddForce(Vector3.right * 0.3f, ForceMode.Impulse);
                }
                if (AhYukDae.Stage_Lv == 2)
                {
                    rigidbody.AddForce(Vector3.right * 0.6f, ForceMode.Impulse);
                }
                if (AhYukDae.Stage_Lv == 3)
                {
                    rigidbody.AddForce(Vector3.right * 0.85f, ForceMode.Impulse);
                }
            }
        }
    }

    public void SetFinalPose_Lose()
    {
        arm1.transform.SetAsLastSibling();

        Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + randomHairID + "_b");
        // The clothing sprite is built from the player's selected colour, AhYukDae_Select.Color,
        // and not from the Color field picked in set_MeImg.
        Clo.sprite = Resources.Load<Sprite>("AhyukDae/" + AhYukDae_Select.Color + "_clo_a");

        GetComponent<Animator>().enabled = true;
        // Swaps in the win/lose controller before Play, because the state name must exist in the
        // loaded controller.
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Prefab/AhYukDae/Animation/WinOrLoseIngame");
        GetComponent<Animator>().Play("lose_ingame");

        GetComponent<Animator>().speed = 1;

        gameObject.transform.localPosition = gameObject.transform.localPosition;
    }

    public void SetFinalPose_Win()
    {
        arm1.transform.SetAsLastSibling();

        Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + randomHairID + "_b");
        Clo.sprite = Resources.Load<Sprite>("AhyukDae/" + AhYukDae_Select.Color + "_clo_a");

        GetComponent<Animator>().enabled = true;
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Prefab/AhYukDae/Animation/WinOrLoseIngame");
        GetComponent<Animator>().Play("win_ingame");

        GetComponent<Animator>().speed = 1;

        gameObject.transform.localPosition = gameObject.transform.localPosition;
    }

    public void RunningStartAnim()
    {
        GetComponent<Animator>().enabled = true;
        // The race controller is loaded here. RunningAnim, Jump and RunAgain later play states by
        // name and rely on this controller, or the hurdle one, still being assigned.
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Prefab/AhYukDae/Animation/Race_running");
        GetComponent<Animator>().Play("Race_start");
        GetComponent<Animator>().speed = 1;
    }

    public void RunningAnim()
    {
        GetComponent<Animator>().enabled = true;
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Prefab/AhYukDae/Animation/Race_running");
        GetComponent<Animator>().Play("Race_running");

        // The playback speed rises with the stage: 1.2, then 1.7, then 2.5. Other stage values
        // keep the previous speed.
        if (AhYukDae.Stage_Lv == 1)
        {
            GetComponent<Animator>().speed = 1.2f;
        }
        if (AhYukDae.Stage_Lv == 2)
        {
            GetComponent<Animator>().speed = 1.7f;
        }
        if (AhYukDae.Stage_Lv == 3)
        {
            GetComponent<Animator>().speed = 2.5f;
        }
    }

    public void SsireumPushInvoke()
    {
        // This local hides the waitTime field. Float Range includes both ends, so the delay is
        // between 0.5 and 1 second.
        float waitTime = UnityEngine.Random.Range(0.5f, 1);
        Invoke("SsireumPushTiming", waitTime);
    }

    /// <summary>
    /// Zeroes velocity and then reschedules itself, which makes a repeating pulse. The impulses
    /// built up in FixedUpdate are cut off at random intervals until the invoke is cancelled.
    /// </summary>
    public void SsireumPushTiming()
    {
        rigidbody.velocity = Vector3.zero;
        SsireumPushInvoke();
    }

    public void SsireumStop()
    {
        rigidbody.velocity = Vector3.zero;

        // Both wrestlers are halted so neither keeps sliding after a point is decided.
        _AhYukDae_MeIdol = GameObject.Find("Ah_Me_Idol(Clone)").GetComponent<AhYukDae_MeIdol>();
        _AhYukDae_MeIdol.GetComponent<Rigidbody>().velocity = Vector3.zero;

        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
    }

    public void Jump()
    {
        if (IsJumped == false)
        {
            rigidbody.AddForce(Vector3.up * 4.5f, ForceMode.Impulse);
            GetComponent<Animator>().Play("Hurdle_Jump");
            IsJumped = true;
            // Returns to the running state one second after takeoff, whether or not the body has
            // landed.
            Invoke("HurdleRunAgainAnim", 1);
        }
    }

    public void HurdleRunAgainAnim()
    {
        GetComponent<Animator>().Play("Race_running");
    }

    public void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.name == "rail_0")
        {
            IsJumped = false;
        }

        // Hitting a hurdle stops movement and plays the fall. The recovery delay shrinks with the
        // stage (0.8, 0.6, 0.5 seconds), so harder opponents lose less time. If Stage_Lv is
        // outside 1 to 3, the last waitTime is reused.
        if (col.gameObject.name == "Huddle_en(Clone)")
        {
            Idol_en_Running = false;
            // Both assignments set Y. The second one wins, so the opponent ends at local Y 77 with
            // Z at 0.
            transform.localPosition = new Vector3(transform.localPosition.x, 105, 0);
            gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, 77, gameObject.transform.localPosition.z);
            GetComponent<Animator>().Play("Hurdle_Falldown");

            if (AhYukDae.Stage_Lv == 1)
            {
                waitTime = 0.8f;
            }
            if (AhYukDae.Stage_Lv == 2)
            {
                waitTime = 0.6f;
            }
            if (AhYukDae.Stage_Lv == 3)
            {
                waitTime = 0.5f;
            }
            Invoke("RunAgain", waitTime);
        }
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "JumpPoint")
        {
            // rndNum is 0 to 99, so the chance to clear a hurdle is 80% at stage 1, 90% at stage 2
            // and 99% at stage 3. A miss leads to the hurdle collision and its fall delay.
            int rndNum = UnityEngine.Random.Range(0, 100);
            if (AhYukDae.Stage_Lv == 1 && rndNum < 80)
            {
                Jump();
            }
            if (AhYukDae.Stage_Lv == 2 && rndNum < 90)
            {
                Jump();
            }
            if (AhYukDae.Stage_Lv == 3 && rndNum < 99)
            {
                Jump();
            }
        }

        // Reaching the end means the opponent finished first. The player's pending stop check is
        // cancelled, and the player is put in the losing pose 0.3 seconds later by Me_Stop.
        if (col.gameObject.name == "rail_end_en(Clone)")
        {
            Invoke("Me_Stop", 0.3f);
            gameObject.transform.SetAsLastSibling();
            GetComponent<Animator>().Play("Race_stop");
            _AhYukDae_MeIdol = GameObject.Find("Ah_Me_Idol(Clone)").GetComponent<AhYukDae_MeIdol>();
            _AhYukDae_MeIdol.CancleInvokeCheckStop();
            // Greys the action button to show it no longer responds.
            _AhYukDae.Btn_img.GetComponent<Image>().color = new Color32(120, 120, 120, 255);
        }
        // This if has no braces and governs the whole tag check below, so the wrestling boundary
        // is only handled in sport 3.
        if (AhYukDae_Select.Sports_N == 3)
        if (col.gameObject.tag == "Ssireum")
        {
            // Touching the "Ssireum" boundary ends the round. It stops the impulse loop through
            // SsireumPlaying, increments Ssireum_Me_score, sets Me_Win to false and hands control
            // back to Game_Ssireum.
            AhYukDae.SsireumPlaying = false;
            AhYukDae.Ssireum_Me_score++;
            SsireumStop();
            AhYukDae.Me_Win = false;
            _AhYukDae.Game_Ssireum();
        }
    }

    public void SetSsireum_Anim()
    {


        GetComponent<Animator>().enabled = true;
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Prefab/AhYukDae/Animation/Ssireum_start");
        GetComponent<Animator>().Play("Ssireum_goRight");
        // After the 4-second intro, Quit_Anim turns the Animator off so physics controls the body,
        // and sets SsireumPlaying so FixedUpdate starts pushing.
        Invoke("Quit_Anim", 4);
    }

    public void SsireumLose()
    {
        GetComponent<Animator>().enabled = true;
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Prefab/AhYukDae/Animation/Ssireum_start");
        GetComponent<Animator>().Play("Ssireum_lose");
    }

    public void SsireumWin()
    {
        GetComponent<Animator>().enabled = true;
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Prefab/AhYukDae/Animation/Ssireum_start");
        GetComponent<Animator>().Play("Ssireum_win");
    }

    public void Quit_Anim()
    {
        GetComponent<Animator>().enabled = false;
        AhYukDae.SsireumPlaying = true;
        // Restores X-only movement, because SsireumStop freezes everything at the end of each
        // round.
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
        _AhYukDae.Btn_img.GetComponent<Image>().color = new Color32(120, 120, 120, 255);
    }

    public void Me_Stop()
    {
        Idol_en_Running = false;
        AhYukDae_MeIdol.Idol_Running = false;
        _AhYukDae_MeIdol = GameObject.Find("Ah_Me_Idol(Clone)").GetComponent<AhYukDae_MeIdol>();
        _AhYukDae_MeIdol.SetFinalPose_Lose();
        // Stops both runners through their static flags before the controller shows the loss.
        _AhYukDae.Game_Finish_lose();
    }

    public void CancelInvokeStop()
    {
        // Cancels the pending recovery timer and recovers at once, so RunAgain does not fire a
        // second time.
        CancelInvoke("RunAgain");
        RunAgain();
    }

    public void RunAgain()
    {
        Idol_en_Running = true;
        GetComponent<Animator>().Play("Race_running");
    }

    public void ArcheryShoot()
    {
        GetComponent<Animator>().enabled = true;
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Prefab/AhYukDae/Animation/Archery_shoot");
        GetComponent<Animator>().Play("Archery_shoot_" + AhYukDae.ArcheryStageLv);
        Invoke("Archery_SetScore", 2);
    }

    /// <summary>
    /// The int Range maximum is exclusive, so stage 1 scores 4 to 7, stage 2 scores 6 to 8 and
    /// stage 3 scores 8 to 9. This runs two seconds after ArcheryShoot so the shot animation plays
    /// first.
    /// </summary>
    public void Archery_SetScore()
    {
        if (AhYukDae.Stage_Lv == 1)
        {
            ArcheryPoints = UnityEngine.Random.Range(4, 8);
        }
        if (AhYukDae.Stage_Lv == 2)
        {
            ArcheryPoints = UnityEngine.Random.Range(6, 9);
        }
        if (AhYukDae.Stage_Lv == 3)
        {
            ArcheryPoints = UnityEngine.Random.Range(8, 10);
        }

        // ArcheryStageLv selects both the score slot and the label that shows it, so it must be a
        // valid index into both arrays.
        AhYukDae.Archery_EnemyScore[AhYukDae.ArcheryStageLv] = ArcheryPoints;
        _AhYukDae.Enemy_Score[AhYukDae.ArcheryStageLv].gameObject.SetActive(true);
        _AhYukDae.EnemyResult_t.gameObject.SetActive(true);
        _AhYukDae.Enemy_Score[AhYukDae.ArcheryStageLv].text = string.Format("{0}", AhYukDae.Archery_EnemyScore[AhYukDae.ArcheryStageLv]);
        // Adds to the static total. For example, ends scoring 5 and 7 show 12.
        AllScore += AhYukDae.Archery_EnemyScore[AhYukDae.ArcheryStageLv];
        _AhYukDae.EnemyResult_t.text = string.Format("{0}", AllScore);
        // Passes the turn to the player's shot once the opponent's score is shown.
        _AhYukDae.MeShoot();
    }
}
