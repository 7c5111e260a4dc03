/*
 * Each idol figure takes its look from the names in its hierarchy, then animates it. Start splits
 * this object's name and its parent's name on underscores and uses them to pick a fixed pair of
 * numbers for hair and clothing. Each number becomes a PlayerPrefs key, and the stored string
 * names the sprite set. Start then sets the static leg sprites and starts two independent loops
 * that reschedule themselves every 0.5 seconds: one for hair, and one for clothing plus Animator
 * states.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class FANCY_InappIdol : MonoBehaviour
{
    /// <summary>
    /// Sprite-name prefix read from PlayerPrefs in Start; every hair path is built from it, so it
    /// must be set before MakeAnim_0 runs.
    /// </summary>
    private string hair_ID;

    private string clo_ID;

    /// <summary>
    /// Pieces of this GameObject's name split on '_': index 0 selects the G or B table, and index 1
    /// selects the row "0" to "4".
    /// </summary>
    private string[] Name;

    /// <summary>
    /// Stays 0 when no parent, table or row matches, so the lookup then reads the key
    /// Hair_N_0_HairID (Clo_N_0_CloID for clothing).
    /// </summary>
    private int hair_num;

    private int clo_num;

    /// <summary>
    /// Pieces of the parent's name split on '_'; only index 0 is read, and it must be Red, Black,
    /// Yellow or Blue to assign numbers.
    /// </summary>
    private string[] ParentName;

    public Image Hair_Img;

    public Image Clo_Img;

    /// <summary>
    /// Leg1 and Leg2 both get the same clothing sprite with suffix _d once in Start; they are not
    /// part of either loop.
    /// </summary>
    public Image Leg1;

    public Image Leg2;

    public FANCY_InappIdol()
    {
    }

    private void Start()
    {
        // When the first piece is G or B under a known parent, the name needs at least one
        // underscore, or reading Name[1] throws IndexOutOfRangeException.
        this.Name = base.gameObject.name.Split(new char[]
        {
            '_'
        });
        // Needs a parent transform; on a root object transform.parent is null and Start throws
        // here.
        this.ParentName = base.transform.parent.name.Split(new char[]
        {
            '_'
        });
        // The four colour blocks and their rows are separate if statements with distinct tests, so
        // at most one row assigns. For example, parent "Blue_x" with child "G_2" sets hair_num 171
        // and clo_num 262.
        if (this.ParentName[0] == "Red")
        {
            if (this.Name[0] == "G")
            {
                if (this.Name[1] == "0")
                {
                    this.hair_num = 242;
                    this.clo_num = 140;
                }
                if (this.Name[1] == "1")
                {
                    this.hair_num = 261;
                    this.clo_num = 141;
                }
                if (this.Name[1] == "2")
                {
                    this.hair_num = 224;
                    this.clo_num = 169;
                }
                if (this.Name[1] == "3")
                {
                    this.hair_num = 244;
                    this.clo_num = 193;
                }
                if (this.Name[1] == "4")
                {
                    this.hair_num = 225;
                    this.clo_num = 265;
                }
            }
            if (this.Name[0] == "B")
            {
                if (this.Name[1] == "0")
                {
                    this.hair_num = 240;
                    this.clo_num = 43;
                }
                if (this.Name[1] == "1")
                {
                    this.hair_num = 237;
                    this.clo_num = 48;
                }
                if (this.Name[1] == "2")
                {
                    this.hair_num = 218;
                    this.clo_num = 68;
                }
                if (this.Name[1] == "3")
                {
                    this.hair_num = 258;
                    this.clo_num = 10;
                }
                if (this.Name[1] == "4")
                {
                    this.hair_num = 238;
                    this.clo_num = 217;
                }
            }
        }
        if (this.ParentName[0] == "Black")
        {
            if (this.Name[0] == "G")
            {
                if (this.Name[1] == "0")
                {
                    this.hair_num = 221;
                    this.clo_num = 185;
                }
                if (this.Name[1] == "1")
                {
                    this.hair_num = 271;
                    this.clo_num = 180;
                }
                if (this.Name[1] == "2")
                {
                    this.hair_num = 264;
                    this.clo_num = 105;
                }
                if (this.Name[1] == "3")
                {
                    this.hair_num = 223;
                    this.clo_num = 223;
                }
                if (this.Name[1] == "4")
                {
                    this.hair_num = 243;
                    this.clo_num = 275;
                }
            }
            if (this.Name[0] == "B")
            {
                if (this.Name[1] == "0")
                {
                    this.hair_num = 201;
                    this.clo_num = 65;
                }
                if (this.Name[1] == "1")
                {
                    this.hair_num = 266;
                    this.clo_num = 268;
                }
                if (this.Name[1] == "2")
                {
                    this.hair_num = 205;
                    this.clo_num = 207;
                }
                if (this.Name[1] == "3")
                {
                    this.hair_num = 203;
                    this.clo_num = 219;
                }
                if (this.Name[1] == "4")
                {
                    this.hair_num = 202;
                    this.clo_num = 70;
                }
            }
        }
        if (this.ParentName[0] == "Yellow")
        {
            if (this.Name[0] == "G")
            {
                if (this.Name[1] == "0")
                {
                    this.hair_num = 168;
                    this.clo_num = 153;
                }
                if (this.Name[1] == "1")
                {
                    this.hair_num = 162;
                    this.clo_num = 168;
                }
                if (this.Name[1] == "2")
                {
                    this.hair_num = 272;
                    this.clo_num = 213;
                }
                if (this.Name[1] == "3")
                {
                    this.hair_num = 143;
                    this.clo_num = 190;
                }
                if (this.Name[1] == "4")
                {
                    this.hair_num = 192;
                    this.clo_num = 139;
                }
            }
            if (this.Name[0] == "B")
            {
                if (this.Name[1] == "0")
                {
                    this.hair_num = 70;
                    this.clo_num = 56;
                }
                if (this.Name[1] == "1")
                {
                    this.hair_num = 65;
                    this.clo_num = 33;
                }
                if (this.Name[1] == "2")
                {
                    this.hair_num = 67;
                    this.clo_num = 74;
                }
                if (this.Name[1] == "3")
                {
                    this.hair_num = 8;
                    this.clo_num = 42;
                }
                if (this.Name[1] == "4")
                {
                    this.hair_num = 94;
                    this.clo_num = 216;
                }
            }
        }
        if (this.ParentName[0] == "Blue")
        {
            if (this.Name[0] == "G")
            {
                if (this.Name[1] == "0")
                {
                    this.hair_num = 101;
                    this.clo_num = 192;
                }
                if (this.Name[1] == "1")
                {
                    this.hair_num = 118;
                    this.clo_num = 127;
                }
                if (this.Name[1] == "2")
                {
                    this.hair_num = 171;
                    this.clo_num = 262;
                }
                if (this.Name[1] == "3")
                {
                    this.hair_num = 152;
                    this.clo_num = 272;
                }
                if (this.Name[1] == "4")
                {
                    this.hair_num = 153;
                    this.clo_num = 110;
                }
            }
            if (this.Name[0] == "B")
            {
                if (this.Name[1] == "0")
                {
                    this.hair_num = 68;
                    this.clo_num = 60;
                }
                if (this.Name[1] == "1")
                {
                    this.hair_num = 90;
                    this.clo_num = 64;
                }
                if (this.Name[1] == "2")
                {
                    this.hair_num = 47;
                    this.clo_num = 59;
                }
                if (this.Name[1] == "3")
                {
                    this.hair_num = 259;
                    this.clo_num = 21;
                }
                if (this.Name[1] == "4")
                {
                    this.hair_num = 95;
                    this.clo_num = 94;
                }
            }
        }
        // Each number is built into a key. For example, hair_num 171 reads Hair_N_171_HairID, and
        // clo_num 262 reads Clo_N_262_CloID.
        this.hair_ID = PlayerPrefs.GetString("Hair_N_" + this.hair_num + "_HairID");
        this.clo_ID = PlayerPrefs.GetString("Clo_N_" + this.clo_num + "_CloID");
        // Both loops start only after both IDs are read, because every step builds its resource
        // path from them.
        this.MakeAnim_0();
        this.MakeAnimClo_0();
        this.Leg1.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + this.clo_ID + "_d");
        this.Leg2.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + this.clo_ID + "_d");
    }

    /// <summary>
    /// Starts the hair loop: frames b, a, d, c, 0.5 s apart, so one full cycle takes 2 s and then
    /// starts again.
    /// </summary>
    public void MakeAnim_0()
    {
        this.Hair_Img.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + this.hair_ID + "_b");
        // Invoke finds the next step by its method name string, so renaming any MakeAnim method
        // silently breaks the chain.
        base.Invoke("MakeAnim_1", 0.5f);
    }

    public void MakeAnim_1()
    {
        this.Hair_Img.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + this.hair_ID + "_a");
        base.Invoke("MakeAnim_2", 0.5f);
    }

    public void MakeAnim_2()
    {
        this.Hair_Img.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + this.hair_ID + "_d");
        base.Invoke("MakeAnim_3", 0.5f);
    }

    public void MakeAnim_3()
    {
        this.Hair_Img.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + this.hair_ID + "_c");
        // Returns to step 0, which makes the chain endless until the object is destroyed or its
        // invokes are cancelled.
        base.Invoke("MakeAnim_0", 0.5f);
    }

    /// <summary>
    /// Starts the clothing loop: sprites a, b, c, b paired with Animator states Front, Right,
    /// Front, Left. It runs alongside the hair loop on the same 0.5 s interval.
    /// </summary>
    public void MakeAnimClo_0()
    {
        this.Clo_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + this.clo_ID + "_a");
        // Requires an Animator on this same GameObject with states named Front, Right and Left, or
        // this call fails.
        base.GetComponent<Animator>().Play("Front");
        base.Invoke("MakeAnimClo_1", 0.5f);
    }

    public void MakeAnimClo_1()
    {
        // MakeAnimClo_1 and MakeAnimClo_3 both use frame _b; only the Animator state differs
        // between them.
        this.Clo_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + this.clo_ID + "_b");
        base.GetComponent<Animator>().Play("Right");
        base.Invoke("MakeAnimClo_2", 0.5f);
    }

    public void MakeAnimClo_2()
    {
        this.Clo_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + this.clo_ID + "_c");
        base.GetComponent<Animator>().Play("Front");
        base.Invoke("MakeAnimClo_3", 0.5f);
    }

    public void MakeAnimClo_3()
    {
        this.Clo_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + this.clo_ID + "_b");
        base.GetComponent<Animator>().Play("Left");
        base.Invoke("MakeAnimClo_0", 0.5f);
    }
}
