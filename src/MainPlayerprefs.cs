/*
 * Boots the game's saved state when the scene loads. Awake reads flags and counters from
 * PlayerPrefs. On a fresh game it wipes storage but keeps purchased buff flags, and it seeds
 * character, hair, clothing and special-item data from XML into PlayerPrefs. Data flows from XML
 * node to PlayerPrefs key (the Set* methods) and then into the public static arrays and lists (the
 * Get* methods), and each Set* method ends by calling its matching Get* reader. Tutorial_N chooses
 * between writing everything and reading back an existing save, where only items numbered at or
 * above the stored counts are imported. The character arrays must be sized by SetBCDLength, after
 * NumOfAllCharacter is set, before anything fills them.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Expects an xmlcont component on the same GameObject. Most of what it produces is static, so one
/// instance's Awake fills data that the rest of the program reads.
/// </summary>
public class MainPlayerprefs : MonoBehaviour
{
    /// <summary>
    /// Fetched from this GameObject at the start of Awake. Every XML-backed method below
    /// dereferences it, so calling one of them before that assignment throws
    /// NullReferenceException.
    /// </summary>
    xmlcont _xmlcont;
    /// <summary>
    /// Mirror of the PlayerPrefs "DontEncry" integer. Awake loads it and writes the key as 1 on
    /// both paths, but only the fresh-game path re-reads it. On an existing save with a stored 0,
    /// this static therefore stays 0 for the rest of the run.
    /// </summary>
    public static int DontEncry;
    /// <summary>
    /// Text element that SettingLoadingBAR writes the progress step into. It is never looked up
    /// here, so it must be assigned before Awake runs or the first SettingLoadingBAR call throws.
    /// </summary>
    public UnityEngine.UI.Text loading_t;
    /// <summary>
    /// Local copy of the "SetNewNames" flag. A 0, which is also the default when the key is absent,
    /// makes Awake rewrite the Korean character text once and then store 1.
    /// </summary>
    private int SetNewNames;
    /// <summary>
    /// Progress step from 0 to 8, set by Awake and the four item importers. It is static so other
    /// code can read it, and SettingLoadingBAR must be called after each change for loading_t to
    /// show it.
    /// </summary>
    public static float LoadingGage;
    /// <summary>
    /// Item counts recorded after the last import of plain hair, plain clothes, special hair and
    /// special clothes. An importer writes only XML entries whose number is at or above its count,
    /// so a stored 236 means entries 0 to 235 are skipped.
    /// </summary>
    private int SavedNumof_Hair;
    private int SavedNumof_Clo;
    private int SavedNumof_SpHair;
    private int SavedNumof_SpClo;
    private float speed_buff_f;
    /// <summary>
    /// Fixed at 146 in Awake before SetBCDLength sizes the character arrays. Every per-character
    /// loop runs from 0 to this value minus one.
    /// </summary>
    public static int NumOfAllCharacter;
    /// <summary>
    /// Set by the Get*BasicData methods to the count of the matching xmlcont list, which is how
    /// many entries the stat lists below receive per fill.
    /// </summary>
    public static int NumOfAllHair;
    public static int NumOfAllClo;
    public static int NumOfAllSpHair;
    public static int NumOfAllSpClo;
    // Character
    public static long[] BCD_sing;          //long[] 안에는  [캐릭터 넘버 ]  필요함
    public static long[] BCD_dance;          //long[] 안에는  [캐릭터 넘버 ]  필요함
    public static long[] BCD_variety;          //long[] 안에는  [캐릭터 넘버 ]  필요함
    public static long[] BCD_act;          //long[] 안에는  [캐릭터 넘버 ]  필요함
    public static long[] BCD_write;          //long[] 안에는  [캐릭터 넘버 ]  필요함
    public static long[] BCD_comp;          //long[] 안에는  [캐릭터 넘버 ]  필요함
    public static long[] BCD_cool;          //long[] 안에는  [캐릭터 넘버 ]  필요함
    public static long[] BCD_cute;          //long[] 안에는  [캐릭터 넘버 ]  필요함
    public static long[] BCD_pretty;          //long[] 안에는  [캐릭터 넘버 ]  필요함
    public static long[] BCD_sexy;          //long[] 안에는  [캐릭터 넘버 ]  필요함
    public static long[] BCD_fan;          //long[] 안에는  [캐릭터 넘버 ]  필요함
    /// <summary>
    /// HP, maximum HP and passion per character, read from the Me_Idol_* float keys that
    /// SetCharactersBasicData seeds from XML. GetFloat yields 0 for a key that was never written.
    /// </summary>
    public static float[] BCD_HP;
    public static float[] BCD_HPmax;
    public static float[] BCD_Passion;
    /// <summary>
    /// Age comes from the BCD_N_{n}_age int key, and the birthday text from BCD_N_{n}_birthday.
    /// </summary>
    public static int[] BCD_age;
    public static string[] BCD_birthday;

    /// <summary>
    /// Raw stat text as stored in PlayerPrefs, kept beside the numeric arrays.
    /// GetCharactersBasicData parses these into BCD_sing through BCD_fan.
    /// </summary>
    public static string[] BCD_sing_str;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_dance_str;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_variety_str;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_act_str;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_write_str;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_comp_str;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_cool_str;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_cute_str;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_pretty_str;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_sexy_str;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_fan_str;          //string[] 안에는  [캐릭터 넘버]  필요함
    /// <summary>
    /// Stage names per language. SetBCDLength allocates only the Korean array and the one for the
    /// current setting_controll.lang_int; the rest stay null until a run that selects that
    /// language.
    /// </summary>
    public static string[] BCD_StageName_str;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_EngStageName_str;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_portStageName_str;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_jpStageName_str;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_chStageName_str;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_ch_bStageName_str;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_tlStageName_str;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_indStageName_str;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_espStageName_str;          //string[] 안에는  [캐릭터 넘버]  필요함
    /// <summary>
    /// The hobby, speciality, name and hometown arrays follow the same rule. Each language variant
    /// exists only when lang_int selected it at sizing time, and indexing a null one throws.
    /// </summary>
    public static string[] BCD_hobby_kr;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_hobby_eng;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_hobby_port;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_hobby_jp;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_hobby_ch;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_hobby_ch_b;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_hobby_tl;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_hobby_ind;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_hobby_esp;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_speciality_kr;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_speciality_eng;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_speciality_port;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_speciality_jp;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_speciality_ch;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_speciality_ch_b;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_speciality_tl;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_speciality_ind;          //string[] 안에는  [캐릭터 넘버]  필요함
    public static string[] BCD_speciality_esp;          //string[] 안에는  [캐릭터 넘버]  필요함
    /// <summary>
    /// Default hair and clothing identifiers per character, read from the BCD_N_Hair_{n} and
    /// BCD_N_Clo_{n} keys.
    /// </summary>
    public static string[] BCD_Basic_Hair;          //string[] 안에는  [캐릭터 넘버] 필요함
    public static string[] BCD_Basic_Clo;          //string[] 안에는  [캐릭터 넘버] 필요함

    public static string[] BCD_New_Hair;          //string[] 안에는  [캐릭터 넘버] 필요함
    public static string[] BCD_New_Clo;          //string[] 안에는  [캐릭터 넘버] 필요함

    public static string[] BCD_name_kr_str;          //string[] 안에는   [캐릭터 넘버] 필요함
    public static string[] BCD_name_eng_str;          //string[] 안에는  [캐릭터 넘버] 필요함
    public static string[] BCD_name_port_str;          //string[] 안에는   [캐릭터 넘버] 필요함
    public static string[] BCD_name_jp_str;          //string[] 안에는   [캐릭터 넘버] 필요함
    public static string[] BCD_name_ch_str;          //string[] 안에는   [캐릭터 넘버] 필요함
    public static string[] BCD_name_ch_b_str;          //string[] 안에는   [캐릭터 넘버] 필요함
    public static string[] BCD_name_tl_str;          //string[] 안에는   [캐릭터 넘버] 필요함
    public static string[] BCD_name_ind_str;          //string[] 안에는   [캐릭터 넘버] 필요함
    public static string[] BCD_name_esp_str;          //string[] 안에는   [캐릭터 넘버] 필요함

    public static string[] BCD_home_kr;          //string[] 안에는   [캐릭터 넘버] 필요함
    public static string[] BCD_home_eng;          //string[] 안에는   [캐릭터 넘버] 필요함
    public static string[] BCD_home_port;          //string[] 안에는   [캐릭터 넘버] 필요함
    public static string[] BCD_home_jp;          //string[] 안에는   [캐릭터 넘버] 필요함
    public static string[] BCD_home_ch;          //string[] 안에는   [캐릭터 넘버] 필요함
    public static string[] BCD_home_ch_b;          //string[] 안에는   [캐릭터 넘버] 필요함
    public static string[] BCD_home_tl;          //string[] 안에는   [캐릭터 넘버] 필요함
    public static string[] BCD_home_ind;          //string[] 안에는   [캐릭터 넘버] 필요함
    public static string[] BCD_home_esp;          //string[] 안에는   [캐릭터 넘버] 필요함







    // Hair
    public static List<int> BHD_cool = new List<int>();
    public static List<int> BHD_cute = new List<int>();
    public static List<int> BHD_pretty = new List<int>();
    public static List<int> BHD_sexy = new List<int>();
    /// <summary>
    /// Scratch strings holding the current loop item's text before int.Parse; they carry no meaning
    /// between calls.
    /// </summary>
    private string BHD_cool_str;
    private string BHD_cute_str;
    private string BHD_pretty_str;
    private string BHD_sexy_str;

    //Clo
    public static List<int> BAD_cool = new List<int>();
    public static List<int> BAD_cute = new List<int>();
    public static List<int> BAD_pretty = new List<int>();
    public static List<int> BAD_sexy = new List<int>();
    /// <summary>
    /// Scratch text for the clothing reader's loop, overwritten on every iteration.
    /// </summary>
    private string BAD_cool_str;
    private string BAD_cute_str;
    private string BAD_pretty_str;
    private string BAD_sexy_str;

    //SP_Hair
    public static List<int> BSHD_cool = new List<int>();
    public static List<int> BSHD_cute = new List<int>();
    public static List<int> BSHD_pretty = new List<int>();
    public static List<int> BSHD_sexy = new List<int>();
    //SP_Hair_str
    public static List<string> BSHD_cool_str = new List<string>();
    public static List<string> BSHD_cute_str = new List<string>();
    public static List<string> BSHD_pretty_str = new List<string>();
    public static List<string> BSHD_sexy_str = new List<string>();

    //SP_Clo
    public static List<int> BSAD_cool = new List<int>();
    public static List<int> BSAD_cute = new List<int>();
    public static List<int> BSAD_pretty = new List<int>();
    public static List<int> BSAD_sexy = new List<int>();
    //SP_Clo_str
    public static List<string> BSAD_cool_str = new List<string>();
    public static List<string> BSAD_cute_str = new List<string>();
    public static List<string> BSAD_pretty_str = new List<string>();
    public static List<string> BSAD_sexy_str = new List<string>();



    /// <summary>
    /// Runs once when Unity loads this component, before any Start. It does the whole boot in a
    /// fixed order: flags and buffs, an optional wipe, the core save load, company and group
    /// counters, item thresholds, character data, game timings, the four item importers, and
    /// finally a few pinned values. Moving a step changes which keys exist when later steps read
    /// them, above all for anything placed before the DeleteAll branch.
    /// </summary>
    void Awake()
    {


        // Resets this shared static to 0 at every boot, before any loading work.
        Move_notifi.NowPLACE = 0;

        // Shows 0 and then 1 around the first reads, so the label updates before the heavier XML
        // work.
        LoadingGage = 0;
        SettingLoadingBAR();
        // Must come before any _xmlcont call below. GetComponent returns null if the GameObject
        // has no xmlcont.
        _xmlcont = gameObject.GetComponent<xmlcont>();
        DontEncry = PlayerPrefs.GetInt("DontEncry");
        // Tutorial_N selects the path below. GetInt returns 0 when the key is absent, so a device
        // with no save takes the fresh-game branch.
        Tutorial_controll.Tutorial_N = PlayerPrefs.GetInt("Tutorial_N");
        LoadingGage = 1;
        SettingLoadingBAR();
        // Runs before the possible DeleteAll, so the wipe that follows does not affect it.
        _xmlcont.SaveResourceToFile();

        // Fresh-game branch: read the purchased buff flags, wipe every PlayerPrefs key, and write
        // back only the flags that were 1.
        if (Tutorial_controll.Tutorial_N == 0)
        {
            // These values are read before any DeleteAll, and the checks below compare the static
            // copies. Deleting the keys therefore does not change which branch matches.
            shop_controll.BUFF_EXP = PlayerPrefs.GetInt("BUFF_EXP");
            shop_controll.BUFF_PROFIT = PlayerPrefs.GetInt("BUFF_PROFIT");
            shop_controll.BUFF_SPEED = PlayerPrefs.GetInt("BUFF_SPEED");
            shop_controll.BUFF_AUTO = PlayerPrefs.GetInt("BUFF_AUTO");
            shop_controll.BUFF_HP = PlayerPrefs.GetInt("BUFF_HP");
            shop_controll.BUFF_AD = PlayerPrefs.GetInt("BUFF_AD");


            // Each check tests one exact 0/1 pattern of AUTO, EXP, PROFIT, SPEED and AD, so at
            // most one of them matches. A match clears every key and rewrites the flags that were
            // 1. For example, AUTO=1 and SPEED=1 with the others 0 matches only the AUTO+SPEED
            // check. BUFF_AUTO and BUFF_SPEED are then the only stored keys. A flag holding any
            // value other than 0 or 1 matches no check, and then nothing is deleted.
            if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 0)
            {
                //처음부터 다시시작 
                PlayerPrefs.DeleteAll();
            }
            // Single-flag patterns: only the flag that was 1 survives the wipe.
            if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 0)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_AUTO", 1);
            }
            if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 0)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_EXP", 1);
            }
            if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 0)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_PROFIT", 1);
            }
            if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 0)
            {
                PlayerPrefs.DeleteAll();
                // Reassigns the static to 1, which is already its value in this branch, and stores
                // it from the static rather than a literal. The stored key and value end up the
                // same as in the other single-flag branches.
                shop_controll.BUFF_SPEED = 1;
                PlayerPrefs.SetInt("BUFF_SPEED", shop_controll.BUFF_SPEED);
            }
            if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 1)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_AD", 1);
            }
            // Two-flag patterns start here; each restores exactly the two flags that were 1.
            if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 0)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_AUTO", 1);
                PlayerPrefs.SetInt("BUFF_SPEED", 1);
            }
            if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 0)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_AUTO", 1);
                PlayerPrefs.SetInt("BUFF_EXP", 1);
            }
            if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 0)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_AUTO", 1);
                PlayerPrefs.SetInt("BUFF_PROFIT", 1);
            }
            if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 1)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_AUTO", 1);
                PlayerPrefs.SetInt("BUFF_AD", 1);
            }
            if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 0)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_EXP", 1);
                PlayerPrefs.SetInt("BUFF_PROFIT", 1);
            }
            if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 0)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_EXP", 1);
                PlayerPrefs.SetInt("BUFF_SPEED", 1);
            }
            if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 1)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_EXP", 1);
                PlayerPrefs.SetInt("BUFF_AD", 1);
            }
            if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 0)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_PROFIT", 1);
                PlayerPrefs.SetInt("BUFF_SPEED", 1);
            }
            if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 1)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_PROFIT", 1);
                PlayerPrefs.SetInt("BUFF_AD", 1);
            }
            if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 1)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_SPEED", 1);
                PlayerPrefs.SetInt("BUFF_AD", 1);
            }
            // Three-flag patterns start here; each restores the three flags that were 1.
            if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 0)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_AUTO", 1);
                PlayerPrefs.SetInt("BUFF_EXP", 1);
                PlayerPrefs.SetInt("BUFF_PROFIT", 1);
            }
            if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 0)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_AUTO", 1);
                PlayerPrefs.SetInt("BUFF_EXP", 1);
                PlayerPrefs.SetInt("BUFF_SPEED", 1);
            }
            if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 1)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_AUTO", 1);
                PlayerPrefs.SetInt("BUFF_EXP", 1);
                PlayerPrefs.SetInt("BUFF_AD", 1);
            }
            if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 0)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_AUTO", 1);
                PlayerPrefs.SetInt("BUFF_PROFIT", 1);
                PlayerPrefs.SetInt("BUFF_SPEED", 1);
            }
            if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 1)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_AUTO", 1);
                PlayerPrefs.SetInt("BUFF_PROFIT", 1);
                PlayerPrefs.SetInt("BUFF_AD", 1);
            }
            if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 0 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 1)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_AUTO", 1);
                PlayerPrefs.SetInt("BUFF_SPEED", 1);
                PlayerPrefs.SetInt("BUFF_AD", 1);
            }
            if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 0)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_EXP", 1);
                PlayerPrefs.SetInt("BUFF_PROFIT", 1);
                PlayerPrefs.SetInt("BUFF_SPEED", 1);
            }
            if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 1)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_EXP", 1);
                PlayerPrefs.SetInt("BUFF_PROFIT", 1);
                PlayerPrefs.SetInt("BUFF_AD", 1);
            }
            if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 0 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 1)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_PROFIT", 1);
                PlayerPrefs.SetInt("BUFF_SPEED", 1);
                PlayerPrefs.SetInt("BUFF_AD", 1);
            }
            // Four-flag patterns start here; each restores the four flags that were 1.
            if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 0)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_AUTO", 1);
                PlayerPrefs.SetInt("BUFF_EXP", 1);
                PlayerPrefs.SetInt("BUFF_PROFIT", 1);
                PlayerPrefs.SetInt("BUFF_SPEED", 1);
            }
            if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 0 && shop_controll.BUFF_AD == 1)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_AUTO", 1);
                PlayerPrefs.SetInt("BUFF_EXP", 1);
                PlayerPrefs.SetInt("BUFF_PROFIT", 1);
                PlayerPrefs.SetInt("BUFF_AD", 1);

            }
            if (shop_controll.BUFF_AUTO == 0 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 1)
            {
                // The write order differs from the branches above, but PlayerPrefs keys are
                // independent, so only the set of keys written matters.
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_SPEED", 1);
                PlayerPrefs.SetInt("BUFF_EXP", 1);
                PlayerPrefs.SetInt("BUFF_PROFIT", 1);
                PlayerPrefs.SetInt("BUFF_AD", 1);
            }


            // All five flags are set, so the wipe keeps all five.
            if (shop_controll.BUFF_AUTO == 1 && shop_controll.BUFF_EXP == 1 && shop_controll.BUFF_PROFIT == 1 && shop_controll.BUFF_SPEED == 1 && shop_controll.BUFF_AD == 1)
            {
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("BUFF_PROFIT", 1);
                PlayerPrefs.SetInt("BUFF_AUTO", 1);
                PlayerPrefs.SetInt("BUFF_SPEED", 1);
                PlayerPrefs.SetInt("BUFF_AD", 1);
                PlayerPrefs.SetInt("BUFF_EXP", 1);
            }



            // Written after the wipe so the key survives it and is present when LoadFile runs.
            PlayerPrefs.SetInt("DontEncry", 1);

            // Called after the wipe. At this point the only stored keys are the rewritten buff
            // flags and DontEncry.
            _xmlcont.LoadFile();

            // Re-read so the static matches the 1 just stored.
            DontEncry = PlayerPrefs.GetInt("DontEncry");


        }
        else
        {
            // Existing save: the stored flag is set to 1 only when it reads 0. The static keeps
            // the value read at the top of Awake.
            if (DontEncry == 0)
            {
                PlayerPrefs.SetInt("DontEncry", 1);
            }

            // Same call as on the fresh path, but here all earlier keys are still present.
            _xmlcont.LoadFile();
        }
        LoadingGage = 2;
        SettingLoadingBAR();


        // Read before the direct text_controll.Start call below.
        Trainee_select.MadeFirstGroup = PlayerPrefs.GetInt("MadeFirstGroup");
        // Calls Start directly during this Awake instead of waiting for Unity. GameObject.Find
        // returns null when no active object is named Text_cont, and this line would then throw.
        GameObject.Find("Text_cont").GetComponent<text_controll>().Start();

        // Defaults to 30 when no value is stored.
        manage_Trainee.TraineeMaxint = PlayerPrefs.GetInt("TraineeMaxint", 30);

        // Written on every boot. Topics 0, 18, 29 and 30 are always marked 1 and fill TopicList
        // positions 0 to 3, whatever was stored before.
        PlayerPrefs.SetInt("Topic_0", 1);
        PlayerPrefs.SetInt("Topic_18", 1);
        PlayerPrefs.SetInt("Topic_29", 1);
        PlayerPrefs.SetInt("Topic_30", 1);

        PlayerPrefs.SetInt("TopicList_" + 0, 0);
        PlayerPrefs.SetInt("TopicList_" + 1, 18);
        PlayerPrefs.SetInt("TopicList_" + 2, 29);
        PlayerPrefs.SetInt("TopicList_" + 3, 30);

        // Company, trainee and group counters are read with the defaults given. After a fresh-game
        // wipe most come back as 0 or an empty string, while NumOfGroups is 1, NowGroup_N is 0 and
        // each Memeber_N_limit is 5.
        Company_controll.Company_Exp = PlayerPrefs.GetFloat("Company_Exp");
        Company_controll.Company_Lv = PlayerPrefs.GetInt("Company_Lv");
        manage_company.CompanyName = PlayerPrefs.GetString("CompanyName");
        manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees");
        manage_company.Group_N_limit = PlayerPrefs.GetInt("Group_N_limit");
        manage_company.NumOfGroups = PlayerPrefs.GetInt("NumOfGroups", 1);
        IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N", 0);
        manage_Group.Group_Gender_0 = PlayerPrefs.GetString("Group_Gender_0");
        manage_Group.Group_Gender_1 = PlayerPrefs.GetString("Group_Gender_1");
        manage_Group.Group_Gender_2 = PlayerPrefs.GetString("Group_Gender_2");
        manage_Group.Memeber_N_limit_0 = PlayerPrefs.GetInt("Memeber_N_limit_0", 5);
        manage_Group.Memeber_N_limit_1 = PlayerPrefs.GetInt("Memeber_N_limit_1", 5);
        manage_Group.Memeber_N_limit_2 = PlayerPrefs.GetInt("Memeber_N_limit_2", 5);
        manage_Group.NumofIdols_0 = PlayerPrefs.GetInt("NumofIdols_0");
        manage_Group.NumofIdols_1 = PlayerPrefs.GetInt("NumofIdols_1");
        manage_Group.NumofIdols_2 = PlayerPrefs.GetInt("NumofIdols_2");

        // The Inventory special-item counts come from NumOfSHair and NumOfSClo, which are separate
        // keys from the SavedNumof thresholds read next.
        Inventory.NumofSpHair = PlayerPrefs.GetInt("NumOfSHair", 0);
        Inventory.NumofSpClo = PlayerPrefs.GetInt("NumOfSClo", 0);
        SavedNumof_Hair = PlayerPrefs.GetInt("SavedNumof_Hair", 0);
        SavedNumof_Clo = PlayerPrefs.GetInt("SavedNumof_Clo", 0);
        SavedNumof_SpHair = PlayerPrefs.GetInt("SavedNumof_SpHair", 0);
        SavedNumof_SpClo = PlayerPrefs.GetInt("SavedNumof_SpClo", 0);
        // Existing save only: a threshold still at 0 is seeded to 236 for plain items or 10 for
        // special ones. The importers then skip those first entries and write only newer ones. For
        // example, SavedNumof_Hair 0 becomes 236, and an XML with 240 hair entries then writes
        // entries 236 to 239. On the fresh path the thresholds stay 0 and every entry is written.
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (SavedNumof_Hair == 0)
            {
                PlayerPrefs.SetInt("SavedNumof_Hair", 236);
            }
            if (SavedNumof_Clo == 0)
            {
                PlayerPrefs.SetInt("SavedNumof_Clo", 236);
            }
            if (SavedNumof_SpHair == 0)
            {
                PlayerPrefs.SetInt("SavedNumof_SpHair", 10);
            }
            if (SavedNumof_SpClo == 0)
            {
                PlayerPrefs.SetInt("SavedNumof_SpClo", 10);
            }
        }
        // Logs the values from before seeding; the fields are refreshed from storage just after.
        DebugExtension.DebugLog(SavedNumof_Hair + "/" + SavedNumof_Clo + "/" + SavedNumof_SpHair + "/" + SavedNumof_SpClo);
        // Re-read so the fields include any seeded value. Without this, the importers would still
        // compare against 0 and rewrite every entry.
        SavedNumof_Hair = PlayerPrefs.GetInt("SavedNumof_Hair", 0);
        SavedNumof_Clo = PlayerPrefs.GetInt("SavedNumof_Clo", 0);
        SavedNumof_SpHair = PlayerPrefs.GetInt("SavedNumof_SpHair", 0);
        SavedNumof_SpClo = PlayerPrefs.GetInt("SavedNumof_SpClo", 0);


        LoadingGage = 3;
        SettingLoadingBAR();
        // Must be set before SetBCDLength, which sizes every character array from it, and before
        // any loop over characters.
        NumOfAllCharacter = 146;

        // Fresh game: character data and timing defaults are written from XML and constants, then
        // read back. Existing save: only what is stored is read.
        if (Tutorial_controll.Tutorial_N == 0)
        {
            // Written only on the fresh path; an existing save keeps its stored value.
            PlayerPrefs.SetInt("concept_count", 4);
            // SetBCDLength also calls Load_trainee_Xml, and SetCharactersBasicData walks
            // _xmlcont.nodes without loading anything itself, so this order must stay.
            SetBCDLength();
            SetCharactersBasicData();
            SetGameDate();
        }
        else
        {
            SetBCDLength();
            // Requires every BCD_N_{n}_* stat key for n below 146 to hold numeric text, because
            // GetCharactersBasicData parses them.
            GetCharactersBasicData();
            GetGameDate();
            LoadingGage = 4;
            SettingLoadingBAR();
        }

        // Runs before the four importers, which compare SavedNumof_* against xmlcont.Resource_*
        // counts.
        _xmlcont.LoadResourceFile();
        // The importers run hair, clothes, special hair, then special clothes, moving LoadingGage
        // through 5 to 8. Each one ends by calling its Get* reader.
        SetHairBasicData();
        SetCloBasicData();
        SetSpHairBasicData();
        SetSpCloBasicData();


        GetHairsBasicData();
        GetCloBasicData();
        GetSPHairsBasicData();
        GetSPCloBasicData();

        // Called after the item data is in PlayerPrefs and in the static lists.
        shop_controll.playerpref_get_controll();

        // One-time step: with the flag absent or 0, the Korean text keys are rewritten from XML
        // and the flag is then stored as 1, so later boots skip it. A fresh-game wipe clears the
        // flag, so the step runs again after a wipe.
        SetNewNames = PlayerPrefs.GetInt("SetNewNames", 0);
        if (SetNewNames == 0)
        {
            SetNewNames_BasicData();
            PlayerPrefs.SetInt("SetNewNames", 1);
        }
        // Pins the CloID of clothing entries 295 and 310 to fixed identifiers on every boot,
        // replacing whatever the clothing import stored for them. The comparison only avoids
        // rewriting an equal value.
        string test123 = PlayerPrefs.GetString("Clo_N_" + 295 + "_CloID");
        string test1234 = PlayerPrefs.GetString("Clo_N_" + 310 + "_CloID");
        if (test123 != "mc_s_38")
        {
            PlayerPrefs.SetString("Clo_N_" + 295 + "_CloID", "mc_s_38");
        }
        if (test1234 != "mc_s_39")
        {
            PlayerPrefs.SetString("Clo_N_" + 310 + "_CloID", "mc_s_39");
        }
    }

    /// <summary>
    /// Shows the raw step number with a percent sign, so LoadingGage 3 displays as "3%". It does
    /// not scale the step to a percentage.
    /// </summary>
    public void SettingLoadingBAR()
    {
        loading_t.text = (LoadingGage) + "%";
    }
    /// <summary>
    /// Fresh-game defaults: six training durations of 5 and an ActTime of 10 are stored.
    /// GetGameDate then loads them and applies the speed buff, so the stored values themselves stay
    /// unbuffed.
    /// </summary>
    public void SetGameDate()
    {
        PlayerPrefs.SetFloat("PracTrain_time", 5);
        PlayerPrefs.SetFloat("RecoTrain_time", 5);
        PlayerPrefs.SetFloat("VeraTrain_time", 5);
        PlayerPrefs.SetFloat("ActTrain_time", 5);
        PlayerPrefs.SetFloat("WriteTrain_time", 5);
        PlayerPrefs.SetFloat("CompTrain_time", 5);

        PlayerPrefs.SetFloat("ActTime", 10);

        GetGameDate();
    }

    /// <summary>
    /// Loads the stored durations into training_controll and IDOLHOME and shortens each by the
    /// fraction schedule_controll.speed_buff_f. Each call starts from the stored base values, so
    /// calling it again does not stack the reduction.
    /// </summary>
    public void GetGameDate()
    {

        // Refreshed from storage before buff_check runs below.
        shop_controll.BUFF_SPEED = PlayerPrefs.GetInt("BUFF_SPEED");

        //합숙속도
        float ven_speed = PlayerPrefs.GetFloat("ven_speed");

        // GetFloat returns 0 for any duration never stored, and a 0 duration stays 0 after the
        // reduction.
        training_controll.PracTrain_time = PlayerPrefs.GetFloat("PracTrain_time");
        training_controll.RecoTrain_time = PlayerPrefs.GetFloat("RecoTrain_time");
        training_controll.VeraTrain_time = PlayerPrefs.GetFloat("VeraTrain_time");
        training_controll.ActTrain_time = PlayerPrefs.GetFloat("ActTrain_time");
        training_controll.WriteTrain_time = PlayerPrefs.GetFloat("WriteTrain_time");
        training_controll.CompTrain_time = PlayerPrefs.GetFloat("CompTrain_time");

        // Defaults to 10 when ActTime was never stored.
        IDOLHOME.ActTime = PlayerPrefs.GetFloat("ActTime", 10);

        // Must run before the reductions, which read speed_buff_f as this call leaves it.
        schedule_controll.buff_check();

        // Each value becomes t − t × f, that is t × (1 − f). For example, 5 with f = 0.2 gives 4.
        // An f of 0 leaves the value unchanged, f = 1 gives 0, and f above 1 makes the time
        // negative.
        training_controll.PracTrain_time = training_controll.PracTrain_time - (training_controll.PracTrain_time * schedule_controll.speed_buff_f);
        training_controll.RecoTrain_time = training_controll.RecoTrain_time - (training_controll.RecoTrain_time * schedule_controll.speed_buff_f);
        training_controll.VeraTrain_time = training_controll.VeraTrain_time - (training_controll.VeraTrain_time * schedule_controll.speed_buff_f);
        training_controll.ActTrain_time = training_controll.ActTrain_time - (training_controll.ActTrain_time * schedule_controll.speed_buff_f);
        training_controll.WriteTrain_time = training_controll.WriteTrain_time - (training_controll.WriteTrain_time * schedule_controll.speed_buff_f);
        training_controll.CompTrain_time = training_controll.CompTrain_time - (training_controll.CompTrain_time * schedule_controll.speed_buff_f);
        IDOLHOME.ActTime = IDOLHOME.ActTime - (IDOLHOME.ActTime * schedule_controll.speed_buff_f);
        DebugExtension.DebugLog(" IDOLHOME.ActTime" + IDOLHOME.ActTime);


    }



    /// <summary>
    /// Reloads the trainee XML and rewrites each character's Korean text keys. It also rewrites the
    /// name, stage name, hometown, hobby and speciality keys for the language in
    /// setting_controll.lang_int, and leaves numeric stats untouched. It does not refresh the
    /// static arrays; GetNationalInfo reads the keys back.
    /// </summary>
    public void SetNationalInfo()
    {
        _xmlcont.Load_trainee_Xml();
        DebugExtension.DebugLog("SetNationalInfo" + setting_controll.lang_int);



        // Keys are built from the Number element's text exactly as written in XML, while readers
        // build keys from an int loop index. Number must therefore be plain decimal, e.g. "7" and
        // not "07", for the two to meet.
        foreach (XmlNode node in _xmlcont.nodes)
        {
            string Number = node.SelectSingleNode("Number").InnerText;
            DebugExtension.DebugLog("SetNationalInfo222");

            //kr
            string name_kr = node.SelectSingleNode("name").InnerText;
            // The Korean fields are written for every language setting, and the Korean hometown
            // key carries no language suffix.
            PlayerPrefs.SetString("BCD_N_" + Number + "_name_kr", name_kr);
            string stagename_kr = node.SelectSingleNode("stagename_kr").InnerText;
            PlayerPrefs.SetString("BCD_N_" + Number + "_stagename_kr", stagename_kr);
            string hometown_kr = node.SelectSingleNode("hometown").InnerText;
            PlayerPrefs.SetString("BCD_N_" + Number + "_hometown", hometown_kr);
            string hobby_kr = node.SelectSingleNode("hobby_kr").InnerText;
            PlayerPrefs.SetString("BCD_N_" + Number + "_hobby_kr", hobby_kr);
            string speciality_kr = node.SelectSingleNode("speciality_kr").InnerText;
            PlayerPrefs.SetString("BCD_N_" + Number + "_speciality_kr", speciality_kr);




            // lang_int is compared as text, "2" to "9", and any other value writes only the Korean
            // fields. SelectSingleNode returns null for a missing element, so a node lacking the
            // selected language's elements throws on InnerText.
            if (setting_controll.lang_int == "2")
            {
                string eng_Name = node.SelectSingleNode("eng_Name").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_name_eng", eng_Name);

                string stage_eng = node.SelectSingleNode("stage_eng").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_stagename_eng", stage_eng);

                string hometown_eng = node.SelectSingleNode("hometown_eng").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hometown_eng", hometown_eng);

                string hobby_eng = node.SelectSingleNode("hobby_eng").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hobby_eng", hobby_eng);

                string speciality_eng = node.SelectSingleNode("speciality_eng").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_speciality_eng", speciality_eng);
                DebugExtension.DebugLog("name_eng" + eng_Name);
            }
            if (setting_controll.lang_int == "3")
            {
                // XML element names and key suffixes differ here: the XML uses pt_Name and
                // stage_port, while the keys use _name_port and _stagename_port. Both spellings
                // must be kept in step when editing.
                string pt_Name = node.SelectSingleNode("pt_Name").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_name_port", pt_Name);

                string stage_port = node.SelectSingleNode("stage_port").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_stagename_port", stage_port);

                string hometown_port = node.SelectSingleNode("hometown_port").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hometown_port", hometown_port);

                string hobby_port = node.SelectSingleNode("hobby_port").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hobby_port", hobby_port);

                string speciality_port = node.SelectSingleNode("speciality_port").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_speciality_port", speciality_port);
            }
            if (setting_controll.lang_int == "4")
            {
                string jp_Name = node.SelectSingleNode("jp_Name").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_name_jp", jp_Name);

                string stage_jp = node.SelectSingleNode("stage_jp").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_stagename_jp", stage_jp);

                string hometown_jp = node.SelectSingleNode("hometown_jp").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hometown_jp", hometown_jp);

                string hobby_jp = node.SelectSingleNode("hobby_jp").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hobby_jp", hobby_jp);

                string speciality_jp = node.SelectSingleNode("speciality_jp").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_speciality_jp", speciality_jp);
            }
            if (setting_controll.lang_int == "5")
            {
                string ch_Name = node.SelectSingleNode("ch_Name").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_name_ch", ch_Name);

                string stage_ch = node.SelectSingleNode("stage_ch").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_stagename_ch", stage_ch);

                string hometown_ch = node.SelectSingleNode("hometown_ch").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hometown_ch", hometown_ch);

                string hobby_ch = node.SelectSingleNode("hobby_ch").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hobby_ch", hobby_ch);

                string speciality_ch = node.SelectSingleNode("speciality_ch").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_speciality_ch", speciality_ch);
            }
            if (setting_controll.lang_int == "6")
            {
                // The ch_b variant is its own code, "6", separate from ch ("5"), with its own
                // elements and keys.
                string ch_b_Name = node.SelectSingleNode("ch_b_Name").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_name_ch_b", ch_b_Name);

                string stage_ch_b = node.SelectSingleNode("stage_ch_b").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_stagename_ch_b", stage_ch_b);

                string hometown_ch_b = node.SelectSingleNode("hometown_ch_b").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hometown_ch_b", hometown_ch_b);

                string hobby_ch_b = node.SelectSingleNode("hobby_ch_b").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hobby_ch_b", hobby_ch_b);

                string speciality_ch_b = node.SelectSingleNode("speciality_ch_b").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_speciality_ch_b", speciality_ch_b);
            }
            if (setting_controll.lang_int == "7")
            {
                string tl_Name = node.SelectSingleNode("tl_Name").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_name_tl", tl_Name);

                string stage_tl = node.SelectSingleNode("stage_tl").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_stagename_tl", stage_tl);

                string hometown_tl = node.SelectSingleNode("hometown_tl").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hometown_tl", hometown_tl);

                string hobby_tl = node.SelectSingleNode("hobby_tl").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hobby_tl", hobby_tl);

                string speciality_tl = node.SelectSingleNode("speciality_tl").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_speciality_tl", speciality_tl);
            }
            if (setting_controll.lang_int == "8")
            {
                string ind_Name = node.SelectSingleNode("ind_Name").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_name_ind", ind_Name);

                string stage_ind = node.SelectSingleNode("stage_ind").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_stagename_ind", stage_ind);

                string hometown_ind = node.SelectSingleNode("hometown_ind").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hometown_ind", hometown_ind);

                string hobby_ind = node.SelectSingleNode("hobby_ind").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hobby_ind", hobby_ind);

                string speciality_ind = node.SelectSingleNode("speciality_ind").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_speciality_ind", speciality_ind);
            }
            if (setting_controll.lang_int == "9")
            {
                string esp_Name = node.SelectSingleNode("esp_Name").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_name_esp", esp_Name);

                string stage_esp = node.SelectSingleNode("stage_esp").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_stagename_esp", stage_esp);

                string hometown_esp = node.SelectSingleNode("hometown_esp").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hometown_esp", hometown_esp);

                string hobby_esp = node.SelectSingleNode("hobby_esp").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hobby_esp", hobby_esp);

                string speciality_esp = node.SelectSingleNode("speciality_esp").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_speciality_esp", speciality_esp);
            }
        }
    }

    /// <summary>
    /// Reallocates the Korean arrays and the arrays for the current lang_int, sized
    /// NumOfAllCharacter, then fills them from the keys SetNationalInfo writes. Stage-name arrays
    /// are not touched here. Arrays for other languages keep their earlier contents or stay null.
    /// PlayerPrefs.GetString returns "" for a missing key, so absent data reads as empty text
    /// instead of throwing.
    /// </summary>
    public void GetNationalInfo()
    {
        BCD_name_kr_str = new string[NumOfAllCharacter];
        BCD_home_kr = new string[NumOfAllCharacter];
        BCD_hobby_kr = new string[NumOfAllCharacter];
        BCD_speciality_kr = new string[NumOfAllCharacter];
        if (setting_controll.lang_int == "2")
        {
            BCD_name_eng_str = new string[NumOfAllCharacter];
            DebugExtension.DebugLog("ddddddd" + BCD_name_eng_str.Length);
            BCD_home_eng = new string[NumOfAllCharacter];
            BCD_hobby_eng = new string[NumOfAllCharacter];
            BCD_speciality_eng = new string[NumOfAllCharacter];
        }
        if (setting_controll.lang_int == "3")
        {
            BCD_name_port_str = new string[NumOfAllCharacter];
            BCD_home_port = new string[NumOfAllCharacter];
            BCD_hobby_port = new string[NumOfAllCharacter];
            BCD_speciality_port = new string[NumOfAllCharacter];
        }
        if (setting_controll.lang_int == "4")
        {
            BCD_name_jp_str = new string[NumOfAllCharacter];
            BCD_home_jp = new string[NumOfAllCharacter];
            BCD_hobby_jp = new string[NumOfAllCharacter];
            BCD_speciality_jp = new string[NumOfAllCharacter];
        }
        if (setting_controll.lang_int == "5")
        {
            BCD_name_ch_str = new string[NumOfAllCharacter];
            BCD_home_ch = new string[NumOfAllCharacter];
            BCD_hobby_ch = new string[NumOfAllCharacter];
            BCD_speciality_ch = new string[NumOfAllCharacter];
        }
        if (setting_controll.lang_int == "6")
        {
            BCD_name_ch_b_str = new string[NumOfAllCharacter];
            BCD_home_ch_b = new string[NumOfAllCharacter];
            BCD_hobby_ch_b = new string[NumOfAllCharacter];
            BCD_speciality_ch_b = new string[NumOfAllCharacter];
        }
        if (setting_controll.lang_int == "7")
        {
            BCD_name_tl_str = new string[NumOfAllCharacter];
            BCD_home_tl = new string[NumOfAllCharacter];
            BCD_hobby_tl = new string[NumOfAllCharacter];
            BCD_speciality_tl = new string[NumOfAllCharacter];
        }
        if (setting_controll.lang_int == "8")
        {
            BCD_name_ind_str = new string[NumOfAllCharacter];
            BCD_home_ind = new string[NumOfAllCharacter];
            BCD_hobby_ind = new string[NumOfAllCharacter];
            BCD_speciality_ind = new string[NumOfAllCharacter];
        }
        if (setting_controll.lang_int == "9")
        {
            BCD_name_esp_str = new string[NumOfAllCharacter];
            BCD_home_esp = new string[NumOfAllCharacter];
            BCD_hobby_esp = new string[NumOfAllCharacter];
            BCD_speciality_esp = new string[NumOfAllCharacter];
        }

        // Index i maps to keys BCD_N_{i}_*; for example, i = 12 reads BCD_N_12_name_kr. With
        // NumOfAllCharacter at 146, the loop covers 0 to 145.
        for (int i_ForB_re = 0; i_ForB_re < NumOfAllCharacter; i_ForB_re = i_ForB_re + 1)
        {
            BCD_name_kr_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_name_kr");
            BCD_home_kr[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hometown");
            BCD_hobby_kr[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hobby_kr");
            BCD_speciality_kr[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_speciality_kr");
            if (setting_controll.lang_int == "2")
            {
                BCD_name_eng_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_name_eng");
                BCD_home_eng[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hometown_eng");
                BCD_hobby_eng[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hobby_eng");
                BCD_speciality_eng[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_speciality_eng");
            }
            if (setting_controll.lang_int == "3")
            {
                BCD_name_port_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_name_port");
                BCD_home_port[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hometown_port");
                BCD_hobby_port[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hobby_port");
                BCD_speciality_port[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_speciality_port");
            }
            if (setting_controll.lang_int == "4")
            {
                BCD_name_jp_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_name_jp");
                BCD_home_jp[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hometown_jp");
                BCD_hobby_jp[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hobby_jp");
                BCD_speciality_jp[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_speciality_jp");
            }
            if (setting_controll.lang_int == "5")
            {
                BCD_name_ch_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_name_ch");
                BCD_home_ch[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hometown_ch");
                BCD_hobby_ch[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hobby_ch");
                BCD_speciality_ch[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_speciality_ch");
            }
            if (setting_controll.lang_int == "6")
            {
                BCD_name_ch_b_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_name_ch_b");
                BCD_home_ch_b[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hometown_ch_b");
                BCD_hobby_ch_b[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hobby_ch_b");
                BCD_speciality_ch_b[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_speciality_ch_b");
            }
            if (setting_controll.lang_int == "7")
            {
                BCD_name_tl_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_name_tl");
                BCD_home_tl[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hometown_tl");
                BCD_hobby_tl[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hobby_tl");
                BCD_speciality_tl[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_speciality_tl");
            }
            if (setting_controll.lang_int == "8")
            {
                BCD_name_ind_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_name_ind");
                BCD_home_ind[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hometown_ind");
                BCD_hobby_ind[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hobby_ind");
                BCD_speciality_ind[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_speciality_ind");
            }
            if (setting_controll.lang_int == "9")
            {
                BCD_name_esp_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_name_esp");
                BCD_home_esp[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hometown_esp");
                BCD_hobby_esp[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hobby_esp");
                BCD_speciality_esp[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_speciality_esp");
            }
        }
    }


    /// <summary>
    /// Calls SaveNesNames, then rewrites only the Korean name, stage name, hometown, hobby and
    /// speciality keys from _xmlcont.nodes. It finishes by reloading all character arrays through
    /// GetCharactersBasicData. Awake runs it after SetBCDLength, because the reload writes into the
    /// sized arrays.
    /// </summary>
    public void SetNewNames_BasicData() //게임처음
    {
        _xmlcont.SaveNesNames();
        foreach (XmlNode node in _xmlcont.nodes)
        {
            // Same rule as the other XML writers: the Number text goes into the key exactly as
            // written.
            string Number = node.SelectSingleNode("Number").InnerText;

            //kr
            string name_kr = node.SelectSingleNode("name").InnerText;
            PlayerPrefs.SetString("BCD_N_" + Number + "_name_kr", name_kr);
            string stagename_kr = node.SelectSingleNode("stagename_kr").InnerText;
            PlayerPrefs.SetString("BCD_N_" + Number + "_stagename_kr", stagename_kr);
            string hometown_kr = node.SelectSingleNode("hometown").InnerText;
            PlayerPrefs.SetString("BCD_N_" + Number + "_hometown", hometown_kr);
            string hobby_kr = node.SelectSingleNode("hobby_kr").InnerText;
            PlayerPrefs.SetString("BCD_N_" + Number + "_hobby_kr", hobby_kr);
            string speciality_kr = node.SelectSingleNode("speciality_kr").InnerText;
            PlayerPrefs.SetString("BCD_N_" + Number + "_speciality_kr", speciality_kr);
        }
        // The reload also reapplies the fixed names for characters 3 and 19 that
        // GetCharactersBasicData writes before reading.
        GetCharactersBasicData();
    }

    /// <summary>
    /// Fresh-game seeding. For each trainee node it writes the localized text keys, the eleven
    /// stats as strings, default hair and clothes, HP, max HP, passion, age and birthday, then
    /// reads everything back with GetCharactersBasicData. GetCharactersBasicData reads the BCD_N_
    /// stat, hair, clothes, age and birthday keys plus Me_Idol_HP, HPmax and Passion. The Char_N_,
    /// IdolHair, IdolClo, Me_Idol_age and Me_Idol_birthday copies are written too, but this class
    /// does not read them.
    /// </summary>
    public void SetCharactersBasicData()
    {
        foreach (XmlNode node in _xmlcont.nodes)
        {
            string Number = node.SelectSingleNode("Number").InnerText;
            // All element texts are fetched before writing. A missing element makes
            // SelectSingleNode return null and InnerText throw, which stops the seeding partway
            // with the earlier nodes already stored.
            string age = node.SelectSingleNode("age").InnerText;
            string birthday = node.SelectSingleNode("birthday").InnerText;
            string sing = node.SelectSingleNode("sing").InnerText;
            string dance = node.SelectSingleNode("dance").InnerText;
            string variety = node.SelectSingleNode("variety").InnerText;
            string act = node.SelectSingleNode("act").InnerText;
            string write = node.SelectSingleNode("write").InnerText;
            string comp = node.SelectSingleNode("comp").InnerText;
            string fan = node.SelectSingleNode("fan").InnerText;
            string cool = node.SelectSingleNode("cool").InnerText;
            string cute = node.SelectSingleNode("cute").InnerText;
            string pretty = node.SelectSingleNode("pretty").InnerText;
            string sexy = node.SelectSingleNode("sexy").InnerText;
            string Hair = node.SelectSingleNode("BasicHair").InnerText;
            string Clo = node.SelectSingleNode("BasicClo").InnerText;
            string HPP = node.SelectSingleNode("HP").InnerText;
            string HPmaxx = node.SelectSingleNode("HPmax").InnerText;
            string Passionn = node.SelectSingleNode("Passion").InnerText;



            //kr
            string name_kr = node.SelectSingleNode("name").InnerText;
            PlayerPrefs.SetString("BCD_N_" + Number + "_name_kr", name_kr);
            string stagename_kr = node.SelectSingleNode("stagename_kr").InnerText;
            PlayerPrefs.SetString("BCD_N_" + Number + "_stagename_kr", stagename_kr);
            string hometown_kr = node.SelectSingleNode("hometown").InnerText;
            PlayerPrefs.SetString("BCD_N_" + Number + "_hometown", hometown_kr);
            string hobby_kr = node.SelectSingleNode("hobby_kr").InnerText;
            PlayerPrefs.SetString("BCD_N_" + Number + "_hobby_kr", hobby_kr);
            string speciality_kr = node.SelectSingleNode("speciality_kr").InnerText;
            PlayerPrefs.SetString("BCD_N_" + Number + "_speciality_kr", speciality_kr);

            if (setting_controll.lang_int == "2")
            {
                string eng_Name = node.SelectSingleNode("eng_Name").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_name_eng", eng_Name);
                string stage_eng = node.SelectSingleNode("stage_eng").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_stagename_eng", stage_eng);
                string hometown_eng = node.SelectSingleNode("hometown_eng").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hometown_eng", hometown_eng);
                string hobby_eng = node.SelectSingleNode("hobby_eng").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hobby_eng", hobby_eng);
                string speciality_eng = node.SelectSingleNode("speciality_eng").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_speciality_eng", speciality_eng);
            }
            if (setting_controll.lang_int == "3")
            {
                string pt_Name = node.SelectSingleNode("pt_Name").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_name_port", pt_Name);
                string stage_port = node.SelectSingleNode("stage_port").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_stagename_port", stage_port);
                string hometown_port = node.SelectSingleNode("hometown_port").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hometown_port", hometown_port);
                string hobby_port = node.SelectSingleNode("hobby_port").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hobby_port", hobby_port);
                string speciality_port = node.SelectSingleNode("speciality_port").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_speciality_port", speciality_port);
            }
            if (setting_controll.lang_int == "4")
            {
                string jp_Name = node.SelectSingleNode("jp_Name").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_name_jp", jp_Name);
                string stage_jp = node.SelectSingleNode("stage_jp").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_stagename_jp", stage_jp);
                string hometown_jp = node.SelectSingleNode("hometown_jp").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hometown_jp", hometown_jp);
                string hobby_jp = node.SelectSingleNode("hobby_jp").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hobby_jp", hobby_jp);
                string speciality_jp = node.SelectSingleNode("speciality_jp").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_speciality_jp", speciality_jp);
            }
            if (setting_controll.lang_int == "5")
            {
                string ch_Name = node.SelectSingleNode("ch_Name").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_name_ch", ch_Name);
                string stage_ch = node.SelectSingleNode("stage_ch").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_stagename_ch", stage_ch);
                string hometown_ch = node.SelectSingleNode("hometown_ch").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hometown_ch", hometown_ch);
                string hobby_ch = node.SelectSingleNode("hobby_ch").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hobby_ch", hobby_ch);
                string speciality_ch = node.SelectSingleNode("speciality_ch").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_speciality_ch", speciality_ch);
            }
            if (setting_controll.lang_int == "6")
            {
                string ch_b_Name = node.SelectSingleNode("ch_b_Name").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_name_ch_b", ch_b_Name);
                string stage_ch_b = node.SelectSingleNode("stage_ch_b").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_stagename_ch_b", stage_ch_b);
                string hometown_ch_b = node.SelectSingleNode("hometown_ch_b").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hometown_ch_b", hometown_ch_b);
                string hobby_ch_b = node.SelectSingleNode("hobby_ch_b").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hobby_ch_b", hobby_ch_b);
                string speciality_ch_b = node.SelectSingleNode("speciality_ch_b").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_speciality_ch_b", speciality_ch_b);
            }
            if (setting_controll.lang_int == "7")
            {
                string tl_Name = node.SelectSingleNode("tl_Name").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_name_tl", tl_Name);
                string stage_tl = node.SelectSingleNode("stage_tl").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_stagename_tl", stage_tl);
                string hometown_tl = node.SelectSingleNode("hometown_tl").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hometown_tl", hometown_tl);
                string hobby_tl = node.SelectSingleNode("hobby_tl").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hobby_tl", hobby_tl);
                string speciality_tl = node.SelectSingleNode("speciality_tl").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_speciality_tl", speciality_tl);
            }
            if (setting_controll.lang_int == "8")
            {
                string ind_Name = node.SelectSingleNode("ind_Name").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_name_ind", ind_Name);
                string stage_ind = node.SelectSingleNode("stage_ind").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_stagename_ind", stage_ind);
                string hometown_ind = node.SelectSingleNode("hometown_ind").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hometown_ind", hometown_ind);
                string hobby_ind = node.SelectSingleNode("hobby_ind").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hobby_ind", hobby_ind);
                string speciality_ind = node.SelectSingleNode("speciality_ind").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_speciality_ind", speciality_ind);
            }
            if (setting_controll.lang_int == "9")
            {
                string esp_Name = node.SelectSingleNode("esp_Name").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_name_esp", esp_Name);
                string stage_esp = node.SelectSingleNode("stage_esp").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_stagename_esp", stage_esp);
                string hometown_esp = node.SelectSingleNode("hometown_esp").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hometown_esp", hometown_esp);
                string hobby_esp = node.SelectSingleNode("hobby_esp").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_hobby_esp", hobby_esp);
                string speciality_esp = node.SelectSingleNode("speciality_esp").InnerText;
                PlayerPrefs.SetString("BCD_N_" + Number + "_speciality_esp", speciality_esp);
            }



            // Stats are stored as text exactly as in the XML. GetCharactersBasicData later parses
            // them as long, and fan as float, so non-numeric XML values surface there and not
            // here.
            PlayerPrefs.SetString("BCD_N_" + Number + "_sing", sing);
            PlayerPrefs.SetString("BCD_N_" + Number + "_dance", dance);
            PlayerPrefs.SetString("BCD_N_" + Number + "_variety", variety);
            PlayerPrefs.SetString("BCD_N_" + Number + "_act", act);
            PlayerPrefs.SetString("BCD_N_" + Number + "_write", write);
            PlayerPrefs.SetString("BCD_N_" + Number + "_comp", comp);
            PlayerPrefs.SetString("BCD_N_" + Number + "_cool", cool);
            PlayerPrefs.SetString("BCD_N_" + Number + "_cute", cute);
            PlayerPrefs.SetString("BCD_N_" + Number + "_pretty", pretty);
            PlayerPrefs.SetString("BCD_N_" + Number + "_sexy", sexy);
            PlayerPrefs.SetString("BCD_N_" + Number + "_fan", fan);
            PlayerPrefs.SetString("Char_N_" + Number + "_sing", sing);
            PlayerPrefs.SetString("Char_N_" + Number + "_dance", dance);
            PlayerPrefs.SetString("Char_N_" + Number + "_variety", variety);
            PlayerPrefs.SetString("Char_N_" + Number + "_act", act);
            PlayerPrefs.SetString("Char_N_" + Number + "_write", write);
            PlayerPrefs.SetString("Char_N_" + Number + "_comp", comp);
            PlayerPrefs.SetString("Char_N_" + Number + "_cool", cool);
            PlayerPrefs.SetString("Char_N_" + Number + "_cute", cute);
            PlayerPrefs.SetString("Char_N_" + Number + "_pretty", pretty);
            PlayerPrefs.SetString("Char_N_" + Number + "_sexy", sexy);
            PlayerPrefs.SetString("Char_N_" + Number + "_fan", fan);

            PlayerPrefs.SetString("BCD_N_Hair_" + Number, Hair);
            PlayerPrefs.SetString("BCD_N_Clo_" + Number, Clo);
            PlayerPrefs.SetString("IdolHair" + Number, Hair);
            PlayerPrefs.SetString("IdolClo" + Number, Clo);
            // float.Parse and int.Parse use the current culture and throw on empty or malformed
            // text. For example, an HP of "12.5" parses as 12.5 under a culture that uses a dot as
            // the decimal separator.
            PlayerPrefs.SetFloat("Me_Idol_HP_" + Number, float.Parse(HPP));
            PlayerPrefs.SetFloat("Me_Idol_HPmax_" + Number, float.Parse(HPmaxx));
            PlayerPrefs.SetFloat("Me_Idol_Passion_" + Number, float.Parse(Passionn));

            PlayerPrefs.SetInt("BCD_N_" + Number + "_age", int.Parse(age));
            PlayerPrefs.SetInt("Me_Idol_age_" + Number, int.Parse(age));

            PlayerPrefs.SetString("BCD_N_" + Number + "_birthday", birthday);
            PlayerPrefs.SetString("Me_Idol_birthday_" + Number, birthday);


        }
        // After the loop, character 0's BCD birthday is forced to a fixed value. Its Me_Idol copy
        // gets the same value only when it reads "0/0".
        PlayerPrefs.SetString("BCD_N_" + 0 + "_birthday", "8/26");
        string safsafsaf = PlayerPrefs.GetString("Me_Idol_birthday_" + 0);
        if (safsafsaf == "0/0")
        {
            PlayerPrefs.SetString("Me_Idol_birthday_" + 0, "8/26");
        }
        // Reads everything back into the arrays, which must already be sized by SetBCDLength.
        GetCharactersBasicData();
    }

    /// <summary>
    /// Imports special clothing stats from XML into PlayerPrefs when the resource list is longer
    /// than SavedNumof_SpClo, writing only entries numbered at or above it. Each entry goes under
    /// BSAD_N_{n}_*, which GetSPCloBasicData reads, and under SClo_N_{n}_* with its item id. On an
    /// existing save, Save_SpClo_Xml also runs and trainee.xml is written; the fresh path skips
    /// that. GetSPCloBasicData runs at the end in every case.
    /// </summary>
    public void SetSpCloBasicData()
    {
        LoadingGage = 8;
        SettingLoadingBAR();
        _xmlcont.Load_Spclo_Xml();
        // SavedNumof_SpClo stays as Awake read it. It is not raised here, only by
        // GetSPCloBasicData at the end.
        if (SavedNumof_SpClo < xmlcont.Resource_NumOfSpClo.Count)
        {
            foreach (XmlNode node in xmlcont.Resource_nodes_Spclo)
            {
                string Scnumber = node.SelectSingleNode("Scnumber").InnerText;
                // Example: with SavedNumof_SpClo at 10 and Scnumber values 0 to 13, entries 10,
                // 11, 12 and 13 are written. With a threshold of 0, every entry is written.
                if (SavedNumof_SpClo <= int.Parse(Scnumber))
                {
                    string s_num = node.SelectSingleNode("s_num").InnerText;
                    string cool = node.SelectSingleNode("cool").InnerText;
                    string cute = node.SelectSingleNode("cute").InnerText;
                    string pretty = node.SelectSingleNode("pretty").InnerText;
                    string sexy = node.SelectSingleNode("sexy").InnerText;
                    PlayerPrefs.SetString("BSAD_N_" + Scnumber + "_cool", cool);
                    PlayerPrefs.SetString("BSAD_N_" + Scnumber + "_cute", cute);
                    PlayerPrefs.SetString("BSAD_N_" + Scnumber + "_pretty", pretty);
                    PlayerPrefs.SetString("BSAD_N_" + Scnumber + "_sexy", sexy);
                    PlayerPrefs.SetString("SClo_N_" + Scnumber + "_cool", cool);
                    PlayerPrefs.SetString("SClo_N_" + Scnumber + "_cute", cute);
                    PlayerPrefs.SetString("SClo_N_" + Scnumber + "_pretty", pretty);
                    PlayerPrefs.SetString("SClo_N_" + Scnumber + "_sexy", sexy);
                    PlayerPrefs.SetString("SClo_N_" + Scnumber + "_CloID", s_num);

                }
            }
            // Existing save only: Save_SpClo_Xml runs, and the shared xmlcont.xmlDoc is saved as
            // trainee.xml under persistentDataPath, overwriting that file.
            if (Tutorial_controll.Tutorial_N != 0)
            {
                _xmlcont.Save_SpClo_Xml();
                string filename = "trainee.xml";
                // All four importers use the same file name, so each one that reaches this step
                // overwrites the file saved by the one before.
                xmlcont.xmlDoc.Save(Application.persistentDataPath + "/" + filename);
            }
        }
        GetSPCloBasicData();
    }

    /// <summary>
    /// Same import shape as the special clothing version. It uses Shnumber, the BSHD_N_ and
    /// SHair_N_ key families with _HairID, the Sphair resource lists and LoadingGage 7.
    /// </summary>
    public void SetSpHairBasicData()
    {
        LoadingGage = 7;
        SettingLoadingBAR();
        _xmlcont.Load_Sphair_Xml();
        // The test is on the resource count. If SavedNumof_SpHair is already equal or larger,
        // nothing is written or saved, but the reader still runs.
        if (SavedNumof_SpHair < xmlcont.Resource_NumOfSphair.Count)
        {
            foreach (XmlNode node in xmlcont.Resource_nodes_Sphair)
            {
                string Shnumber = node.SelectSingleNode("Shnumber").InnerText;
                if (SavedNumof_SpHair <= int.Parse(Shnumber))
                {
                    string s_num = node.SelectSingleNode("s_num").InnerText;
                    string cool = node.SelectSingleNode("cool").InnerText;
                    string cute = node.SelectSingleNode("cute").InnerText;
                    string pretty = node.SelectSingleNode("pretty").InnerText;
                    string sexy = node.SelectSingleNode("sexy").InnerText;
                    PlayerPrefs.SetString("BSHD_N_" + Shnumber + "_cool", cool);
                    PlayerPrefs.SetString("BSHD_N_" + Shnumber + "_cute", cute);
                    PlayerPrefs.SetString("BSHD_N_" + Shnumber + "_pretty", pretty);
                    PlayerPrefs.SetString("BSHD_N_" + Shnumber + "_sexy", sexy);
                    PlayerPrefs.SetString("SHair_N_" + Shnumber + "_cool", cool);
                    PlayerPrefs.SetString("SHair_N_" + Shnumber + "_cute", cute);
                    PlayerPrefs.SetString("SHair_N_" + Shnumber + "_pretty", pretty);
                    PlayerPrefs.SetString("SHair_N_" + Shnumber + "_sexy", sexy);
                    PlayerPrefs.SetString("SHair_N_" + Shnumber + "_HairID", s_num);
                }
            }
            if (Tutorial_controll.Tutorial_N != 0)
            {
                _xmlcont.Save_SpHair_Xml();
                string filename = "trainee.xml";
                xmlcont.xmlDoc.Save(Application.persistentDataPath + "/" + filename);
            }
        }
        GetSPHairsBasicData();
    }

    /// <summary>
    /// Plain hair importer, step 5. It compares SavedNumof_Hair with
    /// xmlcont.Resource_NumOfHair.Count. When more resource entries exist, it writes those whose
    /// Hnumber is at or above the threshold under BHD_N_ and Hair_N_ keys, with the hair_num text
    /// as HairID.
    /// </summary>
    public void SetHairBasicData()
    {
        LoadingGage = 5;
        SettingLoadingBAR();
        _xmlcont.Load_hair_Xml();
        DebugExtension.DebugLog("SavedNumof_Hair" + SavedNumof_Hair + "xmlcont.Resource_NumOfHair.Count" + xmlcont.Resource_NumOfHair.Count) ;
        if (SavedNumof_Hair < xmlcont.Resource_NumOfHair.Count)
        {
            DebugExtension.DebugLog("SavedNumof_Hair" + SavedNumof_Hair + "xmlcont.Resource_nodes_hair" + xmlcont.Resource_nodes_hair.Count);
            foreach (XmlNode node in xmlcont.Resource_nodes_hair)
            {
                string Hnumber = node.SelectSingleNode("Hnumber").InnerText;

                // Hnumber must parse as an int, since int.Parse throws on anything else. Example:
                // with a threshold of 236, Hnumber 235 is skipped and 236 is written.
                if (SavedNumof_Hair <= int.Parse(Hnumber))
                {
                    string hair_num = node.SelectSingleNode("hair_num").InnerText;
                    string cool = node.SelectSingleNode("cool").InnerText;
                    string cute = node.SelectSingleNode("cute").InnerText;
                    string pretty = node.SelectSingleNode("pretty").InnerText;
                    string sexy = node.SelectSingleNode("sexy").InnerText;

                    PlayerPrefs.SetString("BHD_N_" + Hnumber + "_cool", cool);
                    PlayerPrefs.SetString("BHD_N_" + Hnumber + "_cute", cute);
                    PlayerPrefs.SetString("BHD_N_" + Hnumber + "_pretty", pretty);
                    PlayerPrefs.SetString("BHD_N_" + Hnumber + "_sexy", sexy);

                    PlayerPrefs.SetString("Hair_N_" + Hnumber + "_cool", cool);
                    PlayerPrefs.SetString("Hair_N_" + Hnumber + "_cute", cute);
                    PlayerPrefs.SetString("Hair_N_" + Hnumber + "_pretty", pretty);
                    PlayerPrefs.SetString("Hair_N_" + Hnumber + "_sexy", sexy);
                    PlayerPrefs.SetString("Hair_N_" + Hnumber + "_HairID", hair_num);
                    DebugExtension.DebugLog("hair_num" + Hnumber);
                }
            }

            // The save to trainee.xml happens only when the tutorial counter is non-zero.
            if (Tutorial_controll.Tutorial_N != 0)
            {
                _xmlcont.Save_Hair_Xml();
                string filename = "trainee.xml";
                xmlcont.xmlDoc.Save(Application.persistentDataPath + "/" + filename);
            }
        }

        GetHairsBasicData();
    }

    /// <summary>
    /// Plain clothing importer, step 6. It has the same shape as the hair version, using Cnumber,
    /// clo_num and the BAD_N_ and Clo_N_ keys.
    /// </summary>
    public void SetCloBasicData()
    {
        // Set before the import. If the loop reaches Cnumber 245, the XML's clo_num replaces this
        // value; with a threshold above 245, this fixed value stays.
        PlayerPrefs.SetString("Clo_N_" + 245 + "_CloID", "fc_s_31"); //고양이 수트
        LoadingGage = 6;
        SettingLoadingBAR();
        _xmlcont.Load_clo_Xml();
        DebugExtension.DebugLog("SavedNumof_Clo" + SavedNumof_Clo + "/" + xmlcont.Resource_NumOfClo.Count);
        if (SavedNumof_Clo < xmlcont.Resource_NumOfClo.Count)
        {

            foreach (XmlNode node in xmlcont.Resource_nodes_clo)
            {
                string Cnumber = node.SelectSingleNode("Cnumber").InnerText;
                if (SavedNumof_Clo <= int.Parse(Cnumber))
                {
                    string clo_num = node.SelectSingleNode("clo_num").InnerText;

                    string cool = node.SelectSingleNode("cool").InnerText;
                    string cute = node.SelectSingleNode("cute").InnerText;
                    string pretty = node.SelectSingleNode("pretty").InnerText;
                    string sexy = node.SelectSingleNode("sexy").InnerText;

                    PlayerPrefs.SetString("BAD_N_" + Cnumber + "_cool", cool);
                    PlayerPrefs.SetString("BAD_N_" + Cnumber + "_cute", cute);
                    PlayerPrefs.SetString("BAD_N_" + Cnumber + "_pretty", pretty);
                    PlayerPrefs.SetString("BAD_N_" + Cnumber + "_sexy", sexy);

                    PlayerPrefs.SetString("Clo_N_" + Cnumber + "_cool", cool);
                    PlayerPrefs.SetString("Clo_N_" + Cnumber + "_cute", cute);
                    PlayerPrefs.SetString("Clo_N_" + Cnumber + "_pretty", pretty);
                    PlayerPrefs.SetString("Clo_N_" + Cnumber + "_sexy", sexy);
                    PlayerPrefs.SetString("Clo_N_" + Cnumber + "_CloID", clo_num);

                }
            }
            if (Tutorial_controll.Tutorial_N != 0)
            {
                _xmlcont.Save_Clo_Xml();
                string filename = "trainee.xml";
                xmlcont.xmlDoc.Save(Application.persistentDataPath + "/" + filename);
            }
        }
        GetCloBasicData();
    }

    /// <summary>
    /// Loads the trainee XML through xmlcont and allocates fresh per-character arrays of length
    /// NumOfAllCharacter. These cover Korean text, the current language's text including stage
    /// names, numeric stats, their raw strings, HP values, basic hair and clothes, age and
    /// birthday. Calling it again discards all earlier array contents. With NumOfAllCharacter at 0,
    /// every array is empty and the readers' loops do nothing.
    /// </summary>
    public void SetBCDLength() //캐릭터 생성 칸을 길게 만들어 줌
    {
        _xmlcont.Load_trainee_Xml();
        BCD_name_kr_str = new string[NumOfAllCharacter];
        BCD_home_kr = new string[NumOfAllCharacter];
        BCD_StageName_str = new string[NumOfAllCharacter];
        BCD_hobby_kr = new string[NumOfAllCharacter];
        BCD_speciality_kr = new string[NumOfAllCharacter];
        // Only the branch matching lang_int is allocated; arrays for other languages are left as
        // they were.
        if (setting_controll.lang_int == "2")
        {
            BCD_name_eng_str = new string[NumOfAllCharacter];
            BCD_home_eng = new string[NumOfAllCharacter];
            BCD_EngStageName_str = new string[NumOfAllCharacter];
            BCD_hobby_eng = new string[NumOfAllCharacter];
            BCD_speciality_eng = new string[NumOfAllCharacter];
        }
        if (setting_controll.lang_int == "3")
        {
            BCD_name_port_str = new string[NumOfAllCharacter];
            BCD_home_port = new string[NumOfAllCharacter];
            BCD_portStageName_str = new string[NumOfAllCharacter];
            BCD_hobby_port = new string[NumOfAllCharacter];
            BCD_speciality_port = new string[NumOfAllCharacter];
        }
        if (setting_controll.lang_int == "4")
        {
            BCD_name_jp_str = new string[NumOfAllCharacter];
            BCD_home_jp = new string[NumOfAllCharacter];
            BCD_jpStageName_str = new string[NumOfAllCharacter];
            BCD_hobby_jp = new string[NumOfAllCharacter];
            BCD_speciality_jp = new string[NumOfAllCharacter];
        }
        if (setting_controll.lang_int == "5")
        {
            BCD_name_ch_str = new string[NumOfAllCharacter];
            BCD_home_ch = new string[NumOfAllCharacter];
            BCD_chStageName_str = new string[NumOfAllCharacter];
            BCD_hobby_ch = new string[NumOfAllCharacter];
            BCD_speciality_ch = new string[NumOfAllCharacter];
        }
        if (setting_controll.lang_int == "6")
        {
            BCD_name_ch_b_str = new string[NumOfAllCharacter];
            BCD_home_ch_b = new string[NumOfAllCharacter];
            BCD_ch_bStageName_str = new string[NumOfAllCharacter];
            BCD_hobby_ch_b = new string[NumOfAllCharacter];
            BCD_speciality_ch_b = new string[NumOfAllCharacter];
        }
        if (setting_controll.lang_int == "7")
        {
            BCD_name_tl_str = new string[NumOfAllCharacter];
            BCD_home_tl = new string[NumOfAllCharacter];
            BCD_tlStageName_str = new string[NumOfAllCharacter];
            BCD_hobby_tl = new string[NumOfAllCharacter];
            BCD_speciality_tl = new string[NumOfAllCharacter];
        }
        if (setting_controll.lang_int == "8")
        {
            BCD_name_ind_str = new string[NumOfAllCharacter];
            BCD_home_ind = new string[NumOfAllCharacter];
            BCD_indStageName_str = new string[NumOfAllCharacter];
            BCD_hobby_ind = new string[NumOfAllCharacter];
            BCD_speciality_ind = new string[NumOfAllCharacter];
        }
        if (setting_controll.lang_int == "9")
        {
            BCD_name_esp_str = new string[NumOfAllCharacter];
            BCD_home_esp = new string[NumOfAllCharacter];
            BCD_espStageName_str = new string[NumOfAllCharacter];
            BCD_hobby_esp = new string[NumOfAllCharacter];
            BCD_speciality_esp = new string[NumOfAllCharacter];
        }
        // Numeric arrays start at 0 and string arrays at null until GetCharactersBasicData fills
        // them.
        BCD_sing = new long[NumOfAllCharacter];//long[] 안에는  [캐릭터 넘버 ]  필요함
        BCD_dance = new long[NumOfAllCharacter];//long[] 안에는  [캐릭터 넘버 ]  필요함
        BCD_variety = new long[NumOfAllCharacter];//long[] 안에는  [캐릭터 넘버 ]  필요함
        BCD_act = new long[NumOfAllCharacter];//long[] 안에는  [캐릭터 넘버 ]  필요함
        BCD_write = new long[NumOfAllCharacter];//long[] 안에는  [캐릭터 넘버 ]  필요함
        BCD_comp = new long[NumOfAllCharacter];//long[] 안에는  [캐릭터 넘버 ]  필요함
        BCD_cool = new long[NumOfAllCharacter];//long[] 안에는  [캐릭터 넘버 ]  필요함
        BCD_cute = new long[NumOfAllCharacter];//long[] 안에는  [캐릭터 넘버 ]  필요함
        BCD_pretty = new long[NumOfAllCharacter];//long[] 안에는  [캐릭터 넘버 ]  필요함
        BCD_sexy = new long[NumOfAllCharacter];//long[] 안에는  [캐릭터 넘버 ]  필요함
        BCD_fan = new long[NumOfAllCharacter];//long[] 안에는  [캐릭터 넘버 ]  필요함
        BCD_HP = new float[NumOfAllCharacter];
        BCD_HPmax = new float[NumOfAllCharacter];
        BCD_Passion = new float[NumOfAllCharacter];
        BCD_sing_str = new string[NumOfAllCharacter];//string[] 안에는  [캐릭터 넘버]  필요함
        BCD_dance_str = new string[NumOfAllCharacter];//string[] 안에는  [캐릭터 넘버]  필요함
        BCD_variety_str = new string[NumOfAllCharacter];//string[] 안에는  [캐릭터 넘버]  필요함
        BCD_act_str = new string[NumOfAllCharacter];//string[] 안에는  [캐릭터 넘버]  필요함
        BCD_write_str = new string[NumOfAllCharacter];//string[] 안에는  [캐릭터 넘버]  필요함
        BCD_comp_str = new string[NumOfAllCharacter];//string[] 안에는  [캐릭터 넘버]  필요함
        BCD_cool_str = new string[NumOfAllCharacter];//string[] 안에는  [캐릭터 넘버]  필요함
        BCD_cute_str = new string[NumOfAllCharacter];//string[] 안에는  [캐릭터 넘버]  필요함
        BCD_pretty_str = new string[NumOfAllCharacter];//string[] 안에는  [캐릭터 넘버]  필요함
        BCD_sexy_str = new string[NumOfAllCharacter];//string[] 안에는  [캐릭터 넘버]  필요함
        BCD_fan_str = new string[NumOfAllCharacter];//string[] 안에는  [캐릭터 넘버]  필요함
        BCD_Basic_Hair = new string[NumOfAllCharacter];//string[] 안에는  [캐릭터 넘버] 필요함
        BCD_Basic_Clo = new string[NumOfAllCharacter];//string[] 안에는  [캐릭터 넘버] 필요함
        BCD_age = new int[NumOfAllCharacter];
        BCD_birthday = new string[NumOfAllCharacter];//string[] 안에는  [캐릭터 넘버] 필요함

    }
    /// <summary>
    /// Reads every character's text and stat keys into the arrays sized by SetBCDLength, parsing
    /// stats to long. Every stat key below NumOfAllCharacter must hold numeric text. Otherwise a
    /// parse throws partway through and only the lower indexes are filled.
    /// </summary>
    public void GetCharactersBasicData()
    {

        // These fixed writes run on each call and persist in PlayerPrefs. They replace the kr and
        // eng name and stage-name keys of characters 3 and 19 before the loop reads them;
        // hometown, hobby and the other languages keep their imported values.
        PlayerPrefs.SetString("BCD_N_" + 3 + "_name_kr", "이견우");
        PlayerPrefs.SetString("BCD_N_" + 3 + "_stagename_kr", "견우");
        PlayerPrefs.SetString("BCD_N_" + 19 + "_name_kr", "윤직녀");
        PlayerPrefs.SetString("BCD_N_" + 19 + "_stagename_kr", "직녀");
        PlayerPrefs.SetString("BCD_N_" + 3 + "_name_eng", "Romeo");
        PlayerPrefs.SetString("BCD_N_" + 3 + "_stagename_eng", "Romeo");
        PlayerPrefs.SetString("BCD_N_" + 19 + "_name_eng", "Juliet");
        PlayerPrefs.SetString("BCD_N_" + 19 + "_stagename_eng", "Juliet");

        // i runs from 0 to NumOfAllCharacter − 1, and each array index equals the character number
        // in the key.
        for (int i_ForB_re = 0; i_ForB_re < NumOfAllCharacter; i_ForB_re = i_ForB_re + 1)
        {
            BCD_name_kr_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_name_kr");
            BCD_home_kr[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hometown");
            BCD_StageName_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_stagename_kr");
            BCD_hobby_kr[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hobby_kr");
            BCD_speciality_kr[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_speciality_kr");
            // Only the current lang_int's arrays are filled. lang_int must not change between
            // SetBCDLength and this call, or the array selected here may be null.
            if (setting_controll.lang_int == "2")
            {
                BCD_name_eng_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_name_eng");
                BCD_home_eng[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hometown_eng");
                BCD_EngStageName_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_stagename_eng");
                BCD_hobby_eng[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hobby_eng");
                BCD_speciality_eng[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_speciality_eng");
            }
            if (setting_controll.lang_int == "3")
            {
                BCD_name_port_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_name_port");
                BCD_home_port[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hometown_port");
                BCD_portStageName_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_stagename_port");
                BCD_hobby_port[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hobby_port");
                BCD_speciality_port[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_speciality_port");
            }
            if (setting_controll.lang_int == "4")
            {
                BCD_name_jp_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_name_jp");
                BCD_home_jp[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hometown_jp");
                BCD_jpStageName_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_stagename_jp");
                BCD_hobby_jp[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hobby_jp");
                BCD_speciality_jp[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_speciality_jp");
            }
            if (setting_controll.lang_int == "5")
            {
                BCD_name_ch_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_name_ch");
                BCD_home_ch[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hometown_ch");
                BCD_chStageName_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_stagename_ch");
                BCD_hobby_ch[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hobby_ch");
                BCD_speciality_ch[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_speciality_ch");
            }
            if (setting_controll.lang_int == "6")
            {
                BCD_name_ch_b_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_name_ch_b");
                BCD_home_ch_b[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hometown_ch_b");
                BCD_ch_bStageName_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_stagename_ch_b");
                BCD_hobby_ch_b[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hobby_ch_b");
                BCD_speciality_ch_b[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_speciality_ch_b");
            }
            if (setting_controll.lang_int == "7")
            {
                BCD_name_tl_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_name_tl");
                BCD_home_tl[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hometown_tl");
                BCD_tlStageName_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_stagename_tl");
                BCD_hobby_tl[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hobby_tl");
                BCD_speciality_tl[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_speciality_tl");
            }
            if (setting_controll.lang_int == "8")
            {
                BCD_name_ind_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_name_ind");
                BCD_home_ind[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hometown_ind");
                BCD_indStageName_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_stagename_ind");
                BCD_hobby_ind[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hobby_ind");
                BCD_speciality_ind[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_speciality_ind");
            }
            if (setting_controll.lang_int == "9")
            {
                BCD_name_esp_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_name_esp");
                BCD_home_esp[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hometown_esp");
                BCD_espStageName_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_stagename_esp");
                BCD_hobby_esp[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_hobby_esp");
                BCD_speciality_esp[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_speciality_esp");
            }


            BCD_sing_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_sing");
            BCD_dance_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_dance");
            BCD_variety_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_variety");
            BCD_act_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_act");
            BCD_write_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_write");
            BCD_comp_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_comp");
            BCD_cool_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_cool");
            BCD_cute_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_cute");
            BCD_pretty_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_pretty");
            BCD_sexy_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_sexy");
            BCD_fan_str[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_fan");

            BCD_HP[i_ForB_re] = PlayerPrefs.GetFloat("Me_Idol_HP_" + i_ForB_re);
            BCD_HPmax[i_ForB_re] = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + i_ForB_re);
            BCD_Passion[i_ForB_re] = PlayerPrefs.GetFloat("Me_Idol_Passion_" + i_ForB_re);
            BCD_Basic_Hair[i_ForB_re] = PlayerPrefs.GetString("BCD_N_Hair_" + i_ForB_re);
            BCD_Basic_Clo[i_ForB_re] = PlayerPrefs.GetString("BCD_N_Clo_" + i_ForB_re);
            // sing is parsed with TryParse. On success the value is stored. On failure, for
            // example the empty string from a missing key, the slot keeps its current value, which
            // is 0 after SetBCDLength.
            long return_sex = 0;
            bool num_is1 = long.TryParse(BCD_sing_str[i_ForB_re], out return_sex);
            if ((!num_is1))
            {
                if (BCD_sing_str[i_ForB_re] == "0")
                {
                    BCD_sing[i_ForB_re] = 0;
                }
            }
            else
            {
                BCD_sing[i_ForB_re] = long.Parse(BCD_sing_str[i_ForB_re]);
            }
            // The other ten stats use long.Parse, which throws FormatException on empty or
            // non-numeric text and OverflowException outside the long range.
            BCD_dance[i_ForB_re] = long.Parse(BCD_dance_str[i_ForB_re]);
            BCD_variety[i_ForB_re] = long.Parse(BCD_variety_str[i_ForB_re]);
            BCD_act[i_ForB_re] = long.Parse(BCD_act_str[i_ForB_re]);
            BCD_write[i_ForB_re] = long.Parse(BCD_write_str[i_ForB_re]);
            BCD_comp[i_ForB_re] = long.Parse(BCD_comp_str[i_ForB_re]);
            BCD_cool[i_ForB_re] = long.Parse(BCD_cool_str[i_ForB_re]);
            BCD_cute[i_ForB_re] = long.Parse(BCD_cute_str[i_ForB_re]);
            BCD_pretty[i_ForB_re] = long.Parse(BCD_pretty_str[i_ForB_re]);
            BCD_sexy[i_ForB_re] = long.Parse(BCD_sexy_str[i_ForB_re]);
            // fan goes through float and the cast truncates toward zero: "1234.9" becomes 1234 and
            // "-2.5" becomes -2. A float keeps about seven significant digits, so large fan counts
            // lose their low digits; 123456789 reads back as 123456792.
            float fan_float_number = float.Parse(BCD_fan_str[i_ForB_re]);
            BCD_fan[i_ForB_re] = (long)fan_float_number;

            // GetInt gives 0 and GetString gives "" when the age or birthday key is absent.
            BCD_age[i_ForB_re] = PlayerPrefs.GetInt("BCD_N_" + i_ForB_re + "_age");
            BCD_birthday[i_ForB_re] = PlayerPrefs.GetString("BCD_N_" + i_ForB_re + "_birthday");
        }
    }
    /// <summary>
    /// Loads the hair XML, sets NumOfAllHair from xmlcont.NumOfHair, and appends each hair index's
    /// four stats from BHD_N_{i}_* to the static lists. It then stores the count as
    /// SavedNumof_Hair, the threshold SetHairBasicData checks on the next boot. For example, a
    /// count of 240 means a later import writes only entries numbered 240 and up.
    /// </summary>
    public void GetHairsBasicData()
    {
        _xmlcont.Load_hair_Xml();
        NumOfAllHair = xmlcont.NumOfHair.Count;
        for (int i = 0; i < xmlcont.NumOfHair.Count; i++)
        {
            BHD_cool_str = PlayerPrefs.GetString("BHD_N_" + i + "_cool");
            BHD_cute_str = PlayerPrefs.GetString("BHD_N_" + i + "_cute");
            BHD_pretty_str = PlayerPrefs.GetString("BHD_N_" + i + "_pretty");
            BHD_sexy_str = PlayerPrefs.GetString("BHD_N_" + i + "_sexy");
            // The key for every index below the count must hold integer text. A missing key reads
            // as "" and int.Parse throws, so the indexes SetHairBasicData writes must be
            // contiguous from 0.
            BHD_cool.Add(int.Parse(BHD_cool_str));
            BHD_cute.Add(int.Parse(BHD_cute_str));
            BHD_pretty.Add(int.Parse(BHD_pretty_str));
            BHD_sexy.Add(int.Parse(BHD_sexy_str));
        }
        // Written only after all entries have parsed, so an exception above leaves the previous
        // threshold in place.
        PlayerPrefs.SetInt("SavedNumof_Hair", xmlcont.NumOfHair.Count);
    }

    /// <summary>
    /// Clothing counterpart: it reads BAD_N_{i}_* into the BAD_* lists and sets NumOfAllClo and
    /// SavedNumof_Clo from xmlcont.NumOfClo. The same contiguous-key and int.Parse rules apply.
    /// </summary>
    public void GetCloBasicData()
    {
        _xmlcont.Load_clo_Xml();
        NumOfAllClo = xmlcont.NumOfClo.Count;
        for (int i = 0; i < xmlcont.NumOfClo.Count; i++)
        {
            BAD_cool_str = PlayerPrefs.GetString("BAD_N_" + i + "_cool");
            BAD_cute_str = PlayerPrefs.GetString("BAD_N_" + i + "_cute");
            BAD_pretty_str = PlayerPrefs.GetString("BAD_N_" + i + "_pretty");
            BAD_sexy_str = PlayerPrefs.GetString("BAD_N_" + i + "_sexy");
            BAD_cool.Add(int.Parse(BAD_cool_str));
            BAD_cute.Add(int.Parse(BAD_cute_str));
            BAD_pretty.Add(int.Parse(BAD_pretty_str));
            BAD_sexy.Add(int.Parse(BAD_sexy_str));
        }
        PlayerPrefs.SetInt("SavedNumof_Clo", xmlcont.NumOfClo.Count);
    }

    /// <summary>
    /// Special hair counterpart. It uses the BSHD_N_{i}_* keys, the BSHD_* lists, NumOfAllSpHair
    /// and SavedNumof_SpHair, and passes values through locals instead of fields.
    /// </summary>
    public void GetSPHairsBasicData()
    {
        _xmlcont.Load_Sphair_Xml();
        NumOfAllSpHair = xmlcont.NumOfSpHair.Count;
        for (int i = 0; i < xmlcont.NumOfSpHair.Count; i++)
        {
            string Spcool_str = PlayerPrefs.GetString("BSHD_N_" + i + "_cool");
            string Spcute_str = PlayerPrefs.GetString("BSHD_N_" + i + "_cute");
            string Sppretty_str = PlayerPrefs.GetString("BSHD_N_" + i + "_pretty");
            string Spsexy_str = PlayerPrefs.GetString("BSHD_N_" + i + "_sexy");
            BSHD_cool.Add(int.Parse(Spcool_str));
            BSHD_cute.Add(int.Parse(Spcute_str));
            BSHD_pretty.Add(int.Parse(Sppretty_str));
            BSHD_sexy.Add(int.Parse(Spsexy_str));
        }
        PlayerPrefs.SetInt("SavedNumof_SpHair", xmlcont.NumOfSpHair.Count);
    }

    /// <summary>
    /// Special clothing counterpart, using the BSAD_N_{i}_* keys, the BSAD_* lists, NumOfAllSpClo
    /// and SavedNumof_SpClo.
    /// </summary>
    public void GetSPCloBasicData()
    {
        _xmlcont.Load_Spclo_Xml();
        NumOfAllSpClo = xmlcont.NumOfSpClo.Count;
        for (int i = 0; i < xmlcont.NumOfSpClo.Count; i++)
        {
            string Spcool_str = PlayerPrefs.GetString("BSAD_N_" + i + "_cool");
            string Spcute_str = PlayerPrefs.GetString("BSAD_N_" + i + "_cute");
            string Sppretty_str = PlayerPrefs.GetString("BSAD_N_" + i + "_pretty");
            string Spsexy_str = PlayerPrefs.GetString("BSAD_N_" + i + "_sexy");
            BSAD_cool.Add(int.Parse(Spcool_str));
            BSAD_cute.Add(int.Parse(Spcute_str));
            BSAD_pretty.Add(int.Parse(Sppretty_str));
            BSAD_sexy.Add(int.Parse(Spsexy_str));
        }
        // As in the other readers, the recorded count comes from xmlcont.NumOfSpClo, not from the
        // Resource_NumOfSpClo list that the importer compares against.
        PlayerPrefs.SetInt("SavedNumof_SpClo", xmlcont.NumOfSpClo.Count);
    }
}
