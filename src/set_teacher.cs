/*
 * Places teacher characters into the training rooms of the current office and later refreshes
 * their images. Find_Parent creates two to six teachers by office tier: Office_N 0 gives Prac and
 * Reco, and each higher tier adds Vera, Act and Write in turn, then Comp at 4 and above. Each
 * Instan method loads the Teacher_AI prefab, names the copy after its room and parents it inside
 * that room, unless an active teacher of that name already exists. SetTeacherImg finds the
 * teachers by those same names and calls SetImage on each, so it needs them to exist first.
 */
using UnityEngine;

public class set_teacher : MonoBehaviour
{
    /// <summary>
    /// Room parents located by path in the Instan methods. Each is reassigned on every spawn.
    /// </summary>
    GameObject prac_parent;
    GameObject reco_parent;
    GameObject vera_parent;
    GameObject act_parent;
    GameObject write_parent;
    GameObject comp_parent;


    /// <summary>
    /// teacher_r holds the prefab asset and is read only for its local position and scale. teacher
    /// is the most recently spawned copy.
    /// </summary>
    GameObject teacher_r;
    GameObject teacher;


    /// <summary>
    /// Cached teacher objects for SetTeacherImg. They are filled from the scene by name when null,
    /// so they may also be assigned in the Inspector.
    /// </summary>
    public GameObject PracT_obj;
    public GameObject ReoT_obj;
    public GameObject VeraT_obj;
    public GameObject ActT_obj;
    public GameObject WriteT_obj;
    public GameObject CompT_obj;

    // Start is called before the first frame update
    void Start()
    {

    }

    public void Find_Parent()
    {
        // A negative Office_N matches no branch and spawns no teacher.
        if (office_controll.Office_N == 0)
        {
            Instan_Prac_teacher();
            Instan_Reco_teacher();
        }
        if (office_controll.Office_N == 1)
        {
            Instan_Prac_teacher();
            Instan_Reco_teacher();
            Instan_Vera_teacher();
        }
        if (office_controll.Office_N == 2)
        {
            Instan_Prac_teacher();
            Instan_Reco_teacher();
            Instan_Vera_teacher();
            Instan_Act_teacher();
        }
        if (office_controll.Office_N == 3)
        {
            Instan_Prac_teacher();
            Instan_Reco_teacher();
            Instan_Vera_teacher();
            Instan_Act_teacher();
            Instan_Write_teacher();
        }
        if (office_controll.Office_N >= 4)
        {
            Instan_Prac_teacher();
            Instan_Reco_teacher();
            Instan_Vera_teacher();
            Instan_Act_teacher();
            Instan_Write_teacher();
            Instan_Comp_teacher();
        }
    }

    /// <summary>
    /// Each delayed variant calls its Instan method 0.5 s later, and the name check runs at that
    /// moment. If several calls land within the delay, they still make one teacher once the first
    /// succeeds.
    /// </summary>
    public void Instan_Prac_T_Invoke()
    {
        Invoke("Instan_Prac_teacher", 0.5f);
    }
    public void Instan_Reco_T_Invoke()
    {
        Invoke("Instan_Reco_teacher", 0.5f);
    }
    public void Instan_Vera_T_Invoke()
    {
        Invoke("Instan_Vera_teacher", 0.5f);
    }
    public void Instan_Act_T_Invoke()
    {
        Invoke("Instan_Act_teacher", 0.5f);
    }
    public void Instan_Write_T_Invoke()
    {
        Invoke("Instan_Write_teacher", 0.5f);
    }
    public void Instan_Comp_T_Invoke()
    {
        Invoke("Instan_Comp_teacher", 0.5f);
    }

    public void Instan_Prac_teacher()
    {
        // GameObject.Find sees only active objects, so an inactive Prac_teacher does not stop a
        // second one being made.
        if (!GameObject.Find("Prac_teacher"))
        {
            teacher_r = (GameObject)Resources.Load("Character/Teachers/Teacher_AI");
            teacher = Instantiate(Resources.Load("Character/Teachers/Teacher_AI")) as GameObject;
            // The parent is the room's "prac_parent" child, found by the path room prefix, office,
            // room index, "(Clone)/prac_parent", e.g. "Prac_2_1(Clone)/prac_parent"; if none matches,
            // SetParent throws.
            prac_parent = GameObject.Find("Prac_" + office_controll.Office_N + "_" + office_controll.Prac_N + "(Clone)/" + "prac_parent");
            // The guard above and SetTeacherImg both search for this name, so it must match both.
            teacher.name = "Prac_teacher";
            teacher.transform.SetParent(prac_parent.transform);
            // Position and scale are copied from the prefab after SetParent, so they are local to
            // the room parent.
            teacher.transform.localPosition = teacher_r.transform.localPosition;
            teacher.transform.localScale = teacher_r.transform.localScale;
        }
    }

    public void Instan_Reco_teacher()
    {
        if (!GameObject.Find("Reco_teacher"))
        {
            teacher_r = (GameObject)Resources.Load("Character/Teachers/Teacher_AI");
            teacher = Instantiate(Resources.Load("Character/Teachers/Teacher_AI")) as GameObject;
            // Same path pattern with the Reco prefix and Reco_N, e.g. Reco_0_1(Clone)/reco_parent.
            reco_parent = GameObject.Find("Reco_" + office_controll.Office_N + "_" + office_controll.Reco_N + "(Clone)/" + "reco_parent");
            teacher.name = "Reco_teacher";
            teacher.transform.SetParent(reco_parent.transform);
            teacher.transform.localPosition = teacher_r.transform.localPosition;
            teacher.transform.localScale = teacher_r.transform.localScale;
        }
    }
    public void Instan_Vera_teacher()
    {
        if (!GameObject.Find("Vera_teacher"))
        {
            teacher_r = (GameObject)Resources.Load("Character/Teachers/Teacher_AI");
            teacher = Instantiate(Resources.Load("Character/Teachers/Teacher_AI")) as GameObject;
            vera_parent = GameObject.Find("Vera_" + office_controll.Office_N + "_" + office_controll.Vera_N + "(Clone)/" + "vera_parent");
            teacher.name = "Vera_teacher";
            teacher.transform.SetParent(vera_parent.transform);
            teacher.transform.localPosition = teacher_r.transform.localPosition;
            teacher.transform.localScale = teacher_r.transform.localScale;
        }
    }
    public void Instan_Act_teacher()
    {
        if (!GameObject.Find("Act_teacher"))
        {
            teacher_r = (GameObject)Resources.Load("Character/Teachers/Teacher_AI");
            teacher = Instantiate(Resources.Load("Character/Teachers/Teacher_AI")) as GameObject;
            // From here on the room prefixes are lowercase (act_, write_, comp_), each with its
            // own index: Act_N, Write_N and Comp_N.
            act_parent = GameObject.Find("act_" + office_controll.Office_N + "_" + office_controll.Act_N + "(Clone)/" + "act_parent");
            teacher.name = "Act_teacher";
            teacher.transform.SetParent(act_parent.transform);
            teacher.transform.localPosition = teacher_r.transform.localPosition;
            teacher.transform.localScale = teacher_r.transform.localScale;
        }
    }
    public void Instan_Write_teacher()
    {
        if (!GameObject.Find("Write_teacher"))
        {
            teacher_r = (GameObject)Resources.Load("Character/Teachers/Teacher_AI");
            teacher = Instantiate(Resources.Load("Character/Teachers/Teacher_AI")) as GameObject;
            write_parent = GameObject.Find("write_" + office_controll.Office_N + "_" + office_controll.Write_N + "(Clone)/" + "write_parent");
            teacher.name = "Write_teacher";
            teacher.transform.SetParent(write_parent.transform);
            teacher.transform.localPosition = teacher_r.transform.localPosition;
            teacher.transform.localScale = teacher_r.transform.localScale;
        }
    }
    public void Instan_Comp_teacher()
    {
        if (!GameObject.Find("Comp_teacher"))
        {
            teacher_r = (GameObject)Resources.Load("Character/Teachers/Teacher_AI");
            teacher = Instantiate(Resources.Load("Character/Teachers/Teacher_AI")) as GameObject;
            comp_parent = GameObject.Find("comp_" + office_controll.Office_N + "_" + office_controll.Comp_N + "(Clone)/" + "comp_parent");
            teacher.name = "Comp_teacher";
            teacher.transform.SetParent(comp_parent.transform);
            teacher.transform.localPosition = teacher_r.transform.localPosition;
            teacher.transform.localScale = teacher_r.transform.localScale;
        }
    }

    public void SetTeacherImg()
    {
        // Does nothing while the office object is inactive in the hierarchy.
        if (Main_controll.OFFICE_OBj.activeInHierarchy)
        {
            if (office_controll.Office_N == 0)
            {
                // Unity's null check also treats a destroyed teacher as null, so a replaced
                // teacher is found again by name. If no active teacher has that name, GetComponent
                // on null throws.
                if (PracT_obj == null) { PracT_obj = GameObject.Find("Prac_teacher"); }
                if (ReoT_obj == null) { ReoT_obj = GameObject.Find("Reco_teacher"); }
                PracT_obj.GetComponent<TeacherImage>().SetImage();
                ReoT_obj.GetComponent<TeacherImage>().SetImage();
            }
            if (office_controll.Office_N == 1)
            {
                if (PracT_obj == null) { PracT_obj = GameObject.Find("Prac_teacher"); }
                if (ReoT_obj == null) { ReoT_obj = GameObject.Find("Reco_teacher"); }
                if (VeraT_obj == null) { VeraT_obj = GameObject.Find("Vera_teacher"); }
                PracT_obj.GetComponent<TeacherImage>().SetImage();
                ReoT_obj.GetComponent<TeacherImage>().SetImage();
                VeraT_obj.GetComponent<TeacherImage>().SetImage();
            }

            if (office_controll.Office_N == 2)
            {
                if (PracT_obj == null) { PracT_obj = GameObject.Find("Prac_teacher"); }
                if (ReoT_obj == null) { ReoT_obj = GameObject.Find("Reco_teacher"); }
                if (VeraT_obj == null) { VeraT_obj = GameObject.Find("Vera_teacher"); }
                if (ActT_obj == null) { ActT_obj = GameObject.Find("Act_teacher"); }
                PracT_obj.GetComponent<TeacherImage>().SetImage();
                ReoT_obj.GetComponent<TeacherImage>().SetImage();
                VeraT_obj.GetComponent<TeacherImage>().SetImage();
                ActT_obj.GetComponent<TeacherImage>().SetImage();
            }
            if (office_controll.Office_N == 3)
            {
                if (PracT_obj == null) { PracT_obj = GameObject.Find("Prac_teacher"); }
                if (ReoT_obj == null) { ReoT_obj = GameObject.Find("Reco_teacher"); }
                if (VeraT_obj == null) { VeraT_obj = GameObject.Find("Vera_teacher"); }
                if (ActT_obj == null) { ActT_obj = GameObject.Find("Act_teacher"); }
                if (WriteT_obj == null) { WriteT_obj = GameObject.Find("Write_teacher"); }
                PracT_obj.GetComponent<TeacherImage>().SetImage();
                ReoT_obj.GetComponent<TeacherImage>().SetImage();
                VeraT_obj.GetComponent<TeacherImage>().SetImage();
                ActT_obj.GetComponent<TeacherImage>().SetImage();
                WriteT_obj.GetComponent<TeacherImage>().SetImage();
            }
            // Office_N 4 and above refreshes all six teachers, matching the top tier of
            // Find_Parent.
            if (office_controll.Office_N >= 4)
            {
                if (PracT_obj == null) { PracT_obj = GameObject.Find("Prac_teacher"); }
                if (ReoT_obj == null) { ReoT_obj = GameObject.Find("Reco_teacher"); }
                if (VeraT_obj == null) { VeraT_obj = GameObject.Find("Vera_teacher"); }
                if (ActT_obj == null) { ActT_obj = GameObject.Find("Act_teacher"); }
                if (WriteT_obj == null) { WriteT_obj = GameObject.Find("Write_teacher"); }
                if (CompT_obj == null) { CompT_obj = GameObject.Find("Comp_teacher"); }
                PracT_obj.GetComponent<TeacherImage>().SetImage();
                ReoT_obj.GetComponent<TeacherImage>().SetImage();
                VeraT_obj.GetComponent<TeacherImage>().SetImage();
                ActT_obj.GetComponent<TeacherImage>().SetImage();
                WriteT_obj.GetComponent<TeacherImage>().SetImage();
                CompT_obj.GetComponent<TeacherImage>().SetImage();
            }
        }
    }
}
