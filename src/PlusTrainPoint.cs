/*
 * Shows a short-lived popup with an icon and a gain value, driven by static fields that are set
 * before the object is spawned. Start copies those statics into private fields, hides the object,
 * and either shows the value at once or, during training, schedules it with Invoke. SetData,
 * SetData_HP and SetData_FullHP set the icon, text and colour, play an animation and end in
 * Delete, which destroys the popup one second later. Start also calls levelup on the
 * audio_controll of BGM_cont unless one of several listed scene objects exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlusTrainPoint : MonoBehaviour
{
    public Image Icon;
    public Text PlusPoint_t;
    Animator Compo_anim;
    public Sprite[] TrainingIcon;
    //훈련 종류를 식별하는 변수
    public static int Icon_N;
    //체력 제외 훈련 수치
    public static long PlusPoint;
    //체력 수치
    public static float PlusPoint_HP;
    //훈련 중 말풍선 표시 구분
    public static bool TrainingNow;
    bool TrainingNow_pv;
    long Icon_N_pv;
    //체력 제외 변동치
    long PlusPoint_pv;
    //체력 변동치
    float PlusPoint_HP_pv;
    //수치 대신 MAX 표시
    public static bool MAX_point;
    //훈련 시간 체력 표시
    public static float HPTime_train;
    // Use this for initialization
    void Start()
    {
        // Each Find result is compared with true through Unity's object-to-bool conversion, so the
        // empty branch is taken when any listed object exists.
        bool True = true;

        //기판에 속한 씬에서는 재생하지 않는다.
        if (GameObject.Find("PRODUCING(Clone)") == True || GameObject.Find("SCHEDULE(Clone)") == True
            || GameObject.Find("SHOP(Clone)") == True || GameObject.Find("CONCERT(Clone)") == True
            || GameObject.Find("HOME(Clone)") == True || GameObject.Find("MANAGE(Clone)") == True
            || GameObject.Find("CASTING(Clone)") == True || GameObject.Find("INVENTORY(Clone)") == True
            || GameObject.Find("CASHSHOP(Clone)") == True || GameObject.Find("AhYukDae_Select(Clone)") == True
            || GameObject.Find("AkYukDae(Clone)") == True || GameObject.Find("ENDING(Clone)") == True
            || GameObject.Find("ENDING") == True)
        {
           
        }
        else
        {
            GameObject.Find("BGM_cont")
                  .GetComponent<audio_controll>().levelup();
        }

        // The popup stays hidden until one of the SetData methods re-activates it.
        gameObject.SetActive(false);
     
        Compo_anim = GetComponent<Animator>();
        // The private copies keep the values this popup was spawned with, even if the statics
        // change later.
        Icon_N_pv = PlusTrainPoint.Icon_N;
        TrainingNow_pv = TrainingNow;


        // During training the display is delayed to one second before the matching duration ends,
        // e.g. PracTrain_time 5 shows it after 4 seconds; type 0 uses HPTime_train instead.
        if (TrainingNow_pv)
        {
            if(Icon_N_pv== 0)
            {
                PlusPoint_HP_pv = PlusPoint_HP;
                Invoke("SetData_HP", HPTime_train-1.0f);
            }
            else if (Icon_N_pv == 1)            
            {
                // Types 1 to 6 take their gain from training_controll's per-training fields rather
                // than from PlusPoint.
                PlusPoint_pv = training_controll.Plus_Prac_T_pt;
                Invoke("SetData", training_controll.PracTrain_time-1.0f);
            }
            else if (Icon_N_pv == 2)
            {
                PlusPoint_pv = training_controll.Plus_Reco_T_pt;
                Invoke("SetData", training_controll.RecoTrain_time - 1.0f);
            }
            else if (Icon_N_pv == 3)
            {
                PlusPoint_pv = training_controll.Plus_Vera_T_pt;
                Invoke("SetData", training_controll.VeraTrain_time - 1.0f);
            }
            else if (Icon_N_pv == 4)
            {
                PlusPoint_pv = training_controll.Plus_Act_T_pt;
                Invoke("SetData", training_controll.ActTrain_time - 1.0f);
            }
            else if (Icon_N_pv == 5)
            {
                PlusPoint_pv = training_controll.Plus_Write_T_pt;
                Invoke("SetData", training_controll.WriteTrain_time - 1.0f);
            }
            else if (Icon_N_pv == 6)
            {
                PlusPoint_pv = training_controll.Plus_Comp_T_pt;
                Invoke("SetData", training_controll.CompTrain_time - 1.0f);
            }
        }
        // Outside training the value is shown at once; type 7 is skipped here and handled below in
        // either mode.
        if (!TrainingNow_pv)
        {
            if (Icon_N_pv == 0)
            {
                PlusPoint_HP_pv = PlusPoint_HP;
                SetData_HP();
            }
            else if(Icon_N_pv != 7)
            {
                PlusPoint_pv = PlusPoint;
                SetData();   
            }
        }

        if(Icon_N_pv == 7)
        {
            SetData_FullHP();
        }

    }
    //훈련 포인트 표시
    public void SetData()
    {
        gameObject.SetActive(true);
      
        // TrainingIcon is indexed by the type, so it needs a sprite for every type value used.
        Icon.sprite = TrainingIcon[Icon_N_pv];
        
        // MAX_point replaces the number with "MAX"; otherwise values below 1, including zero and
        // negatives, are shown as "1".
        if (!MAX_point)
        {
            if (PlusPoint_pv >= 1)
            {
                text_change();
            }
            else
            {
                PlusPoint_t.text = string.Format("1");
            }
        }
 
        if (MAX_point)
        {
            PlusPoint_t.text = string.Format("MAX");
        }
       
        //훈련방식에 따른 애니메이션
        if (TrainingNow_pv)
        {
            // In training, type 0 gets red text and the short animation; other types get black
            // text, the long animation, and are moved to the end of their parent's children so
            // they draw over siblings.
            if (Icon_N_pv == 0)
            {
                PlusPoint_t.color = Color.red; 
                Compo_anim.Play("Short_anim");
            }
            else
            {
                PlusPoint_t.color = Color.black;
             
                Compo_anim.Play("Long_anim");
                gameObject.transform.SetAsLastSibling();
            }
        }
        if (!TrainingNow_pv)
        {
            // Outside training the short animation always plays; type 0 is green, others black.
            Compo_anim.Play("Short_anim");
            if (Icon_N_pv == 0)
            {
                PlusPoint_t.color = new Color32(0, 193, 17, 255);//00C111
            }
            else
            {
                PlusPoint_t.color = Color.black;
            }
        }
        // Delete runs right after display, so the popup lasts one second once shown.
        Delete();
    }

    public void SetData_HP()
    {
        gameObject.SetActive(true);

        Icon.sprite = TrainingIcon[Icon_N_pv];
     

        // Zero and gains get a "+" and green; losses keep their own minus sign and turn red, e.g.
        // -3.5 shows "-3.5".
        if (PlusPoint_HP_pv >= 0)
        {
            PlusPoint_t.text = string.Format("+{0}", PlusPoint_HP_pv);
            PlusPoint_t.color = new Color32(0, 193, 17, 255);//00C111
        }
        else
        {
            PlusPoint_t.text = string.Format("{0}", PlusPoint_HP_pv);
            PlusPoint_t.color = Color.red;
        }

        //방식과 상관없이 애니메이션 출력
        if (TrainingNow_pv)
        {
            Compo_anim.Play("Short_anim");
        }
        if (!TrainingNow_pv)
        {
            Compo_anim.Play("Short_anim");
        }
        Delete();
    }

    public void SetData_FullHP()
    {
        gameObject.SetActive(true);

        // Always uses the first icon, whatever the type.
        Icon.sprite = TrainingIcon[0];
      

        PlusPoint_t.text = string.Format("+FULL");
       
        Compo_anim.Play("Short_anim");
        PlusPoint_t.color = new Color32(0, 193, 17, 255);//00C111
        Delete();
    }

    public void Delete()
    {
        // Resetting the copies leaves nothing stale; the one-second delay lets the animation play
        // before removal.
        Icon_N_pv = 0;
        PlusPoint_pv = 0;
        PlusPoint_HP_pv = 0.0f;
        TrainingNow_pv = false;
        Destroy(gameObject, 1.0f);
    }

    /// <summary>
    /// Only reached with values of 1 or more; the ranges do not overlap, so exactly one branch
    /// writes the text.
    /// </summary>
    public void text_change()
    {
        //text k b 표시
        long thousand;
        long million = PlusPoint_pv / (1000000);
        thousand = PlusPoint_pv / (1000);

        long billion = PlusPoint_pv / (1000000000);

        if (PlusPoint_pv < 1000)
        {
            PlusPoint_t.text = string.Format("+{0:n0}", PlusPoint_pv);
        }

        if (PlusPoint_pv < (1000000) && PlusPoint_pv >= (1000))
        {
            // Integer division truncates, e.g. 1,999 shows "+1K" and 2,345,678 shows "+2M"; "n0"
            // adds group separators for large results such as "+1,234B".
            PlusPoint_t.text = string.Format("+{0:n0}K", thousand);
        }

        if (PlusPoint_pv < (1000000000) && PlusPoint_pv >= (1000000))
        {
            PlusPoint_t.text = string.Format("+{0:n0}M", million);
        }

        if (PlusPoint_pv >= (1000000000))
        {
            PlusPoint_t.text = string.Format("+{0:n0}B", billion);
        }
    }
}
