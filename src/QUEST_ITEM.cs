/*
 * Builds an item-book screen of sixteen 25-slot grids, hair and clothes split by W/M and COOL,
 * CUTE, PRETTY and SEXY, and marks the slots the player owns using values saved in PlayerPrefs.
 * SETITEMBOOK is the entry point: it loads the owned counts and grid coordinates, takes an ID for
 * each slot from that slot's sprite name, darkens every slot, then relights the slots whose ID
 * matches a saved owned item. For each relit slot whose per-slot status key is still 0, a QUESTGEM
 * prefab is spawned over that slot. The slot index and category reach InstantButton through two
 * shared fields rather than through parameters. The CheckNotice methods clear the saved quest flag
 * and hide the request notice once all five notice objects are inactive.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class QUEST_ITEM : MonoBehaviour
{
    /// <summary>
    /// Slot images for one grid, assigned in the Inspector. Every method here indexes slots 0 to
    /// 24, so each of the sixteen arrays needs at least 25 entries, each with a sprite assigned;
    /// otherwise SETID_List or SetBLACK throws.
    /// </summary>
    public Image[] W_HAIR_COOL;
    public Image[] W_HAIR_CUTE;
    public Image[] W_HAIR_PRETTY;
    public Image[] W_HAIR_SEXY;
    public Image[] M_HAIR_COOL;
    public Image[] M_HAIR_CUTE;
    public Image[] M_HAIR_PRETTY;
    public Image[] M_HAIR_SEXY;
    public Image[] W_CLO_COOL;
    public Image[] W_CLO_CUTE;
    public Image[] W_CLO_PRETTY;
    public Image[] W_CLO_SEXY;
    public Image[] M_CLO_COOL;
    public Image[] M_CLO_CUTE;
    public Image[] M_CLO_PRETTY;
    public Image[] M_CLO_SEXY;

    /// <summary>
    /// Per-slot IDs, parallel to the Image array of the same name: entry j is the ID of slot j.
    /// SETID_List rebuilds them, and SetWHITE_HAIR and SetWHITE_CLO search them.
    /// </summary>
    public List<string> W_HAIR_COOL_ID;
    public List<string> W_HAIR_CUTE_ID;
    public List<string> W_HAIR_PRETTY_ID;
    public List<string> W_HAIR_SEXY_ID;
    public List<string> M_HAIR_COOL_ID;
    public List<string> M_HAIR_CUTE_ID;
    public List<string> M_HAIR_PRETTY_ID;
    public List<string> M_HAIR_SEXY_ID;
    public List<string> W_CLO_COOL_ID;
    public List<string> W_CLO_CUTE_ID;
    public List<string> W_CLO_PRETTY_ID;
    public List<string> W_CLO_SEXY_ID;
    public List<string> M_CLO_COOL_ID;
    public List<string> M_CLO_CUTE_ID;
    public List<string> M_CLO_PRETTY_ID;
    public List<string> M_CLO_SEXY_ID;

    /// <summary>
    /// Notice objects whose active state CheckRQNotice reads. Only when all five are inactive in
    /// the hierarchy is the quest notice cleared.
    /// </summary>
    public GameObject Notice_Trainee;
    public GameObject Notice_WH;
    public GameObject Notice_MH;
    public GameObject Notice_WC;
    public GameObject Notice_MC;

    /// <summary>
    /// Number of owned hair and clothing entries, read from PlayerPrefs by SETITEMBOOK. A missing
    /// key reads as 0, and then no slot is relit.
    /// </summary>
    int NumOfHair;
    int NumOfClo;

    /// <summary>
    /// Hand-off state for InstantButton: the slot index (0 to 24) and the category string of the
    /// gem to spawn. Each caller sets both just before the call, and InstantButton reads no other
    /// input about the slot.
    /// </summary>
    int QUESTGEM_place_N;
    string QUESTGEM_item_st;

    /// <summary>
    /// Parent objects for spawned gems, one per grid. InstantButton picks one by matching
    /// QUESTGEM_item_st against the grid's name.
    /// </summary>
    public GameObject W_HAIR_COOL_P;
    public GameObject W_HAIR_CUTE_P;
    public GameObject W_HAIR_PRETTY_P;
    public GameObject W_HAIR_SEXY_P;
    public GameObject M_HAIR_COOL_P;
    public GameObject M_HAIR_CUTE_P;
    public GameObject M_HAIR_PRETTY_P;
    public GameObject M_HAIR_SEXY_P;
    public GameObject W_CLO_COOL_P;
    public GameObject W_CLO_CUTE_P;
    public GameObject W_CLO_PRETTY_P;
    public GameObject W_CLO_SEXY_P;
    public GameObject M_CLO_COOL_P;
    public GameObject M_CLO_CUTE_P;
    public GameObject M_CLO_PRETTY_P;
    public GameObject M_CLO_SEXY_P;

    public GameObject[] HAIR_P;
    /// <summary>
    /// Local X of the five grid columns and local Y of the five grid rows, left to right and top to
    /// bottom. Filled by SETITEMBOOK, so InstantButton places gems correctly only after SETITEMBOOK
    /// has run.
    /// </summary>
    float[] PositionX = new float[5];
    float[] PositionY = new float[5];

    /// <summary>
    /// Separators that end a slot ID inside a sprite name: hair sprites use the first, clothes
    /// sprites the second. They are arrays because that is what the string.Split overload used in
    /// SETID_List takes.
    /// </summary>
    string[] SP_HAIR = { "_b" };
    string[] SP_CLO = { "_a" };

    /// <summary>
    /// Entry point for the item book. The order matters: the ID lists must exist before the
    /// SetWHITE methods compare against them, and SetBLACK must run before them, or it would darken
    /// the slots they just relit.
    /// </summary>
    public void SETITEMBOOK ()
    {
        // PlayerPrefs.GetInt returns 0 when the key is absent, so a fresh save shows every slot
        // darkened and spawns no gems.
        NumOfHair = PlayerPrefs.GetInt("NumOfHair");
        NumOfClo = PlayerPrefs.GetInt("NumOfClo");

        // Slot n sits at column n % 5 and row n / 5, so these five X and five Y values cover all
        // 25 slots.
        PositionX[0] = -520f;
        PositionX[1] = -261.8f;
        PositionX[2] = -3.3f;
        PositionX[3] = 255.5f;
        PositionX[4] = 514.0f;

        PositionY[0] = 387f;
        PositionY[1] = 152.2f;
        PositionY[2] = -83.0f;
        PositionY[3] = -318.0f;
        PositionY[4] = -553.0f;

        //ITEM에 ID 리스트 넣기
        SETID_List();

        //------------------아이템 북 초기화------------------------
        SetBLACK();
        SetWHITE_HAIR();
        SetWHITE_CLO();
    }

    //ID 리스트에 id 넣기
    public void SETID_List ()
    {
        // The lists are recreated rather than appended to, so calling SETITEMBOOK again does not
        // double them; with duplicates the index j would stop lining up with the Image arrays.
        W_HAIR_COOL_ID = new List<string>();
        W_HAIR_CUTE_ID = new List<string>();
        W_HAIR_PRETTY_ID = new List<string>();
        W_HAIR_SEXY_ID = new List<string>();

        M_HAIR_COOL_ID = new List<string>();
        M_HAIR_CUTE_ID = new List<string>();
        M_HAIR_PRETTY_ID = new List<string>();
        M_HAIR_SEXY_ID = new List<string>();

        W_CLO_COOL_ID = new List<string>();
        W_CLO_CUTE_ID = new List<string>();
        W_CLO_PRETTY_ID = new List<string>();
        W_CLO_SEXY_ID = new List<string>();

        M_CLO_COOL_ID = new List<string>();
        M_CLO_CUTE_ID = new List<string>();
        M_CLO_PRETTY_ID = new List<string>();
        M_CLO_SEXY_ID = new List<string>();

        //헤어
        for (int i=0; i<25; i++)
        {
            // The ID is the text before the first "_b" in the sprite name. For example, a sprite
            // named "h12_b" gives "h12". Because empty pieces are removed, a name that starts with
            // the separator gives the text after it instead, and a name that is exactly "_b"
            // leaves no piece, so str[0] throws.
            string[] str = (W_HAIR_COOL[i].sprite.name).Split(SP_HAIR, System.StringSplitOptions.RemoveEmptyEntries);
            W_HAIR_COOL_ID.Add(str[0]);
        }
        for (int i = 0; i < 25; i++)
        {
            string[] str = (W_HAIR_CUTE[i].sprite.name).Split(SP_HAIR, System.StringSplitOptions.RemoveEmptyEntries);
            W_HAIR_CUTE_ID.Add(str[0]);
        }
        for (int i = 0; i < 25; i++)
        {
            string[] str = (W_HAIR_PRETTY[i].sprite.name).Split(SP_HAIR, System.StringSplitOptions.RemoveEmptyEntries);
            W_HAIR_PRETTY_ID.Add(str[0]);
        }
        for (int i = 0; i < 25; i++)
        {
            string[] str = (W_HAIR_SEXY[i].sprite.name).Split(SP_HAIR, System.StringSplitOptions.RemoveEmptyEntries);
            W_HAIR_SEXY_ID.Add(str[0]);
        }
        for (int i = 0; i < 25; i++)
        {
            string[] str = (M_HAIR_COOL[i].sprite.name).Split(SP_HAIR, System.StringSplitOptions.RemoveEmptyEntries);
            M_HAIR_COOL_ID.Add(str[0]);
        }
        for (int i = 0; i < 25; i++)
        {
            string[] str = (M_HAIR_CUTE[i].sprite.name).Split(SP_HAIR, System.StringSplitOptions.RemoveEmptyEntries);
            M_HAIR_CUTE_ID.Add(str[0]);
        }
        for (int i = 0; i < 25; i++)
        {
            string[] str = (M_HAIR_PRETTY[i].sprite.name).Split(SP_HAIR, System.StringSplitOptions.RemoveEmptyEntries);
            M_HAIR_PRETTY_ID.Add(str[0]);
        }
        for (int i = 0; i < 25; i++)
        {
            string[] str = (M_HAIR_SEXY[i].sprite.name).Split(SP_HAIR, System.StringSplitOptions.RemoveEmptyEntries);
            M_HAIR_SEXY_ID.Add(str[0]);
        }

        //옷
        for (int i = 0; i < 25; i++)
        {
            // Clothes use "_a" as the separator, so a sprite named "c07_a" yields the ID "c07".
            string[] str = (W_CLO_COOL[i].sprite.name).Split(SP_CLO, System.StringSplitOptions.RemoveEmptyEntries);
            W_CLO_COOL_ID.Add(str[0]);
        }
        for (int i = 0; i < 25; i++)
        {
            string[] str = (W_CLO_CUTE[i].sprite.name).Split(SP_CLO, System.StringSplitOptions.RemoveEmptyEntries);
            W_CLO_CUTE_ID.Add(str[0]);
        }
        for (int i = 0; i < 25; i++)
        {
            string[] str = (W_CLO_PRETTY[i].sprite.name).Split(SP_CLO, System.StringSplitOptions.RemoveEmptyEntries);
            W_CLO_PRETTY_ID.Add(str[0]);
        }
        for (int i = 0; i < 25; i++)
        {
            string[] str = (W_CLO_SEXY[i].sprite.name).Split(SP_CLO, System.StringSplitOptions.RemoveEmptyEntries);
            W_CLO_SEXY_ID.Add(str[0]);
        }
        for (int i = 0; i < 25; i++)
        {
            string[] str = (M_CLO_COOL[i].sprite.name).Split(SP_CLO, System.StringSplitOptions.RemoveEmptyEntries);
            M_CLO_COOL_ID.Add(str[0]);
        }
        for (int i = 0; i < 25; i++)
        {
            string[] str = (M_CLO_CUTE[i].sprite.name).Split(SP_CLO, System.StringSplitOptions.RemoveEmptyEntries);
            M_CLO_CUTE_ID.Add(str[0]);
        }
        for (int i = 0; i < 25; i++)
        {
            string[] str = (M_CLO_PRETTY[i].sprite.name).Split(SP_CLO, System.StringSplitOptions.RemoveEmptyEntries);
            M_CLO_PRETTY_ID.Add(str[0]);
        }
        for (int i = 0; i < 25; i++)
        {
            string[] str = (M_CLO_SEXY[i].sprite.name).Split(SP_CLO, System.StringSplitOptions.RemoveEmptyEntries);
            M_CLO_SEXY_ID.Add(str[0]);
        }

    }

    //그림자 씌우기
    public void SetBLACK()
    {
        // Every slot in all sixteen grids gets an opaque dark grey tint. A UI Image multiplies its
        // sprite by this color, so the artwork shows as a dark silhouette until SetWHITE_HAIR or
        // SetWHITE_CLO resets it to white.
        for (int i=0; i<25; i++)
        {
            W_HAIR_COOL[i].color = new Color32(43, 43, 43, 255);
            W_HAIR_CUTE[i].color = new Color32(43, 43, 43, 255);
            W_HAIR_PRETTY[i].color = new Color32(43, 43, 43, 255);
            W_HAIR_SEXY[i].color = new Color32(43, 43, 43, 255);

            M_HAIR_COOL[i].color = new Color32(43, 43, 43, 255);
            M_HAIR_CUTE[i].color = new Color32(43, 43, 43, 255);
            M_HAIR_PRETTY[i].color = new Color32(43, 43, 43, 255);
            M_HAIR_SEXY[i].color = new Color32(43, 43, 43, 255);

            W_CLO_COOL[i].color = new Color32(43, 43, 43, 255);
            W_CLO_CUTE[i].color = new Color32(43, 43, 43, 255);
            W_CLO_PRETTY[i].color = new Color32(43, 43, 43, 255);
            W_CLO_SEXY[i].color = new Color32(43, 43, 43, 255);

            M_CLO_COOL[i].color = new Color32(43, 43, 43, 255);
            M_CLO_CUTE[i].color = new Color32(43, 43, 43, 255);
            M_CLO_PRETTY[i].color = new Color32(43, 43, 43, 255);
            M_CLO_SEXY[i].color = new Color32(43, 43, 43, 255);

        }
    }
    /// <summary>
    /// For each owned hair entry i, the stored serial number leads to the hair ID, and that ID is
    /// compared with every slot of all eight hair grids. A slot is relit on each match, so an ID
    /// listed in more than one grid or slot lights all of them.
    /// </summary>
    public void SetWHITE_HAIR()
    {
        for (int i=0; i<NumOfHair; i++)
        {
            // Two-step lookup: "MyHair_" + i holds a serial number, and that serial picks the key
            // holding the ID. For example, if MyHair_0 is 3, the ID is read from
            // "Hair_N_3_HairID". A missing ID key reads as an empty string.
            int SERIAL_N = PlayerPrefs.GetInt("MyHair_" + i);
            string STR_HAIR = PlayerPrefs.GetString("Hair_N_"+SERIAL_N+"_HairID");

            //----------------W_헤어_COOL---------------
            for (int j=0; j<25; j++)
            {
                if(W_HAIR_COOL_ID[j] == STR_HAIR)
                {
                    // Color.white is the neutral multiplier, so the sprite shows in its own colors
                    // and marks the slot as owned.
                    W_HAIR_COOL[j].color = Color.white;

                    //check get status
                    int sta = PlayerPrefs.GetInt("W_HAIR_COOL"+j, 0);
                    if (sta == 0)
                    {
                        // Both shared fields must be set before InstantButton runs, because it
                        // reads them to choose the parent, the name and the position of the gem.
                        QUESTGEM_place_N = j;
                        QUESTGEM_item_st = "W_HAIR_COOL";

                        InstantButton();
                    }
                }
            }

            //----------------W_헤어_CUTE---------------
            for (int j = 0; j < 25; j++)
            {
                if (W_HAIR_CUTE_ID[j] == STR_HAIR)
                {
                    W_HAIR_CUTE[j].color = Color.white;

                    //check get status
                    int sta = PlayerPrefs.GetInt("W_HAIR_CUTE" + j, 0);
                    if (sta == 0)
                    {
                        QUESTGEM_place_N = j;
                        QUESTGEM_item_st = "W_HAIR_CUTE";

                        InstantButton();
                    }
                }
            }
            //----------------W_헤어_PRETTY---------------
            for (int j = 0; j < 25; j++)
            {
                if (W_HAIR_PRETTY_ID[j] == STR_HAIR)
                {
                    W_HAIR_PRETTY[j].color = Color.white;

                    //check get status
                    int sta = PlayerPrefs.GetInt("W_HAIR_PRETTY" + j, 0);
                    if (sta == 0)
                    {
                        QUESTGEM_place_N = j;
                        QUESTGEM_item_st = "W_HAIR_PRETTY";

                        InstantButton();
                    }
                }
            }
            //----------------W_헤어_SEXY---------------
            for (int j = 0; j < 25; j++)
            {
                if (W_HAIR_SEXY_ID[j] == STR_HAIR)
                {
                    W_HAIR_SEXY[j].color = Color.white;

                    //check get status
                    int sta = PlayerPrefs.GetInt("W_HAIR_SEXY" + j, 0);
                    if (sta == 0)
                    {
                        QUESTGEM_place_N = j;
                        QUESTGEM_item_st = "W_HAIR_SEXY";

                        InstantButton();
                    }
                }
            }
            //----------------M_헤어_COOL---------------
            for (int j = 0; j < 25; j++)
            {
                if (M_HAIR_COOL_ID[j] == STR_HAIR)
                {
                    M_HAIR_COOL[j].color = Color.white;

                    //check get status
                    int sta = PlayerPrefs.GetInt("M_HAIR_COOL" + j, 0);
                    if (sta == 0)
                    {
                        QUESTGEM_place_N = j;
                        QUESTGEM_item_st = "M_HAIR_COOL";

                        InstantButton();
                    }
                }
            }
            //----------------M_헤어_CUTE---------------
            for (int j = 0; j < 25; j++)
            {
                if (M_HAIR_CUTE_ID[j] == STR_HAIR)
                {
                    M_HAIR_CUTE[j].color = Color.white;

                    //check get status
                    int sta = PlayerPrefs.GetInt("M_HAIR_CUTE" + j, 0);
                    if (sta == 0)
                    {
                        QUESTGEM_place_N = j;
                        QUESTGEM_item_st = "M_HAIR_CUTE";

                        InstantButton();
                    }
                }
            }
            //----------------M_헤어_PRETTY---------------
            for (int j = 0; j < 25; j++)
            {
                if (M_HAIR_PRETTY_ID[j] == STR_HAIR)
                {
                    M_HAIR_PRETTY[j].color = Color.white;

                    //check get status
                    int sta = PlayerPrefs.GetInt("M_HAIR_PRETTY" + j, 0);
                    if (sta == 0)
                    {
                        QUESTGEM_place_N = j;
                        QUESTGEM_item_st = "M_HAIR_PRETTY";

                        InstantButton();
                    }
                }
            }
            //----------------M_헤어_SEXY---------------
            for (int j = 0; j < 25; j++)
            {
                if (M_HAIR_SEXY_ID[j] == STR_HAIR)
                {
                    M_HAIR_SEXY[j].color = Color.white;

                    //check get status
                    int sta = PlayerPrefs.GetInt("M_HAIR_SEXY" + j, 0);
                    if (sta == 0)
                    {
                        QUESTGEM_place_N = j;
                        QUESTGEM_item_st = "M_HAIR_SEXY";

                        InstantButton();
                    }
                }
            }

        }
    }

    /// <summary>
    /// Same procedure as SetWHITE_HAIR for clothes: "MyClo_" + i gives a serial, "Clo_N_" + serial
    /// + "_CloID" gives the ID, and each matching slot in the eight clothing grids is relit, with a
    /// gem spawned where its status key is 0.
    /// </summary>
    public void SetWHITE_CLO()
    {
        for (int i = 0; i < NumOfClo; i++)
        {
            int SERIAL_N = PlayerPrefs.GetInt("MyClo_" + i);
            // For example, if MyClo_2 holds 5, the clothing ID is read from "Clo_N_5_CloID".
            string str_clo = PlayerPrefs.GetString("Clo_N_" + SERIAL_N + "_CloID");

            //----------------W_의상_COOL---------------
            for (int j = 0; j < 25; j++)
            {
                if (W_CLO_COOL_ID[j] == str_clo)
                {
                    W_CLO_COOL[j].color = Color.white;

                    //check get status
                    int sta = PlayerPrefs.GetInt("W_CLO_COOL" + j, 0);
                    if (sta == 0)
                    {
                        QUESTGEM_place_N = j;
                        QUESTGEM_item_st = "W_CLO_COOL";

                        InstantButton();
                    }
                }
            }
            //----------------W_의상_CUTE---------------
            for (int j = 0; j < 25; j++)
            {
                if (W_CLO_CUTE_ID[j] == str_clo)
                {
                    W_CLO_CUTE[j].color = Color.white;

                    //check get status
                    int sta = PlayerPrefs.GetInt("W_CLO_CUTE" + j, 0);
                    if (sta == 0)
                    {
                        QUESTGEM_place_N = j;
                        QUESTGEM_item_st = "W_CLO_CUTE";

                        InstantButton();
                    }
                }
            }
            //----------------W_의상_PRETTY---------------
            for (int j = 0; j < 25; j++)
            {
                if (W_CLO_PRETTY_ID[j] == str_clo)
                {
                    W_CLO_PRETTY[j].color = Color.white;

                    //check get status
                    int sta = PlayerPrefs.GetInt("W_CLO_PRETTY" + j, 0);
                    if (sta == 0)
                    {
                        QUESTGEM_place_N = j;
                        QUESTGEM_item_st = "W_CLO_PRETTY";

                        InstantButton();
                    }
                }
            }
            //----------------W_의상_SEXY---------------
            for (int j = 0; j < 25; j++)
            {
                if (W_CLO_SEXY_ID[j] == str_clo)
                {
                    W_CLO_SEXY[j].color = Color.white;

                    //check get status
                    int sta = PlayerPrefs.GetInt("W_CLO_SEXY" + j, 0);
                    if (sta == 0)
                    {
                        QUESTGEM_place_N = j;
                        QUESTGEM_item_st = "W_CLO_SEXY";

                        InstantButton();
                    }
                }
            }
            //----------------M_의상_COOL---------------
            for (int j = 0; j < 25; j++)
            {
                if (M_CLO_COOL_ID[j] == str_clo)
                {
                    M_CLO_COOL[j].color = Color.white;

                    //check get status
                    int sta = PlayerPrefs.GetInt("M_CLO_COOL" + j, 0);
                    if (sta == 0)
                    {
                        QUESTGEM_place_N = j;
                        QUESTGEM_item_st = "M_CLO_COOL";

                        InstantButton();
                    }
                }
            }
            //----------------M_의상_CUTE---------------
            for (int j = 0; j < 25; j++)
            {
                if (M_CLO_CUTE_ID[j] == str_clo)
                {
                    M_CLO_CUTE[j].color = Color.white;

                    //check get status
                    int sta = PlayerPrefs.GetInt("M_CLO_CUTE" + j, 0);
                    if (sta == 0)
                    {
                        QUESTGEM_place_N = j;
                        QUESTGEM_item_st = "M_CLO_CUTE";

                        InstantButton();
                    }
                }
            }
            //----------------M_의상_PRETTY---------------
            for (int j = 0; j < 25; j++)
            {
                if (M_CLO_PRETTY_ID[j] == str_clo)
                {
                    M_CLO_PRETTY[j].color = Color.white;

                    //check get status
                    int sta = PlayerPrefs.GetInt("M_CLO_PRETTY" + j, 0);
                    if (sta == 0)
                    {
                        QUESTGEM_place_N = j;
                        QUESTGEM_item_st = "M_CLO_PRETTY";

                        InstantButton();
                    }
                }
            }
            //----------------M_의상_SEXY---------------
            for (int j = 0; j < 25; j++)
            {
                if (M_CLO_SEXY_ID[j] == str_clo)
                {
                    M_CLO_SEXY[j].color = Color.white;

                    //check get status
                    int sta = PlayerPrefs.GetInt("M_CLO_SEXY" + j, 0);
                    if (sta == 0)
                    {
                        QUESTGEM_place_N = j;
                        QUESTGEM_item_st = "M_CLO_SEXY";

                        InstantButton();
                    }
                }
            }

        }
    }

    public void InstantButton()
    {
        // The prefab is loaded once only to read its scale below, and loaded again as the source
        // that is instantiated.
        GameObject origin = Resources.Load("Prefab/QUEST/QUESTGEM") as GameObject;
        GameObject gem_btn = Instantiate(Resources.Load("Prefab/QUEST/QUESTGEM")) as GameObject;

        //여는 위치 정하기
        if (QUESTGEM_item_st == "W_HAIR_COOL")
        {
            gem_btn.transform.SetParent(W_HAIR_COOL_P.transform);
        }
        if (QUESTGEM_item_st == "W_HAIR_CUTE")
        {
            gem_btn.transform.SetParent(W_HAIR_CUTE_P.transform);
        }
        if (QUESTGEM_item_st == "W_HAIR_PRETTY")
        {
            gem_btn.transform.SetParent(W_HAIR_PRETTY_P.transform);
        }
        if (QUESTGEM_item_st == "W_HAIR_SEXY")
        {
            gem_btn.transform.SetParent(W_HAIR_SEXY_P.transform);
        }

        if (QUESTGEM_item_st == "M_HAIR_COOL")
        {
            gem_btn.transform.SetParent(M_HAIR_COOL_P.transform);
        }
        if (QUESTGEM_item_st == "M_HAIR_CUTE")
        {
            gem_btn.transform.SetParent(M_HAIR_CUTE_P.transform);
        }
        if (QUESTGEM_item_st == "M_HAIR_PRETTY")
        {
            gem_btn.transform.SetParent(M_HAIR_PRETTY_P.transform);
        }
        if (QUESTGEM_item_st == "M_HAIR_SEXY")
        {
            gem_btn.transform.SetParent(M_HAIR_SEXY_P.transform);
        }


        if (QUESTGEM_item_st == "W_CLO_COOL")
        {
            gem_btn.transform.SetParent(W_CLO_COOL_P.transform);
        }
        if (QUESTGEM_item_st == "W_CLO_CUTE")
        {
            gem_btn.transform.SetParent(W_CLO_CUTE_P.transform);
        }

        if (QUESTGEM_item_st == "W_CLO_PRETTY")
        {
            gem_btn.transform.SetParent(W_CLO_PRETTY_P.transform);
        }
        if (QUESTGEM_item_st == "W_CLO_SEXY")
        {
            gem_btn.transform.SetParent(W_CLO_SEXY_P.transform);
        }

        if (QUESTGEM_item_st == "M_CLO_COOL")
        {
            gem_btn.transform.SetParent(M_CLO_COOL_P.transform);
        }
        if (QUESTGEM_item_st == "M_CLO_CUTE")
        {
            gem_btn.transform.SetParent(M_CLO_CUTE_P.transform);
        }
        if (QUESTGEM_item_st == "M_CLO_PRETTY")
        {
            gem_btn.transform.SetParent(M_CLO_PRETTY_P.transform);
        }
        if (QUESTGEM_item_st == "M_CLO_SEXY")
        {
            gem_btn.transform.SetParent(M_CLO_SEXY_P.transform);
        }


        // SetParent with a single argument keeps the world transform, which changes the local
        // scale under a scaled parent. Copying the prefab's own local scale restores its intended
        // size.
        gem_btn.transform.localScale = origin.transform.localScale;

        // The name records category and slot, for example "QUESTGEM/M_CLO_CUTE/12" for slot 12 of
        // M_CLO_CUTE, so other code can tell from the name which slot a gem belongs to.
        gem_btn.name = "QUESTGEM/" + QUESTGEM_item_st + "/" + QUESTGEM_place_N;
        // Slot index to grid cell: column = n % 5, row = n / 5. For example, slot 7 gives column 2
        // and row 1, position (-3.3, 152.2); slot 24 gives (514.0, -553.0). An index outside 0 to
        // 24 matches no branch, and the gem keeps the position it got when it was parented.
        if (QUESTGEM_place_N == 0)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[0], PositionY[0], 0);
        }
        if (QUESTGEM_place_N == 1)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[1], PositionY[0], 0);
        }
        if (QUESTGEM_place_N == 2)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[2], PositionY[0], 0);
        }
        if (QUESTGEM_place_N == 3)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[3], PositionY[0], 0);
        }
        if (QUESTGEM_place_N == 4)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[4], PositionY[0], 0);
        }
        if (QUESTGEM_place_N == 5)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[0], PositionY[1], 0);
        }
        if (QUESTGEM_place_N == 6)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[1], PositionY[1], 0);
        }
        if (QUESTGEM_place_N == 7)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[2], PositionY[1], 0);
        }
        if (QUESTGEM_place_N == 8)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[3], PositionY[1], 0);
        }
        if (QUESTGEM_place_N == 9)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[4], PositionY[1], 0);
        }
        if (QUESTGEM_place_N == 10)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[0], PositionY[2], 0);
        }
        if (QUESTGEM_place_N == 11)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[1], PositionY[2], 0);
        }
        if (QUESTGEM_place_N == 12)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[2], PositionY[2], 0);
        }
        if (QUESTGEM_place_N == 13)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[3], PositionY[2], 0);
        }
        if (QUESTGEM_place_N == 14)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[4], PositionY[2], 0);
        }
        if (QUESTGEM_place_N == 15)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[0], PositionY[3], 0);
        }
        if (QUESTGEM_place_N == 16)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[1], PositionY[3], 0);
        }
        if (QUESTGEM_place_N == 17)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[2], PositionY[3], 0);
        }
        if (QUESTGEM_place_N == 18)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[3], PositionY[3], 0);
        }
        if (QUESTGEM_place_N == 19)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[4], PositionY[3], 0);
        }
        if (QUESTGEM_place_N == 20)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[0], PositionY[4], 0);
        }
        if (QUESTGEM_place_N == 21)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[1], PositionY[4], 0);
        }
        if (QUESTGEM_place_N == 22)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[2], PositionY[4], 0);
        }
        if (QUESTGEM_place_N == 23)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[3], PositionY[4], 0);
        }
        if (QUESTGEM_place_N == 24)
        {
            gem_btn.transform.localPosition = new Vector3(PositionX[4], PositionY[4], 0);
        }

    }

    //Notice 케어
    public void CheckNotice_WH ()
    {
        CheckRQNotice();
    }

    public void CheckNotice_MH()
    {
        CheckRQNotice();
    }
    public void CheckNotice_WC()
    {
        CheckRQNotice();
    }

    public void CheckNotice_MC()
    {
        CheckRQNotice();
    }

    public void CheckRQNotice()
    {
        // activeInHierarchy is also false when a parent is inactive, so a notice counts as cleared
        // if either it or an ancestor is disabled.
        if (Notice_Trainee.activeInHierarchy == false && Notice_WH.activeInHierarchy == false && Notice_MH.activeInHierarchy == false
                && Notice_WC.activeInHierarchy == false && Notice_MC.activeInHierarchy == false)
        {
            // The saved flag is set to 0 before the request notice is hidden and the main panel is
            // told to refresh. This needs a QUEST_Trainee component on this same GameObject and a
            // GameObject named "Main_panel" with a Main_controll component, or these lines throw.
            PlayerPrefs.SetInt("Quest_Rq", 0);
            GetComponent<QUEST_Trainee>().Rq_Notice.SetActive(false);
            GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
        }
    }


}
