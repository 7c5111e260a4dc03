/*
 * Fills one idol entry in a room-assignment list and toggles its selection for the room being
 * edited. The game object's name is split on '/', and its third part is the idol number used in
 * every PlayerPrefs key and list entry. SetIdolImg builds the name label and the layered outfit
 * sprites, then marks the entry if the idol is already saved in a room. btn_SelectIdol adds the
 * idol to, or removes it from, the Interior list for Interior.NowSelectRoom. The static
 * SelectedTimes counts selections across every entry and caps them at two.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class RoomMate_member : MonoBehaviour
{
    public string[] name_N;
    public Sprite[]  Check_sp;
    public Text Name_t;
    public Text Room_t;

    public Image Head;
    public Image Clo;
    public Image Leg1;
    public Image Leg2;
    public Image Check;
    public Image SpHair;
    public Image SpClo;

    public GameObject RedLine;
    public GameObject RoomLabel;

    /// <summary>
    /// Shared by all entries: SetIdolImg adds one for each idol already saved in the open room, and
    /// btn_SelectIdol adds or removes one per toggle, so the button can check at most two.
    /// </summary>
    public static int SelectedTimes;


    private void Start() {
       
    }

    public void SetIdolImg()
    {
        
        // For a name such as "x/y/3", name_N[2] is "3"; a name with fewer than three parts throws
        // on that index below.
        name_N = gameObject.name.Split('/');

        
        //이름
        string data_name = PlayerPrefs.GetString("Me_Idol_stagename"+name_N[2]);
        // A custom stage name wins. Otherwise setting_controll.lang_int picks the default name,
        // and a value outside "1" to "9" leaves the label unchanged.
        if(data_name.Length >0)
        {
            Name_t.text = PlayerPrefs.GetString("Me_Idol_stagename"+name_N[2]);
        }
        else
        {
            if(setting_controll.lang_int == "1") Name_t.text = PlayerPrefs.GetString("BCD_N_"+name_N[2]+"_stagename_kr"); 
            if(setting_controll.lang_int == "2") Name_t.text = PlayerPrefs.GetString("BCD_N_"+name_N[2]+"_stagename_eng");
            if(setting_controll.lang_int == "3") Name_t.text = PlayerPrefs.GetString("BCD_N_"+name_N[2]+"_stagename_port");
            if(setting_controll.lang_int == "4") Name_t.text = PlayerPrefs.GetString("BCD_N_"+name_N[2]+"_stagename_jp");
            if(setting_controll.lang_int == "5") Name_t.text = PlayerPrefs.GetString("BCD_N_"+name_N[2]+"_stagename_ch");
            if(setting_controll.lang_int == "6") Name_t.text = PlayerPrefs.GetString("BCD_N_"+name_N[2]+"_stagename_ch_b");
            if(setting_controll.lang_int == "7") Name_t.text = PlayerPrefs.GetString("BCD_N_"+name_N[2]+"_stagename_tl");
            if(setting_controll.lang_int == "8") Name_t.text = PlayerPrefs.GetString("BCD_N_"+name_N[2]+"_stagename_ind");
            if(setting_controll.lang_int == "9") Name_t.text = PlayerPrefs.GetString("BCD_N_"+name_N[2]+"_stagename_esp");
        }


        

        //아이콘------------------------------
        string b_hair = MainPlayerprefs.BCD_Basic_Hair[int.Parse(name_N[2])];
        string b_clo = MainPlayerprefs.BCD_Basic_Clo[int.Parse(name_N[2])];
        string n_hair = PlayerPrefs.GetString("NewHair"+name_N[2]);
        string n_clo = PlayerPrefs.GetString("NewClo"+name_N[2]);
        string i_hair = PlayerPrefs.GetString("IdolHair"+name_N[2]);
        string i_clo = PlayerPrefs.GetString("IdolClo"+name_N[2]);
        // With an empty default, a missing key gives an empty string, so the Length checks below
        // treat it as no special item.
        string i_spHair = PlayerPrefs.GetString("IdolSpHair"+name_N[2], "");
        string i_spClo = PlayerPrefs.GetString("IdolSpClo"+name_N[2], "");


        // When the idol's current hair equals its basic hair, the _b sprite comes from the trainee
        // folder; otherwise the NewHair key names the _b sprite in the idol folder.
        if(b_hair  == i_hair)
        {
            Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/"+b_hair+"_b");
        }
        else
        {
            Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/"+n_hair+"_b");
        }


        // Clothes follow the same rule: the body uses the _a sprite and both legs reuse the _d
        // sprite of the chosen outfit.
        if(b_clo  == i_clo)
        {
            Clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/"+b_clo+"_a");
            Leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/"+b_clo+"_d");
            Leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/"+b_clo+"_d");
        }
        else
        {
            Clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/"+n_clo+"_a");
            Leg1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/"+n_clo+"_d");
            Leg2.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/"+n_clo+"_d");
        }

    
        // Only Sh_co_3 and Sh_p_3 are animated, so their controller is loaded and the Animator is
        // enabled. Any other special hair disables the Animator so it cannot overwrite the static
        // sprite. With no special hair, the layer shows the transparent sprite.
        if(i_spHair.Length > 0)
        {
            if(i_spHair == "Sh_co_3" ||  i_spHair == "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/"+i_spHair);
            }

            if(i_spHair != "Sh_co_3" && i_spHair != "Sh_p_3")
            {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/"+i_spHair+"_b");
            }
        }
        else
        {
            SpHair.GetComponent<Animator>().enabled = false;
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
        
        

        // Special clothes mirror the hair layer, and Sc_co_0 is the one animated item.
        if(i_spClo.Length > 0)
        {
            if(i_spClo == "Sc_co_0")
            {
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/"+i_spClo);
            }
            else
            {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/"+i_spClo+"_a");
            }
        }
        else
        {
            SpClo.GetComponent<Animator>().enabled = false;
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }


        // The entry starts unchecked; the loop below checks it only when the idol sits in the open
        // room.
        Check.sprite = Check_sp[0];
        RedLine.SetActive(false);

        for(int i=2; i< 7; i++)
        {
            for(int j=0; j< 2; j++)
            {
                // Scans rooms 2 to 6 with two slots each. Keys join group, room and slot with no
                // separator, so group 0, room 4, slot 1 reads "RoomMate04_1". A missing slot
                // returns 1000.
                int data = PlayerPrefs.GetInt("RoomMate"+IdolGroup.NowGroup_N+i+"_"+j, 1000);

                if(int.Parse(name_N[2]) == data)
                {
                    RoomLabel.SetActive(true);

                    if(i == Interior.NowSelectRoom)
                    {
                        Check.sprite = Check_sp[1];
                        RedLine.SetActive(true);
                        SelectedTimes++;
                    }

                    // Stops at the first match, which leaves RoomLabel shown. Each earlier
                    // mismatch hid it, so the label ends hidden only when no slot holds this idol.
                    return;
                }
                else
                {
                    if(int.Parse(name_N[2]) != data)
                    {
                        RoomLabel.SetActive(false);
                    }
                }
            }
        }

    }

    public void btn_SelectIdol()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // The check sprite itself holds the selected state. Selecting needs fewer than two current
        // selections; deselecting needs at least one.
        if(Check.sprite == Check_sp[0] && SelectedTimes < 2)
        {
            Check.sprite = Check_sp[1];
            RedLine.SetActive(true);
            SelectedTimes++;
            

            // Rooms 2 to 6 map to Room0_RM_N through Room4_RM_N. Any other room number changes
            // only the check mark and the count.
            if(Interior.NowSelectRoom == 2)
            {
                Interior.Room0_RM_N.Add( int.Parse(name_N[2] ) );
            }
            if(Interior.NowSelectRoom == 3)
            {
                Interior.Room1_RM_N.Add( int.Parse(name_N[2] ) );
            }
            if(Interior.NowSelectRoom == 4)
            {
                Interior.Room2_RM_N.Add( int.Parse(name_N[2] ) );
            }
            if(Interior.NowSelectRoom == 5)
            {
                Interior.Room3_RM_N.Add( int.Parse(name_N[2] ) );
            }
            if(Interior.NowSelectRoom == 6)
            {
                Interior.Room4_RM_N.Add( int.Parse(name_N[2] ) );
            }


            DebugExtension.DebugLog("SelectedTimes+"+SelectedTimes );
        }
        else if(Check.sprite == Check_sp[1] && SelectedTimes > 0)
        {
            Check.sprite = Check_sp[0];
            RedLine.SetActive(false);
            SelectedTimes--;


            if(Interior.NowSelectRoom == 2)
            {
                Interior.Room0_RM_N.Remove( int.Parse(name_N[2] ) );
            }
            
            if(Interior.NowSelectRoom == 3)
            {
                Interior.Room1_RM_N.Remove( int.Parse(name_N[2] ) );
            }
            
            if(Interior.NowSelectRoom == 4)
            {
                Interior.Room2_RM_N.Remove( int.Parse(name_N[2] ) );
            }

            if(Interior.NowSelectRoom == 5)
            {
                Interior.Room3_RM_N.Remove( int.Parse(name_N[2] ) );
            }

            if(Interior.NowSelectRoom == 6)
            {
                Interior.Room4_RM_N.Remove( int.Parse(name_N[2] ) );
            }


            DebugExtension.DebugLog("SelectedTimes-"+SelectedTimes);
        }

    }






}
