/*
 * Spawns the characters of the current group under a UI parent and keeps their drawing order in
 * step with their height. PlayerPrefs supply the member count and member numbers of group
 * IdolGroup.NowGroup_N, an optional guest idol and an optional pet. GetArray clears the parent and
 * loads the numbers into the static Idol_Numbers, then SetIdols instantiates each character and
 * places it through Setposition. Setposition picks from fixed slot tables chosen by the parent's
 * name and office_controll.Office_N. It reads the shared Idol_Index and checkIdol, so each spawn
 * method sets both before calling it. After spawning, SetPositionY reorders the siblings and
 * reschedules itself every half second.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class setIdolsinOffice : MonoBehaviour
{

    void Start()
    {
        SpecialIdol_Numbers = PlayerPrefs.GetString("SpecialIdol_Numbers");
        SpecialIdol_Int = PlayerPrefs.GetInt("SpecialIdol_Int");

        // Member limits default to 5 and member counts to 0 when their keys are absent. GetArray
        // and Manage_GetArray repeat these same six reads.
        manage_Group.Memeber_N_limit_0 = PlayerPrefs.GetInt("Memeber_N_limit_0", 5);
        manage_Group.Memeber_N_limit_1 = PlayerPrefs.GetInt("Memeber_N_limit_1", 5);
        manage_Group.Memeber_N_limit_2 = PlayerPrefs.GetInt("Memeber_N_limit_2", 5);

        manage_Group.NumofIdols_0 = PlayerPrefs.GetInt("NumofIdols_0");
        manage_Group.NumofIdols_1 = PlayerPrefs.GetInt("NumofIdols_1");
        manage_Group.NumofIdols_2 = PlayerPrefs.GetInt("NumofIdols_2");

        // Characters are built here only when Tutorial_N equals 1; otherwise another caller has to
        // run GetArray.
        if (Tutorial_controll.Tutorial_N == 1)
        {
            GetArray();
            date_controll.HappyBirthday();
        }
       

        HavePet = PlayerPrefs.GetInt("HavePet", 0);
        PET_N = PlayerPrefs.GetInt("PET_N", 0);
        if (HavePet == 1)
        {
            // The pet object may not exist yet when Start runs, so SetPetBuffInvoke polls once a
            // second until it appears.
            InvokeRepeating("SetPetBuffInvoke", 0f, 1f);
        }
    }

    public GameObject[] Idols;
    /// <summary>
    /// Static, so every instance shares it. GetArray sizes it to the member count, and InstantIdols
    /// reads it by slot index.
    /// </summary>
    public static string[] Idol_Numbers;
    private GameObject Idol_obj_r;
    private GameObject Idol_obj;
    public GameObject Idol_obj_Parent;
    private int HavePet;
    private int PET_N;
    /// <summary>
    /// Number of the guest idol, compared against member numbers in SetIdols and used in the
    /// guest's object name.
    /// </summary>
    public string SpecialIdol_Numbers;
    /// <summary>
    /// Slot index that Setposition reads to pick coordinates. It is also the IdolsObjs index for
    /// members and the guest.
    /// </summary>
    private int Idol_Index;
    /// <summary>
    /// Every spawned character of the current scene. SetPositionY reads their heights from this
    /// array.
    /// </summary>
    public GameObject[] IdolsObjs;

    public List<float> IdolPosition_Y;

    private int checkIdol; //0:none,1:idol,2PET
    /// <summary>
    /// 1 when a guest is shown and 0 otherwise. SetIdols adds it straight into the array length as
    /// a count.
    /// </summary>
    private int SpecialIdol_Int;
    private GameObject Pet;
    private GameObject Pet_r;
    /// <summary>
    /// Applies the pet buff exactly once. The first call that finds an object named PET applies it
    /// and cancels the repeating invoke.
    /// </summary>
    public void SetPetBuffInvoke()
    {
        if (GameObject.Find("PET"))
        {
            GameObject.Find("PET").GetComponent<PET>().SetPetBuff();
            CancelInvoke("SetPetBuffInvoke");
        }
    }
    /// <summary>
    /// Rebuilds only when needed: either the active group changed, or the number of children under
    /// the parent differs from the saved member count of the current group.
    /// </summary>
    public void Manage_GetArray()
    {
        manage_Group.Memeber_N_limit_0 = PlayerPrefs.GetInt("Memeber_N_limit_0", 5);
        manage_Group.Memeber_N_limit_1 = PlayerPrefs.GetInt("Memeber_N_limit_1", 5);
        manage_Group.Memeber_N_limit_2 = PlayerPrefs.GetInt("Memeber_N_limit_2", 5);

        manage_Group.NumofIdols_0 = PlayerPrefs.GetInt("NumofIdols_0");
        manage_Group.NumofIdols_1 = PlayerPrefs.GetInt("NumofIdols_1");
        manage_Group.NumofIdols_2 = PlayerPrefs.GetInt("NumofIdols_2");

        int NumberOfIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);

        if (IdolGroup.ChangedNowGroup == true)
        {
            GetArray();
        }
        else
        {
            // The count test sits inside the loop, so it runs only when the parent has at least
            // one child. With no children, this branch never rebuilds.
            foreach (Transform child in Idol_obj_Parent.transform)
            {
                if (Idol_obj_Parent.transform.childCount != NumberOfIdols)
                {
                    GetArray();
                    return;
                }
            }
        }

    }
    public void GetArray()
    {
        int NumberOfIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
      
        manage_Group.Memeber_N_limit_0 = PlayerPrefs.GetInt("Memeber_N_limit_0", 5);
        manage_Group.Memeber_N_limit_1 = PlayerPrefs.GetInt("Memeber_N_limit_1", 5);
        manage_Group.Memeber_N_limit_2 = PlayerPrefs.GetInt("Memeber_N_limit_2", 5);

        manage_Group.NumofIdols_0 = PlayerPrefs.GetInt("NumofIdols_0");
        manage_Group.NumofIdols_1 = PlayerPrefs.GetInt("NumofIdols_1");
        manage_Group.NumofIdols_2 = PlayerPrefs.GetInt("NumofIdols_2");

        // Unity's Destroy takes effect at the end of the frame, so the old children still exist
        // while the new ones are added during this call.
        DeleteCharacterBoxes();

        Idol_Numbers = new string[NumberOfIdols];

        for (int i = 0; i < NumberOfIdols; i++)
        {
            // Keys combine group and slot. For example, group 1, slot 2 reads
            // "Idol_Member_Numbers_1_2".
            Idol_Numbers[i] = PlayerPrefs.GetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N+"_" + i);
        }

        SetIdols();

    }
    /// <summary>
    /// Decides whether a guest is shown, sizes IdolsObjs for the current place, then spawns the
    /// pet, members and guest in that order before sorting by height.
    /// </summary>
    public void SetIdols()
    {
        int NumberOfIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        SpecialIdol_Numbers = PlayerPrefs.GetString("SpecialIdol_Numbers");
        SpecialIdol_Int = PlayerPrefs.GetInt("SpecialIdol_Int");


        // A guest who is already a member is dropped. If the guest number equals any Idol_Numbers
        // entry, the saved flag becomes 0 and no extra slot is reserved.
        if (SpecialIdol_Int == 1)
        {

            for (int i = 0; i < NumberOfIdols; i++)
            {
                if (SpecialIdol_Numbers != Idol_Numbers[i])
                {
                }
                else if (SpecialIdol_Numbers == Idol_Numbers[i])
                {
                    PlayerPrefs.SetInt("SpecialIdol_Int", 0);
                    SpecialIdol_Int = PlayerPrefs.GetInt("SpecialIdol_Int");
                    SpecialIdol_Numbers = null;
                    break;
                }
            }
        }


        HavePet = PlayerPrefs.GetInt("HavePet", 0);
        if (Main_controll.OFFICE_OBj.activeInHierarchy == true)
        {
            // In the office, 3 members plus a guest plus a pet give a length of 5: members in
            // slots 0 to 2, the guest in 3 and the pet in 4.
            IdolsObjs = new GameObject[NumberOfIdols + SpecialIdol_Int + HavePet];
        }
        else
        {          
            // If the office is inactive and neither scene object is found, IdolsObjs keeps its
            // previous array.
            if (GameObject.Find("IDOLHOME(Clone)"))
            {
                IdolsObjs = new GameObject[NumberOfIdols + HavePet];               
            }             
            if (GameObject.Find("CAFETERIA(Clone)"))
            {               
                IdolsObjs = new GameObject[NumberOfIdols + SpecialIdol_Int];
            }
        }
        // The cafeteria never gets the pet, even when HavePet is 1.
        if (GameObject.Find("CAFETERIA(Clone)")) { }
        else if ( HavePet == 1)
        {   
            // The pet is placed before the members. It takes the slot after the members and the
            // guest, limited to the last position slot.
            Idol_Index = Mathf.Min(IdolsObjs.Length - 1, Position_x_.Length - 1);
            InstantPet();
        }

        // Reset after the pet so the members fill slots from 0 upward.
        Idol_Index = 0;
        while (Idol_Index < NumberOfIdols)
        {
            InstantIdols();
            Idol_Index += 1;
        }
        // The loop leaves Idol_Index equal to NumberOfIdols, which is the slot SetSpecialIdol
        // fills with the guest.
        if (Main_controll.OFFICE_OBj.activeInHierarchy == true || GameObject.Find("CAFETERIA(Clone)")) {
            SetSpecialIdol();
        }
        
        // Runs once the array is full, since it reads the transform of every entry.
        SetPositionY();


    }
    /// <summary>
    /// Depends on Idol_Index still holding the value the member loop left, so it must run right
    /// after that loop.
    /// </summary>
    public void SetSpecialIdol()
    {
        int NumberOfIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);

        if (SpecialIdol_Int == 1)
        {

            Idol_obj_r = Resources.Load("Character/Idols/Me_Idol_AI") as GameObject;
            Idol_obj = Instantiate(Resources.Load("Character/Idols/Me_Idol_AI")) as GameObject;
            // The middle field is NumberOfIdols, so a guest with 3 members is named Me_Idol_AI_/3/
            // followed by the guest number.
            Idol_obj.name = "Me_Idol_AI_" + "/" + NumberOfIdols + "/" + SpecialIdol_Numbers;
            Idol_obj.transform.SetParent(Idol_obj_Parent.transform);
            checkIdol = 1;
            Setposition();


            Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
            IdolsObjs[Idol_Index] = Idol_obj;
        }
        else
        {
            SpecialIdol_Numbers = null;
        }
    }
    /// <summary>
    /// Spawns the member at Idol_Index. Idol_Numbers must hold at least Idol_Index + 1 entries, and
    /// IdolsObjs must be long enough for that slot.
    /// </summary>
    public void InstantIdols()
    {     
        Idol_obj_r = Resources.Load("Character/Idols/Me_Idol_AI") as GameObject;
        Idol_obj = Instantiate(Resources.Load("Character/Idols/Me_Idol_AI")) as GameObject;
        Idol_obj.name = "Me_Idol_AI_" + "/" + Idol_Index + "/" + Idol_Numbers[Idol_Index];
        Idol_obj.transform.SetParent(Idol_obj_Parent.transform);
        checkIdol = 1;
        Setposition();

        
        // SetParent keeps world transform by default, which alters local scale under a scaled UI
        // parent. Copying the prefab's localScale restores the intended size.
        Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
        IdolsObjs[Idol_Index] = Idol_obj;

    }

    /// <summary>
    /// The pet goes into the last IdolsObjs entry whatever Idol_Index is. Its position still comes
    /// from Idol_Index, which SetIdols sets just before.
    /// </summary>
    public void InstantPet()
    {        
        Pet_r = Resources.Load("Prefab/PET")as GameObject;
        Pet = Instantiate(Resources.Load("Prefab/PET")) as GameObject;
        Pet.name = "PET";
        Pet.transform.SetParent(Idol_obj_Parent.transform);
        checkIdol = 2;
        Setposition();


        Pet.transform.localScale = Pet_r.transform.localScale;

        IdolsObjs[IdolsObjs.Length-1] = Pet;
        // When the pet has just been changed, its buff is cancelled and reapplied, and the flag is
        // cleared so this happens only once.
        if (Interior_pet.ChangePet)
        {
            Pet.GetComponent<PET>().Cancel_SetPetBuff();
            Pet.GetComponent<PET>().SetPetBuff();
            Interior_pet.ChangePet = false;
        }
    }

 
    /// <summary>
    /// Orders siblings by height so that characters lower on screen draw over those above them.
    /// </summary>
    public void SetPositionY()
    {


        // Clears any pending call first, so repeated calls from SetIdols and from itself leave
        // only one scheduled call.
        CancelInvoke("SetPositionY");
        IdolPosition_Y = new List<float>();
        for (int i = 0; i < IdolsObjs.Length; i++)
        {
            IdolPosition_Y.Add(IdolsObjs[i].transform.localPosition.y);
        }
        // Ascending order: lower characters are moved to the front first, then pushed back as
        // higher ones follow.
        IdolPosition_Y.Sort();
        for (int i = 0; i < IdolPosition_Y.Count; i++)
        {
            for (int j = 0; j < IdolsObjs.Length; j++)
            {
                if (IdolPosition_Y[i] == IdolsObjs[j].transform.localPosition.y)
                {
                    // With heights 230, 20 and -184, the -184 object is moved first and the 230
                    // object last. That leaves 230 first and -184 last, so -184 draws on top.
                    IdolsObjs[j].transform.SetAsFirstSibling();
                }
            }

        }

        // The sort is repeated every 0.5 seconds, so characters that move keep a correct overlap.
        SetPositionY_Invoke();


    }

    public void SetPositionY_Invoke()
    {

        Invoke("SetPositionY", 0.5f);

    }

    /// <summary>
    /// Twelve slots per layout. An Idol_Index of 12 or more in Setposition is out of range.
    /// </summary>
    float[] Position_x_ = new float[12];
    float[] Position_y_ = new float[12];

    float Position_x_0,Position_x_1, Position_x_2, Position_x_3,Position_x_4,Position_x_5,Position_x_6,Position_x_7,Position_x_8,Position_x_9;
    float Position_y_0, Position_y_1, Position_y_2, Position_y_3, Position_y_4, Position_y_5, Position_y_6, Position_y_7, Position_y_8, Position_y_9;
    public void Setposition()
    {
        // The layout is chosen by the parent's name. If no branch matches, the tables keep the
        // values set by the previous call.
        if (Idol_obj_Parent.name == "HOMEIdols_grp")
        {
            Position_x_[0] = -230;
            Position_x_[1] = -37;
            Position_x_[2] = 156;
            Position_x_[3] = 360 - 12;
            Position_x_[4] = -230;
            Position_x_[5] = -37;
            Position_x_[6] = 156;
            Position_x_[7] = 360 - 12;
            Position_x_[8] = -230;
            Position_x_[9] = -37;
            Position_x_[10] = 156;
            Position_x_[11] = 360 - 12;

            Position_y_[0] = 675;
            Position_y_[1] = 675;
            Position_y_[2] = 675;
            Position_y_[3] = 675;
            Position_y_[4] = 487;
            Position_y_[5] = 487;
            Position_y_[6] = 487;
            Position_y_[7] = 487;
            Position_y_[8] = 297;
            Position_y_[9] = 297;
            Position_y_[10] = 297;
            Position_y_[11] = 297;

        }
        if (Idol_obj_Parent.name == "Idols_grp")
        {
            if (office_controll.Office_N == 0)
            {
                Position_x_[0] = -326;
                Position_x_[1] = -126;
                Position_x_[2] = 58;
                Position_x_[3] = -712;
                Position_x_[4] = -517;
                Position_x_[5] = -318;
                Position_x_[6] = -126;
                Position_x_[7] = 72;
                Position_x_[8] = -126;
                Position_x_[9] = 72;
                Position_x_[10] = -126;
                Position_x_[11] = 75;

                Position_y_[0] = 230;
                Position_y_[1] = 230;
                Position_y_[2] = 230;
                Position_y_[3] = 20;
                Position_y_[4] = 20;
                Position_y_[5] = 20;
                Position_y_[6] = 20;
                Position_y_[7] = 20;
                Position_y_[8] = -184;
                Position_y_[9] = -184;
                Position_y_[10] = -403;
                Position_y_[11] = -403;
            }
            // This layout sets slots 0 to 10 only. Slot 11 keeps whatever value an earlier layout
            // left, or 0 if none has run.
            if (office_controll.Office_N == 1)
            {
                Position_x_[0] = 155;
                Position_x_[1] = 378;
                Position_x_[2] = 155;
                Position_x_[3] = 378;
                Position_x_[4] = -311;
                Position_x_[5] = -95;
                Position_x_[6] = 155;
                Position_x_[7] = 378;
                Position_x_[8] = 155;
                Position_x_[9] = 378;
                Position_x_[10] = 378;

                Position_y_[0] = 299;
                Position_y_[1] = 299;
                Position_y_[2] = 85;
                Position_y_[3] = 85;
                Position_y_[4] = -200;
                Position_y_[5] = -200;
                Position_y_[6] = -200;
                Position_y_[7] = -200;
                Position_y_[8] = -490;
                Position_y_[9] = -490;
                Position_y_[10] = -490;
            }
            if (office_controll.Office_N == 2)
            {
                Position_x_[0] = -212;
                Position_x_[1] = -11;
                Position_x_[2] = 182;
                Position_x_[3] = 380;
                Position_x_[4] = -212;
                Position_x_[5] = -11;
                Position_x_[6] = 182;
                Position_x_[7] = 380;
                Position_x_[8] = -212;
                Position_x_[9] = -11;
                Position_x_[10] = 182;
                Position_x_[11] = 380;

                Position_y_[0] = 635;
                Position_y_[1] = 635;
                Position_y_[2] = 635;
                Position_y_[3] = 635;
                Position_y_[4] = 200;
                Position_y_[5] = 200;
                Position_y_[6] = 200;
                Position_y_[7] = 200;
                Position_y_[8] = -206;
                Position_y_[9] = -206;
                Position_y_[10] = -206;
                Position_y_[11] = -206;
            }
            if (office_controll.Office_N == 3)
            {
                Position_x_[0] = -298;
                Position_x_[1] = -106;
                Position_x_[2] = 107;
                Position_x_[3] = 310;
                Position_x_[4] = -298;
                Position_x_[5] = -106;
                Position_x_[6] = 107;
                Position_x_[7] = 310;
                Position_x_[8] = -298;
                Position_x_[9] = -106;
                Position_x_[10] = 107;
                Position_x_[11] = 310;

                Position_y_[0] = 635;
                Position_y_[1] = 635;
                Position_y_[2] = 635;
                Position_y_[3] = 635;
                Position_y_[4] = 271;
                Position_y_[5] = 271;
                Position_y_[6] = 271;
                Position_y_[7] = 271;
                Position_y_[8] = -228;
                Position_y_[9] = -228;
                Position_y_[10] = -228;
                Position_y_[11] = -228;
            }
            // Every office number of 4 or above shares this layout.
            if (office_controll.Office_N >= 4)
            {
                Position_x_[0] = 0;
                Position_x_[1] = -537;
                Position_x_[2] = -317;
                Position_x_[3] = -80;
                Position_x_[4] = 123;
                Position_x_[5] = 337;
                Position_x_[6] = -537;
                Position_x_[7] = -317;
                Position_x_[8] = -537;
                Position_x_[9] = -317;
                Position_x_[10] = -80;
                Position_x_[11] = 123;

                Position_y_[0] = 73;
                Position_y_[1] = -208;
                Position_y_[2] = -208;
                Position_y_[3] = -208;
                Position_y_[4] = -208;
                Position_y_[5] = -208;
                Position_y_[6] = -411;
                Position_y_[7] = -411;
                Position_y_[8] = -600;
                Position_y_[9] = -600;
                Position_y_[10] = -600;
                Position_y_[11] = -600;


            }
        }
        if (Idol_obj_Parent.name == "CAFETERIAIdols_grp")
        {
            Position_x_[0] = -588;
            Position_x_[1] = -378;
            Position_x_[2] = -154;
            Position_x_[3] = 51;
            Position_x_[4] = 250;
            Position_x_[5] = 446;
            Position_x_[6] = -126;
            Position_x_[7] = 72;
            Position_x_[8] = -126;
            Position_x_[9] = 72;
            Position_x_[10] = -126;
            Position_x_[11] = 75;

            Position_y_[0] = 463;
            Position_y_[1] = 463;
            Position_y_[2] = 463;
            Position_y_[3] = 463;
            Position_y_[4] = 463;
            Position_y_[5] = 463;
            Position_y_[6] = 252;
            Position_y_[7] = 252;
            Position_y_[8] = 252;
            Position_y_[9] = 252;
            Position_y_[10] = 252;
            Position_y_[11] = 252;
        }

        // checkIdol tells whether the coordinates go to the member or guest just created (1) or to
        // the pet (2).
        if (checkIdol == 1)
        {
            Idol_obj.transform.localPosition = new Vector3(Position_x_[Idol_Index], Position_y_[Idol_Index], 0);
        }
        if (checkIdol == 2)
        {
            Pet.transform.localPosition = new Vector3(Position_x_[Idol_Index], Position_y_[Idol_Index], 0);
        }
    }
    public void SaveIdolPosition()
    {

    }

    /// <summary>
    /// Removes every character under the parent, whether member, guest or pet.
    /// </summary>
    public void DeleteCharacterBoxes()
    {
        foreach (Transform child in Idol_obj_Parent.transform)
        {
            if (child.gameObject != null)
            {
                Destroy(child.gameObject);
            }
        }

    }

    public void DeleteOnlySPIdol()
    {
        int NumberOfIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        // Index NumberOfIdols is the slot SetSpecialIdol uses for the guest. The array entry
        // itself is not cleared.
        Destroy(IdolsObjs[NumberOfIdols]);
    }
}
