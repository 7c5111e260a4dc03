/// <summary>
/// Two behaviours for a multi-mode sports mini-game. AhYukDae_Hurdle turns off a hurdle's box
/// collider after its first contact with the matching runner. AhYukDae_MeIdol drives the player's
/// character in whichever mode AhYukDae_Select.Sports_N selects, from 0 to 3, setting its sprites,
/// physics constraints and animator controller for that mode. It moves the character in FixedUpdate
/// while the static Idol_Running flag is set; input handlers such as Run, Jump and SsireumPush and
/// collision callbacks flip that flag and other static flags read by the AhYukDae controller. Start
/// has to run first, since it finds the AhYukDae and Ah_Enemy_Idol objects by exact scene name and
/// caches them for the later calls.
/// </summary>
public class AhYukDae_Hurdle : UnityEngine.MonoBehaviour
{
	public AhYukDae_Hurdle()
	{
		
	}

	private void Start()
	{
		
	}

	public void OnCollisionEnter(UnityEngine.Collision col)
	{
		// Names must match exactly, "(Clone)" suffix included. Disabling the collider after the
		// first touch keeps one hurdle from registering the player twice.
		if (this.gameObject.name == "Huddle(Clone)" && col.gameObject.name == "Ah_Me_Idol(Clone)")
		{
			this.GetComponent<UnityEngine.BoxCollider>().enabled = false;
		}
		// Enemy hurdles are matched against the enemy's scene name without a clone suffix, unlike
		// the player case above.
		if (this.gameObject.name == "Huddle_en(Clone)" && col.gameObject.name == "Ah_Enemy_Idol")
		{
			this.GetComponent<UnityEngine.BoxCollider>().enabled = false;
		}
	}

}

public class AhYukDae_MeIdol : UnityEngine.MonoBehaviour
{
	public AhYukDae_MeIdol()
	{
		
	}

	private void Start()
	{
		// GameObject.Find returns null when no object has this exact name, and GetComponent on
		// that null reference throws.
		this._AhYukDae = UnityEngine.GameObject.Find("AkYukDae(Clone)").GetComponent<global::AhYukDae>();
		// Modes 0 and 2 look up the enemy under its scene name, and modes 1 and 3 under its clone
		// name. Any other Sports_N value leaves _Ah_Enemy_Idol unset.
		if (global::AhYukDae_Select.Sports_N == 0)
		{
			this._Ah_Enemy_Idol = UnityEngine.GameObject.Find("Ah_Enemy_Idol").GetComponent<global::Ah_Enemy_Idol>();
		}
		if (global::AhYukDae_Select.Sports_N == 2)
		{
			this._Ah_Enemy_Idol = UnityEngine.GameObject.Find("Ah_Enemy_Idol").GetComponent<global::Ah_Enemy_Idol>();
		}
		if (global::AhYukDae_Select.Sports_N == 1)
		{
			this._Ah_Enemy_Idol = UnityEngine.GameObject.Find("Ah_Enemy_Idol(Clone)").GetComponent<global::Ah_Enemy_Idol>();
		}
		if (global::AhYukDae_Select.Sports_N == 3)
		{
			this._Ah_Enemy_Idol = UnityEngine.GameObject.Find("Ah_Enemy_Idol(Clone)").GetComponent<global::Ah_Enemy_Idol>();
		}
		this.rigidbody = this.GetComponent<UnityEngine.Rigidbody>();
		// Idol_Running is static, so it is cleared here to keep a new round from starting in the
		// previous round's running state.
		global::AhYukDae_MeIdol.Idol_Running = false;
		this.set_MeImg();
	}

	public void set_MeImg()
	{
		// Keys are built by appending the selected idol's number string, for example "IdolHair" +
		// "3" gives "IdolHair3".
		global::AhYukDae_MeIdol.HairID = UnityEngine.PlayerPrefs.GetString("IdolHair" + global::AhYukDae_Select.SelectedIdol_Numbers);
		global::AhYukDae_MeIdol.SpHairID = UnityEngine.PlayerPrefs.GetString("IdolSpHair" + global::AhYukDae_Select.SelectedIdol_Numbers, null);
		global::AhYukDae_MeIdol.SpCloID = UnityEngine.PlayerPrefs.GetString("IdolSpClo" + global::AhYukDae_Select.SelectedIdol_Numbers, null);
		// SelectedIdol_Numbers must parse as an int that is a valid index into BCD_Basic_Hair.
		// Otherwise int.Parse or the indexer throws.
		this.BasicHairID = global::MainPlayerprefs.BCD_Basic_Hair[int.Parse(global::AhYukDae_Select.SelectedIdol_Numbers)];
		this.NewHairID = UnityEngine.PlayerPrefs.GetString("NewHair" + global::AhYukDae_Select.SelectedIdol_Numbers);
		// A stored hair equal to the basic hair loads from the Train_hair folder by BasicHairID;
		// any other value loads NewHairID from Idol_Hair. The "_a" variants are used during play,
		// and the final poses switch to "_b".
		if (this.BasicHairID == global::AhYukDae_MeIdol.HairID)
		{
			this.Head.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Trains/Train_hair/" + this.BasicHairID + "_a");
		}
		else
		{
			this.Head.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Idols/Idol_Hair/" + this.NewHairID + "_a");
		}
		this.Clo.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("AhyukDae/" + global::AhYukDae_Select.Color + "_clo_b");
		this.Leg1.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("AhyukDae/clo_d");
		this.Leg2.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("AhyukDae/clo_d");
		if (global::AhYukDae_MeIdol.SpHairID.Length > 0)
		{
			// Only these two special hairs are animated. Every other non-empty ID gets a fixed
			// "_c" sprite with the animator off.
			if (global::AhYukDae_MeIdol.SpHairID == "Sh_co_3" || global::AhYukDae_MeIdol.SpHairID == "Sh_p_3")
			{
				this.SpHair.GetComponent<UnityEngine.Animator>().enabled = true;
				this.SpHair.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = UnityEngine.Resources.Load<UnityEngine.RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + global::AhYukDae_MeIdol.SpHairID);
			}
			if (global::AhYukDae_MeIdol.SpHairID != "Sh_co_3" && global::AhYukDae_MeIdol.SpHairID != "Sh_p_3")
			{
				this.SpHair.GetComponent<UnityEngine.Animator>().enabled = false;
				this.SpHair.transform.localRotation = new UnityEngine.Quaternion(0f, 180f, 0f, 0f);
				this.SpHair.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Idols/Sp_Hair/" + global::AhYukDae_MeIdol.SpHairID + "_c");
			}
		}
		else
		{
			this.SpHair.GetComponent<UnityEngine.Animator>().enabled = false;
			this.SpHair.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Transperant");
		}
		if (global::AhYukDae_MeIdol.SpCloID.Length > 0)
		{
			this.SpClo.transform.localRotation = new UnityEngine.Quaternion(0f, 0f, 0f, 0f);
			// "Sc_co_0" is the only special clothing that gets an animator controller; every other
			// non-empty ID shows a static "_b" sprite.
			if (global::AhYukDae_MeIdol.SpCloID == "Sc_co_0")
			{
				this.SpClo.GetComponent<UnityEngine.Animator>().enabled = true;
				this.SpClo.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = UnityEngine.Resources.Load<UnityEngine.RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + global::AhYukDae_MeIdol.SpCloID);
			}
			else
			{
				this.SpClo.GetComponent<UnityEngine.Animator>().enabled = false;
				this.SpClo.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Idols/Sp_Clo/" + global::AhYukDae_MeIdol.SpCloID + "_b");
			}
		}
		else
		{
			this.SpClo.GetComponent<UnityEngine.Animator>().enabled = false;
			this.SpClo.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Transperant");
		}
		// In a UI hierarchy the first sibling is drawn first, so the arm sits behind the rest of
		// the body here. The final poses move it to last.
		this.arm1.transform.SetAsFirstSibling();
		// Per-mode physics. Mode 0 keeps gravity and free X/Y. Mode 1 freezes everything without
		// gravity. Mode 2 also freezes X, so forward motion comes only from FixedUpdate's direct
		// position changes. Mode 3 freezes Y and is moved by impulses.
		if (global::AhYukDae_Select.Sports_N == 0)
		{
			this.GetComponent<UnityEngine.Rigidbody>().useGravity = true;
			this.GetComponent<UnityEngine.Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.FreezeRotation | UnityEngine.RigidbodyConstraints.FreezePositionZ;
			this.Arrows.SetActive(false);
			this.bow.SetActive(false);
			this.Trun.SetActive(false);
			this.RunningStartAnim();
		}
		if (global::AhYukDae_Select.Sports_N == 1)
		{
			this.GetComponent<UnityEngine.Rigidbody>().useGravity = false;
			this.GetComponent<UnityEngine.Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.FreezeAll;
		}
		if (global::AhYukDae_Select.Sports_N == 2)
		{
			this.GetComponent<UnityEngine.Rigidbody>().useGravity = true;
			this.GetComponent<UnityEngine.Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.FreezeRotation | UnityEngine.RigidbodyConstraints.FreezePositionZ | UnityEngine.RigidbodyConstraints.FreezePositionX;
			this.Arrows.SetActive(false);
			this.bow.SetActive(false);
			this.Trun.SetActive(false);
			this.RunningStartAnim();
		}
		// This if/else stands alone, so its else branch runs for every mode other than 3 and hides
		// Ssireum_satba there.
		if (global::AhYukDae_Select.Sports_N == 3)
		{
			this.GetComponent<UnityEngine.Rigidbody>().useGravity = true;
			this.GetComponent<UnityEngine.Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.FreezeRotation | UnityEngine.RigidbodyConstraints.FreezePositionZ | UnityEngine.RigidbodyConstraints.FreezePositionY;
			this.Ssireum_satba.SetActive(true);
			this.Arrows.SetActive(false);
			this.bow.SetActive(false);
			this.Trun.SetActive(false);
		}
		else
		{
			this.Ssireum_satba.SetActive(false);
		}
	}

	public void FixedUpdate()
	{
		// Inside FixedUpdate, Time.deltaTime returns the fixed step, so mode 0 advances 10 units
		// per second. The animator speed gains 0.05 per step while below 3; starting from 1, it
		// takes 40 steps to reach 3.
		if (global::AhYukDae_Select.Sports_N == 0 && global::AhYukDae_MeIdol.Idol_Running)
		{
			this.transform.position += UnityEngine.Vector3.right * UnityEngine.Time.deltaTime * 10f;
			if (this.GetComponent<UnityEngine.Animator>().speed < 3f)
			{
				this.GetComponent<UnityEngine.Animator>().speed += 0.05f;
			}
		}
		// Mode 2 speed is HurdleGameSpeed plus a bonus of 0.4, 0.8 or 1 for stage levels 1 to 3;
		// for example, 5 at level 2 gives 5.8 units per second. Any other Stage_Lv value does not
		// move the idol.
		if (global::AhYukDae_Select.Sports_N == 2 && global::AhYukDae_MeIdol.Idol_Running)
		{
			if (global::AhYukDae.Stage_Lv == 1)
			{
				this.transform.position += UnityEngine.Vector3.right * UnityEngine.Time.deltaTime * (global::AhYukDae.HurdleGameSpeed + 0.4f);
			}
			if (global::AhYukDae.Stage_Lv == 2)
			{
				this.transform.position += UnityEngine.Vector3.right * UnityEngine.Time.deltaTime * (global::AhYukDae.HurdleGameSpeed + 0.8f);
			}
			if (global::AhYukDae.Stage_Lv == 3)
			{
				this.transform.position += UnityEngine.Vector3.right * UnityEngine.Time.deltaTime * (global::AhYukDae.HurdleGameSpeed + 1f);
			}
		}
	}

	public void Jump()
	{
		// IsJumped is cleared only by touching "rail_1", so a second jump needs a landing first.
		// The running clip is restored after 1 second whether or not the idol has landed.
		if (!this.IsJumped)
		{
			UnityEngine.GameObject.Find("BGM_cont").GetComponent<global::audio_controll>().btn_3();
			this.rigidbody.AddForce(UnityEngine.Vector3.up * 4.5f, UnityEngine.ForceMode.Impulse);
			this.GetComponent<UnityEngine.Animator>().Play("Hurdle_Jump");
			this.IsJumped = true;
			this.Invoke("HurdleRunAgainAnim", 1f);
		}
	}

	public void HurdleRunAgainAnim()
	{
		this.GetComponent<UnityEngine.Animator>().Play("Race_running");
	}

	public void OnCollisionEnter(UnityEngine.Collision col)
	{
		if (col.gameObject.name == "rail_1")
		{
			this.IsJumped = false;
		}
		// Hitting a hurdle halts forward motion and snaps local Y to -229 and Z to 0. RunAgain
		// resumes after 1 second unless CancelInvokeStop resumes sooner.
		if (col.gameObject.name == "Huddle(Clone)")
		{
			global::AhYukDae_MeIdol.Idol_Running = false;
			this.Invoke("RunAgain", 1f);
			this.transform.localPosition = new UnityEngine.Vector3(this.transform.localPosition.x, -(float)229, 0f);
			this.GetComponent<UnityEngine.Animator>().Play("Hurdle_Falldown");
			UnityEngine.GameObject.Find("BGM_cont").GetComponent<global::audio_controll>().fail();
		}
	}

	/// <summary>
	/// Stops the 0.5-second CheckStop repeat that RunningAnim starts in mode 0.
	/// </summary>
	public void CancleInvokeCheckStop()
	{
		this.CancelInvoke("CheckStop");
	}

	public void OnTriggerEnter(UnityEngine.Collider col)
	{
		// Finish line. Me_Stop runs 0.1 seconds later to stop both runners and call
		// Game_Finish_win. Moving to last sibling draws the idol on top, and the action button is
		// greyed.
		if (col.gameObject.name == "rail_end(Clone)")
		{
			this.Invoke("Me_Stop", 0.1f);
			this.gameObject.transform.SetAsLastSibling();
			this.CancelInvoke("CheckStop");
			this.GetComponent<UnityEngine.Animator>().Play("Race_stop");
			this.GetComponent<UnityEngine.Animator>().speed = 1f;
			this._AhYukDae.Btn_img.GetComponent<UnityEngine.UI.Image>().color = UnityEngine.Color.gray;
		}
		// Reaching "MovePoint" sets two static flags on AhYukDae for that controller to read.
		if (col.gameObject.name == "MovePoint")
		{
			global::AhYukDae.RaceMoveStart = true;
			global::AhYukDae.Hurdle_start = true;
		}
		// In mode 3, touching anything tagged "Ssireum" ends the bout. It clears SsireumPlaying,
		// updates the score and Me_Win, stops both bodies, then hands control to Game_Ssireum.
		if (global::AhYukDae_Select.Sports_N == 3 && col.gameObject.tag == "Ssireum")
		{
			global::AhYukDae.SsireumPlaying = false;
			global::AhYukDae.Ssireum_Enemy_score++;
			global::AhYukDae.Me_Win = true;
			this.SsireumStop();
			this._AhYukDae.Game_Ssireum();
		}
	}

	/// <summary>
	/// Each result clip lives in the Ssireum_start controller, so the controller is loaded before
	/// Play.
	/// </summary>
	public void SsireumLose()
	{
		this.GetComponent<UnityEngine.Animator>().enabled = true;
		this.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = UnityEngine.Resources.Load<UnityEngine.RuntimeAnimatorController>("Prefab/AhYukDae/Animation/Ssireum_start");
		this.GetComponent<UnityEngine.Animator>().Play("Ssireum_lose_me");
	}

	public void SsireumWin()
	{
		this.GetComponent<UnityEngine.Animator>().enabled = true;
		this.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = UnityEngine.Resources.Load<UnityEngine.RuntimeAnimatorController>("Prefab/AhYukDae/Animation/Ssireum_start");
		this.GetComponent<UnityEngine.Animator>().Play("Ssireum_win_me");
	}

	/// <summary>
	/// Shared by both final poses, which differ only in the clip they play. It brings the arm
	/// forward, switches hair to "_b" and clothes to "_a", then loads the WinOrLoseIngame
	/// controller.
	/// </summary>
	public void SetFinalPose_Lose()
	{
		this.arm1.transform.SetAsLastSibling();
		if (this.BasicHairID == global::AhYukDae_MeIdol.HairID)
		{
			this.Head.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Trains/Train_hair/" + this.BasicHairID + "_b");
		}
		else
		{
			this.Head.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Idols/Idol_Hair/" + this.NewHairID + "_b");
		}
		this.Clo.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("AhyukDae/" + global::AhYukDae_Select.Color + "_clo_a");
		if (global::AhYukDae_MeIdol.SpHairID.Length > 0)
		{
			this.SpHair.transform.localRotation = new UnityEngine.Quaternion(0f, 0f, 0f, 0f);
			this.SpHair.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Idols/Sp_Hair/" + global::AhYukDae_MeIdol.SpHairID + "_b");
		}
		else
		{
			this.SpHair.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Transperant");
		}
		if (global::AhYukDae_MeIdol.SpCloID.Length > 0)
		{
			this.SpClo.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Idols/Sp_Clo/" + global::AhYukDae_MeIdol.SpCloID + "_a");
		}
		else
		{
			this.SpClo.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Transperant");
		}
		this.GetComponent<UnityEngine.Animator>().enabled = true;
		this.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = UnityEngine.Resources.Load<UnityEngine.RuntimeAnimatorController>("Prefab/AhYukDae/Animation/WinOrLoseIngame");
		this.GetComponent<UnityEngine.Animator>().Play("lose_ingame");
		this.GetComponent<UnityEngine.Animator>().speed = 1f;
		this.gameObject.transform.localPosition = this.gameObject.transform.localPosition;
	}

	public void SetFinalPose_Win()
	{
		this.arm1.transform.SetAsLastSibling();
		if (this.BasicHairID == global::AhYukDae_MeIdol.HairID)
		{
			this.Head.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Trains/Train_hair/" + this.BasicHairID + "_b");
		}
		else
		{
			this.Head.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Idols/Idol_Hair/" + this.NewHairID + "_b");
		}
		this.Clo.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("AhyukDae/" + global::AhYukDae_Select.Color + "_clo_a");
		if (global::AhYukDae_MeIdol.SpHairID.Length > 0)
		{
			this.SpHair.transform.localRotation = new UnityEngine.Quaternion(0f, 0f, 0f, 0f);
			this.SpHair.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Idols/Sp_Hair/" + global::AhYukDae_MeIdol.SpHairID + "_b");
		}
		else
		{
			this.SpHair.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Transperant");
		}
		if (global::AhYukDae_MeIdol.SpCloID.Length > 0)
		{
			this.SpClo.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Idols/Sp_Clo/" + global::AhYukDae_MeIdol.SpCloID + "_a");
		}
		else
		{
			this.SpClo.sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Character/Transperant");
		}
		this.GetComponent<UnityEngine.Animator>().enabled = true;
		this.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = UnityEngine.Resources.Load<UnityEngine.RuntimeAnimatorController>("Prefab/AhYukDae/Animation/WinOrLoseIngame");
		this.GetComponent<UnityEngine.Animator>().Play("win_ingame");
		this.GetComponent<UnityEngine.Animator>().speed = 1f;
		this.gameObject.transform.localPosition = this.gameObject.transform.localPosition;
	}

	/// <summary>
	/// Called from set_MeImg in modes 0 and 2. It also sets animator speed back to 1, which
	/// restarts the ramp in FixedUpdate.
	/// </summary>
	public void RunningStartAnim()
	{
		this.GetComponent<UnityEngine.Animator>().enabled = true;
		this.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = UnityEngine.Resources.Load<UnityEngine.RuntimeAnimatorController>("Prefab/AhYukDae/Animation/Race_running");
		this.GetComponent<UnityEngine.Animator>().Play("Race_start");
		this.GetComponent<UnityEngine.Animator>().speed = 1f;
	}

	/// <summary>
	/// In mode 0 CheckStop starts at once and repeats every 0.5 seconds until the finish trigger or
	/// CancleInvokeCheckStop cancels it.
	/// </summary>
	public void RunningAnim()
	{
		this.GetComponent<UnityEngine.Animator>().enabled = true;
		this.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = UnityEngine.Resources.Load<UnityEngine.RuntimeAnimatorController>("Prefab/AhYukDae/Animation/Race_running");
		this.GetComponent<UnityEngine.Animator>().Play("Race_running");
		if (global::AhYukDae_Select.Sports_N == 0)
		{
			this.InvokeRepeating("CheckStop", 0f, 0.5f);
		}
	}

	/// <summary>
	/// CheckFalse_run counts idle time in 0.5-second steps. Two idle checks in a row reach 1.0 and
	/// switch to Race_stop at speed 1, and each later idle check plays Race_stop again.
	/// </summary>
	public void CheckStop()
	{
		if (global::AhYukDae_MeIdol.Idol_Running)
		{
			this.CheckFalse_run = 0f;
			this.GetComponent<UnityEngine.Animator>().Play("Race_running");
		}
		else
		{
			this.CheckFalse_run += 0.5f;
		}
		if (this.CheckFalse_run >= 1f)
		{
			this.GetComponent<UnityEngine.Animator>().Play("Race_stop");
			this.GetComponent<UnityEngine.Animator>().speed = 1f;
		}
	}

	/// <summary>
	/// Both velocities are zeroed, but only this idol's constraints are frozen.
	/// </summary>
	public void SsireumStop()
	{
		this.rigidbody.velocity = UnityEngine.Vector3.zero;
		this._Ah_Enemy_Idol.GetComponent<UnityEngine.Rigidbody>().velocity = UnityEngine.Vector3.zero;
		this.GetComponent<UnityEngine.Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.FreezeAll;
	}

	public void Me_Stop()
	{
		global::AhYukDae_MeIdol.Idol_Running = false;
		global::Ah_Enemy_Idol.Idol_en_Running = false;
		this._AhYukDae.Game_Finish_win();
	}

	/// <summary>
	/// Cancels the pending recovery from a hurdle fall and resumes running at once.
	/// </summary>
	public void CancelInvokeStop()
	{
		this.CancelInvoke("RunAgain");
		this.RunAgain();
	}

	public void RunAgain()
	{
		global::AhYukDae_MeIdol.Idol_Running = true;
		this.GetComponent<UnityEngine.Animator>().Play("Race_running");
	}

	/// <summary>
	/// Each call keeps the idol running for 0.3 seconds. A repeat call within that window cancels
	/// and reschedules StopRunning, so in mode 0 running continues only while calls keep coming.
	/// </summary>
	public void Run()
	{
		global::AhYukDae_MeIdol.Idol_Running = true;
		this.GetComponent<UnityEngine.Animator>().Play("Race_running");
		this.CheckFalse_run = 0f;
		this.CancelInvoke("StopRunning");
		this.Invoke("StopRunning", 0.3f);
	}

	public void StopRunning()
	{
		global::AhYukDae_MeIdol.Idol_Running = false;
	}

	/// <summary>
	/// The clip name takes the archery stage level as a suffix, for example level 2 plays
	/// "Archery_shoot_2".
	/// </summary>
	public void ArcheryShoot()
	{
		this.GetComponent<UnityEngine.Animator>().enabled = true;
		this.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = UnityEngine.Resources.Load<UnityEngine.RuntimeAnimatorController>("Prefab/AhYukDae/Animation/Archery_shoot");
		this.GetComponent<UnityEngine.Animator>().Play("Archery_shoot_" + global::AhYukDae.ArcheryStageLv);
	}

	/// <summary>
	/// Plays the walk-in clip, then after 4 seconds Quit_Anim hands the idol over to physics.
	/// </summary>
	public void SetSsireum_Anim()
	{
		this.GetComponent<UnityEngine.Animator>().enabled = true;
		this.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = UnityEngine.Resources.Load<UnityEngine.RuntimeAnimatorController>("Prefab/AhYukDae/Animation/Ssireum_start");
		this.GetComponent<UnityEngine.Animator>().Play("Ssireum_goLeft");
		this.Invoke("Quit_Anim", 4f);
	}

	/// <summary>
	/// The animator is disabled so it stops setting the idol's position and physics can move it. X
	/// is left free for pushes, and the button turns white again after being greyed.
	/// </summary>
	public void Quit_Anim()
	{
		this.GetComponent<UnityEngine.Animator>().enabled = false;
		global::AhYukDae.SsireumPlaying = true;
		this.GetComponent<UnityEngine.Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.FreezeRotation | UnityEngine.RigidbodyConstraints.FreezePositionZ | UnityEngine.RigidbodyConstraints.FreezePositionY;
		this._AhYukDae.Btn_img.GetComponent<UnityEngine.UI.Image>().color = UnityEngine.Color.white;
	}

	public void SsireumPush()
	{
		// The flag is set and cleared within the same call, so each call adds one leftward impulse
		// of 2.
		global::AhYukDae_MeIdol.SsireumPush_b = true;
		if (global::AhYukDae_MeIdol.SsireumPush_b)
		{
			this.rigidbody.AddForce(UnityEngine.Vector3.left * 2f, UnityEngine.ForceMode.Impulse);
			global::AhYukDae_MeIdol.SsireumPush_b = false;
		}
		else
		{
			this.rigidbody.velocity = UnityEngine.Vector3.zero;
		}
	}

	/// <summary>
	/// Body-part images swapped by set_MeImg and the final poses.
	/// </summary>
	public UnityEngine.UI.Image Head;

	public UnityEngine.UI.Image Clo;

	public UnityEngine.UI.Image Leg1;

	public UnityEngine.UI.Image Leg2;

	public UnityEngine.UI.Image arm1;

	public UnityEngine.UI.Image SpHair;

	public UnityEngine.UI.Image SpClo;

	public UnityEngine.GameObject Ssireum_satba;

	public UnityEngine.GameObject bow;

	public UnityEngine.GameObject Trun;

	/// <summary>
	/// Cached in Start and used by Jump, SsireumStop and SsireumPush.
	/// </summary>
	private UnityEngine.Rigidbody rigidbody;

	/// <summary>
	/// Game controller found in Start; it owns Btn_img and the finish and Ssireum result handlers.
	/// </summary>
	private global::AhYukDae _AhYukDae;

	private global::Ah_Enemy_Idol _Ah_Enemy_Idol;

	/// <summary>
	/// Compared with HairID to choose the Train_hair or Idol_Hair sprite folder.
	/// </summary>
	private string BasicHairID;

	private string NewHairID;

	/// <summary>
	/// The static appearance IDs hold one value for all instances. set_MeImg sets them, and the
	/// final poses read them again.
	/// </summary>
	public static string HairID;

	public static string SpHairID;

	public static string SpCloID;

	/// <summary>
	/// Written by Start, Run, StopRunning, RunAgain, the hurdle hit and Me_Stop, and read by
	/// FixedUpdate and CheckStop.
	/// </summary>
	public static bool Idol_Running;

	/// <summary>
	/// Set by Jump and cleared only by contact with "rail_1".
	/// </summary>
	private bool IsJumped;

	/// <summary>
	/// Idle time accumulated by CheckStop in 0.5-second steps; Run and running checks reset it to
	/// 0.
	/// </summary>
	private float CheckFalse_run;

	public UnityEngine.GameObject Arrows;

	public static bool SsireumPush_b;
}
