/*
 * Drives one idol character shown in the office, the dorm (IDOLHOME) or the cafeteria: its HP bar,
 * its selection, its passive stat gains, its SNS rewards and its cafeteria meal. The object's name
 * is split on '/'; part 1 is an index compared with NumofIdols to tell regular idols from the
 * special idol, and part 2 is the idol number that suffixes every PlayerPrefs key read or written
 * here. Work runs on chained Invoke timers: PlusHP re-arms itself every 6 or 12 seconds,
 * AutoPlusABInvoke and AutoPlusAB alternate to raise a random stat, and SNS starts 10-second
 * repeats. SelectBtn routes a tap, by parent group name, to one of three select variants that
 * write static selection state read by other classes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Select_IdolInOffice : MonoBehaviour {
	public GameObject Arrow;
	/// <summary>
	/// Shared by every instance; once it is true, RealSelectBtn skips building training buttons for
	/// later selections.
	/// </summary>
	public static bool Me_Selected;
	bool Me_Selected_pv;
	/// <summary>
	/// Written by CheckTraineeFull from the static Train_Btn flags for the current office.
	/// </summary>
	public bool TraineeFull;
	float Me_Idol_HP;
	float Me_Idol_HPmax;
	public Image HpBar_Img;
	public Image ConceptImg;
	Main_controll _Main_controll;
	setIdolsinOffice _setIdolsinOffice;
	public string Me_Idol_Name_N;
	public string Me_Idol_Numbers;
	float PlusOfficeS_hp;
	Train_Btn _Train_Btn;
	int NumofIdols;
	public Text Name_t;
	string MyNumber;
	string StageName;
	public GameObject PlusPoint;
	public GameObject TalkObj;
	public Text PlusPoint_T;
	public Text MinusHP_T;
	public Text TalkObj_T;
	CAFETERIA _CAFETERIA;
	/// <summary>
	/// Selected idol number as an int, with Seleced_Idol_name_subs holding the same value as text;
	/// both are written by all three select variants.
	/// </summary>
	public static int Seleced_Idol_name_N;
	/// <summary>
	/// Result of splitting the object name on sp; many methods split again before use, so this
	/// always reflects the current name.
	/// </summary>
	string[] NameSplit;
	public static string Seleced_Idol_name_subs;
	GameObject Parent_obj;
	public GameObject PlusmaxHP_Obj;
	public Text PlusMaxHP_t;
	Vector3 BeforePosition;
	/// <summary>
	/// Cafeteria seat index 0 to 5; kept between set_CAFE_EAT_position and CAFE_StopEating so the
	/// same seat is freed.
	/// </summary>
	int randomplace;
	public Image Plate;
	/// <summary>
	/// Set by CheckAll_IdolHP: true only when at least one idol lacks HP and the living money
	/// covers the refill price.
	/// </summary>
	public static bool AllHP_b;
	int NumofLackHPIdol;
	int PlusType_i;
	int AutoPlusAB_Time;
	long PlusAB_Point_pv;
	float PlusHP_Point_pv;
	float RankTrainingPoint_Prac;
	float RankTrainingPoint_Reco;
	float RankTrainingPoint_Ent;
	float RankTrainingPoint_Act;
	float RankTrainingPoint_Lyric;
	float RankTrainingPoint_Comp;
	/// <summary>
	/// Stat-gain bonus per rank tier, added to the teacher point in AutoPlusAB; lower tiers get the
	/// larger bonus so weak stats grow faster.
	/// </summary>
	float RankTrainingPoint_F = 3; float RankTrainingPoint_D = 2.5f; float RankTrainingPoint_C = 1.5f;
	float RankTrainingPoint_B = 1.0f; float RankTrainingPoint_A = 0.1f; float RankTrainingPoint_S = 0.05f;
	float RankTrainingPoint_SS = 0.001f; float RankTrainingPoint_P = 0.0005f;
	string dance;
	string sing;
	string variety;
	string act;
	string write;
	string comp;
	GameObject PointText;
	GameObject PointText_r;
	int SNS_have_Insta;
	int SNS_have_Face;
	int SNS_have_Twi;
	int SNS_have_You;
	int SNS_Insta_Lv;
	int SNS_Face_Lv;
	int SNS_Twi_Lv;
	int SNS_You_Lv;
	SNS_controll _SNS_controll;
	int ArrayN;
	GameObject SNS_obj;
	GameObject SNS_obj_r;
	/// <summary>
	/// Separator for the object name, e.g. a name with parts "x/3/12" gives index 3 and idol number
	/// 12.
	/// </summary>
	char sp = '/';
	public Image HomeTimeBar;
	/// <summary>
	/// Together with NowEating, decides whether FixedUpdate fills HomeTimeBar.
	/// </summary>
	public bool NowUsingFun;
	public bool NowEating;
	void Start(){
		// NumofIdols must be loaded before SettingHPrefs, which compares the name index with it.
		NumofIdols = PlayerPrefs.GetInt ("NumofIdols_" + IdolGroup.NowGroup_N);
		_Main_controll = GameObject.Find ("Main_panel").GetComponent <Main_controll> ();
		schedule_controll.buff_check ();
		PlusOfficeS_hp = PlayerPrefs.GetFloat ("PlusOfficeS_hp");
		_Main_controll = GameObject.Find ("Main_panel").GetComponent <Main_controll> ();
		// The office's setIdolsinOffice is used when the office is active; otherwise IDOLHOME and
		// then CAFETERIA are tried, and if both exist the cafeteria wins because it is assigned
		// last. If none is found the reference stays null.
		if(Main_controll.OFFICE_OBj.activeInHierarchy == true){
			_setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent <setIdolsinOffice> ();
		}else{
			if(GameObject.Find ("IDOLHOME(Clone)")){
				_setIdolsinOffice = GameObject.Find ("IDOLHOME(Clone)").GetComponent <setIdolsinOffice> ();
			}
			if(GameObject.Find ("CAFETERIA(Clone)")){
				_setIdolsinOffice = GameObject.Find ("CAFETERIA(Clone)").GetComponent <setIdolsinOffice> ();
			}
		}
		// Adds a Train_Btn component to this same object at runtime.
		_Train_Btn = gameObject.AddComponent <Train_Btn> ();
		// SettingHPrefs also fills NameSplit, which the tutorial check below reads before
		// NameSplit is split again further down.
		SettingHPrefs ();
		AutoPlusABInvoke ();
		if(!GameObject.Find ("INVENTORY_FURNI(Clone)")){//가구 인벤토리 상태가 아닐때만 트리거가 발생되도록한다.
			SNS ();
		}
		// At tutorial step 29, only the special idol hides the shared tutorial arrow and gets its
		// own arrow attached.
		if(Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 29 && NameSplit[2] == _setIdolsinOffice.SpecialIdol_Numbers){
			TUTORIAL.TutorialArrow.SetActive (false);
			Tutorial_SpecialArrow ();
		}
		NameSplit = gameObject.name.Split(sp);
		MyNumber = NameSplit [2];
		Parent_obj = transform.parent.gameObject;
		// _CAFETERIA is looked up only for idols under the cafeteria group; the meal methods
		// depend on it.
		if (Parent_obj.name == "CAFETERIAIdols_grp") {
			_CAFETERIA = GameObject.Find ("CAFETERIA(Clone)").GetComponent <CAFETERIA> ();
		}
	}
	public void SetPosition_Toilet(){
		// Moves the idol to a fixed local spot; the position is not saved for restoring.
		gameObject.transform.localPosition = new Vector3 (-504, 589, 0);
		DebugExtension.DebugLog (gameObject.transform.localPosition.y);
	}
	public void Tutorial_SpecialArrow(){
		// The prefab is loaded once as a template for scale and again to instantiate the copy,
		// which is parented to the idol and placed 269 units above it.
		GameObject Tuto_Btn_r = (GameObject) Resources.Load ("Prefab/TUTORIAL/Tuto_arrow");
		GameObject Tuto_Btn = (GameObject) Instantiate ((GameObject) Resources.Load ("Prefab/TUTORIAL/Tuto_arrow"));
		Tuto_Btn.transform.SetParent (gameObject.transform);
		Tuto_Btn.transform.localScale = Tuto_Btn_r.transform.localScale;
		Tuto_Btn.transform.localPosition = new Vector3 (0, 269, 0);
	}
	/// <summary>
	/// Loads HP and max HP for this idol and redraws the bar. Index below NumofIdols uses the
	/// regular colours and index equal to it the special ones; a larger index matches neither, so
	/// the fields and bar stay as they were. E.g. NumofIdols 4 and name parts "x/4/17" read
	/// Me_Idol_HP_17 and draw the special bar.
	/// </summary>
	public void SettingHPrefs(){//벉경될수있는 Prefs를 다루는함수
		DebugExtension.DebugLog("SettingHPrefs");
		NameSplit = gameObject.name.Split(sp);
		if(int.Parse (NameSplit[1]) < NumofIdols){
			Me_Idol_HP = PlayerPrefs.GetFloat ("Me_Idol_HP_"+NameSplit[2]);//현재 HP
			Me_Idol_HPmax = PlayerPrefs.GetFloat ("Me_Idol_HPmax_"+NameSplit[2]);//최대hp
			HPSetting ();
		}
		if(int.Parse (NameSplit[1]) == NumofIdols){
			Me_Idol_HP = PlayerPrefs.GetFloat ("Me_Idol_HP_"+NameSplit[2]);//현재 HP
			Me_Idol_HPmax = PlayerPrefs.GetFloat ("Me_Idol_HPmax_"+NameSplit[2]);//최대hp
			HPSetting_SPIdol ();
		}
		// Cancelling first keeps a single pending PlusHP, since every call of InvokePlusHP adds
		// one more.
		CancelInvoke ("PlusHP");
		InvokePlusHP ();
	}
	public void InvokePlusHP(){
		// A speed buff of 1 halves the refill interval from 12 to 6 seconds; PlusHP calls this
		// again at its end, forming a chain rather than a repeat.
		if(shop_controll.BUFF_SPEED == 1){
			Invoke ("PlusHP", 6);
		}else{
			Invoke ("PlusHP", 12);
		}
	}
	/// <summary>
	/// One refill tick. Current HP is re-read from PlayerPrefs each time so changes saved elsewhere
	/// are picked up, while Me_Idol_HPmax is the value cached by SettingHPrefs. E.g. HP 40, max 50,
	/// PlusOfficeS_hp 0.5: gain 1.5, saved 41.5, bar redrawn.
	/// </summary>
	public void PlusHP(){//Hp 채워주기
		NameSplit = gameObject.name.Split(sp);
		if(int.Parse (NameSplit[1]) < NumofIdols){
			Me_Idol_HP = PlayerPrefs.GetFloat ("Me_Idol_HP_"+NameSplit[2]);//현재 HP
			if(Me_Idol_HP < Me_Idol_HPmax){
				// The office HP bonus is read only in Start, so later changes to it apply after
				// the component restarts.
				PlusHP_Point_pv = 1 + PlusOfficeS_hp;
				Me_Idol_HP += PlusHP_Point_pv;
				// Publishes the gain in a static before SetHPText instantiates the popup.
				PlusTrainPoint.PlusPoint_HP = PlusHP_Point_pv;
				SetHPText ();
			}
			// Saved even when no gain was added, then read back so the bar shows the stored value.
			PlayerPrefs.SetFloat ("Me_Idol_HP_"+NameSplit[2], Me_Idol_HP);
			Me_Idol_HP = PlayerPrefs.GetFloat ("Me_Idol_HP_"+NameSplit[2]);//현재 HP
			HPSetting ();
		}
		if(int.Parse (NameSplit[1]) == NumofIdols){
			// The special idol's HP is keyed by SpecialIdol_Numbers from setIdolsinOffice rather
			// than by this object's name.
			Me_Idol_HP = PlayerPrefs.GetFloat ("Me_Idol_HP_"+_setIdolsinOffice.SpecialIdol_Numbers);//현재 HP
			if(Me_Idol_HP < Me_Idol_HPmax){
				PlusHP_Point_pv = 1 + PlusOfficeS_hp;
				Me_Idol_HP += PlusHP_Point_pv;
				PlusTrainPoint.PlusPoint_HP = PlusHP_Point_pv;
				SetHPText ();
			}
			PlayerPrefs.SetFloat ("Me_Idol_HP_"+_setIdolsinOffice.SpecialIdol_Numbers, Me_Idol_HP);
			Me_Idol_HP = PlayerPrefs.GetFloat ("Me_Idol_HP_"+_setIdolsinOffice.SpecialIdol_Numbers);//현재 HP
			HPSetting_SPIdol ();
		}
		// Caps only the in-memory field; the stored value was written above before this step.
		if(Me_Idol_HP >= Me_Idol_HPmax){
			Me_Idol_HP = Me_Idol_HPmax;
		}
		_Main_controll.SetAll_Hp_Living_t ();
		// Re-arms the next tick after the shared HP display has been refreshed.
		InvokePlusHP ();
	}
	/// <summary>
	/// Only re-reads and redraws HP; it depends on NameSplit and NumofIdols set by earlier calls
	/// and changes nothing in PlayerPrefs.
	/// </summary>
	public void MinusHPFromIdolHome(){
		if(int.Parse (NameSplit[1]) < NumofIdols){
			Me_Idol_HP = PlayerPrefs.GetFloat ("Me_Idol_HP_"+NameSplit[2]);//현재 HP
			HPSetting ();
		}
		if(int.Parse (NameSplit[1]) == NumofIdols){
			Me_Idol_HP = PlayerPrefs.GetFloat ("Me_Idol_HP_"+_setIdolsinOffice.SpecialIdol_Numbers);//현재 HP
			HPSetting_SPIdol ();
		}
	}
	public void SetHPText(){
		// Icon 0 marks an HP popup; FullPlusPrefab spawns the same prefab with icon 7. The
		// template load supplies local position and scale for the instance parented to the idol.
		PlusTrainPoint.Icon_N = 0;
		PointText_r = (GameObject)Resources.Load ("Prefab/PlusTrainPoint");
		PointText = (GameObject)Instantiate ((GameObject)Resources.Load ("Prefab/PlusTrainPoint"));
		PointText.transform.SetParent (gameObject.transform);
		PointText.transform.localPosition = PointText_r.transform.localPosition;
		PointText.transform.localScale = PointText_r.transform.localScale;
	}
	public void FullPlusPrefab(){
		PlusTrainPoint.Icon_N = 7;
		PointText_r = (GameObject)Resources.Load ("Prefab/PlusTrainPoint");
		PointText = (GameObject)Instantiate ((GameObject)Resources.Load ("Prefab/PlusTrainPoint"));
		PointText.transform.SetParent (gameObject.transform);
		PointText.transform.localPosition = PointText_r.transform.localPosition;
		PointText.transform.localScale = PointText_r.transform.localScale;
	}
	public void CheckTraineeFull(){//오피스가 선택되어있을때 트레이니가 그 오피스 수업을할수있는 상태인지 검사하는 함수
		// Each office needs more of the static Train_Btn flags set: office 0 needs two, 1 three, 2
		// four, 3 five and 4 or more all six. A negative office number leaves TraineeFull
		// unchanged.
		if(office_controll.Office_N == 0){//보컬레슨
			if(Train_Btn.Prac_Btn_b && Train_Btn.Reco_Btn_b){
				TraineeFull = true;
			}else{
				TraineeFull = false;
			}
		}
		if(office_controll.Office_N == 1){//댄스레슨
			if(Train_Btn.Prac_Btn_b && Train_Btn.Reco_Btn_b && Train_Btn.Vera_Btn_b){
				TraineeFull = true;
			}else{
				TraineeFull = false;
			}
		}
		if(office_controll.Office_N == 2){//연기레슨
			if(Train_Btn.Prac_Btn_b && Train_Btn.Reco_Btn_b && Train_Btn.Vera_Btn_b && Train_Btn.Act_Btn_b){
				TraineeFull = true;
			}else{
				TraineeFull = false;
			}
		}
		if(office_controll.Office_N == 3){//작곡레슨
			if(Train_Btn.Prac_Btn_b && Train_Btn.Reco_Btn_b && Train_Btn.Vera_Btn_b && Train_Btn.Act_Btn_b && Train_Btn.Write_Btn_b){
				TraineeFull = true;
			}else{
				TraineeFull = false;
			}
		}
		if(office_controll.Office_N >= 4){
			if(Train_Btn.Prac_Btn_b && Train_Btn.Reco_Btn_b && Train_Btn.Vera_Btn_b && Train_Btn.Act_Btn_b && Train_Btn.Write_Btn_b && Train_Btn.Comp_Btn_b){
				TraineeFull = true;
			}else{
				TraineeFull = false;
			}
		}
	}
	/// <summary>
	/// Plays the button sound, then routes by the parent group found in Start. Office idols during
	/// the tutorial (Tutorial_N 0) are selected only at steps 107 and 109; at other tutorial steps
	/// the tap only plays the sound.
	/// </summary>
	public void SelectBtn(){
		GameObject.Find ("BGM_cont").GetComponent<audio_controll> ().btn_1 (); 
		if(Parent_obj.name == "Idols_grp"){//이 오브젝트가 Idols_grp의 자식일때~
			if(Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 107){//작곡선생님 누르고 tuto화살표 찍는부분
				TUTORIAL.TutorialArrow.SetActive (true);
				TUTORIAL.TutorialArrow.transform.SetParent (GameObject.Find ("Office_List").transform);
				TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(539,400,0);
				Destroy (GameObject.Find ("IdolArrow"));
				RealSelectBtn ();
			}
			if(Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 109){//치킨차림상태 후 tuto화살표 찍는부분
				// Step 109 advances the tutorial first, then moves the arrow under Money_panel;
				// the IsIphoneX layout uses a lower y.
				GameObject.Find ("TUTORIAL(Clone)").GetComponent <TUTORIAL> ().NextBtn ();
				TUTORIAL.TutorialArrow.SetActive (true);
				TUTORIAL.TutorialArrow.transform.SetParent (GameObject.Find ("Money_panel").transform);
				if(ExternalManager.IsIphoneX ()){
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(721, -938, 0);
				}else{
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(721, -596, 0);
				}
				Destroy (GameObject.Find ("IdolArrow"));
				RealSelectBtn ();
			}
			if(Tutorial_controll.Tutorial_N != 0){
				RealSelectBtn ();
			}
		}
		if(Parent_obj.name == "HOMEIdols_grp"){//이 오브젝트가 HOMEIdols_grp의 자식일때~
			RealSelectBtn_IdolHome ();
		}
		if(Parent_obj.name == "CAFETERIAIdols_grp"){//이 오브젝트가 CAFETERIAIdols_grp의 자식일때~
			RealSelectBtn_Cafeteria ();
		}
	}
	/// <summary>
	/// Office selection. CheckAll_IdolHP runs before the HP button is shown so the refill price and
	/// AllHP_b are current, and CheckTraineeFull runs before deciding whether to build training
	/// buttons.
	/// </summary>
	public void RealSelectBtn(){
		_Main_controll.SetFalseHPBtn ();
		CheckAll_IdolHP ();
		NameSplit = gameObject.name.Split(sp);
		Seleced_Idol_name_subs = NameSplit[2];
		Seleced_Idol_name_N = int.Parse (Seleced_Idol_name_subs);
		// Publishes the name index, as text and int, to Me_Idol_controll for other classes to
		// read.
		Me_Idol_controll.Me_Idol_Name_N = NameSplit [1];
		Me_Idol_controll.Me_Idol_Name_N_i = int.Parse (Me_Idol_controll.Me_Idol_Name_N);
		CheckTraineeFull ();
		// During the tutorial the HP button is always shown; otherwise only when the cached HP is
		// below max.
		if(Tutorial_controll.Tutorial_N == 0){
			_Main_controll.SetHPBtn ();
		}
		if(Tutorial_controll.Tutorial_N != 0 && Me_Idol_HP < Me_Idol_HPmax){
			_Main_controll.SetHPBtn ();
		}
		// Training buttons are built only while no selection has set Me_Selected and the trainee
		// can still take a class.
		if(!Me_Selected && !TraineeFull){
			Me_Selected = true;
			SetOfficeBtns ();
		}
		Main_controll.SelectHPIdol_N = NameSplit[2];
		
		// A custom stage name saved for this idol wins; if empty, the default for lang_int "1" to
		// "9" is read. Any other lang_int leaves StageName as it was.
		string StageName_pv = PlayerPrefs.GetString ("Me_Idol_stagename"+MyNumber);
		if(StageName_pv.Length > 0){
			StageName = PlayerPrefs.GetString ("Me_Idol_stagename"+MyNumber);
		}else{
			if(setting_controll.lang_int == "1"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_kr");
			}
			if(setting_controll.lang_int == "2"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_eng");
			}
			if(setting_controll.lang_int == "3"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_port");
			}
			if(setting_controll.lang_int == "4"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_jp");
			}
			if(setting_controll.lang_int == "5"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_ch");
			}
			if(setting_controll.lang_int == "6"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_ch_b");
			}
			if(setting_controll.lang_int == "7"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_tl");
			}
			if(setting_controll.lang_int == "8"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_ind");
			}
			if(setting_controll.lang_int == "9"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_esp");
			}
		}
		Name_t.text = StageName;
		// Hides the arrow and name label on every sibling except one named PET, so every other
		// sibling must carry this component; then shows this idol's own.
		foreach(Transform child in gameObject.transform.parent){
			if(child.name != "PET"){
				child.GetComponent <Select_IdolInOffice> ().Arrow.SetActive (false);
				child.GetComponent <Select_IdolInOffice> ().Name_t.gameObject.SetActive (false);
			}
		}
		Name_t.gameObject.SetActive (true);
		Arrow.SetActive (true);
		// Cancels the pending HP refill and skill gain, which are re-armed just below. The SNS
		// repeats keep running.
		CancelInvoke ("PlusHP");
		CancelInvoke ("AutoPlusAB");
		CancelInvoke ("AutoPlusABInvoke");
		InvokePlusHP ();
		// The next stat gain is drawn 10 seconds after selecting, so it lands 30 to 69 seconds
		// later.
		AutoPlusInvokeAgain ();
	}
	/// <summary>
	/// Dorm selection: same steps as the office variant but never builds training buttons. Ends by
	/// registering the idol with IDOLHOME and enabling its buttons.
	/// </summary>
	public void RealSelectBtn_IdolHome(){
		_Main_controll.SetFalseHPBtn ();
		CheckAll_IdolHP ();
		NameSplit = gameObject.name.Split(sp);
		Seleced_Idol_name_subs = NameSplit[2];
		Seleced_Idol_name_N = int.Parse (Seleced_Idol_name_subs);
		Me_Idol_controll.Me_Idol_Name_N = NameSplit [1];
		Me_Idol_controll.Me_Idol_Name_N_i = int.Parse (Me_Idol_controll.Me_Idol_Name_N);
		CheckTraineeFull ();
		if(Tutorial_controll.Tutorial_N == 0){
			_Main_controll.SetHPBtn ();
		}
		if(Tutorial_controll.Tutorial_N != 0 && Me_Idol_HP < Me_Idol_HPmax){
			_Main_controll.SetHPBtn ();
		}
		if(!Me_Selected && !TraineeFull){
			Me_Selected = true;
		}
		Main_controll.SelectHPIdol_N = NameSplit[2];
		
		string StageName_pv = PlayerPrefs.GetString ("Me_Idol_stagename"+MyNumber);
		if(StageName_pv.Length > 0){
			StageName = PlayerPrefs.GetString ("Me_Idol_stagename"+MyNumber);
		}else{
			if(setting_controll.lang_int == "1"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_kr");
			}
			if(setting_controll.lang_int == "2"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_eng");
			}
			if(setting_controll.lang_int == "3"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_port");
			}
			if(setting_controll.lang_int == "4"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_jp");
			}
			if(setting_controll.lang_int == "5"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_ch");
			}
			if(setting_controll.lang_int == "6"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_ch_b");
			}
			if(setting_controll.lang_int == "7"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_tl");
			}
			if(setting_controll.lang_int == "8"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_ind");
			}
			if(setting_controll.lang_int == "9"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_esp");
			}
		}
		Name_t.text = StageName;
		foreach(Transform child in gameObject.transform.parent){
			if(child.name != "PET"){
				child.GetComponent <Select_IdolInOffice> ().Arrow.SetActive (false);
				child.GetComponent <Select_IdolInOffice> ().Name_t.gameObject.SetActive (false);
			}
		}
		Name_t.gameObject.SetActive (true);
		Arrow.SetActive (true);
		CancelInvoke ("PlusHP");
		CancelInvoke ("AutoPlusAB");
		CancelInvoke ("AutoPlusABInvoke");
		InvokePlusHP ();
		AutoPlusInvokeAgain ();
		IDOLHOME.SelectedIdol_Obj = gameObject;
		GameObject.Find ("IDOLHOME(Clone)").GetComponent <IDOLHOME> ().SetTrueIDOLHOMEBtns ();
	}
	/// <summary>
	/// Cafeteria selection: shows no HP button, then registers the idol as the buffet idol after
	/// the usual selection steps.
	/// </summary>
	public void RealSelectBtn_Cafeteria(){
		_Main_controll.SetFalseHPBtn ();
		CheckAll_IdolHP ();
		NameSplit = gameObject.name.Split(sp);
		Seleced_Idol_name_subs = NameSplit[2];
		Seleced_Idol_name_N = int.Parse (Seleced_Idol_name_subs);
		Me_Idol_controll.Me_Idol_Name_N = NameSplit [1];
		Me_Idol_controll.Me_Idol_Name_N_i = int.Parse (Me_Idol_controll.Me_Idol_Name_N);
		CheckTraineeFull ();
		if(!Me_Selected && !TraineeFull){
			Me_Selected = true;
		}
		Main_controll.SelectHPIdol_N = NameSplit[2];
		
		string StageName_pv = PlayerPrefs.GetString ("Me_Idol_stagename"+MyNumber);
		if(StageName_pv.Length > 0){
			StageName = PlayerPrefs.GetString ("Me_Idol_stagename"+MyNumber);
		}else{
			if(setting_controll.lang_int == "1"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_kr");
			}
			if(setting_controll.lang_int == "2"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_eng");
			}
			if(setting_controll.lang_int == "3"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_port");
			}
			if(setting_controll.lang_int == "4"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_jp");
			}
			if(setting_controll.lang_int == "5"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_ch");
			}
			if(setting_controll.lang_int == "6"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_ch_b");
			}
			if(setting_controll.lang_int == "7"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_tl");
			}
			if(setting_controll.lang_int == "8"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_ind");
			}
			if(setting_controll.lang_int == "9"){
				StageName = PlayerPrefs.GetString ("BCD_N_"+MyNumber+"_stagename_esp");
			}
		}
		Name_t.text = StageName;
		foreach(Transform child in gameObject.transform.parent){
			if(child.name != "PET"){
				child.GetComponent <Select_IdolInOffice> ().Arrow.SetActive (false);
				child.GetComponent <Select_IdolInOffice> ().Name_t.gameObject.SetActive (false);
			}
		}
		Name_t.gameObject.SetActive (true);
		Arrow.SetActive (true);
		CancelInvoke ("PlusHP");
		CancelInvoke ("AutoPlusAB");
		CancelInvoke ("AutoPlusABInvoke");
		InvokePlusHP ();
		AutoPlusInvokeAgain ();
		CAFETERIA.NowBufetIdol = gameObject;
	}
	/// <summary>
	/// Starts a meal. Saves the current position for CAFE_StopEating, stops wandering and
	/// collisions, seats the idol at a fixed spot with arms behind, then moves to a table after
	/// 14.5 seconds. Needs _CAFETERIA, set in Start only for cafeteria idols.
	/// </summary>
	public void Set_CAFE_position(){
		BeforePosition = transform.localPosition;
		GetComponent <Me_Idol_controll> ().IdolMove = false;
		GetComponent <Me_Idol_controll> ().SetCAFEAct ();
		GetComponent <BoxCollider> ().enabled = false;
		GetComponent <Me_Idol_controll> ().CancelInvokeCollision ();
		transform.localPosition = new Vector3 (-835, 682, 0);//의자에 앉아서 밥먹는 위치로 자리 잡아주기
		GetComponent <Me_Idol_controll> ().arm1.transform.SetAsFirstSibling();//팔들은 캐릭터 뒤로 설정
		GetComponent <Me_Idol_controll> ().arm2.transform.SetAsFirstSibling();
		Invoke ("set_CAFE_EAT_position", 14.5f);
	}
	/// <summary>
	/// Table1 holds six seats, true meaning taken. When no seat is taken, randomplace is not
	/// redrawn and the previous seat (0 on first use) is used; otherwise seats 0 to 5 are drawn
	/// until a free one comes up.
	/// </summary>
	public void set_CAFE_EAT_position(){//테이블에 가서 밥먹는 함수
		if(
			!_CAFETERIA.Table1[0] && !_CAFETERIA.Table1[1] && !_CAFETERIA.Table1[2] && !_CAFETERIA.Table1[3] && !_CAFETERIA.Table1[4] && !_CAFETERIA.Table1[5]
		){
			
		}else{
			while(true){
				//0 ~ 2 : front table
				//3 ~ 5 : back table
				randomplace = Random.Range (0,6);
				if(!_CAFETERIA.Table1[randomplace]){
					break;
				}
			}
		}
		Plate.gameObject.SetActive (true);//플레이트 활성
		// Seats 0 to 2 are in front, using plate sprite 0 with arms drawn over the body; seats 3
		// to 5 use plate sprite 1 with arms behind.
		if(randomplace < 3){//앞
			Plate.sprite = Resources.Load <Sprite>("Plate_0");//앞
			GetComponent <Me_Idol_controll> ().SetTableAct();//테이블 위치로 배치
			GetComponent <Me_Idol_controll> ().arm1.transform.SetAsLastSibling();//팔들은 캐릭터 앞으로 설정
			GetComponent <Me_Idol_controll> ().arm2.transform.SetAsLastSibling();
		}else{
			Plate.sprite = Resources.Load <Sprite>("Plate_1");//뒤
			GetComponent <Me_Idol_controll> ().arm1.transform.SetAsFirstSibling();//팔들은 캐릭터 뒤로 설정
			GetComponent <Me_Idol_controll> ().arm2.transform.SetAsFirstSibling();//팔들은 캐릭터 뒤로 설정
			GetComponent <Me_Idol_controll> ().SetTableAct_Back();//테이블 위치로 배치	
		}
		transform.localPosition = new Vector3(_CAFETERIA.Table1_P[randomplace].x, _CAFETERIA.Table1_P[randomplace].y, 0);//밥먹는 의자에 배치
		// Marks the seat taken so other idols skip it, and NowEating starts the bar fill in
		// FixedUpdate.
		_CAFETERIA.Table1[randomplace] = true;
		NowEating = true;
		HpBar_Img.gameObject.SetActive (false);//hp바 비활성
		// The +1 label appears at 4 seconds and the meal ends at 5 seconds.
		Invoke ("SetPlusHPObj", 4);
		Invoke ("CAFE_StopEating", 5);
	}
	public void SetPlusHPObj(){
		PlusMaxHP_t.text = "+1";
		PlusmaxHP_Obj.SetActive (true);
	}
	public void CAFE_StopEating(){
		NowEating = false;
		// Raises the stored max HP by one, e.g. 50 to 51; HPSetting below still uses the cached
		// Me_Idol_HPmax.
		float MaxHP_pv = PlayerPrefs.GetFloat ("Me_Idol_HPmax_"+MyNumber);
		MaxHP_pv++;
		PlayerPrefs.SetFloat ("Me_Idol_HPmax_"+MyNumber, MaxHP_pv);
		DebugExtension.DebugLog ("MaxHPMaxHPMaxHP"+MaxHP_pv);
		HPSetting ();
		// Frees the seat and restores the idol's movement, collider, draw order and saved
		// position.
		_CAFETERIA.Table1[randomplace] = false;
		GetComponent <Me_Idol_controll> ().SetNormal_IDOLHOME ();
		GetComponent <Me_Idol_controll> ().StartInvokeCollision ();
		GetComponent <Me_Idol_controll> ().arm1.transform.SetAsLastSibling();//팔들을 다시 position값 바뀌기 전 처럼 앞으로 설정
		GetComponent <Me_Idol_controll> ().arm2.transform.SetAsLastSibling();
		GetComponent <BoxCollider> ().enabled = true;
		transform.localPosition = new Vector3 (BeforePosition.x, BeforePosition.y, 0);//밥먹는 의자에 배치
		HpBar_Img.gameObject.SetActive (true);//hp바 활성
		// Resets the bar so the next activity starts from empty.
		HomeTimeBar.fillAmount = 0;
		PlusmaxHP_Obj.SetActive (false);
		Plate.gameObject.SetActive (false);//플레이트 비활성
	}
	/// <summary>
	/// Recomputes the cost of refilling every idol. The setIdolsinOffice reference is refreshed the
	/// same way as in Start.
	/// </summary>
	public void CheckAll_IdolHP(){
		if(Main_controll.OFFICE_OBj.activeInHierarchy == true){
			_setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent <setIdolsinOffice> ();
		}else{
			if(GameObject.Find ("IDOLHOME(Clone)")){
				_setIdolsinOffice = GameObject.Find ("IDOLHOME(Clone)").GetComponent <setIdolsinOffice> ();
			}
			if(GameObject.Find ("CAFETERIA(Clone)")){
				_setIdolsinOffice = GameObject.Find ("CAFETERIA(Clone)").GetComponent <setIdolsinOffice> ();
			}
		}
		NumofLackHPIdol = 0;
		Main_controll.LackAllHP = 0;
		float hp;
		float hpmax;
		// Sums missing HP over the first NumofIdols entries of the static Idol_Numbers list.
		for(int i = 0; i < NumofIdols; i++){
			hp = PlayerPrefs.GetFloat ("Me_Idol_HP_"+setIdolsinOffice.Idol_Numbers[i]);//현재 HP
			hpmax = PlayerPrefs.GetFloat ("Me_Idol_HPmax_"+setIdolsinOffice.Idol_Numbers[i]);
			if(hp < hpmax){
				NumofLackHPIdol ++;
				Main_controll.LackAllHP += hpmax - hp;//부족한 Hp의 총량
			}
		}
		// Missing HP is truncated, halved with integer division, then priced at 5000; e.g. 7.6
		// missing gives 7 / 2 = 3, so 15000.
		Main_controll.AllHP_Price = ((int)(Main_controll.LackAllHP)/2) * 5000;
		if(NumofLackHPIdol > 0){//모든 멤버의 HP가 Max치가 아닐때
			if(Money_controll.living >= Main_controll.AllHP_Price){//생활비가 모든npc를 채우기 비용보다 많을때
				AllHP_b = true;
			}else{
				AllHP_b = false;
			}
		}else{
			AllHP_b = false;
		}
	}
	public void SetOfficeBtns(){//트레이트 버튼을만들어주는 함수
		// The prefab path carries the office number; the loaded template gives position and scale,
		// and the copy is renamed "Train_Btn" and parented under the object named Train_Btns.
		GameObject Train_Btn_r = (GameObject)Resources.Load ("Office/Prefab/Train_Btns/Train_Btn_" + office_controll.Office_N);
		GameObject Train_Btn = (GameObject) Instantiate ((GameObject)Resources.Load ("Office/Prefab/Train_Btns/Train_Btn_" + office_controll.Office_N));
		Train_Btn.name = "Train_Btn";
		GameObject Train_Btns_grp = GameObject.Find ("Train_Btns");
		Train_Btn.transform.SetParent (Train_Btns_grp.transform);
		Train_Btn.transform.localPosition = Train_Btn_r.transform.localPosition;
		Train_Btn.transform.localScale = Train_Btn_r.transform.localScale;
		// Shows the icon on each teacher object present in the scene; absent teachers are skipped.
		if(GameObject.Find ("Prac_teacher")){
			GameObject.Find ("Prac_teacher").GetComponent <TeacherImage> ().Icon_obj.SetActive (true);
		}
		if(GameObject.Find ("Reco_teacher")){
			GameObject.Find ("Reco_teacher").GetComponent <TeacherImage> ().Icon_obj.SetActive (true);
		}
		if(GameObject.Find ("Vera_teacher")){
			GameObject.Find ("Vera_teacher").GetComponent <TeacherImage> ().Icon_obj.SetActive (true);
		}
		if(GameObject.Find ("Act_teacher")){
			GameObject.Find ("Act_teacher").GetComponent <TeacherImage> ().Icon_obj.SetActive (true);
		}
		if(GameObject.Find ("Write_teacher")){
			GameObject.Find ("Write_teacher").GetComponent <TeacherImage> ().Icon_obj.SetActive (true);
		}
		if(GameObject.Find ("Comp_teacher")){
			GameObject.Find ("Comp_teacher").GetComponent <TeacherImage> ().Icon_obj.SetActive (true);
		}
	}
	public void AutoPlusInvokeAgain(){
		// Adds a 10-second wait before a new stat type and delay are drawn.
		Invoke ("AutoPlusABInvoke", 10);
	}
	public void AutoPlusABInvoke(){
		// Int Random.Range excludes the maximum, so the type is 1 to 6 and the delay 20 to 59
		// seconds.
		PlusType_i = Random.Range (1, 7);
		AutoPlusAB_Time = Random.Range (20, 60);
		Invoke ("AutoPlusAB", AutoPlusAB_Time);
	}
	/// <summary>
	/// Passive stat gain. The chosen stat is read as a number string, a tier bonus is picked, and
	/// the gain is (teacher point + bonus) / 100 of the current value, truncated, at least 1. E.g.
	/// dance 500 with Prac_T_pt 2: (2 + 3) / 100 * 500 = 25, stored as 525.
	/// </summary>
	public void AutoPlusAB(){//AB늘리기
		NameSplit = gameObject.name.Split(sp);
		PlusTrainPoint.Icon_N = PlusType_i;
		if(PlusType_i == 1){//춤
			dance = PlayerPrefs.GetString ("Char_N_"+NameSplit[2]+"_dance");//춤
			long dance_pv = long.Parse (dance);
			// Tiers: F below 1000, D below 30000, C below 200000, B below 3000000, A below
			// 20000000, S below 200000000, SS below 10000000000. At 10000000000 or more no gain is
			// added and MAX_point is set instead.
			if(dance_pv < 10000000000){//아직 플래티넘이 아닐때는
				if(dance_pv >= 0 && dance_pv < 1000){//
					RankTrainingPoint_Prac = RankTrainingPoint_F;
				}
				if(dance_pv >= 1000 && dance_pv < 30000){
					RankTrainingPoint_Prac = RankTrainingPoint_D;
				}
				if(dance_pv >= 30000 && dance_pv < 200000){
					RankTrainingPoint_Prac = RankTrainingPoint_C;
				}
				if(dance_pv >= 200000 && dance_pv < 3000000){//
					RankTrainingPoint_Prac = RankTrainingPoint_B;
				}
				if(dance_pv >= 3000000 && dance_pv < 20000000){//
					RankTrainingPoint_Prac = RankTrainingPoint_A;
				}
				if(dance_pv >= 20000000 && dance_pv < 200000000){
					RankTrainingPoint_Prac = RankTrainingPoint_S;
				}
				if(dance_pv >= 200000000 && dance_pv < 10000000000){
					RankTrainingPoint_Prac = RankTrainingPoint_SS;
				}
				// The arithmetic is in float before the cast to long, so large stat values are
				// rounded to float precision.
				PlusAB_Point_pv = (long)((training_controll.Prac_T_pt + RankTrainingPoint_Prac) / 100 * float.Parse (dance));
				if(PlusAB_Point_pv < 1){
					PlusAB_Point_pv = 1;
				}
				PlayerPrefs.SetString ("Char_N_"+NameSplit[2]+"_dance", (long.Parse (dance) + PlusAB_Point_pv).ToString ());
				SetPointText ();
				PlusTrainPoint.MAX_point = false;
			}
			if(dance_pv >= 10000000000){
				PlusTrainPoint.MAX_point = true;
			}
		}
		if(PlusType_i == 2){//가창
			sing = PlayerPrefs.GetString ("Char_N_"+NameSplit[2]+"_sing");//가창
			long sing_pv = long.Parse (sing);
			if(sing_pv < 10000000000){//아직 플래티넘이 아닐때는
				if(sing_pv >= 0 && sing_pv < 1000){
					RankTrainingPoint_Reco = RankTrainingPoint_F;
				}
				if(sing_pv >= 1000 && sing_pv < 30000){//
					RankTrainingPoint_Reco = RankTrainingPoint_D;
				}
				if(sing_pv >= 30000 && sing_pv < 200000){
					RankTrainingPoint_Reco = RankTrainingPoint_C;
				}
				if(sing_pv >= 200000 && sing_pv < 3000000){
					RankTrainingPoint_Reco = RankTrainingPoint_B;
				}
				if(sing_pv >= 3000000 && sing_pv < 20000000){//
					RankTrainingPoint_Reco = RankTrainingPoint_A;
				}
				if(sing_pv >= 20000000 && sing_pv < 200000000){//
					RankTrainingPoint_Reco = RankTrainingPoint_S;
				}
				if(sing_pv >= 200000000 && sing_pv < 10000000000){//
					RankTrainingPoint_Reco = RankTrainingPoint_SS;
				}
				PlusAB_Point_pv = (long)((training_controll.Reco_T_pt + RankTrainingPoint_Reco) / 100 * float.Parse (sing));
				if(PlusAB_Point_pv < 1){
					PlusAB_Point_pv = 1;
				}
				PlayerPrefs.SetString ("Char_N_"+NameSplit[2]+"_sing", (long.Parse (sing) + PlusAB_Point_pv).ToString ());
				PlusTrainPoint.MAX_point = false;
			}
			if(sing_pv >= 10000000000){
				PlusTrainPoint.MAX_point = true;
			}
		}
		if(PlusType_i == 3){//예능감가
			variety = PlayerPrefs.GetString ("Char_N_"+NameSplit[2]+"_variety");//예능감
			long variety_pv = long.Parse (variety);
			if(variety_pv < 10000000000){//아직 플래티넘이 아닐때는
				if(variety_pv >= 0 && variety_pv < 1000){//
					RankTrainingPoint_Ent = RankTrainingPoint_F;
				}
				if(variety_pv >= 1000 && variety_pv < 30000){
					RankTrainingPoint_Ent = RankTrainingPoint_D;
				}
				if(variety_pv >= 30000 && variety_pv < 200000){
					RankTrainingPoint_Ent = RankTrainingPoint_C;
				}
				if(variety_pv >= 200000 && variety_pv < 3000000){
					RankTrainingPoint_Ent = RankTrainingPoint_B;
				}
				if(variety_pv >= 3000000 && variety_pv < 20000000){
					RankTrainingPoint_Ent = RankTrainingPoint_A;
				}
				if(variety_pv >= 20000000 && variety_pv < 200000000){//
					RankTrainingPoint_Ent = RankTrainingPoint_S;
				}
				if(variety_pv >= 200000000 && variety_pv < 10000000000){
					RankTrainingPoint_Ent = RankTrainingPoint_SS;
				}
				PlusAB_Point_pv = (long)((training_controll.Vera_T_pt + RankTrainingPoint_Ent) / 100 * float.Parse (variety));
				if(PlusAB_Point_pv < 1){
					PlusAB_Point_pv = 1;
				}
				PlayerPrefs.SetString ("Char_N_"+NameSplit[2]+"_variety", (long.Parse (variety) + PlusAB_Point_pv).ToString ());
				PlusTrainPoint.MAX_point = false;
			}
			if(variety_pv >= 10000000000){
				PlusTrainPoint.MAX_point = true;
			}
		}
		if(PlusType_i == 4){//연기
			act = PlayerPrefs.GetString ("Char_N_"+NameSplit[2]+"_act");//연기
			long act_pv = long.Parse (act);
			if(act_pv < 10000000000){//아직 플래티넘이 아닐때는
				if(act_pv >= 0 && act_pv < 1000){
					RankTrainingPoint_Act = RankTrainingPoint_F;
				}
				if(act_pv >= 1000 && act_pv < 30000){
					RankTrainingPoint_Act = RankTrainingPoint_D;
				}
				if(act_pv >= 30000 && act_pv < 200000){
					RankTrainingPoint_Act = RankTrainingPoint_C;
				}
				if(act_pv >= 200000 && act_pv < 3000000){
					RankTrainingPoint_Act = RankTrainingPoint_B;
				}
				if(act_pv >= 3000000 && act_pv < 20000000){
					RankTrainingPoint_Act = RankTrainingPoint_A;
				}
				if(act_pv >= 20000000 && act_pv < 200000000){
					RankTrainingPoint_Act = RankTrainingPoint_S;
				}
				if(act_pv >= 200000000 && act_pv < 10000000000){//
					RankTrainingPoint_Act = RankTrainingPoint_SS;
				}
				PlusAB_Point_pv = (long)((training_controll.Act_T_pt + RankTrainingPoint_Act) / 100 * float.Parse (act));
				if(PlusAB_Point_pv < 1){
					PlusAB_Point_pv = 1;
				}
				PlayerPrefs.SetString ("Char_N_"+NameSplit[2]+"_act", (long.Parse (act) + PlusAB_Point_pv).ToString ());
				PlusTrainPoint.MAX_point = false;
			}
			if(act_pv >= 10000000000){
				PlusTrainPoint.MAX_point = true;
			}
		}
		if(PlusType_i == 5){//작사
			write = PlayerPrefs.GetString ("Char_N_"+NameSplit[2]+"_write");//작사
			long write_pv = long.Parse (write);
			if(write_pv < 10000000000){//아직 플래티넘이 아닐때는
				if(write_pv >= 0 && write_pv < 1000){//
					RankTrainingPoint_Lyric = RankTrainingPoint_F;
				}
				if(write_pv >= 1000 && write_pv < 30000){//
					RankTrainingPoint_Lyric = RankTrainingPoint_D;
				}
				if(write_pv >= 30000 && write_pv < 200000){
					RankTrainingPoint_Lyric = RankTrainingPoint_C;
				}
				if(write_pv >= 200000 && write_pv < 3000000){
					RankTrainingPoint_Lyric = RankTrainingPoint_B;
				}
				if(write_pv >= 3000000 && write_pv < 20000000){
					RankTrainingPoint_Lyric = RankTrainingPoint_A;
				}
				if(write_pv >= 20000000 && write_pv < 200000000){
					RankTrainingPoint_Lyric = RankTrainingPoint_S;
				}
				if(write_pv >= 200000000 && write_pv < 10000000000){//
					RankTrainingPoint_Lyric = RankTrainingPoint_SS;
				}
				PlusAB_Point_pv = (long)((training_controll.Write_T_pt + RankTrainingPoint_Lyric) / 100 * float.Parse (write));
				if(PlusAB_Point_pv < 1){
					PlusAB_Point_pv = 1;
				}
				PlayerPrefs.SetString ("Char_N_"+NameSplit[2]+"_write", (long.Parse (write) + PlusAB_Point_pv).ToString ());
				PlusTrainPoint.MAX_point = false;
			}
			if(write_pv >= 10000000000){
				PlusTrainPoint.MAX_point = true;
			}
		}
		if(PlusType_i == 6){//작곡
			comp = PlayerPrefs.GetString ("Char_N_"+NameSplit[2]+"_comp");//작곡
			long comp_pv = long.Parse (comp);
			// This check uses <=, so a value of exactly 10000000000 still gets one more gain, at
			// the SS bonus, and is also flagged MAX_point below.
			if(comp_pv <= 10000000000){//아직 플래티넘이 아닐때는
				if(comp_pv >= 0 && comp_pv < 1000){
					RankTrainingPoint_Comp = RankTrainingPoint_F;
				}
				if(comp_pv >= 1000 && comp_pv < 30000){
					RankTrainingPoint_Comp = RankTrainingPoint_D;
				}
				if(comp_pv >= 30000 && comp_pv < 200000){
					RankTrainingPoint_Comp = RankTrainingPoint_C;
				}
				if(comp_pv >= 200000 && comp_pv < 3000000){
					RankTrainingPoint_Comp = RankTrainingPoint_B;
				}
				if(comp_pv >= 3000000 && comp_pv < 20000000){
					RankTrainingPoint_Comp = RankTrainingPoint_A;
				}
				if(comp_pv >= 20000000 && comp_pv < 200000000){//
					RankTrainingPoint_Comp = RankTrainingPoint_S;
				}
				if(comp_pv >= 200000000 && comp_pv < 10000000000){//
					RankTrainingPoint_Comp = RankTrainingPoint_SS;
				}
				PlusAB_Point_pv = (long)((training_controll.Comp_T_pt + RankTrainingPoint_Comp) / 100 * float.Parse (comp));
				if(PlusAB_Point_pv < 1){
					PlusAB_Point_pv = 1;
				}
				PlayerPrefs.SetString ("Char_N_"+NameSplit[2]+"_comp", (long.Parse (comp) + PlusAB_Point_pv).ToString ());
				PlusTrainPoint.MAX_point = false;
			}
			if(comp_pv >= 10000000000){
				PlusTrainPoint.MAX_point = true;
			}
		}
		// Publishes the gain for the popup, whose icon was set from PlusType_i at the top, then
		// draws the next type and delay, so the chain continues even at the cap.
		PlusTrainPoint.PlusPoint = PlusAB_Point_pv;
		SetPointText ();
		AutoPlusABInvoke ();
	}
	public void SetPointText(){
		// Clears the static TrainingNow flag before spawning the popup from the template's
		// position and scale.
		PlusTrainPoint.TrainingNow = false;
		PointText_r = (GameObject)Resources.Load ("Prefab/PlusTrainPoint");
		PointText = (GameObject)Instantiate ((GameObject)Resources.Load ("Prefab/PlusTrainPoint"));
		PointText.transform.SetParent (gameObject.transform);
		PointText.transform.localPosition = PointText_r.transform.localPosition;
		PointText.transform.localScale = PointText_r.transform.localScale;
	}
	public void HPSetting(){
		// Fill is HP over max; the colour flips at 30 percent, e.g. HP 14 of 50 gives 0.28 and
		// red.
		HpBar_Img.fillAmount = Me_Idol_HP / Me_Idol_HPmax; 
		if(Me_Idol_HP >= Me_Idol_HPmax * 0.3f){
			HpBar_Img.color = Color.green;
		}
		if(Me_Idol_HP < Me_Idol_HPmax * 0.3f){
			HpBar_Img.color = Color.red;
		}
	}
	public void HPSetting_SPIdol(){
		// Same as HPSetting, with blue and magenta marking the special idol.
		HpBar_Img.fillAmount = Me_Idol_HP / Me_Idol_HPmax; 
		if(Me_Idol_HP >= Me_Idol_HPmax * 0.3f){
			HpBar_Img.color = Color.blue;
		}
		if(Me_Idol_HP < Me_Idol_HPmax * 0.3f){
			HpBar_Img.color = Color.magenta;
		}
	}
	/// <summary>
	/// Reads which services this idol owns (missing keys count as not owned) and starts a 10-second
	/// repeat with no initial delay for each. The Insta repeat starts only if passion is below 100
	/// at this moment. Selecting an idol does not cancel these repeats.
	/// </summary>
	public void SNS(){
		_SNS_controll = GameObject.Find ("Money_panel").GetComponent <SNS_controll> ();
		NameSplit = gameObject.name.Split(sp);
		SNS_have_Insta = PlayerPrefs.GetInt ("SNS_have_Insta"+NameSplit[2], 0);
		SNS_have_Face = PlayerPrefs.GetInt ("SNS_have_Face"+NameSplit[2], 0);
		SNS_have_Twi = PlayerPrefs.GetInt ("SNS_have_Twi"+NameSplit[2], 0);
		SNS_have_You = PlayerPrefs.GetInt ("SNS_have_You"+NameSplit[2], 0);
		if(SNS_have_Insta == 1){//인스타가 있을때
			float SNS_Insta_Passion = PlayerPrefs.GetFloat ("Me_Idol_Passion_" + NameSplit[2]);
			if(SNS_Insta_Passion < 100){//만약 열정도 수치의 한계점이 되지 않는다면
				InvokeRepeating ("Insta_Passion", 0, 10);
			}
		}
		if(SNS_have_Face == 1){//페이스북이 있을때
			InvokeRepeating ("Face_Fan", 0, 10);
		}
		if(SNS_have_Twi == 1){//트위터가 있을때
			InvokeRepeating ("Twi_Concept", 0, 10);
		}
		if(SNS_have_You == 1){//유튜브가 있을때
			InvokeRepeating ("You_Gem", 0, 10);
		}
	}
	public void Insta_Passion(){
		NameSplit = gameObject.name.Split(sp);
		SNS_Insta_Lv = PlayerPrefs.GetInt ("SNS_Insta_Lv"+ NameSplit[2], 1);
		// The notice idol number is written on every tick, hit or miss.
		SNS_notice.Idol_Number = int.Parse (NameSplit[2]);
		float random = Random.Range (0f, 100f);
		// The level is the percent chance per tick: a float in 0 to 100 hits when it is above 0
		// and at most the level, so level 3 gives about 3 percent.
		if(random > 0 && random <= SNS_Insta_Lv * 1){
			// Passion is checked against 100 only when SNS starts, not here.
			float SNS_Insta_Passion = PlayerPrefs.GetFloat ("Me_Idol_Passion_" + NameSplit[2]);
			SNS_Insta_Passion ++;
			PlayerPrefs.SetFloat ("Me_Idol_Passion_" + NameSplit[2], SNS_Insta_Passion);
			SNS_notice.SNS_N = 0;
			InstantSNSText ();
		}
	}
	public void Face_Fan(){
		NameSplit = gameObject.name.Split(sp);
		SNS_Face_Lv = PlayerPrefs.GetInt ("SNS_Face_Lv"+ NameSplit[2], 1);
		SNS_notice.Idol_Number = int.Parse (NameSplit[2]);
		float random = Random.Range (0f, 100f);
		if(random > 0 && random <= SNS_Face_Lv * 1){
			string SNS_Face_Fan_pv = PlayerPrefs.GetString ("Char_N_" + NameSplit[2] + "_fan");
			long SNS_Face_Fan_pv_i = 0;
			// The fan count string is parsed as a float and truncated to long before 100 to 999
			// fans are added.
			float SNS_Face_Fan_pv_i_pv = float.Parse (SNS_Face_Fan_pv);
			SNS_Face_Fan_pv_i = (long)SNS_Face_Fan_pv_i_pv;
			int PlusFanAmount = Random.Range (100, 1000);
			SNS_Face_Fan_pv_i += PlusFanAmount;
			PlayerPrefs.SetString ("Char_N_" + NameSplit[2] + "_fan", SNS_Face_Fan_pv_i.ToString ());
			SNS_notice.SNS_N = 1;
			SNS_notice.GetAmount = PlusFanAmount;
			InstantSNSText ();
		}
	}
	public void Twi_Concept(){
		NameSplit = gameObject.name.Split(sp);
		SNS_Twi_Lv = PlayerPrefs.GetInt ("SNS_Twi_Lv"+ NameSplit[2], 1);
		SNS_notice.Idol_Number = int.Parse (NameSplit[2]);
		float random = Random.Range (0f, 100f);
		if(random > 0 && random <= SNS_Twi_Lv * 1){
			// Picks one of four concept stats to raise by one; the index is also passed to the
			// notice.
			int concept_random = Random.Range (0, 4);
			if(concept_random == 0){
				string Concept_cool = PlayerPrefs.GetString ("Char_N_" + NameSplit[2] + "_cool");
				int Concept_Cool_pv = int.Parse (Concept_cool);
				Concept_Cool_pv ++;
				PlayerPrefs.SetString ("Char_N_" + NameSplit[2] + "_cool", Concept_Cool_pv.ToString ());
			}
			if(concept_random == 1){
				string Concept_cute = PlayerPrefs.GetString ("Char_N_" + NameSplit[2] + "_cute");
				int Concept_cute_pv = int.Parse (Concept_cute);
				Concept_cute_pv ++;
				PlayerPrefs.SetString ("Char_N_" + NameSplit[2] + "_cute", Concept_cute_pv.ToString ());
			}
			if(concept_random == 2){
				string Concept_pretty = PlayerPrefs.GetString ("Char_N_" + NameSplit[2] + "_pretty");
				int Concept_pretty_pv = int.Parse (Concept_pretty);
				Concept_pretty_pv ++;
				PlayerPrefs.SetString ("Char_N_" + NameSplit[2] + "_pretty", Concept_pretty_pv.ToString ());
			}
			if(concept_random == 3){
				string Concept_sexy = PlayerPrefs.GetString ("Char_N_" + NameSplit[2] + "_sexy");
				int Concept_sexy_pv = int.Parse (Concept_sexy);
				Concept_sexy_pv ++;
				PlayerPrefs.SetString ("Char_N_" + NameSplit[2] + "_sexy", Concept_sexy_pv.ToString ());
			}
			SNS_notice.SNS_N = 2;
			SNS_notice.GetConcept_n = concept_random;//GetConcept : 0 = 쿨, 1 = 큐트, 2 = 프리티, 3 = 섹시
			InstantSNSText ();
		}
	}
	public void You_Gem(){
		NameSplit = gameObject.name.Split(sp);
		SNS_You_Lv = PlayerPrefs.GetInt ("SNS_You_Lv"+ NameSplit[2], 1);
		SNS_notice.Idol_Number = int.Parse (NameSplit[2]);
		float random = Random.Range (0f, 100f);
		if(random > 0 && random <= SNS_You_Lv * 1){
			// Adds one gem to Money_controll.alone and lets Money_controll update.
			int GemAmount = 1;
			Money_controll.alone += GemAmount;
			Money_controll.G_controll ();
			SNS_notice.SNS_N = 3;
			SNS_notice.GetAmount = GemAmount;
			InstantSNSText ();
		}
	}
	/// <summary>
	/// Builds a notice under SNS_parent. Its name encodes idol number, type and, for types 1 to 3,
	/// the amount or concept index, separated by '/'.
	/// </summary>
	public void InstantSNSText(){
		SNS_obj_r = (GameObject) Resources.Load("Prefab/SNS_notice");
		SNS_obj = (GameObject) Instantiate ((GameObject)Resources.Load ("Prefab/SNS_notice"));
		SNS_obj.transform.SetParent (GameObject.Find ("SNS_parent").transform);
		SNS_obj.transform.localScale = SNS_obj_r.transform.localScale;
		if(SNS_notice.SNS_N == 0){
			SNS_obj.name = "SNS_notice/" + NameSplit[2] + "/" + SNS_notice.SNS_N;
		}
		if(SNS_notice.SNS_N == 1 || SNS_notice.SNS_N == 3){
			SNS_obj.name = "SNS_notice/" + NameSplit[2] + "/" + SNS_notice.SNS_N + "/" + SNS_notice.GetAmount;
		}
		if(SNS_notice.SNS_N == 2){
			SNS_obj.name = "SNS_notice/" + NameSplit[2] + "/" + SNS_notice.SNS_N + "/" + SNS_notice.GetConcept_n;
		}
		// Appended to the shared list; the search finds the newly added entry's index, which sets
		// the offset of 99 units per entry, e.g. index 2 sits 198 below the template.
		_SNS_controll.SNS_notice_obj.Add (SNS_obj);
		for(int i = 0; i < _SNS_controll.SNS_notice_obj.Count; i++){
			if(_SNS_controll.SNS_notice_obj[i] == SNS_obj){
				ArrayN = i;
			}
		}
		SNS_obj.transform.localPosition = new Vector3 (SNS_obj_r.transform.localPosition.x, SNS_obj_r.transform.localPosition.y - (99 * ArrayN), 0);
		SetSNSUp ();
	}
	public void SetSNSUp(){
		// Spawns a popup over this idol named "SNS/" plus the notice type, placed from the
		// template.
		GameObject SNS_Up = (GameObject) Resources.Load ("Prefab/PlusSNS");
		GameObject PlusSNS_Obj = (GameObject) Instantiate ((GameObject)Resources.Load ("Prefab/PlusSNS"));
		PlusSNS_Obj.name = "SNS/" + SNS_notice.SNS_N;
		PlusSNS_Obj.transform.SetParent (gameObject.transform);
		PlusSNS_Obj.transform.localPosition = SNS_Up.transform.localPosition;
		PlusSNS_Obj.transform.localScale = SNS_Up.transform.localScale;
	}
	/// <summary>
	/// Fills the activity time bar. In the dorm the bar fills in (ActTime - 0.3) * (1 -
	/// speed_buff_f) seconds. In the cafeteria it fills in 4.7 * (1 - speed_buff_f) seconds.
	/// </summary>
	public void FixedUpdate(){
		// Example: ActTime 5.3 and speed_buff_f 0.2 give (5.3 - 0.3) * 0.8 = 4 seconds to fill.
		// Image.fillAmount is clamped to 0 to 1, so filling past full has no effect.
		if(GameObject.Find ("IDOLHOME(Clone)") && NowUsingFun){//아이돌Home이 있는 상태에
			HomeTimeBar.fillAmount += ((1 / (IDOLHOME.ActTime - 0.3f - (IDOLHOME.ActTime - 0.3f)*schedule_controll.speed_buff_f)) * Time.deltaTime);
		}
		// Both checks run every physics step; the dorm and cafeteria bars depend on NowUsingFun
		// and NowEating being cleared by their own activities.
		if(GameObject.Find ("CAFETERIA(Clone)") && NowEating){//카페테리아가 있는 상태에
			HomeTimeBar.fillAmount += ((1 / (4.7f - 4.7f*schedule_controll.speed_buff_f)) * Time.deltaTime);
		}
	}
	public void SetFunTalk_KitchenT(){
		// Each talk method picks one of four consecutive rows of text_controll.data, starting at
		// its own base, and uses lang_int as the column key.
		int TT_Rand = Random.Range (0, 4);
		TalkObj_T.text = string.Format ("{0}", text_controll.data [1567 + TT_Rand] [setting_controll.lang_int]); 
	}
	public void SetFunTalk_TableT(){
		int TT_Rand = Random.Range (0, 4);
		TalkObj_T.text = string.Format ("{0}", text_controll.data [1571 + TT_Rand] [setting_controll.lang_int]);
	}
	public void SetFunTalk_ToiletT(){
		int TT_Rand = Random.Range (0, 4);
		TalkObj_T.text = string.Format ("{0}", text_controll.data [1575 + TT_Rand] [setting_controll.lang_int]);
	}
	public void SetFunTalk_WashT(){
		int TT_Rand = Random.Range (0, 4);
		TalkObj_T.text = string.Format ("{0}", text_controll.data [1579 + TT_Rand] [setting_controll.lang_int]);
	}
	public void SetFunTalk_BathT(){
		int TT_Rand = Random.Range (0, 4);
		TalkObj_T.text = string.Format ("{0}", text_controll.data [1583 + TT_Rand] [setting_controll.lang_int]);
	}
	public void SetFunTalk_TVT(){
		int TT_Rand = Random.Range (0, 4);
		TalkObj_T.text = string.Format ("{0}", text_controll.data [1587 + TT_Rand] [setting_controll.lang_int]);
	}
	public void SetFunTalk_RoomT(){
		int TT_Rand = Random.Range (0, 4);
		// The room lines come first, at rows 1563 to 1566, before the kitchen block at 1567.
		TalkObj_T.text = string.Format ("{0}", text_controll.data [1563 + TT_Rand] [setting_controll.lang_int]);
	}
}
