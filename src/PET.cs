/*
 * Moves a pet sprite in one of four directions, swapping its Animator controller to match, and
 * grants a periodic bonus chosen by the stored pet number. A repeating CollisionInvoke picks a new
 * random direction every five seconds, and FixedUpdate moves the pet along it while IdolMove is
 * true. The static PET_N, read from PlayerPrefs in Start, selects both the animation set and the
 * bonus PetBuff applies; SetPetBuff starts that bonus every 180 seconds and Cancel_SetPetBuff
 * stops it.
 */
using UnityEngine;
using UnityEngine.UI;

public class PET : MonoBehaviour {
  bool IdolMove;
  Vector3 moveDir = Vector3.zero;
  PET_D _PET_D;
  /// <summary>
  /// Set once the controller for the current direction is loaded, so FixedUpdate loads it only once
  /// per direction; RandomDirection clears it.
  /// </summary>
  bool changeD;
  /// <summary>
  /// Static, so the value read in Start is shared by every PET instance and readable from other
  /// classes.
  /// </summary>
  public static int PET_N;
  public Image IconImg;
  public Sprite[] IconSp;
  int _PET_D_N;
  bool Stop_b;
  bool NowOnCollision;
  public GameObject PlusPointObj;
  public Text PlusPoint_T;
  bool CollisionInvoke_b;
  // Use this for initialization
  void Start () {
    PET_N=PlayerPrefs.GetInt("PET_N",0);
    IdolMove=true;
    InvokeRepeating("CollisionInvoke",5,5);
  }
  /// <summary>
  /// The first buff comes 180 seconds after this call, not at once; calling again without
  /// Cancel_SetPetBuff adds a second repeating schedule.
  /// </summary>
  public void SetPetBuff(){
    InvokeRepeating("PetBuff",180,180);
  }
  public void Cancel_SetPetBuff(){
    CancelInvoke("PetBuff");
  }
  void FixedUpdate () {
    if(IdolMove){
      moveDir=Vector3.zero;
      // The stopped state S leaves the pet still and skips the position update.
      if(_PET_D==PET_D.S){
      }else{
        if(_PET_D==PET_D.U){
          moveDir+=Vector3.up;
          if(!changeD){
            GetComponent<Animator>().runtimeAnimatorController=Resources.Load<RuntimeAnimatorController>("PET_ANIM/PET_U_"+PET_N);
            changeD=true;
          }
        }
        if(_PET_D==PET_D.D){
          moveDir+=Vector3.down;
          if(!changeD){
            GetComponent<Animator>().runtimeAnimatorController=Resources.Load<RuntimeAnimatorController>("PET_ANIM/PET_D_"+PET_N);
            changeD=true;
          }
        }
        if(_PET_D==PET_D.L){
          moveDir+=Vector3.left;
          if(!changeD){
            GetComponent<Animator>().runtimeAnimatorController=Resources.Load<RuntimeAnimatorController>("PET_ANIM/PET_L_"+PET_N);
            changeD=true;
          }
        }
        if(_PET_D==PET_D.R){
          moveDir+=Vector3.right;
          if(!changeD){
            GetComponent<Animator>().runtimeAnimatorController=Resources.Load<RuntimeAnimatorController>("PET_ANIM/PET_R_"+PET_N);
            changeD=true;
          }
        }
        // Speed is 0.4 units per second regardless of frame rate; for example, 0.5 seconds of
        // travel moves the pet 0.2 units.
        transform.position+=moveDir*Time.deltaTime*0.4f;
      }
    }
  }
  public void RandomDirection(){
    // The int overload excludes the upper bound, so this yields 1 to 4.
    _PET_D_N=Random.Range(1,5);
    if(_PET_D_N==1){
      _PET_D=PET_D.U;
    }
    if(_PET_D_N==2){
      _PET_D=PET_D.D;
    }
    if(_PET_D_N==3){
      _PET_D=PET_D.L;
    }
    if(_PET_D_N==4){
      _PET_D=PET_D.R;
    }
    if(_PET_D_N==5){
      Stop();
    }
    changeD=false;
    if(NowOnCollision){
      NowOnCollision=false;
    }
  }
  /// <summary>
  /// Shows the upward animation set while standing still.
  /// </summary>
  public void Stop(){
    _PET_D_N=5;
    _PET_D=PET_D.S;
    GetComponent<Animator>().runtimeAnimatorController=Resources.Load<RuntimeAnimatorController>("PET_ANIM/PET_U_"+PET_N);
    if(!Stop_b){
      Stop_b=true;
    }
  }
  /// <summary>
  /// Runs every 5 seconds, first after 5 seconds when started from Start or at once from
  /// StartInvokeCollision; each run picks a new direction and clears Stop_b.
  /// </summary>
  public void CollisionInvoke(){
    GetComponent<BoxCollider>().enabled=false;
    GetComponent<BoxCollider>().enabled=true;
    RandomDirection();
    Stop_b=false;
  }
  public void CancelInvokeCollision(){
    CancelInvoke("CollisionInvoke");
  }
  public void StartInvokeCollision(){
    // Repeated calls stack schedules, so cancel first with CancelInvokeCollision.
    InvokeRepeating("CollisionInvoke",0,5);
  }
  public void PetBuff(){
    DebugExtension.DebugLog("PetBuff"+PET_N);
    // A missing key gives 0, so the stat loops below run no times.
    int NumofIdols=PlayerPrefs.GetInt("NumofIdols_"+IdolGroup.NowGroup_N);
    // IconSp needs an entry at index PET_N.
    IconImg.sprite=IconSp[PET_N];
    // Pet 0 adds 10 money; pets 1 to 10 each add 1 to one stat of every member of the current
    // group.
    if(PET_N==0){
      Money_controll.alone+=10;
      Money_controll.G_controll();
      PlusPoint_T.text=string.Format("+10");
    }
    if(PET_N==1){
      for(int m=0;m<NumofIdols;m++){
        string sa=PlayerPrefs.GetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+m);
        string sb=PlayerPrefs.GetString("Char_N_"+sa+"_sing");
        // Stats are stored as strings; long.Parse throws on a missing or non-numeric value, which
        // ends the buff before the popup shows.
        long s=long.Parse(sb);
        s+=1;
        PlayerPrefs.SetString("Char_N_"+sa+"_sing",s.ToString());
      }
      PlusPoint_T.text=string.Format("+1");
    }
    if(PET_N==2){
      for(int m=0;m<NumofIdols;m++){
        string sa=PlayerPrefs.GetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+m);
        string sb=PlayerPrefs.GetString("Char_N_"+sa+"_dance");
        long s=long.Parse(sb);
        s+=1;
        PlayerPrefs.SetString("Char_N_"+sa+"_dance",s.ToString());
      }
      PlusPoint_T.text=string.Format("+1");
    }
    if(PET_N==3){
      for(int m=0;m<NumofIdols;m++){
        string sa=PlayerPrefs.GetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+m);
        string sb=PlayerPrefs.GetString("Char_N_"+sa+"_variety");
        long s=long.Parse(sb);
        s+=1;
        PlayerPrefs.SetString("Char_N_"+sa+"_variety",s.ToString());
      }
      PlusPoint_T.text=string.Format("+1");
    }
    if(PET_N==4){
      for(int m=0;m<NumofIdols;m++){
        string sa=PlayerPrefs.GetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+m);
        string sb=PlayerPrefs.GetString("Char_N_"+sa+"_act");
        long s=long.Parse(sb);
        s+=1;
        PlayerPrefs.SetString("Char_N_"+sa+"_act",s.ToString());
      }
      PlusPoint_T.text=string.Format("+1");
    }
    if(PET_N==5){
      for(int m=0;m<NumofIdols;m++){
        string sa=PlayerPrefs.GetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+m);
        string sb=PlayerPrefs.GetString("Char_N_"+sa+"_write");
        long s=long.Parse(sb);
        s+=1;
        PlayerPrefs.SetString("Char_N_"+sa+"_write",s.ToString());
      }
      PlusPoint_T.text=string.Format("+1");
    }
    if(PET_N==6){
      for(int m=0;m<NumofIdols;m++){
        string sa=PlayerPrefs.GetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+m);
        string sb=PlayerPrefs.GetString("Char_N_"+sa+"_comp");
        long s=long.Parse(sb);
        s+=1;
        PlayerPrefs.SetString("Char_N_"+sa+"_comp",s.ToString());
      }
      PlusPoint_T.text=string.Format("+1");
    }
    if(PET_N==7){
      for(int m=0;m<NumofIdols;m++){
        string sa=PlayerPrefs.GetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+m);
        string sb=PlayerPrefs.GetString("Char_N_"+sa+"_cool");
        long s=long.Parse(sb);
        s+=1;
        PlayerPrefs.SetString("Char_N_"+sa+"_cool",s.ToString());
      }
      PlusPoint_T.text=string.Format("+1");
    }
    if(PET_N==8){
      for(int m=0;m<NumofIdols;m++){
        string sa=PlayerPrefs.GetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+m);
        string sb=PlayerPrefs.GetString("Char_N_"+sa+"_cute");
        long s=long.Parse(sb);
        s+=1;
        PlayerPrefs.SetString("Char_N_"+sa+"_cute",s.ToString());
      }
      PlusPoint_T.text=string.Format("+1");
    }
    if(PET_N==9){
      for(int m=0;m<NumofIdols;m++){
        string sa=PlayerPrefs.GetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+m);
        string sb=PlayerPrefs.GetString("Char_N_"+sa+"_pretty");
        long s=long.Parse(sb);
        s+=1;
        PlayerPrefs.SetString("Char_N_"+sa+"_pretty",s.ToString());
      }
      PlusPoint_T.text=string.Format("+1");
    }
    if(PET_N==10){
      for(int m=0;m<NumofIdols;m++){
        string sa=PlayerPrefs.GetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+m);
        string sb=PlayerPrefs.GetString("Char_N_"+sa+"_sexy");
        long s=long.Parse(sb);
        s+=1;
        PlayerPrefs.SetString("Char_N_"+sa+"_sexy",s.ToString());
      }
      PlusPoint_T.text=string.Format("+1");
    }
    PlusPointObj.SetActive(true);
    // Keeps the gain popup visible for one second.
    Invoke("SetFalsePlusPoint",1);
  }
  public void SetFalsePlusPoint(){
    PlusPointObj.SetActive(false);
  }
}
