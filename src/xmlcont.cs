/*
 * Copies game state between Unity PlayerPrefs and an XML save document, and reads the XML tables
 * bundled as Resources. The static XmlDocument xmlDoc is the shared working copy. LoadFile parses
 * it from trainee.xml under Application.persistentDataPath. Each Load_*_Xml method caches one
 * section of it as node lists. Each Save_* method, and CreateAndSave_Change, overwrites or
 * rebuilds that section from PlayerPrefs values. SaveFile runs the whole sequence in a fixed order
 * and then writes xmlDoc back to the same file; other methods pass the saved file's root content
 * through DataEncryptDecrypt in place.
 */
using System;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A Unity component whose instance fields hold node caches and a UI text, while its static fields
/// are shared by every instance and by other scripts. Because xmlDoc, the NumOf* lists and the
/// character_* nodes are static, running a load or save through one instance changes what every
/// other reader of these fields sees.
/// </summary>
public class xmlcont : MonoBehaviour
{
    /// <summary>
    /// Filled only by CJLoadFile, which parses the bundled CJ table into CJxmlDoc and keeps its CJ
    /// entries in CJnodes; nothing else in this class reads or writes these three fields.
    /// </summary>
    private TextAsset CJtextAsset;
    private XmlDocument CJxmlDoc;
    private XmlNodeList CJnodes;
    private TextAsset textAsset;
    private TextAsset textAsset_hair;
    private TextAsset textAsset_clo;
    private TextAsset textAsset_GD;
    private TextAsset textAsset_Sphair;
    private TextAsset textAsset_Spclo;
    private TextAsset textAsset_Change;
    /// <summary>
    /// Combined with Application.persistentDataPath by LoadFile, SaveResourceToFile, the encrypt
    /// and decrypt methods, CreateXml and SaveNesNames. SaveFile declares its own local string with
    /// the same value, so changing only this field does not move the file SaveFile writes.
    /// </summary>
    private string filename = "trainee.xml";

    /// <summary>
    /// Null until LoadFile runs. Every Load_*_Xml method and every Save_* method dereferences it,
    /// so LoadFile has to come first. Several methods declare a local variable named xmlDoc, which
    /// hides this field inside those methods and leaves the shared copy untouched.
    /// </summary>
    public static XmlDocument xmlDoc;

    /// <summary>
    /// Instance caches set by the Load_*_Xml methods from SelectNodes on the working copy. Each
    /// Save_* method calls its Load_* first, so the cache is re-selected from the current xmlDoc
    /// before it is written. Save_trainee_Xml and SaveNesNames index nodes by position, so entry k
    /// is treated as trainee number k.
    /// </summary>
    public XmlNodeList nodes;                                //  저장된 데이터를 담기 위한노드
    public XmlNodeList nodes_hair;
    public XmlNodeList nodes_clo;
    public XmlNodeList nodes_GD;
    public XmlNodeList nodes_Sphair;
    public XmlNodeList node_Spclo;
    public XmlNodeList nodes_Change;
    /// <summary>
    /// Trainee entries of the bundled table, filled by LoadResourceFile. SaveNesNames pairs them
    /// with the saved trainees by the same index.
    /// </summary>
    public XmlNodeList Resource_nodes;

    /// <summary>
    /// Static lists built by GetElementsByTagName, which matches the tag at any depth in the whole
    /// document. The Save_* loops use their Count as the upper bound while indexing the matching
    /// SelectNodes list. The two therefore have to agree: with 40 Hnumber elements in the file,
    /// nodes_hair needs at least 40 entries, and each extra index reads a null node.
    /// </summary>
    public static XmlNodeList NumOfChar;                     //  참조 테이블 인원
    public static XmlNodeList NumOfHair;
    public static XmlNodeList NumOfClo;
    public static XmlNodeList NumOfGD;
    public static XmlNodeList NumOfSpHair;
    public static XmlNodeList NumOfSpClo;
    public static XmlNodeList NumOfChange;
    /// <summary>
    /// Same tag-count idea as NumOfChar, but taken from the bundled table that LoadResourceFile
    /// parses.
    /// </summary>
    public static XmlNodeList Resource_Num;


    /// <summary>
    /// Static cursors that the save loops reassign on every iteration, so after a save each one
    /// points at the last node it wrote. Resource_character is the bundled node whose fields
    /// SaveNesNames is currently copying.
    /// </summary>
    public static XmlNode character;
    public static XmlNode character_Hair;
    public static XmlNode character_Clo;
    public static XmlNode character_SpHair;
    public static XmlNode character_SpClo;
    public static XmlNode character_GD;
    public static XmlNode character_CH;
    public static XmlNode Resource_character;
    private XmlNode Change_node;


    /// <summary>
    /// Parsed bundled trainee table. It is replaced on every LoadResourceFile call and never
    /// written to disk by this class.
    /// </summary>
    private XmlDocument ResourcexmlDoc;
    private TextAsset ResourceTextAsset;

    /// <summary>
    /// Static bundled-table counterparts of the working-copy lists, all filled together by
    /// LoadResourceFile from the same document.
    /// </summary>
    public static XmlNodeList Resource_nodes_hair;
    public static XmlNodeList Resource_nodes_clo;
    public static XmlNodeList Resource_nodes_Sphair;
    public static XmlNodeList Resource_nodes_Spclo;
    public static XmlNodeList Resource_NumOfHair;
    public static XmlNodeList Resource_NumOfClo;
    public static XmlNodeList Resource_NumOfSphair;
    public static XmlNodeList Resource_NumOfSpClo;

    /// <summary>
    /// Member-number string read by the group pass of Save_trainee_Xml. As a field it keeps its
    /// last value after the method returns. CreateAndSave_Change declares a local with this name,
    /// so that method never changes it.
    /// </summary>
    private String numbers;
    /// <summary>
    /// Scratch references to newly created elements. Each element is appended to its parent before
    /// the reference is reused, so after a method ends only the last created element is still
    /// referenced here.
    /// </summary>
    private XmlElement ChangeTitle;
    private XmlElement MakeTitle;
    /// <summary>
    /// UI text set to short step markers by SaveFile and Save_GD_Xml. Both methods dereference it,
    /// so it has to be assigned before either runs.
    /// </summary>
    public Text SaveText;

    /// <summary>
    /// Left empty, so nothing is loaded when the component starts. Callers invoke LoadFile,
    /// LoadResourceFile or SaveFile themselves.
    /// </summary>
    void Start()
    {

    }


    /// <summary>
    /// Builds a minimal document: an XML declaration, a CharacterInfo root and one Character child
    /// holding three counters, num, num1 and num2, each set to "0". It then writes that document to
    /// two paths.
    /// </summary>
    private void CreateXml()
    {
        // This local hides the static xmlDoc, so building this document leaves the shared working
        // copy as it was.
        XmlDocument xmlDoc = new XmlDocument();                                                     // <xml/>
        xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "yes"));

        XmlNode root = xmlDoc.CreateNode(XmlNodeType.Element, "CharacterInfo", string.Empty);       // <root/>
        xmlDoc.AppendChild(root);

        XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "Character", string.Empty);           // <root><Character/></root>
        root.AppendChild(node);

        XmlElement title1 = xmlDoc.CreateElement("num");                                            // <root><Character><num/></Character></root>
        title1.InnerText = "0";                                                                     // <root><Character><num>0</num></Character></root>
        node.AppendChild(title1);


        XmlElement title2 = xmlDoc.CreateElement("num1");
        title2.InnerText = "0";
        node.AppendChild(title2);


        XmlElement title3 = xmlDoc.CreateElement("num2");
        title3.InnerText = "0";
        node.AppendChild(title3);

        // A relative path, so it resolves against the process working directory rather than
        // against any Unity data folder.
        xmlDoc.Save("./Assets/Resources/Character.xml");

        // This is the same path that LoadFile reads and SaveFile writes, so it replaces the main
        // save file with the three-counter document built above.
        xmlDoc.Save(Application.persistentDataPath + "/" + filename);
    }

    /// <summary>
    /// Copies the bundled trainee table to the save location. Resources.Load returns null when no
    /// asset exists at "Xml/trainee", and file.text then throws NullReferenceException. An asset of
    /// another type makes the cast throw InvalidCastException.
    /// </summary>
    public void SaveResourceToFile()
    {
        DebugExtension.DebugLog("Application.persistentDataPath" + Application.persistentDataPath);
        TextAsset file = (TextAsset)Resources.Load("Xml/trainee");                    // 원본 
        XmlDocument xmlDoc = new XmlDocument();                                         // 신규
        // The text is parsed before it is written, so malformed bundled XML throws here and no
        // file is created. Save re-serializes the tree, so the output need not match the asset
        // byte for byte.
        xmlDoc.LoadXml(file.text);
        // Overwrites any existing save file, so everything stored there is replaced by the bundled
        // contents.
        xmlDoc.Save(Application.persistentDataPath + "/" + filename);
    }

    /// <summary>
    /// Parses the bundled table into a local document and replaces its root's content with one text
    /// node. That text is the string DataEncryptDecrypt.encryData returns for the root's inner
    /// markup.
    /// </summary>
    public void EncryData_ResourceXML()
    {
        TextAsset file = (TextAsset)Resources.Load("Xml/trainee");                    // 원본 
        XmlDocument xmlDoc = new XmlDocument();                                         // 신규
        string filePath = Application.persistentDataPath + "/" + filename;
        xmlDoc.LoadXml(file.text);

        XmlElement root = xmlDoc.DocumentElement;
        // InnerXml serializes every child of the root into one string, so the whole tree goes to
        // encryData in a single call.
        string text = DataEncryptDecrypt.encryData(root.InnerXml);
        // RemoveAll drops the root's children and its attributes. Setting InnerText afterwards
        // leaves exactly one text child holding the returned string.
        root.RemoveAll();
        root.InnerText = text;
    }

    /// <summary>
    /// Applies the same transform to the saved file and writes the result back to the same path.
    /// Afterwards the root holds only text, so selections such as dataroot/CharacterInfo/trainee
    /// find nothing until DencryData_SaveXml restores the markup.
    /// </summary>
    public void EncryData_SavedXML()
    {
        XmlDocument xmlDoc = new XmlDocument();                                         // 신규
        string filePath = Application.persistentDataPath + "/" + filename;
        xmlDoc.Load(filePath);

        XmlElement root = xmlDoc.DocumentElement;
        // Everything under the root, including the GameData and CreatAndDelete sections, goes into
        // this one string.
        string text = DataEncryptDecrypt.encryData(root.InnerXml);
        root.RemoveAll();
        root.InnerText = text;
        // On save the XML writer escapes markup characters in the text, for example "<" becomes
        // "&lt;". The file therefore stays well-formed whatever string encryData returns.
        xmlDoc.Save(filePath);
    }

    /// <summary>
    /// The reverse of EncryData_SavedXML. It passes the root's text to DataEncryptDecrypt.Decrypt,
    /// parses the returned string back into the root's children and rewrites the file. The returned
    /// string has to be a well-formed XML fragment; otherwise the InnerXml setter throws
    /// XmlException and the file is not rewritten.
    /// </summary>
    public void DencryData_SaveXml()
    {
        XmlDocument xmlDoc = new XmlDocument();
        string filePath = Application.persistentDataPath + "/" + filename;
        xmlDoc.Load(filePath);
        XmlElement root = xmlDoc.DocumentElement;
        // InnerText joins the text of all descendants. On a root that still holds elements this is
        // their text run together, not one stored string.
        string text = DataEncryptDecrypt.Decrypt(root.InnerText);

        // Assigning InnerXml replaces all child nodes of the root with the parsed fragment; the
        // root element itself, and its name, stay in place.
        root.InnerXml = text;
        xmlDoc.Save(filePath);
    }



    /// <summary>
    /// Parses the bundled CJ table and caches its entries. Every call reparses and replaces
    /// CJxmlDoc and CJnodes.
    /// </summary>
    public void CJLoadFile()
    {
        CJtextAsset = (TextAsset)Resources.Load("Xml/CJ");                                     // Load Resource File
        CJxmlDoc = new XmlDocument();                                                           // XML Load
        CJxmlDoc.LoadXml(CJtextAsset.text);
        // A relative path evaluated from the document node, so it matches only when the root
        // element is named dataroot; any other root gives an empty list.
        CJnodes = CJxmlDoc.SelectNodes("dataroot/CJ");
    }


    /// <summary>
    /// Replaces the static working copy with a fresh parse of the save file. SaveFile calls it
    /// first, so any edits made to the previous xmlDoc that were not written to disk are discarded
    /// before a save.
    /// </summary>
    public void LoadFile()
    {
        xmlDoc = new XmlDocument();                                                         // <xml/>

        string filePath = Application.persistentDataPath + "/" + filename;
        // Load throws when the file is missing or malformed. By then xmlDoc already holds the new
        // empty document, so later Load_*_Xml calls select empty lists and the Save_* methods then
        // find no nodes.
        xmlDoc.Load(filePath);
    }


    /// <summary>
    /// Parses the bundled trainee table into ResourcexmlDoc. It caches the same sections the
    /// Load_*_Xml methods take from the working copy, under the Resource_ names. The tag counts
    /// search the whole bundled document, so a tag used outside its section also raises the count.
    /// </summary>
    public void LoadResourceFile()
    {
        ResourceTextAsset = (TextAsset)Resources.Load("Xml/trainee");                                    // Load Resource File
        ResourcexmlDoc = new XmlDocument();                                                              // XML Load
        ResourcexmlDoc.LoadXml(ResourceTextAsset.text);
        Resource_nodes = ResourcexmlDoc.SelectNodes("dataroot/CharacterInfo/trainee");                      // XML파일의 dataroot/Character/trainee 하위 노드 참조
        // Counts name elements anywhere in the bundled document, not only those inside trainee
        // entries.
        Resource_Num = ResourcexmlDoc.GetElementsByTagName("name");                                         // NumOfChar.Count로 Character 인원 참조 가능

        Resource_nodes_hair = ResourcexmlDoc.SelectNodes("dataroot/HairControll/gotcha_hair");            // XML파일의 dataroot/HairControll/gotcha_hair 하위 노드 참조
        Resource_NumOfHair = ResourcexmlDoc.GetElementsByTagName("Hnumber");                               // NumOfHair.Count로 HairList Count 참조 가능

        Resource_nodes_clo = ResourcexmlDoc.SelectNodes("dataroot/CloControll/gotcha_clo");               // XML파일의 dataroot/CloControll/gotcha_clo 하위 노드 참조
        Resource_NumOfClo = ResourcexmlDoc.GetElementsByTagName("Cnumber");                                 // NumOfClo.Count로 CloList Count 참조 가능

        Resource_nodes_Sphair = ResourcexmlDoc.SelectNodes("dataroot/SpHairControll/SpecialHair");       // XML파일의 dataroot/SpHairControll/SpecialHair 하위 노드 참조                                                 
        Resource_NumOfSphair = ResourcexmlDoc.GetElementsByTagName("Shnumber");                             // NumOfSpHair.Count로 Sp_HairList Count 참조 가능

        Resource_nodes_Spclo = ResourcexmlDoc.SelectNodes("dataroot/SpCloControll/SpecialClo");           // XML파일의 dataroot/SpCloControll/SpecialClo 하위 노드 참조
        Resource_NumOfSpClo = ResourcexmlDoc.GetElementsByTagName("Scnumber");
    }

    /// <summary>
    /// Reads from the static working copy, so LoadFile must have run. Both Save_trainee_Xml and
    /// SaveNesNames call this first and rely on index k of nodes being trainee number k.
    /// </summary>
    public void Load_trainee_Xml()                                                                        //  트레이니 xml load
    {
        nodes = xmlDoc.SelectNodes("dataroot/CharacterInfo/trainee");                       // XML파일의 dataroot/Character/trainee 하위 노드 참조
        NumOfChar = xmlDoc.GetElementsByTagName("name");                                    // NumOfChar.Count로 Character 인원 참조 가능
    }

    /// <summary>
    /// Selects hair entries and counts Hnumber tags. Save_Hair_Xml walks indexes below that count
    /// into nodes_hair.
    /// </summary>
    public void Load_hair_Xml()
    {
        nodes_hair = xmlDoc.SelectNodes("dataroot/HairControll/gotcha_hair");               // XML파일의 dataroot/HairControll/gotcha_hair 하위 노드 참조
        NumOfHair = xmlDoc.GetElementsByTagName("Hnumber");                                 // NumOfHair.Count로 HairList Count 참조 가능

    }
    /// <summary>
    /// Same pattern for special hair: entries under SpHairControll, counted by Shnumber tags.
    /// </summary>
    public void Load_Sphair_Xml()
    {
        nodes_Sphair = xmlDoc.SelectNodes("dataroot/SpHairControll/SpecialHair");           // XML파일의 dataroot/SpHairControll/SpecialHair 하위 노드 참조
        NumOfSpHair = xmlDoc.GetElementsByTagName("Shnumber");                              // NumOfSpHair.Count로 Sp_HairList Count 참조 가능

    }
    /// <summary>
    /// Same pattern for special clothes: the list is stored in node_Spclo and counted by Scnumber
    /// tags.
    /// </summary>
    public void Load_Spclo_Xml()
    {
        node_Spclo = xmlDoc.SelectNodes("dataroot/SpCloControll/SpecialClo");               // XML파일의 dataroot/SpCloControll/SpecialClo 하위 노드 참조
        NumOfSpClo = xmlDoc.GetElementsByTagName("Scnumber");                               // NumOfSpClo.Count로 Sp_CloList Count 참조 가능

    }
    /// <summary>
    /// Same pattern for clothes: entries under CloControll, counted by Cnumber tags.
    /// </summary>
    public void Load_clo_Xml()
    {
        nodes_clo = xmlDoc.SelectNodes("dataroot/CloControll/gotcha_clo");                  // XML파일의 dataroot/CloControll/gotcha_clo 하위 노드 참조
        NumOfClo = xmlDoc.GetElementsByTagName("Cnumber");                                  // NumOfClo.Count로 CloList Count 참조 가능


    }

    /// <summary>
    /// Caches only the GameData list with no count. Save_GD_Xml then uses its first entry alone.
    /// </summary>
    public void Load_GameData_Xml()
    {
        nodes_GD = xmlDoc.SelectNodes("dataroot/GameDataControll/GameData");                // XML파일의 dataroot/GameDataControll/GameData 하위 노드 참조

    }

    /// <summary>
    /// Caches the CreatAndDelete elements. CreateAndSave_Change calls this but then selects the
    /// element again through the root for the node it rebuilds.
    /// </summary>
    public void Load_Change_Xml()
    {
        nodes_Change = xmlDoc.SelectNodes("dataroot/CreatAndDelete");

    }




    /// <summary>
    /// Writes per-trainee values from PlayerPrefs into the trainee elements of the working copy,
    /// first for group members and then for the plain trainee list. It does not write to disk;
    /// SaveFile saves once all sections are done. Trainee number k picks both nodes[k] and the key
    /// suffix: number 7 updates nodes[7] from keys such as "Me_Idol_age_7" and "Char_N_7_sing".
    /// </summary>
    public void Save_trainee_Xml()
    {
        Load_trainee_Xml();                                                                 // Trainee Data Load

        // GetInt returns 0 for a missing key, so with no stored group count the whole group pass
        // is skipped.
        int Gr_num = PlayerPrefs.GetInt("NumOfGroups");                                     // 그룹 수 가져와서

        for (int i = 0; i < Gr_num; i++)                                                    // 하나씩 돌리며
        {
            // Per-group member count, keyed by group index i. For example, i=1 reads
            // "NumofIdols_1", and a missing key yields 0 members.
            int Gr_Membernumber = PlayerPrefs.GetInt("NumofIdols_" + i);                    // 그룹안 인원 수 만큼
            for (int j = 0; j < Gr_Membernumber; j++)
            {
                // Key combines group and slot, e.g. group 1 slot 2 reads
                // "Idol_Member_Numbers_1_2". A missing key returns an empty string.
                numbers = PlayerPrefs.GetString("Idol_Member_Numbers_" + i + "_" + j);      // 툴팁에서 불러온 트레이니 번호가 

                // Scans every index to find the single match. The bound is the count of name
                // elements anywhere in the working copy, so nodes must have at least that many
                // entries.
                for (int k = 0; k < NumOfChar.Count; k++)                                   // 참조하는 트레이니 Count와 같고
                {
                    character = nodes[k];                                                   // nodes == dataroot/CharacterInfo 하위 노드들 참조
                    // int.Parse runs again for each k. An empty or non-numeric string throws
                    // FormatException and a value beyond int range throws OverflowException,
                    // either of which ends the save before the file is written. A negative number,
                    // or one at or above the count, matches no k and writes nothing.
                    if (k == int.Parse(numbers))                                            // 참조 테이블에 참조한 그룹 인원번호와(스트링=>인트) 참조테이블 인원이 같으면
                    {
                        #region About Basic Stats
                        // Each child named in this block must already exist under the trainee
                        // element. SelectSingleNode returns null for a missing child, and setting
                        // InnerText on null throws NullReferenceException.
                        character.SelectSingleNode("age").InnerText =                                       // 나이 저장
                            PlayerPrefs.GetInt("Me_Idol_age_" + k).ToString();

                        // This key has no separator before the number, so trainee 7 reads
                        // "Me_Idol_stagename7", unlike the underscored "Me_Idol_age_7".
                        character.SelectSingleNode("SV_stagename").InnerText =                              // 별명 저장
                            PlayerPrefs.GetString("Me_Idol_stagename" + k);

                        // Stat values are stored as strings and copied verbatim; a missing key
                        // leaves the element empty rather than "0".
                        character.SelectSingleNode("SV_sing").InnerText =                                   // 노래능력치 저장
                            PlayerPrefs.GetString("Char_N_" + k + "_sing");
                        character.SelectSingleNode("SV_dance").InnerText =                                  // 댄스능력치 저장
                            PlayerPrefs.GetString("Char_N_" + k + "_dance");
                        character.SelectSingleNode("SV_variety").InnerText =                                // 예능능력치 저장
                            PlayerPrefs.GetString("Char_N_" + k + "_variety");
                        character.SelectSingleNode("SV_act").InnerText =                                    // 연기능력치 저장
                            PlayerPrefs.GetString("Char_N_" + k + "_act");
                        character.SelectSingleNode("SV_write").InnerText =
                            PlayerPrefs.GetString("Char_N_" + k + "_write");
                        character.SelectSingleNode("SV_comp").InnerText =
                            PlayerPrefs.GetString("Char_N_" + k + "_comp");

                        character.SelectSingleNode("SV_cool").InnerText =                                   // 쿨 오각형 수치저장
                            PlayerPrefs.GetString("Char_N_" + k + "_cool");
                        character.SelectSingleNode("SV_cute").InnerText =                                   // 큐트 오각형 수치저장
                            PlayerPrefs.GetString("Char_N_" + k + "_cute");
                        character.SelectSingleNode("SV_pretty").InnerText =                                 // 프리티 오각형 수치저장
                            PlayerPrefs.GetString("Char_N_" + k + "_pretty");
                        character.SelectSingleNode("SV_sexy").InnerText =                                   // 섹시 오각형 수치저장
                            PlayerPrefs.GetString("Char_N_" + k + "_sexy");
                        character.SelectSingleNode("SV_fan").InnerText =                                    // 팬덤 오각형 수치저장
                            PlayerPrefs.GetString("Char_N_" + k + "_fan");
                        #endregion

                        #region About Maxin_HP
                        // Floats are read with a 0 default and written through ToString, so a
                        // trainee with no stored HP gets "0".
                        character.SelectSingleNode("HP").InnerText =                                        // 체력 저장
                            PlayerPrefs.GetFloat("Me_Idol_HP_" + k).ToString();

                        character.SelectSingleNode("HPmax").InnerText =                                       // 최대체력 저장
                            PlayerPrefs.GetFloat("Me_Idol_HPmax_" + k).ToString();
                        #endregion

                        #region About Passion
                        character.SelectSingleNode("Passion").InnerText =                                   // 정열 저장
                            PlayerPrefs.GetFloat("Me_Idol_Passion_" + k).ToString();
                        #endregion

                        #region New Hair And Clo
                        // Keys like "IdolHair7" here are separate from the "IdolHair_Number7" keys
                        // that CreateAndSave_Change writes into CreatAndDelete.
                        character.SelectSingleNode("NewHair").InnerText =                                   // 기본머리 넘버 저장
                            PlayerPrefs.GetString("IdolHair" + k);
                        character.SelectSingleNode("NewClo").InnerText =                                    // 기본의상 넘버 저장
                            PlayerPrefs.GetString("IdolClo" + k);

                        character.SelectSingleNode("NewSpHair").InnerText =                                 // 스페셜 헤어넘버 저장
                            PlayerPrefs.GetString("IdolSpHair" + k);
                        character.SelectSingleNode("NewSpClo").InnerText =                                  // 스페셜 의상넘버 저장
                            PlayerPrefs.GetString("IdolSpClo" + k);
                        #endregion
                    }
                }
            }
        }




        // Second pass over the plain trainee list. Entry j holds a trainee number string, and the
        // same fields are written as in the group pass. A number that appears both in a group and
        // in this list is written twice from the same keys, giving the same result.
        int tr_num = PlayerPrefs.GetInt("NumofTrainees");                                       // 트레이니 수 가져와서

        for (int j = 0; j < tr_num; j++)                                                        // 하나씩 돌리며.(이제 트레이니 수 만큼만)
        {
            // Keyed by list position, not by trainee number: j=0 reads "Trainee_Numbers_0", which
            // may hold for example "12".
            string tr_numbers = PlayerPrefs.GetString("Trainee_Numbers_" + j);                  // 툴팁에서 불러온 트레이니 번호가 

            for (int k = 0; k < NumOfChar.Count; k++)                                           // 참조하는 트레이니 Count와 같고
            {
                character = nodes[k];                                                           // nodes == dataroot/CharacterInfo 하위 노드들 참조
                // Same parsing rules as the group pass: an empty or non-numeric entry throws, and
                // an out-of-range number matches nothing.
                if (k == int.Parse(tr_numbers))                                                 // 참조 테이블에 참조한 트레이니 번호와(스트링=>인트) 참조테이블 인원이 같으면
                {
                    #region About Basic Stats
                    // This block repeats the group-pass writes field for field. A field added to
                    // only one of the two blocks is saved for group members or for trainees, but
                    // not for both.
                    character.SelectSingleNode("age").InnerText =                                       // 나이 저장
                        PlayerPrefs.GetInt("Me_Idol_age_" + k).ToString();

                    character.SelectSingleNode("SV_stagename").InnerText =                              // 별명 저장
                        PlayerPrefs.GetString("Me_Idol_stagename" + k);

                    character.SelectSingleNode("SV_sing").InnerText =                                   // 노래능력치 저장
                        PlayerPrefs.GetString("Char_N_" + k + "_sing");
                    character.SelectSingleNode("SV_dance").InnerText =                                  // 댄스능력치 저장
                        PlayerPrefs.GetString("Char_N_" + k + "_dance");
                    character.SelectSingleNode("SV_variety").InnerText =                                // 예능능력치 저장
                        PlayerPrefs.GetString("Char_N_" + k + "_variety");
                    character.SelectSingleNode("SV_act").InnerText =                                    // 연기능력치 저장
                        PlayerPrefs.GetString("Char_N_" + k + "_act");
                    character.SelectSingleNode("SV_write").InnerText =
                        PlayerPrefs.GetString("Char_N_" + k + "_write");
                    character.SelectSingleNode("SV_comp").InnerText =
                        PlayerPrefs.GetString("Char_N_" + k + "_comp");

                    character.SelectSingleNode("SV_cool").InnerText =                                    // 쿨 오각형 수치저장
                        PlayerPrefs.GetString("Char_N_" + k + "_cool");
                    character.SelectSingleNode("SV_cute").InnerText =                                    // 큐트 오각형 수치저장
                        PlayerPrefs.GetString("Char_N_" + k + "_cute");
                    character.SelectSingleNode("SV_pretty").InnerText =                                  // 프리티 오각형 수치저장
                        PlayerPrefs.GetString("Char_N_" + k + "_pretty");
                    character.SelectSingleNode("SV_sexy").InnerText =                                    // 섹시 오각형 수치저장
                        PlayerPrefs.GetString("Char_N_" + k + "_sexy");
                    character.SelectSingleNode("SV_fan").InnerText =                                     // 팬덤 오각형 수치저장
                        PlayerPrefs.GetString("Char_N_" + k + "_fan");
                    #endregion

                    #region About Maxin_HP
                    character.SelectSingleNode("HP").InnerText =                                        // 체력 저장
                        PlayerPrefs.GetFloat("Me_Idol_HP_" + k).ToString();

                    character.SelectSingleNode("HPmax").InnerText =                                       // 최대체력 저장
                        PlayerPrefs.GetFloat("Me_Idol_HPmax_" + k).ToString();
                    #endregion

                    #region About Passion
                    character.SelectSingleNode("Passion").InnerText =                                           // 정열 저장
                        PlayerPrefs.GetFloat("Me_Idol_Passion_" + k).ToString();
                    #endregion

                    #region New Hair And Clo
                    character.SelectSingleNode("NewHair").InnerText =                                   // 기본머리 넘버 저장
                        PlayerPrefs.GetString("IdolHair" + k);
                    character.SelectSingleNode("NewClo").InnerText =                                    // 기본의상 넘버 저장
                        PlayerPrefs.GetString("IdolClo" + k);

                    character.SelectSingleNode("NewSpHair").InnerText =                                 // 스페셜 헤어넘버 저장
                        PlayerPrefs.GetString("IdolSpHair" + k);
                    character.SelectSingleNode("NewSpClo").InnerText =                                  // 스페셜 의상넘버 저장
                        PlayerPrefs.GetString("IdolSpClo" + k);
                    #endregion
                }
            }
        }
    }

    /// <summary>
    /// Refreshes each saved trainee's descriptive text (name, stage name, hometown, hobby,
    /// speciality) from the bundled table by position, then writes the working copy to disk at
    /// once. The Save_* methods instead leave writing to SaveFile. LoadFile has to run first.
    /// </summary>
    public void SaveNesNames()
    {
        Load_trainee_Xml();                                                                             // Trainee Data Load
        // Reparses the bundled asset on every call, replacing the Resource_ lists.
        LoadResourceFile();

        // Index i pairs the i-th saved trainee with the i-th bundled one, so both tables need the
        // same order. Resource_nodes also needs at least NumOfChar.Count entries; an index past
        // its end returns null, and the next SelectSingleNode throws.
        for (int i = 0; i < NumOfChar.Count; i++)                                           // 하나씩 돌리며
        {
            character = nodes[i];
            Resource_character = Resource_nodes[i];
            character.SelectSingleNode("name").InnerText =
                Resource_character.SelectSingleNode("name").InnerText;

            character.SelectSingleNode("stagename_kr").InnerText =                              // 별명 저장
                Resource_character.SelectSingleNode("stagename_kr").InnerText;

            character.SelectSingleNode("hometown").InnerText =
                Resource_character.SelectSingleNode("hometown").InnerText;

            character.SelectSingleNode("hobby_kr").InnerText =
                Resource_character.SelectSingleNode("hobby_kr").InnerText;

            character.SelectSingleNode("speciality_kr").InnerText =
                Resource_character.SelectSingleNode("speciality_kr").InnerText;
        }
        // Writes the whole working copy, including any unsaved edits from other methods, not only
        // the names copied above.
        xmlDoc.Save(Application.persistentDataPath + "/" + filename);                                           // 변화된 노드 리스트 세이브

        foreach (XmlNode data in nodes)
        {
        }
    }



    /// <summary>
    /// Copies four style values per hair entry from keys "Hair_N_{index}_{style}", e.g. index 2
    /// reads "Hair_N_2_cute". Values are strings copied verbatim; a missing key leaves the element
    /// empty.
    /// </summary>
    public void Save_Hair_Xml()
    {
        Load_hair_Xml();                                                                    // Hair Data Load


        for (int j = 0; j < NumOfHair.Count; j++)                                        // 하나씩 돌리며
        {
            // nodes_hair must have an entry for every index below NumOfHair.Count, and each entry
            // needs all four style children, or a NullReferenceException stops the save.
            character_Hair = nodes_hair[j];
            character_Hair.SelectSingleNode("cool").InnerText =                                   // 쿨 오각형 수치저장
                PlayerPrefs.GetString("Hair_N_" + j + "_cool");
            character_Hair.SelectSingleNode("cute").InnerText =                                   // 큐트 오각형 수치저장
              PlayerPrefs.GetString("Hair_N_" + j + "_cute");
            character_Hair.SelectSingleNode("pretty").InnerText =                                   // 프리티 오각형 수치저장
              PlayerPrefs.GetString("Hair_N_" + j + "_pretty");
            character_Hair.SelectSingleNode("sexy").InnerText =                                   // 섹시 오각형 수치저장
              PlayerPrefs.GetString("Hair_N_" + j + "_sexy");
        }   // 완료
    }

    /// <summary>
    /// Same four-style copy for clothes, from keys "Clo_N_{index}_{style}" into the CloControll
    /// entries.
    /// </summary>
    public void Save_Clo_Xml()
    {
        Load_clo_Xml();                                                                     // Clothers Data Load



        for (int j = 0; j < NumOfClo.Count; j++)                                         // 하나씩 돌리며
        {
            // Index j must be valid in nodes_clo for every value below NumOfClo.Count.
            character_Clo = nodes_clo[j];
            character_Clo.SelectSingleNode("cool").InnerText =                                   // 쿨 오각형 수치저장
                PlayerPrefs.GetString("Clo_N_" + j + "_cool");
            character_Clo.SelectSingleNode("cute").InnerText =                                   // 큐트 오각형 수치저장
              PlayerPrefs.GetString("Clo_N_" + j + "_cute");
            character_Clo.SelectSingleNode("pretty").InnerText =                                 // 프리티 오각형 수치저장
              PlayerPrefs.GetString("Clo_N_" + j + "_pretty");
            character_Clo.SelectSingleNode("sexy").InnerText =                                   // 섹시 오각형 수치저장
              PlayerPrefs.GetString("Clo_N_" + j + "_sexy");
        }   // 완료
    }

    /// <summary>
    /// Same four-style copy for special hair, from keys "SHair_N_{index}_{style}".
    /// </summary>
    public void Save_SpHair_Xml()
    {
        Load_Sphair_Xml();                                                                  // Special Hair Data Load

        for (int j = 0; j < NumOfSpHair.Count; j++)                                      // 하나씩 돌리며
        {
            character_SpHair = nodes_Sphair[j];
            character_SpHair.SelectSingleNode("cool").InnerText =                                   // 쿨 오각형 수치저장
                PlayerPrefs.GetString("SHair_N_" + j + "_cool");
            character_SpHair.SelectSingleNode("cute").InnerText =                                   // 큐트 오각형 수치저장
              PlayerPrefs.GetString("SHair_N_" + j + "_cute");
            character_SpHair.SelectSingleNode("pretty").InnerText =                                   // 프리티 오각형 수치저장
              PlayerPrefs.GetString("SHair_N_" + j + "_pretty");
            character_SpHair.SelectSingleNode("sexy").InnerText =                                   // 섹시 오각형 수치저장
              PlayerPrefs.GetString("SHair_N_" + j + "_sexy");
        }   // 완료
    }

    /// <summary>
    /// Same four-style copy for special clothes, from keys "SClo_N_{index}_{style}" into the
    /// node_Spclo list.
    /// </summary>
    public void Save_SpClo_Xml()
    {
        Load_Spclo_Xml();                                                                   // Special Clothers Data Load

        for (int j = 0; j < NumOfSpClo.Count; j++)                                       // 하나씩 돌리며
        {
            character_SpClo = node_Spclo[j];
            character_SpClo.SelectSingleNode("cool").InnerText =                                   // 쿨 오각형 수치저장
                PlayerPrefs.GetString("SClo_N_" + j + "_cool");
            character_SpClo.SelectSingleNode("cute").InnerText =                                   // 큐트 오각형 수치저장
              PlayerPrefs.GetString("SClo_N_" + j + "_cute");
            character_SpClo.SelectSingleNode("pretty").InnerText =                                   // 프리티 오각형 수치저장
              PlayerPrefs.GetString("SClo_N_" + j + "_pretty");
            character_SpClo.SelectSingleNode("sexy").InnerText =                                   // 섹시 오각형 수치저장
              PlayerPrefs.GetString("SClo_N_" + j + "_sexy");
        }   // 완료
    }



    /// <summary>
    /// Rebuilds the CreatAndDelete element from scratch on each save. It clears it, then appends
    /// flat child elements whose names carry a trainee number or list index, so the set grows and
    /// shrinks with groups, trainees, trophies, topics and owned items. For most entries the
    /// element name equals the PlayerPrefs key it came from.
    /// </summary>
    public void CreateAndSave_Change()
    {
        Load_Change_Xml();
        // Path is relative to the root element. The cast gives null when the element is missing,
        // and the RemoveAll call below then throws NullReferenceException.
        XmlElement Create = (XmlElement)xmlDoc.DocumentElement.SelectSingleNode("CreatAndDelete");
        // RemoveAll clears the previous save's children and attributes, so entries for members no
        // longer in a group do not remain.
        Create.RemoveAll();

        int Gr_num = PlayerPrefs.GetInt("NumOfGroups");                                     // 그룹 수 가져와서

        // Walks group members with the same key scheme as Save_trainee_Xml, so every current
        // member gets a full set of elements.
        for (int j = 0; j < Gr_num; j++)                                                    // 하나씩 돌리며
        {
            int Gr_Membernumber = PlayerPrefs.GetInt("NumofIdols_" + j);                    // 그룹안 인원 수 만큼

            for (int k = 0; k < Gr_Membernumber; k++)
            {

                // This local hides the numbers field. The number string becomes the tail of each
                // element name: "12" gives "IdolHair_Number12". A character not allowed in XML
                // names, such as a space, makes CreateElement throw XmlException. A member listed
                // in two groups produces duplicate elements, which XML permits.
                string numbers = PlayerPrefs.GetString("Idol_Member_Numbers_" + j + "_" + k);      // 툴팁에서 불러온 트레이니 번호가 
                ChangeTitle = xmlDoc.CreateElement("IdolHair_Number" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetString("IdolHair_Number" + numbers);
                Create.AppendChild(ChangeTitle);

                ChangeTitle = xmlDoc.CreateElement("IdolClo_Number" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetString("IdolClo_Number" + numbers);
                Create.AppendChild(ChangeTitle);

                ChangeTitle = xmlDoc.CreateElement("IdolSpHair_Number" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetString("IdolSpHair_Number" + numbers);
                Create.AppendChild(ChangeTitle);

                ChangeTitle = xmlDoc.CreateElement("IdolSpClo_Number" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetString("IdolSpClo_Number" + numbers);
                Create.AppendChild(ChangeTitle);


                // SNS ownership flags default to 0 when the key is missing.
                ChangeTitle = xmlDoc.CreateElement("SNS_have_Insta" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("SNS_have_Insta" + numbers, 0).ToString();
                Create.AppendChild(ChangeTitle);
                ChangeTitle = xmlDoc.CreateElement("SNS_have_Face" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("SNS_have_Face" + numbers, 0).ToString();
                Create.AppendChild(ChangeTitle);
                ChangeTitle = xmlDoc.CreateElement("SNS_have_Twi" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("SNS_have_Twi" + numbers, 0).ToString();
                Create.AppendChild(ChangeTitle);
                ChangeTitle = xmlDoc.CreateElement("SNS_have_You" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("SNS_have_You" + numbers, 0).ToString();
                Create.AppendChild(ChangeTitle);

                // SNS levels default to 1, so an idol with no stored level is written as "1".
                ChangeTitle = xmlDoc.CreateElement("SNS_Insta_Lv" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("SNS_Insta_Lv" + numbers, 1).ToString();
                Create.AppendChild(ChangeTitle);
                ChangeTitle = xmlDoc.CreateElement("SNS_Face_Lv" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("SNS_Face_Lv" + numbers, 1).ToString();
                Create.AppendChild(ChangeTitle);
                ChangeTitle = xmlDoc.CreateElement("SNS_Twi_Lv" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("SNS_Twi_Lv" + numbers, 1).ToString();
                Create.AppendChild(ChangeTitle);
                ChangeTitle = xmlDoc.CreateElement("SNS_You_Lv" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("SNS_You_Lv" + numbers, 1).ToString();
                Create.AppendChild(ChangeTitle);

                // Paired counters per stat area, each defaulting to 0. These names put an
                // underscore before the number, e.g. "prac100man_12", unlike the SNS names above.
                ChangeTitle = xmlDoc.CreateElement("prac100man_" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("prac100man_" + numbers, 0).ToString();
                Create.AppendChild(ChangeTitle);
                ChangeTitle = xmlDoc.CreateElement("prac1man_" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("prac1man_" + numbers, 0).ToString();
                Create.AppendChild(ChangeTitle);
                ChangeTitle = xmlDoc.CreateElement("reco100man_" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("reco100man_" + numbers, 0).ToString();
                Create.AppendChild(ChangeTitle);
                ChangeTitle = xmlDoc.CreateElement("reco1man_" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("reco1man_" + numbers, 0).ToString();
                Create.AppendChild(ChangeTitle);
                ChangeTitle = xmlDoc.CreateElement("vera100man_" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("vera100man_" + numbers, 0).ToString();
                Create.AppendChild(ChangeTitle);
                ChangeTitle = xmlDoc.CreateElement("vera1man_" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("vera1man_" + numbers, 0).ToString();
                Create.AppendChild(ChangeTitle);
                ChangeTitle = xmlDoc.CreateElement("act100man_" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("act100man_" + numbers, 0).ToString();
                Create.AppendChild(ChangeTitle);
                ChangeTitle = xmlDoc.CreateElement("act1man_" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("act1man_" + numbers, 0).ToString();
                Create.AppendChild(ChangeTitle);
                ChangeTitle = xmlDoc.CreateElement("write100man_" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("write100man_" + numbers, 0).ToString();
                Create.AppendChild(ChangeTitle);
                ChangeTitle = xmlDoc.CreateElement("write1man_" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("write1man_" + numbers, 0).ToString();
                Create.AppendChild(ChangeTitle);
                ChangeTitle = xmlDoc.CreateElement("comp100man_" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("comp100man_" + numbers, 0).ToString();
                Create.AppendChild(ChangeTitle);
                ChangeTitle = xmlDoc.CreateElement("comp1man_" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("comp1man_" + numbers, 0).ToString();
                Create.AppendChild(ChangeTitle);

                // Read as a float with default 0 and written through ToString.
                ChangeTitle = xmlDoc.CreateElement("FriendPoint" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetFloat("FriendPoint" + numbers, 0).ToString();
                Create.AppendChild(ChangeTitle);

                // Per-member flag, default 0.
                ChangeTitle = xmlDoc.CreateElement("ImNew" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("ImNew" + numbers, 0).ToString();
                Create.AppendChild(ChangeTitle);
            }
        }

        // Two elements per trainee-list entry, named by list index rather than trainee number: j=0
        // writes "Trainee_Numbers_0" holding the number string and "Trainee_Sex_0".
        int Tr_number = PlayerPrefs.GetInt("NumofTrainees");
        for (int j = 0; j < Tr_number; j++)                                                 // 하나씩 돌리며.
        {
            ChangeTitle = xmlDoc.CreateElement("Trainee_Numbers_" + j);
            ChangeTitle.InnerText = PlayerPrefs.GetString("Trainee_Numbers_" + j);
            Create.AppendChild(ChangeTitle);

            ChangeTitle = xmlDoc.CreateElement("Trainee_Sex_" + j);
            ChangeTitle.InnerText = PlayerPrefs.GetString("Trainee_Sex_" + j);
            Create.AppendChild(ChangeTitle);
        }

        // Trophy entries default to the literal text "null" when the key is missing, so these
        // elements are not left empty.
        int NumofTrophy = PlayerPrefs.GetInt("NumofTrophy");
        for (int j = 0; j < NumofTrophy; j++)                                                 // 하나씩 돌리며.
        {
            ChangeTitle = xmlDoc.CreateElement("TrophyInfo" + j);
            ChangeTitle.InnerText = PlayerPrefs.GetString("TrophyInfo" + j, "null");
            Create.AppendChild(ChangeTitle);
        }

        // The count comes from "concept_count" while the elements are named "TopicList_", e.g. a
        // count of 3 writes TopicList_0 to TopicList_2.
        int Topic_num = PlayerPrefs.GetInt("concept_count");
        for (int j = 0; j < Topic_num; j++)                                                 // 하나씩 돌리며.
        {
            ChangeTitle = xmlDoc.CreateElement("TopicList_" + j);
            ChangeTitle.InnerText = PlayerPrefs.GetInt("TopicList_" + j).ToString();
            Create.AppendChild(ChangeTitle);
        }

        // Owned-item lists, each bounded by a count key. Save_GD_Xml also writes that same count
        // key (NumOfHair and the others) into GameData.
        int Hair = PlayerPrefs.GetInt("NumOfHair");
        for (int j = 0; j < Hair; j++)                                                 // 하나씩 돌리며.
        {
            ChangeTitle = xmlDoc.CreateElement("MyHair_" + j);
            ChangeTitle.InnerText = PlayerPrefs.GetInt("MyHair_" + j).ToString();
            Create.AppendChild(ChangeTitle);
        }

        // Same pattern for clothes: the count comes from "NumOfClo" and the elements are "MyClo_0"
        // upward.
        int Clo = PlayerPrefs.GetInt("NumOfClo");
        for (int j = 0; j < Clo; j++)                                                 // 하나씩 돌리며.
        {
            ChangeTitle = xmlDoc.CreateElement("MyClo_" + j);
            ChangeTitle.InnerText = PlayerPrefs.GetInt("MyClo_" + j).ToString();
            Create.AppendChild(ChangeTitle);
        }

        // Special hair items, bounded by "NumOfSHair".
        int SHair = PlayerPrefs.GetInt("NumOfSHair");
        for (int j = 0; j < SHair; j++)                                                 // 하나씩 돌리며.
        {
            ChangeTitle = xmlDoc.CreateElement("MySHair_" + j);
            ChangeTitle.InnerText = PlayerPrefs.GetInt("MySHair_" + j).ToString();
            Create.AppendChild(ChangeTitle);
        }

        // Special clothes items, bounded by "NumOfSClo".
        int SClo = PlayerPrefs.GetInt("NumOfSClo");
        for (int j = 0; j < SClo; j++)                                                 // 하나씩 돌리며.
        {
            ChangeTitle = xmlDoc.CreateElement("MySClo_" + j);
            ChangeTitle.InnerText = PlayerPrefs.GetInt("MySClo_" + j).ToString();
            Create.AppendChild(ChangeTitle);
        }

        // Written here and again into GameData by Save_GD_Xml, both times from the same key with
        // default "0".
        ChangeTitle = xmlDoc.CreateElement("CompanyTotalRS");
        ChangeTitle.InnerText = PlayerPrefs.GetString("CompanyTotalRS", "0");
        Create.AppendChild(ChangeTitle);

        // The element name is "Support_ID" plus the index while the key read is "SupportID" plus
        // the index; only the element name has the underscore. The count defaults to 0.
        int supp = PlayerPrefs.GetInt("NumofSupport", 0);
        for (int j = 0; j < supp; j++)                                                 // 하나씩 돌리며.
        {
            ChangeTitle = xmlDoc.CreateElement("Support_ID" + j);
            ChangeTitle.InnerText = PlayerPrefs.GetString("SupportID" + j);
            Create.AppendChild(ChangeTitle);
        }

        // Fixed single-value entries, each named after its key and defaulting to 0 when the key is
        // missing.
        ChangeTitle = xmlDoc.CreateElement("NorvenoHead_i");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("NorvenoHead_i", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("angelband_i");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("angelband_i", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("AllMaxP");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("AllMaxP", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("geTAranK");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("geTAranK", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("geTBranK");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("geTBranK", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("geTCranK");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("geTCranK", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("SpCouponWG");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("SpCouponWG", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("GETTOPICEWG1");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("GETTOPICEWG1", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("BM_0");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("BM_0", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("BM_1");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("BM_1", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("BM_2");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("BM_2", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("BM_3");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("BM_3", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("BM_1_0");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("BM_1_0", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("BM_1_1");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("BM_1_1", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("BM_1_2");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("BM_1_2", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("BM_1_3");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("BM_1_3", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("iron_int");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("iron_int", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("brick_int");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("brick_int", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("apple_int");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("apple_int", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("up_step");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("up_step", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("manager_N");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("manager_N", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("Skin_0");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("Skin_0", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("Skin_1");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("Skin_1", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("Skin_2");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("Skin_2", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("Skin_3");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("Skin_3", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("x_mas_point");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("x_mas_point", 0).ToString();
        Create.AppendChild(ChangeTitle);
        ChangeTitle = xmlDoc.CreateElement("newyear2019");
        ChangeTitle.InnerText = PlayerPrefs.GetInt("newyear2019", 0).ToString();
        Create.AppendChild(ChangeTitle);
    }


    /// <summary>
    /// Writes many fixed single values, per-group values and per-slot values from PlayerPrefs into
    /// the first GameData element. Five fields are appended when absent; every other named child
    /// must already exist, or a NullReferenceException stops the method partway. Fields written
    /// before that point stay changed only in memory, since SaveFile has not yet saved. SaveText
    /// shows the last marker reached, "아-1" through "아-13".
    /// </summary>
    public void Save_GD_Xml()
    {
        Load_GameData_Xml();                                                                // GameData Load
        // Uses the first GameData entry. If there is none this is null, and the first
        // SelectSingleNode below throws.
        character_GD = nodes_GD[0];
        SaveText.text = "아-1";
        // Mail_0 through Mail_10, eleven entries; Mail_11 to Mail_30 are written near the end of
        // the method.
        for(int i = 0; i < 11; i++)
        {
            XmlNode AA = character_GD.SelectSingleNode("Mail_" + i);
            int SA = PlayerPrefs.GetInt("Mail_" + i);
            AA.InnerText = SA.ToString();
        }

        XmlNode A = character_GD.SelectSingleNode("cat_love");
       int AAA = PlayerPrefs.GetInt("cat_love");
       A.InnerText = AAA.ToString();

        // Counts this element across all GameData entries. When none exists, a new one holding the
        // current value is appended to the first GameData. Otherwise the existing child of
        // character_GD is updated. A save file that lacks the field therefore gains it on its next
        // save.
        XmlNodeList AA1 = xmlDoc.DocumentElement.SelectNodes("GameDataControll/GameData/all_sell_check");
        if (AA1.Count < 1)
        {            
            XmlElement AAA1 = (XmlElement)xmlDoc.DocumentElement.SelectSingleNode("GameDataControll/GameData");
            MakeTitle = xmlDoc.CreateElement("all_sell_check");
            MakeTitle.InnerText = PlayerPrefs.GetInt("all_sell_check").ToString();
            AAA1.AppendChild(MakeTitle);
        }
        else
        {
            XmlNode A1 = character_GD.SelectSingleNode("all_sell_check");
            int AAA1 = PlayerPrefs.GetInt("all_sell_check");
            A1.InnerText = AAA1.ToString();
        } 


        // Same append-or-update pattern. The value is a string with default "0", so both branches
        // store the same text.
        XmlNodeList B1 = xmlDoc.DocumentElement.SelectNodes("GameDataControll/GameData/CompanyTotalRS");
        if(B1.Count < 1)
        {
            XmlElement B0 = (XmlElement)xmlDoc.DocumentElement.SelectSingleNode("GameDataControll/GameData");
            MakeTitle = xmlDoc.CreateElement("CompanyTotalRS");
            MakeTitle.InnerText = PlayerPrefs.GetString("CompanyTotalRS", "0");
            B0.AppendChild(MakeTitle);
        }
        else
        {
            character_GD.SelectSingleNode("CompanyTotalRS").InnerText = PlayerPrefs.GetString("CompanyTotalRS", "0").ToString();
        }

        // Same append-or-update pattern, with an integer that defaults to 0.
        XmlNodeList C1 = xmlDoc.DocumentElement.SelectNodes("GameDataControll/GameData/DontEncry");
        if (C1.Count < 1)
        {
            XmlElement C0 = (XmlElement)xmlDoc.DocumentElement.SelectSingleNode("GameDataControll/GameData");
            MakeTitle = xmlDoc.CreateElement("DontEncry");
            MakeTitle.InnerText = PlayerPrefs.GetInt("DontEncry").ToString();
            C0.AppendChild(MakeTitle);
        }
        else
        {
            XmlNode C2 = character_GD.SelectSingleNode("DontEncry");
            int C3 = PlayerPrefs.GetInt("DontEncry");
            C2.InnerText = C3.ToString();
        }


        // Same append-or-update pattern for PlusTimes.
        XmlNodeList A15 = xmlDoc.DocumentElement.SelectNodes("GameDataControll/GameData/PlusTimes");
        if (A15.Count < 1)
        {
            XmlElement A16 = (XmlElement)xmlDoc.DocumentElement.SelectSingleNode("GameDataControll/GameData");
            MakeTitle = xmlDoc.CreateElement("PlusTimes");
            MakeTitle.InnerText = PlayerPrefs.GetInt("PlusTimes").ToString();
            A16.AppendChild(MakeTitle);
        }
        else
        {
            XmlNode A17 = character_GD.SelectSingleNode("PlusTimes");
            int AA15 = PlayerPrefs.GetInt("PlusTimes");
            A17.InnerText = AA15.ToString();
        }



        // Same append-or-update pattern. Both branches use default 30, so a newly added element
        // and an updated one agree when the key is missing.
        XmlNodeList D0 = xmlDoc.DocumentElement.SelectNodes("GameDataControll/GameData/TraineeMaxint");
        if (D0.Count < 1)
        {
            XmlElement D3 = (XmlElement)xmlDoc.DocumentElement.SelectSingleNode("GameDataControll/GameData");
            MakeTitle = xmlDoc.CreateElement("TraineeMaxint");
            MakeTitle.InnerText = PlayerPrefs.GetInt("TraineeMaxint", 30).ToString();
            D3.AppendChild(MakeTitle);
        }
        else
        {
            XmlNode D1 = character_GD.SelectSingleNode("TraineeMaxint");
            int D2 = PlayerPrefs.GetInt("TraineeMaxint", 30);
            D1.InnerText = D2.ToString();
        }

        // From here on, fields are written only by lookup, so the save file must already contain
        // each of these children.
        XmlNode D = character_GD.SelectSingleNode("Tutorial_N");
        int D4 = PlayerPrefs.GetInt("Tutorial_N");
        D.InnerText = D4.ToString();

        // The element is "living" while the key is "living_text"; a missing key writes "0".
        character_GD.SelectSingleNode("living").InnerText =                                                 // 거주설명 저장
            PlayerPrefs.GetString("living_text", "0");

        XmlNode E1 = character_GD.SelectSingleNode("alone");
        int E2 = PlayerPrefs.GetInt("alone", 0);
        E1.InnerText = E2.ToString();

        XmlNode F = character_GD.SelectSingleNode("idol");
        int F1 = PlayerPrefs.GetInt("idol", 0);
        F.InnerText = F1.ToString();

        // Copied verbatim with an empty default; the key names differ from the element names and
        // must stay exactly as written.
        character_GD.SelectSingleNode("google_security").InnerText =                                        // 구글보안저장
            PlayerPrefs.GetString("Goolgle_SecuritySystem.01.2018", "");

        character_GD.SelectSingleNode("ios_security").InnerText =
            PlayerPrefs.GetString("IOS_SecuritySystem.06.2018", "");

        character_GD.SelectSingleNode("window_security").InnerText =                                        // 위도우보안 저장
            PlayerPrefs.GetString("WINDOW_SecuritySystem.01.0.2015", "");

        // The element "notice_int" takes its value from the differently named key "notice_int_17".
        XmlNode K1 = character_GD.SelectSingleNode("notice_int");
        int K2 = PlayerPrefs.GetInt("notice_int_17");
        K1.InnerText = K2.ToString();

        // Year defaults to 0 and month to 1.
        XmlNode tt = character_GD.SelectSingleNode("Operate_year");
        int tt1 = PlayerPrefs.GetInt("Operate_year", 0);
        tt.InnerText = tt1.ToString();
        XmlNode t = character_GD.SelectSingleNode("Operate_month");
        int t1 = PlayerPrefs.GetInt("Operate_month", 1);
        t.InnerText = t1.ToString();


        // Group count mirrored into GameData; it is the same key that bounds the group loops in
        // Save_trainee_Xml and CreateAndSave_Change.
        XmlNode J1 = character_GD.SelectSingleNode("NumOfGroups");
        int J2 = PlayerPrefs.GetInt("NumOfGroups");
        J1.InnerText = J2.ToString();

        XmlNode L = character_GD.SelectSingleNode("MadeFirstGroup");
        int L1 = PlayerPrefs.GetInt("MadeFirstGroup");
        L.InnerText = L1.ToString();

        // Trainee count mirrored into GameData; the same key bounds the trainee-list loops
        // elsewhere in this class.
        int Tr_numbers = PlayerPrefs.GetInt("NumofTrainees");
        character_GD.SelectSingleNode("NumofTrainees").InnerText =
            Tr_numbers.ToString();

        SaveText.text = "아-2";
        // A missing company name is written as the literal text "null".
        character_GD.SelectSingleNode("CompanyName").InnerText =                                            // 회사명 저장 
            PlayerPrefs.GetString("CompanyName", "null");

        // Experience is a float with default 0; level defaults to 1.
        XmlNode T8 = character_GD.SelectSingleNode("Company_Exp");
        float T9 = PlayerPrefs.GetFloat("Company_Exp", 0);
        T8.InnerText = T9.ToString();

        XmlNode TA = character_GD.SelectSingleNode("Company_Lv");
        int TA1 = PlayerPrefs.GetInt("Company_Lv", 1);
        TA.InnerText = TA1.ToString();

        // Five fixed group-name slots, 0 to 4. Element "GroupName0" reads key "GroupName_0", and
        // unused slots hold "null".
        character_GD.SelectSingleNode("GroupName0").InnerText =                                             // 그룹명  저장
            PlayerPrefs.GetString("GroupName_" + 0, "null");

        character_GD.SelectSingleNode("GroupName1").InnerText =                                             // 그룹명 저장
            PlayerPrefs.GetString("GroupName_" + 1, "null");

        character_GD.SelectSingleNode("GroupName2").InnerText =                                             // 그룹명 저장
            PlayerPrefs.GetString("GroupName_" + 2, "null");

        character_GD.SelectSingleNode("GroupName3").InnerText =                                             // 그룹명 저장
            PlayerPrefs.GetString("GroupName_" + 3, "null");

        character_GD.SelectSingleNode("GroupName4").InnerText =                                             // 그룹명 저장
            PlayerPrefs.GetString("GroupName_" + 4, "null");


        // Five fan-club slots with the same element and key naming pattern and "null" default as
        // the group names.
        character_GD.SelectSingleNode("FanClubName0").InnerText =                                           // 팬클럽명  저장
            PlayerPrefs.GetString("FanClubName_" + 0, "null");

        character_GD.SelectSingleNode("FanClubName1").InnerText =                                           // 팬클럽명 저장
            PlayerPrefs.GetString("FanClubName_" + 1, "null");

        character_GD.SelectSingleNode("FanClubName2").InnerText =                                           // 팬클럽명 저장
            PlayerPrefs.GetString("FanClubName_" + 2, "null");

        character_GD.SelectSingleNode("FanClubName3").InnerText =                                           // 팬클럽명 저장
            PlayerPrefs.GetString("FanClubName_" + 3, "null");

        character_GD.SelectSingleNode("FanClubName4").InnerText =                                           // 팬클럽명 저장
            PlayerPrefs.GetString("FanClubName_" + 4, "null");

        // Five group-gender slots; here element and key names match, with default "null".
        character_GD.SelectSingleNode("Group_Gender_0").InnerText =
            PlayerPrefs.GetString("Group_Gender_0", "null");

        character_GD.SelectSingleNode("Group_Gender_1").InnerText =
            PlayerPrefs.GetString("Group_Gender_1", "null");

        character_GD.SelectSingleNode("Group_Gender_2").InnerText =
            PlayerPrefs.GetString("Group_Gender_2", "null");

        character_GD.SelectSingleNode("Group_Gender_3").InnerText =
            PlayerPrefs.GetString("Group_Gender_3", "null");

        character_GD.SelectSingleNode("Group_Gender_4").InnerText =
            PlayerPrefs.GetString("Group_Gender_4", "null");


        // The default is a single "." rather than an empty string.
        character_GD.SelectSingleNode("CompanyHistory_st").InnerText =                                      // 회사연혁 저장
            PlayerPrefs.GetString("CompanyHistory_st", ".");

        SaveText.text = "아-3";
        // Facility counters without an explicit default, so a missing key is written as "0".
        XmlNode N0 = character_GD.SelectSingleNode("Office_N");
        int N1 = PlayerPrefs.GetInt("Office_N");
        N0.InnerText = N1.ToString();

        XmlNode N2 = character_GD.SelectSingleNode("Off_N");
        int N3 = PlayerPrefs.GetInt("Off_N");
        N2.InnerText = N3.ToString();

        XmlNode N4 = character_GD.SelectSingleNode("Reco_N");
        int N5 = PlayerPrefs.GetInt("Reco_N");
        N4.InnerText = N5.ToString();

        XmlNode N6 = character_GD.SelectSingleNode("Prac_N");
        int N7 = PlayerPrefs.GetInt("Prac_N");
        N6.InnerText = N7.ToString();

        XmlNode N8 = character_GD.SelectSingleNode("Vera_N");
        int N9 = PlayerPrefs.GetInt("Vera_N");
        N8.InnerText = N9.ToString();

        XmlNode NA = character_GD.SelectSingleNode("Act_N");
        int NA1 = PlayerPrefs.GetInt("Act_N");
        NA.InnerText = NA1.ToString();

        XmlNode NB = character_GD.SelectSingleNode("Write_N");
        int NB1 = PlayerPrefs.GetInt("Write_N");
        NB.InnerText = NB1.ToString();

        XmlNode NC = character_GD.SelectSingleNode("Comp_N");
        int NC1 = PlayerPrefs.GetInt("Comp_N");
        NC.InnerText = NC1.ToString();

        XmlNode ND = character_GD.SelectSingleNode("Ven_N");
        int ND1 = PlayerPrefs.GetInt("Ven_N");
        ND.InnerText = ND1.ToString();

        // Runs for all five group slots whatever NumOfGroups holds, so the per-group elements for
        // slots 0 to 4 must all exist and are rewritten on every save.
        for (int i = 0; i < 5; i++)                                                     // 다섯개의 그룹 에서 
        {
            SaveText.text = "아-4";
            // Ten member slots per group. The element "MemberN_1_3" takes key
            // "Idol_Member_Numbers_1_3", and an empty slot is written as "null".
            for (int j = 0; j < 10; j++)                                                // 열명의 인원
            {             
                string number = PlayerPrefs.GetString("Idol_Member_Numbers_" + i + "_" + j, "null");
                character_GD.SelectSingleNode("MemberN_" + i + "_" + j).InnerText =                          // 그룹안에 멤버 저장
                    number;
                SaveText.text = "아-5";
            }

            // The spelling "Memeber" is part of both the element name and the key, so the two must
            // stay identical.
            XmlNode NF = character_GD.SelectSingleNode("Memeber_N_limit_" + i);
            int NF1 = PlayerPrefs.GetInt("Memeber_N_limit_" + i);
            NF.InnerText = NF1.ToString();

            XmlNode NG = character_GD.SelectSingleNode("NumofIdols_" + i);
            int NG1 = PlayerPrefs.GetInt("NumofIdols_" + i);
            NG.InnerText = NG1.ToString();

            // Stored as a string with an empty default, unlike the counts around it.
            character_GD.SelectSingleNode("GroupTitleNumber" + i).InnerText =                                // Gr 타이틀 저장
                PlayerPrefs.GetString("GroupTitleNumber" + i);

            XmlNode NI = character_GD.SelectSingleNode("NumofTitle" + i);
            int NI1 = PlayerPrefs.GetInt("NumofTitle" + i);
            NI.InnerText = NI1.ToString();

            character_GD.SelectSingleNode("ResultStick_ID_" + i).InnerText =                            // 리절트 스틱 저장
                PlayerPrefs.GetString("ResultStick_ID_" + i, "null");

            // Contract start per group: year defaults to 0 and month to 1, matching the
            // company-wide Operate_ pair.
            XmlNode NK = character_GD.SelectSingleNode("year_" + i);                                            // 그룹 계약일==
            int NK1 = PlayerPrefs.GetInt("year_" + i, 0);
            NK.InnerText = NK1.ToString();
            
            XmlNode NL = character_GD.SelectSingleNode("month_"+i);
            int NL1 = PlayerPrefs.GetInt("month_" + i, 1);
            NL.InnerText = NL1.ToString();

            // ContractCheck defaults to 1 while ContractYear defaults to 0.
            XmlNode NM = character_GD.SelectSingleNode("ContractYear" + i);                                     // 그룹 계약연장
            int NM1 = PlayerPrefs.GetInt("ContractYear" + i, 0);
            NM.InnerText = NM1.ToString();

            XmlNode NN = character_GD.SelectSingleNode("ContractCheck" + i);
            int NN1 = PlayerPrefs.GetInt("ContractCheck" + i, 1);
            NN.InnerText = NN1.ToString();

            // Event values come in plain and "_b" pairs per group. The last pair spells the
            // element "EventHomMaster_b", matching its key, not "EventHomeMaster".
            XmlNode NO = character_GD.SelectSingleNode("Eventfestival" + i);
            int NO1 = PlayerPrefs.GetInt("Eventfestival" + i);
            NO.InnerText = NO1.ToString();

            XmlNode NP = character_GD.SelectSingleNode("Eventfestival_b" + i);
            int NP1 = PlayerPrefs.GetInt("Eventfestival_b" + i);
            NP.InnerText = NP1.ToString();

            XmlNode NQ = character_GD.SelectSingleNode("EventVera" + i);
            int NQ1 = PlayerPrefs.GetInt("EventVera" + i);
            NQ.InnerText = NQ1.ToString();

            XmlNode NR = character_GD.SelectSingleNode("EventVera_b" + i);
            int NR1 = PlayerPrefs.GetInt("EventVera_b" + i);
            NR.InnerText = NR1.ToString();

            XmlNode NS = character_GD.SelectSingleNode("EventHomeMaster" + i);
            int NS1 = PlayerPrefs.GetInt("EventHomeMaster" + i);
            NS.InnerText = NS1.ToString();

            XmlNode NT = character_GD.SelectSingleNode("EventHomMaster_b" + i);
            int NT1 = PlayerPrefs.GetInt("EventHomMaster_b" + i);
            NT.InnerText = NT1.ToString();


            XmlNode NU = character_GD.SelectSingleNode("FirstRank1" + i);
            int NU1 = PlayerPrefs.GetInt("FirstRank1" + i);
            NU.InnerText = NU1.ToString();

            // A string with default "0", while the three new_all_ values below are floats written
            // through ToString.
            character_GD.SelectSingleNode("all_RS_" + i).InnerText =                                                // 최근 2달 수익  저장
                PlayerPrefs.GetString("all_RS_" + i, "0");

            XmlNode NW = character_GD.SelectSingleNode("new_all_RS_"+i);
            float NW1 = PlayerPrefs.GetFloat("new_all_RS_" + i,0);
            NW.InnerText = NW1.ToString();
            XmlNode NWW = character_GD.SelectSingleNode("new_all_MS_" + i);
            float NWW1 = PlayerPrefs.GetFloat("new_all_MS_" + i, 0);
            NWW.InnerText = NWW1.ToString();
            XmlNode NWWW = character_GD.SelectSingleNode("new_all_YV_" + i);
            float NWWW1 = PlayerPrefs.GetFloat("new_all_YV_" + i, 0);
            NWWW.InnerText = NWWW1.ToString();
            
            character_GD.SelectSingleNode("Group_TotalProfit_" + i).InnerText =
                PlayerPrefs.GetString("Group_TotalProfit_" + i, "0");

            // Album count and concert count per group, both defaulting to 0.
            XmlNode NS11 = character_GD.SelectSingleNode("album_N"+i);
            int NS12 = PlayerPrefs.GetInt("album_N"+i, 0);
            NS11.InnerText = NS12.ToString();

            XmlNode NS21 = character_GD.SelectSingleNode("ConcertTimes_" + i);
            int NS22 = PlayerPrefs.GetInt("ConcertTimes_" + i, 0);
            NS21.InnerText = NS22.ToString();

            // Wall selection per room for this group, default 0. The names append the group index
            // directly, e.g. group 2 writes "Living_Wall_N2".
            XmlNode A1001 = character_GD.SelectSingleNode("Living_Wall_N"+i);
            int A1002 = PlayerPrefs.GetInt("Living_Wall_N"+i,0);
            A1001.InnerText = A1002.ToString();

            XmlNode A1003 = character_GD.SelectSingleNode("Toilet_Wall_N" + i);
            int A1004 = PlayerPrefs.GetInt("Toilet_Wall_N" + i,0);
            A1003.InnerText = A1004.ToString();
            
            XmlNode A1005 = character_GD.SelectSingleNode("Room0_Wall_N" + i);
            int A1006 = PlayerPrefs.GetInt("Room0_Wall_N" + i,0);
            A1005.InnerText = A1006.ToString();

            XmlNode A1007 = character_GD.SelectSingleNode("Room1_Wall_N" + i);
            int A1008 = PlayerPrefs.GetInt("Room1_Wall_N" + i,0);
            A1007.InnerText = A1008.ToString();

            XmlNode A1009 = character_GD.SelectSingleNode("Room2_Wall_N" + i);
            int A10010 = PlayerPrefs.GetInt("Room2_Wall_N" + i,0);
            A1009.InnerText = A10010.ToString();

            XmlNode A10011 = character_GD.SelectSingleNode("Room3_Wall_N" + i);
            int A10012 = PlayerPrefs.GetInt("Room3_Wall_N" + i,0);
            A10011.InnerText = A10012.ToString();

            XmlNode A11 = character_GD.SelectSingleNode("Room4_Wall_N" + i);
            int Aa11 = PlayerPrefs.GetInt("Room4_Wall_N" + i,0);
            A11.InnerText = Aa11.ToString();

            // Furniture selection per room for this group, with the same naming and default as the
            // walls.
            XmlNode A12 = character_GD.SelectSingleNode("Kitchen_Fur_N"+i);
            int A13 = PlayerPrefs.GetInt("Kitchen_Fur_N"+i,0);
            A12.InnerText = A13.ToString();

            XmlNode A14 = character_GD.SelectSingleNode("TV_Fur_N"+i);
            int A15_1 = PlayerPrefs.GetInt("TV_Fur_N"+i,0);
            A14.InnerText = A15_1.ToString();

            XmlNode A16 = character_GD.SelectSingleNode("Toilet_Fur_N" + i);
            int A17 = PlayerPrefs.GetInt("Toilet_Fur_N" + i,0);
            A16.InnerText = A17.ToString();

            XmlNode A18 = character_GD.SelectSingleNode("Room0_Fur_N" + i);
            int A19 = PlayerPrefs.GetInt("Room0_Fur_N" + i,0);
            A18.InnerText = A19.ToString();

            XmlNode A20 = character_GD.SelectSingleNode("Room1_Fur_N" + i);
            int A21 = PlayerPrefs.GetInt("Room1_Fur_N" + i,0);
            A20.InnerText = A21.ToString();

            XmlNode A22 = character_GD.SelectSingleNode("Room2_Fur_N" + i);
            int A23 = PlayerPrefs.GetInt("Room2_Fur_N" + i,0);
            A22.InnerText = A23.ToString();

            XmlNode A24 = character_GD.SelectSingleNode("Room3_Fur_N" + i);
            int A25 = PlayerPrefs.GetInt("Room3_Fur_N" + i,0);
            A24.InnerText = A25.ToString();

            XmlNode A26 = character_GD.SelectSingleNode("Room4_Fur_N" + i);
            int A27 = PlayerPrefs.GetInt("Room4_Fur_N" + i,0);
            A26.InnerText = A27.ToString();
            
            // Furniture-select indices per room for this group, default 0.
            XmlNode A2001 = character_GD.SelectSingleNode("Fur_living_Select"+i);
            int A2002 = PlayerPrefs.GetInt("Fur_living_Select" + i, 0);
            A2001.InnerText = A2002.ToString();

            XmlNode A2003 = character_GD.SelectSingleNode("Fur_Toilet_Select" + i);
            int A2004 = PlayerPrefs.GetInt("Fur_Toilet_Select" + i, 0);
            A2003.InnerText = A2004.ToString();
            
            XmlNode A2005 = character_GD.SelectSingleNode("Fur_Room0_Select" + i);
            int A2006 = PlayerPrefs.GetInt("Fur_Room0_Select" + i, 0);
            A2005.InnerText = A2006.ToString();

            XmlNode A2007 = character_GD.SelectSingleNode("Fur_Room1_Select" + i);
            int A2008 = PlayerPrefs.GetInt("Fur_Room1_Select" + i, 0);
            A2007.InnerText = A2008.ToString();

            XmlNode A2009 = character_GD.SelectSingleNode("Fur_Room2_Select" + i);
            int A2010 = PlayerPrefs.GetInt("Fur_Room2_Select" + i, 0);
            A2009.InnerText = A2010.ToString();

            XmlNode A2011 = character_GD.SelectSingleNode("Fur_Room3_Select" + i);
            int A2012 = PlayerPrefs.GetInt("Fur_Room3_Select" + i, 0);
            A2011.InnerText = A2012.ToString();

            XmlNode A21_1 = character_GD.SelectSingleNode("Fur_Room4_Select" + i);
            int Aa21 = PlayerPrefs.GetInt("Fur_Room4_Select" + i, 0);
            A21_1.InnerText = Aa21.ToString();

            // Room descriptions per group, stored as strings with an empty default.
            character_GD.SelectSingleNode("Room0_Sup" + i).InnerText =                                   // 기숙사 방 설명 저장
                PlayerPrefs.GetString("Room0_Sup"+i, "");
            character_GD.SelectSingleNode("Room1_Sup" + i).InnerText =                                   // 기숙사 방 설명 저장
                PlayerPrefs.GetString("Room1_Sup" + i, "");
            character_GD.SelectSingleNode("Room2_Sup" + i).InnerText =                                   // 기숙사 방 설명 저장
                PlayerPrefs.GetString("Room2_Sup" + i, "");
            character_GD.SelectSingleNode("Room3_Sup" + i).InnerText =                                   // 기숙사 방 설명 저장
                PlayerPrefs.GetString("Room3_Sup" + i, "");
            character_GD.SelectSingleNode("Room4_Sup" + i).InnerText =                                   // 기숙사 방 설명 저장
                PlayerPrefs.GetString("Room4_Sup" + i, "");

            // Per-group value with default 0.
            XmlNode A28 = character_GD.SelectSingleNode("HOME_N"+i);
            int A29 = PlayerPrefs.GetInt("HOME_N"+i,0);
            A28.InnerText = A29.ToString();

            // Roommate slots: rooms 2 to 6, two per room. The name joins group and room with no
            // separator, so group 0 room 2 slot 1 gives "RoomMate02_1". A missing key writes 1000.
            // With group at most 4 and room at most 6, each pair is a single digit and the names
            // cannot collide.
            for (int j = 2; j < 7; j++)                                                                 // 기숙사 다섯개 방
            {
                for (int k = 0; k < 2; k++)                                                             // 마다 두명
                {
                    XmlNode A30 = character_GD.SelectSingleNode("RoomMate" + i + j + "_" + k);
                    int A31 = PlayerPrefs.GetInt("RoomMate" + i + j + "_" + k, 1000);
                    A30.InnerText = A31.ToString();
                }
            }
        }
        SaveText.text = "아-6";
        // Company total stored as a string with default "0".
        character_GD.SelectSingleNode("TotalProfit").InnerText =                                             // 회사의 총 이익 저장
            PlayerPrefs.GetString("TotalProfit", "0");

        // Group limit and second-group values, default 0.
        XmlNode A42 = character_GD.SelectSingleNode("Group_N_limit");
        int A43 = PlayerPrefs.GetInt("Group_N_limit");
        A42.InnerText = A43.ToString();

        XmlNode A44 = character_GD.SelectSingleNode("SecondGroup");
        int A45 = PlayerPrefs.GetInt("SecondGroup");
        A44.InnerText = A45.ToString();

        // A list of numbers kept as one string; a missing key writes "null".
        character_GD.SelectSingleNode("SpecialIdol_Numbers").InnerText =                                     // 특별Idol  번호 리스트 저장
                PlayerPrefs.GetString("SpecialIdol_Numbers", "null");

        XmlNode A46 = character_GD.SelectSingleNode("SpecialIdol_Int");
        int A47 = PlayerPrefs.GetInt("SpecialIdol_Int");
        A46.InnerText = A47.ToString();

        XmlNode A48 = character_GD.SelectSingleNode("HowManyTimesSpIdol");
        int A49 = PlayerPrefs.GetInt("HowManyTimesSpIdol");
        A48.InnerText = A49.ToString();

        XmlNode A50 = character_GD.SelectSingleNode("PlusAbility_i");
        int A51 = PlayerPrefs.GetInt("PlusAbility_i");
        A50.InnerText = A51.ToString();

        SaveText.text = "아-7";

        // Single counters with no explicit default, so a missing key is written as "0".
        XmlNode A52 = character_GD.SelectSingleNode("HowManyGold");
        int A53 = PlayerPrefs.GetInt("HowManyGold");
        A52.InnerText = A53.ToString();

        XmlNode A54 = character_GD.SelectSingleNode("AkYukDaeApear_0");
        int A55 = PlayerPrefs.GetInt("AkYukDaeApear_0");
        A54.InnerText = A55.ToString();

        XmlNode A56 = character_GD.SelectSingleNode("AkYukDaeApear_1");
        int A57 = PlayerPrefs.GetInt("AkYukDaeApear_1");
        A56.InnerText = A57.ToString();

        XmlNode A58 = character_GD.SelectSingleNode("AkYukDaeApear_2");
        int A59 = PlayerPrefs.GetInt("AkYukDaeApear_2");
        A58.InnerText = A59.ToString();

        XmlNode A60 = character_GD.SelectSingleNode("AkYukDaeApear_3");
        int A61 = PlayerPrefs.GetInt("AkYukDaeApear_3");
        A60.InnerText = A61.ToString();

        XmlNode A62 = character_GD.SelectSingleNode("AkYukDaeApear_4");
        int A63 = PlayerPrefs.GetInt("AkYukDaeApear_4");
        A62.InnerText = A63.ToString();

        // These are the same counts that bound the TrophyInfo and TopicList loops in
        // CreateAndSave_Change.
        XmlNode A0652 = character_GD.SelectSingleNode("NumofTrophy");
        int A0653 = PlayerPrefs.GetInt("NumofTrophy");
        A0652.InnerText = A0653.ToString();

        XmlNode A64 = character_GD.SelectSingleNode("concept_count");
        int A65 = PlayerPrefs.GetInt("concept_count");
        A64.InnerText = A65.ToString();

        // Always 40 Topic_ elements, Topic_0 to Topic_39, independent of concept_count.
        for (int i = 0; i < 40; i++)
        {
            SaveText.text = "아-8";
            XmlNode A66 = character_GD.SelectSingleNode("Topic_" + i);
            int A67 = PlayerPrefs.GetInt("Topic_" + i);
            A66.InnerText = A67.ToString();
        }

        // Counters and selections with default 0. effectPosicionX is read as a float.
        XmlNode A68 = character_GD.SelectSingleNode("NumofProduce");
        int A69 = PlayerPrefs.GetInt("NumofProduce");
        A68.InnerText = A69.ToString();

        XmlNode A70 = character_GD.SelectSingleNode("topic_select_N");
        int A71 = PlayerPrefs.GetInt("topic_select_N");
        A70.InnerText = A71.ToString();

        XmlNode A72 = character_GD.SelectSingleNode("AttendanceCheck_N");
        int A73 = PlayerPrefs.GetInt("AttendanceCheck_N");
        A72.InnerText = A73.ToString();

        XmlNode A74 = character_GD.SelectSingleNode("effectPosicionX");
        float A75 = PlayerPrefs.GetFloat("effectPosicionX");
        A74.InnerText = A75.ToString();

        XmlNode A76 = character_GD.SelectSingleNode("AloneLv");
        int A77 = PlayerPrefs.GetInt("AloneLv");
        A76.InnerText = A77.ToString();

        // Stored string with "null" as the default.
        character_GD.SelectSingleNode("SavedTime").InnerText =                                             // 저장된 AutoSave 시간
                PlayerPrefs.GetString("SavedTime", "null");



        SaveText.text = "아-9";
        // Quest block. The *_pt progress floats default to 0. The *_max floats default to 10,
        // except companyIncome at 1000000 and GameAcess at 5. Tq_main_reward_Times defaults to 1.
        XmlNode A78 = character_GD.SelectSingleNode("Quest_Tq");
        int A79 = PlayerPrefs.GetInt("Quest_Tq");
        A78.InnerText = A79.ToString();

        XmlNode A80 = character_GD.SelectSingleNode("Quest_Rq");
        int A81 = PlayerPrefs.GetInt("Quest_Rq");
        A80.InnerText = A81.ToString();

        XmlNode A82 = character_GD.SelectSingleNode("Tq_main_reward_Times");
        int A83 = PlayerPrefs.GetInt("Tq_main_reward_Times",1);
        A82.InnerText = A83.ToString();

        XmlNode A84 = character_GD.SelectSingleNode("TQ_0_main_pt");
        float A85 = PlayerPrefs.GetFloat("TQ_0_main_pt");
        A84.InnerText = A85.ToString();

        XmlNode A86 = character_GD.SelectSingleNode("TQ_0_main_max");
        float A87 = PlayerPrefs.GetFloat("TQ_0_main_max", 10);
        A86.InnerText = A87.ToString();

        XmlNode A88 = character_GD.SelectSingleNode("TQ_0_traineePick_pt");
        float A89 = PlayerPrefs.GetFloat("TQ_0_traineePick_pt");
        A88.InnerText = A89.ToString();

        XmlNode A90 = character_GD.SelectSingleNode("TQ_1_schedule_pt");
        float A91 = PlayerPrefs.GetFloat("TQ_1_schedule_pt");
        A90.InnerText = A91.ToString();

        XmlNode A92 = character_GD.SelectSingleNode("TQ_2_concert_pt");
        float A93 = PlayerPrefs.GetFloat("TQ_2_concert_pt");
        A92.InnerText = A93.ToString();

        XmlNode A94 = character_GD.SelectSingleNode("TQ_3_Album_pt");
        float A95 = PlayerPrefs.GetFloat("TQ_3_Album_pt");
        A94.InnerText = A95.ToString();

        XmlNode A96 = character_GD.SelectSingleNode("TQ_4_Training_pt");
        float A97 = PlayerPrefs.GetFloat("TQ_4_Training_pt");
        A96.InnerText = A97.ToString();

        XmlNode A98 = character_GD.SelectSingleNode("TQ_5_Fancy_pt");
        float A99 = PlayerPrefs.GetFloat("TQ_5_Fancy_pt");
        A98.InnerText = A99.ToString();

        XmlNode A100 = character_GD.SelectSingleNode("TQ_6_companyLv_pt");
        float A101 = PlayerPrefs.GetFloat("TQ_6_companyLv_pt");
        A100.InnerText = A101.ToString();

        XmlNode A102 = character_GD.SelectSingleNode("TQ_7_companyIncome_pt");
        float A103 = PlayerPrefs.GetFloat("TQ_7_companyIncome_pt");
        A102.InnerText = A103.ToString();

        XmlNode A104 = character_GD.SelectSingleNode("TQ_8_GameAcess_pt");
        float A105 = PlayerPrefs.GetFloat("TQ_8_GameAcess_pt");
        A104.InnerText = A105.ToString();

        XmlNode A106 = character_GD.SelectSingleNode("TQ_9_adWatch_pt");
        float A107 = PlayerPrefs.GetFloat("TQ_9_adWatch_pt");
        A106.InnerText = A107.ToString();

        XmlNode A108 = character_GD.SelectSingleNode("TQ_0_traineePick_max");
        float A109 = PlayerPrefs.GetFloat("TQ_0_traineePick_max", 10);
        A108.InnerText = A109.ToString();

        XmlNode A110 = character_GD.SelectSingleNode("TQ_1_schedule_max");
        float A111 = PlayerPrefs.GetFloat("TQ_1_schedule_max", 10);
        A110.InnerText = A111.ToString();

        XmlNode A112 = character_GD.SelectSingleNode("TQ_2_concert_max");
        float A113 = PlayerPrefs.GetFloat("TQ_2_concert_max", 10);
        A112.InnerText = A113.ToString();

        XmlNode A114 = character_GD.SelectSingleNode("TQ_3_Album_max");
        float A115 = PlayerPrefs.GetFloat("TQ_3_Album_max", 10);
        A114.InnerText = A115.ToString();

        XmlNode A116 = character_GD.SelectSingleNode("TQ_4_Training_max");
        float A117 = PlayerPrefs.GetFloat("TQ_4_Training_max", 10);
        A116.InnerText = A117.ToString();

        XmlNode A118 = character_GD.SelectSingleNode("TQ_5_Fancy_max");
        float A119 = PlayerPrefs.GetFloat("TQ_5_Fancy_max", 10);
        A118.InnerText = A119.ToString();

        XmlNode A120 = character_GD.SelectSingleNode("TQ_6_companyLv_max");
        float A121 = PlayerPrefs.GetFloat("TQ_6_companyLv_max", 10);
        A120.InnerText = A121.ToString();

        XmlNode A122 = character_GD.SelectSingleNode("TQ_7_companyIncome_max");
        float A123 = PlayerPrefs.GetFloat("TQ_7_companyIncome_max", 1000000);
        A122.InnerText = A123.ToString();

        XmlNode A124 = character_GD.SelectSingleNode("TQ_8_GameAcess_max");
        float A125 = PlayerPrefs.GetFloat("TQ_8_GameAcess_max", 5);
        A124.InnerText = A125.ToString();

        XmlNode A126 = character_GD.SelectSingleNode("TQ_9_adWatch_max");
        float A127 = PlayerPrefs.GetFloat("TQ_9_adWatch_max", 10);
        A126.InnerText = A127.ToString();

        // Each Complete_N_i flag is followed by a fixed set of Quest_Idol_N_ elements. The numbers
        // in those names are literal element names, so each has to exist in GameData as written.
        XmlNode A128 = character_GD.SelectSingleNode("Complete_0_i");
        int A129 = PlayerPrefs.GetInt("Complete_0_i");
        A128.InnerText = A129.ToString();

        XmlNode A130 = character_GD.SelectSingleNode("Quest_Idol_N_6");
        int A131 = PlayerPrefs.GetInt("Quest_Idol_N_6");
        A130.InnerText = A131.ToString();

        XmlNode A132 = character_GD.SelectSingleNode("Quest_Idol_N_9");
        int A133 = PlayerPrefs.GetInt("Quest_Idol_N_9");
        A132.InnerText = A133.ToString();

        XmlNode A134 = character_GD.SelectSingleNode("Complete_1_i");
        int A135 = PlayerPrefs.GetInt("Complete_1_i");
        A134.InnerText = A135.ToString();

        XmlNode A136 = character_GD.SelectSingleNode("Quest_Idol_N_5");
        int A137 = PlayerPrefs.GetInt("Quest_Idol_N_5");
        A136.InnerText = A137.ToString();

        XmlNode A138 = character_GD.SelectSingleNode("Quest_Idol_N_15");
        int A139 = PlayerPrefs.GetInt("Quest_Idol_N_15");
        A138.InnerText = A139.ToString();

        XmlNode A140 = character_GD.SelectSingleNode("Quest_Idol_N_16");
        int A141 = PlayerPrefs.GetInt("Quest_Idol_N_16");
        A140.InnerText = A141.ToString();

        XmlNode A142 = character_GD.SelectSingleNode("Quest_Idol_N_17");
        int A143 = PlayerPrefs.GetInt("Quest_Idol_N_17");
        A142.InnerText = A143.ToString();

        XmlNode A144 = character_GD.SelectSingleNode("Complete_2_i");
        int A145 = PlayerPrefs.GetInt("Complete_2_i");
        A144.InnerText = A145.ToString();

        XmlNode A146 = character_GD.SelectSingleNode("Quest_Idol_N_7");
        int A147 = PlayerPrefs.GetInt("Quest_Idol_N_7");
        A146.InnerText = A147.ToString();

        XmlNode A148 = character_GD.SelectSingleNode("Quest_Idol_N_11");
        int A149 = PlayerPrefs.GetInt("Quest_Idol_N_11");
        A148.InnerText = A149.ToString();

        XmlNode A150 = character_GD.SelectSingleNode("Quest_Idol_N_22");
        int A151 = PlayerPrefs.GetInt("Quest_Idol_N_22");
        A150.InnerText = A151.ToString();

        XmlNode A152 = character_GD.SelectSingleNode("Quest_Idol_N_23");
        int A153 = PlayerPrefs.GetInt("Quest_Idol_N_23");
        A152.InnerText = A153.ToString();

        XmlNode A154 = character_GD.SelectSingleNode("Complete_3_i");
        int A155 = PlayerPrefs.GetInt("Complete_3_i");
        A154.InnerText = A155.ToString();

        XmlNode A156 = character_GD.SelectSingleNode("Quest_Idol_N_8");
        int A157 = PlayerPrefs.GetInt("Quest_Idol_N_8");
        A156.InnerText = A157.ToString();

        XmlNode A158 = character_GD.SelectSingleNode("Quest_Idol_N_12");
        int A159 = PlayerPrefs.GetInt("Quest_Idol_N_12");
        A158.InnerText = A159.ToString();

        XmlNode A160 = character_GD.SelectSingleNode("Quest_Idol_N_14");
        int A161 = PlayerPrefs.GetInt("Quest_Idol_N_14");
        A160.InnerText = A161.ToString();

        XmlNode A162 = character_GD.SelectSingleNode("Quest_Idol_N_24");
        int A163 = PlayerPrefs.GetInt("Quest_Idol_N_24");
        A162.InnerText = A163.ToString();

        XmlNode A164 = character_GD.SelectSingleNode("Complete_4_i");
        int A165 = PlayerPrefs.GetInt("Complete_4_i");
        A164.InnerText = A165.ToString();

        XmlNode A166 = character_GD.SelectSingleNode("Quest_Idol_N_3");
        int A167 = PlayerPrefs.GetInt("Quest_Idol_N_3");
        A166.InnerText = A167.ToString();

        XmlNode A168 = character_GD.SelectSingleNode("Quest_Idol_N_19");
        int A169 = PlayerPrefs.GetInt("Quest_Idol_N_19");
        A168.InnerText = A169.ToString();

        XmlNode A170 = character_GD.SelectSingleNode("Complete_5_i");
        int A171 = PlayerPrefs.GetInt("Complete_5_i");
        A170.InnerText = A171.ToString();

        XmlNode A172 = character_GD.SelectSingleNode("Quest_Idol_N_10");
        int A173 = PlayerPrefs.GetInt("Quest_Idol_N_10");
        A172.InnerText = A173.ToString();

        XmlNode A174 = character_GD.SelectSingleNode("Quest_Idol_N_13");
        int A175 = PlayerPrefs.GetInt("Quest_Idol_N_13");
        A174.InnerText = A175.ToString();

        XmlNode A176 = character_GD.SelectSingleNode("Quest_Idol_N_20");
        int A177 = PlayerPrefs.GetInt("Quest_Idol_N_20");
        A176.InnerText = A177.ToString();

        XmlNode A178 = character_GD.SelectSingleNode("Quest_Idol_N_48");
        int A179 = PlayerPrefs.GetInt("Quest_Idol_N_48");
        A178.InnerText = A179.ToString();

        XmlNode A180 = character_GD.SelectSingleNode("Complete_6_i");
        int A181 = PlayerPrefs.GetInt("Complete_6_i");
        A180.InnerText = A181.ToString();

        XmlNode A182 = character_GD.SelectSingleNode("Quest_Idol_N_28");
        int A183 = PlayerPrefs.GetInt("Quest_Idol_N_28");
        A182.InnerText = A183.ToString();

        XmlNode A184 = character_GD.SelectSingleNode("Quest_Idol_N_66");
        int A185 = PlayerPrefs.GetInt("Quest_Idol_N_66");
        A184.InnerText = A185.ToString();

        XmlNode A186 = character_GD.SelectSingleNode("Quest_Idol_N_81");
        int A187 = PlayerPrefs.GetInt("Quest_Idol_N_81");
        A186.InnerText = A187.ToString();

        XmlNode A188 = character_GD.SelectSingleNode("Complete_7_i");
        int A189 = PlayerPrefs.GetInt("Complete_7_i");
        A188.InnerText = A189.ToString();

        XmlNode A190 = character_GD.SelectSingleNode("Quest_Idol_N_39");
        int A191 = PlayerPrefs.GetInt("Quest_Idol_N_39");
        A190.InnerText = A191.ToString();

        XmlNode A192 = character_GD.SelectSingleNode("Quest_Idol_N_40");
        int A193 = PlayerPrefs.GetInt("Quest_Idol_N_40");
        A192.InnerText = A193.ToString();

        XmlNode A194 = character_GD.SelectSingleNode("Quest_Idol_N_50");
        int A195 = PlayerPrefs.GetInt("Quest_Idol_N_50");
        A194.InnerText = A195.ToString();

        XmlNode A196 = character_GD.SelectSingleNode("Quest_Idol_N_51");
        int A197 = PlayerPrefs.GetInt("Quest_Idol_N_51");
        A196.InnerText = A197.ToString();

        XmlNode A198 = character_GD.SelectSingleNode("Complete_8_i");
        int A199 = PlayerPrefs.GetInt("Complete_8_i");
        A198.InnerText = A199.ToString();

        XmlNode A200 = character_GD.SelectSingleNode("Quest_Idol_N_32");
        int A201 = PlayerPrefs.GetInt("Quest_Idol_N_32");
        A200.InnerText = A201.ToString();

        XmlNode A202 = character_GD.SelectSingleNode("Quest_Idol_N_33");
        int A203 = PlayerPrefs.GetInt("Quest_Idol_N_33");
        A202.InnerText = A203.ToString();

        XmlNode A204 = character_GD.SelectSingleNode("Quest_Idol_N_34");
        int A205 = PlayerPrefs.GetInt("Quest_Idol_N_34");
        A204.InnerText = A205.ToString();

        XmlNode A206 = character_GD.SelectSingleNode("Quest_Idol_N_64");
        int A207 = PlayerPrefs.GetInt("Quest_Idol_N_64");
        A206.InnerText = A207.ToString();

        XmlNode A208 = character_GD.SelectSingleNode("Complete_9_i");
        int A209 = PlayerPrefs.GetInt("Complete_9_i");
        A208.InnerText = A209.ToString();

        XmlNode A210 = character_GD.SelectSingleNode("Quest_Idol_N_30");
        int A211 = PlayerPrefs.GetInt("Quest_Idol_N_30");
        A210.InnerText = A211.ToString();

        XmlNode A212 = character_GD.SelectSingleNode("Quest_Idol_N_31");
        int A213 = PlayerPrefs.GetInt("Quest_Idol_N_31");
        A212.InnerText = A213.ToString();

        XmlNode A214 = character_GD.SelectSingleNode("Quest_Idol_N_60");
        int A215 = PlayerPrefs.GetInt("Quest_Idol_N_60");
        A214.InnerText = A215.ToString();

        XmlNode A216 = character_GD.SelectSingleNode("Quest_Idol_N_90");
        int A217 = PlayerPrefs.GetInt("Quest_Idol_N_90");
        A216.InnerText = A217.ToString();

        XmlNode A218 = character_GD.SelectSingleNode("Complete_10_i");
        int A219 = PlayerPrefs.GetInt("Complete_10_i");
        A218.InnerText = A219.ToString();

        XmlNode A220 = character_GD.SelectSingleNode("Quest_Idol_N_52");
        int A221 = PlayerPrefs.GetInt("Quest_Idol_N_52");
        A220.InnerText = A221.ToString();

        XmlNode A222 = character_GD.SelectSingleNode("Quest_Idol_N_53");
        int A223 = PlayerPrefs.GetInt("Quest_Idol_N_53");
        A222.InnerText = A223.ToString();

        XmlNode A224 = character_GD.SelectSingleNode("Quest_Idol_N_70");
        int A225 = PlayerPrefs.GetInt("Quest_Idol_N_70");
        A224.InnerText = A225.ToString();

        XmlNode A226 = character_GD.SelectSingleNode("Complete_11_i");
        int A227 = PlayerPrefs.GetInt("Complete_11_i");
        A226.InnerText = A227.ToString();

        XmlNode A228 = character_GD.SelectSingleNode("Quest_Idol_N_41");
        int A229 = PlayerPrefs.GetInt("Quest_Idol_N_41");
        A228.InnerText = A229.ToString();

        XmlNode A230 = character_GD.SelectSingleNode("Quest_Idol_N_91");
        int A231 = PlayerPrefs.GetInt("Quest_Idol_N_91");
        A230.InnerText = A231.ToString();

        XmlNode A232 = character_GD.SelectSingleNode("Quest_Idol_N_100");
        int A233 = PlayerPrefs.GetInt("Quest_Idol_N_100");
        A232.InnerText = A233.ToString();

        XmlNode A234 = character_GD.SelectSingleNode("Complete_12_i");
        int A235 = PlayerPrefs.GetInt("Complete_12_i");
        A234.InnerText = A235.ToString();

        XmlNode A236 = character_GD.SelectSingleNode("Quest_Idol_N_76");
        int A237 = PlayerPrefs.GetInt("Quest_Idol_N_76");
        A236.InnerText = A237.ToString();

        XmlNode A238 = character_GD.SelectSingleNode("Quest_Idol_N_77");
        int A239 = PlayerPrefs.GetInt("Quest_Idol_N_77");
        A238.InnerText = A239.ToString();

        XmlNode A240 = character_GD.SelectSingleNode("Quest_Idol_N_95");
        int A241 = PlayerPrefs.GetInt("Quest_Idol_N_95");
        A240.InnerText = A241.ToString();

        XmlNode A242 = character_GD.SelectSingleNode("Quest_Idol_N_102");
        int A243 = PlayerPrefs.GetInt("Quest_Idol_N_102");
        A242.InnerText = A243.ToString();

        XmlNode A244 = character_GD.SelectSingleNode("Complete_13_i");
        int A245 = PlayerPrefs.GetInt("Complete_13_i");
        A244.InnerText = A245.ToString();

        XmlNode A246 = character_GD.SelectSingleNode("Quest_Idol_N_62");
        int A247 = PlayerPrefs.GetInt("Quest_Idol_N_62");
        A246.InnerText = A247.ToString();

        XmlNode A248 = character_GD.SelectSingleNode("Quest_Idol_N_63");
        int A249 = PlayerPrefs.GetInt("Quest_Idol_N_63");
        A248.InnerText = A249.ToString();

        XmlNode A250 = character_GD.SelectSingleNode("Quest_Idol_N_92");
        int A251 = PlayerPrefs.GetInt("Quest_Idol_N_92");
        A250.InnerText = A251.ToString();

        XmlNode A252 = character_GD.SelectSingleNode("Quest_Idol_N_93");
        int A253 = PlayerPrefs.GetInt("Quest_Idol_N_93");
        A252.InnerText = A253.ToString();

        XmlNode A254 = character_GD.SelectSingleNode("Complete_14_i");
        int A255 = PlayerPrefs.GetInt("Complete_14_i");
        A254.InnerText = A255.ToString();
         
        XmlNode A256 = character_GD.SelectSingleNode("Quest_Idol_N_0");
        int A257 = PlayerPrefs.GetInt("Quest_Idol_N_0");
        A256.InnerText = A257.ToString();

        XmlNode A258 = character_GD.SelectSingleNode("Quest_Idol_N_1");
        int A259 = PlayerPrefs.GetInt("Quest_Idol_N_1");
        A258.InnerText = A259.ToString();

        XmlNode A260 = character_GD.SelectSingleNode("Quest_Idol_N_18");
        int A261 = PlayerPrefs.GetInt("Quest_Idol_N_18");
        A260.InnerText = A261.ToString();

        XmlNode A262 = character_GD.SelectSingleNode("Quest_Idol_N_143");
        int A263 = PlayerPrefs.GetInt("Quest_Idol_N_143");
        A262.InnerText = A263.ToString();

        XmlNode A264 = character_GD.SelectSingleNode("Complete_15_i");
        int A265 = PlayerPrefs.GetInt("Complete_15_i");
        A264.InnerText = A265.ToString();

        XmlNode A266 = character_GD.SelectSingleNode("Quest_Idol_N_130");
        int A267 = PlayerPrefs.GetInt("Quest_Idol_N_130");
        A266.InnerText = A267.ToString();

        XmlNode A268 = character_GD.SelectSingleNode("Quest_Idol_N_131");
        int A269 = PlayerPrefs.GetInt("Quest_Idol_N_131");
        A268.InnerText = A269.ToString();

        XmlNode A270 = character_GD.SelectSingleNode("Quest_Idol_N_135");
        int A271 = PlayerPrefs.GetInt("Quest_Idol_N_135");
        A270.InnerText = A271.ToString();

        XmlNode A272 = character_GD.SelectSingleNode("Quest_Idol_N_136");
        int A273 = PlayerPrefs.GetInt("Quest_Idol_N_136");
        A272.InnerText = A273.ToString();

        // Marker set before the emotion and buff section.
        SaveText.text = "아-10";

        XmlNode A274 = character_GD.SelectSingleNode("emotion_int");
        int A275 = PlayerPrefs.GetInt("emotion_int");
        A274.InnerText = A275.ToString();



        // Buff counters without explicit defaults, so missing keys are written as "0".
        XmlNode A276 = character_GD.SelectSingleNode("BUFF_AD");
        int A277 = PlayerPrefs.GetInt("BUFF_AD");
        A276.InnerText = A277.ToString();

        XmlNode A278 = character_GD.SelectSingleNode("BUFF_PROFIT");
        int A279 = PlayerPrefs.GetInt("BUFF_PROFIT");
        A278.InnerText = A279.ToString();

        XmlNode A280 = character_GD.SelectSingleNode("BUFF_SPEED");
        int A281 = PlayerPrefs.GetInt("BUFF_SPEED");
        A280.InnerText = A281.ToString();

        XmlNode A282 = character_GD.SelectSingleNode("BUFF_AUTO");
        int A283 = PlayerPrefs.GetInt("BUFF_AUTO");
        A282.InnerText = A283.ToString();

        XmlNode A284 = character_GD.SelectSingleNode("BUFF_EXP");
        int A285 = PlayerPrefs.GetInt("BUFF_EXP");
        A284.InnerText = A285.ToString();

        XmlNode A286 = character_GD.SelectSingleNode("BUFF_HP");
        int A287 = PlayerPrefs.GetInt("BUFF_HP");
        A286.InnerText = A287.ToString();

        // Read as a float.
        XmlNode A288 = character_GD.SelectSingleNode("ven_speed");
        float A289 = PlayerPrefs.GetFloat("ven_speed");
        A288.InnerText = A289.ToString();

        SaveText.text = "아-11";

        // Office bonus as a float; the training times below default to 5 when their keys are
        // missing.
        XmlNode A290 = character_GD.SelectSingleNode("PlusOfficeS_hp");
        float A291 = PlayerPrefs.GetFloat("PlusOfficeS_hp");
        A290.InnerText = A291.ToString();

        XmlNode A294 = character_GD.SelectSingleNode("PracTrain_time");
        float A295 = PlayerPrefs.GetFloat("PracTrain_time", 5);
        A294.InnerText = A295.ToString();

        XmlNode A296 = character_GD.SelectSingleNode("RecoTrain_time");
        float A297 = PlayerPrefs.GetFloat("RecoTrain_time", 5);
        A296.InnerText = A297.ToString();

        XmlNode A298 = character_GD.SelectSingleNode("VeraTrain_time");
        float A299 = PlayerPrefs.GetFloat("VeraTrain_time", 5);
        A298.InnerText = A299.ToString();

        XmlNode A300 = character_GD.SelectSingleNode("ActTrain_time");
        float A301 = PlayerPrefs.GetFloat("ActTrain_time", 5);
        A300.InnerText = A301.ToString();

        XmlNode A302 = character_GD.SelectSingleNode("WriteTrain_time");
        float A303 = PlayerPrefs.GetFloat("WriteTrain_time", 5);
        A302.InnerText = A303.ToString();

        XmlNode A304 = character_GD.SelectSingleNode("CompTrain_time");
        float A305 = PlayerPrefs.GetFloat("CompTrain_time", 5);
        A304.InnerText = A305.ToString();

        // Lock flags and facility levels default to 0, since no default is passed.
        XmlNode A308 = character_GD.SelectSingleNode("Lock_vera");
        int A309 = PlayerPrefs.GetInt("Lock_vera");
        A308.InnerText = A309.ToString();

        XmlNode A310 = character_GD.SelectSingleNode("Lock_act");
        int A311 = PlayerPrefs.GetInt("Lock_act");
        A310.InnerText = A311.ToString();

        XmlNode A312 = character_GD.SelectSingleNode("Lock_write");
        int A313 = PlayerPrefs.GetInt("Lock_write");
        A312.InnerText = A313.ToString();

        XmlNode A314 = character_GD.SelectSingleNode("Lock_comp");
        int A315 = PlayerPrefs.GetInt("Lock_comp");
        A314.InnerText = A315.ToString();

        XmlNode A316 = character_GD.SelectSingleNode("officeS_lv");
        int A317 = PlayerPrefs.GetInt("officeS_lv");
        A316.InnerText = A317.ToString();

        XmlNode A318 = character_GD.SelectSingleNode("vocalS_lv");
        int A319 = PlayerPrefs.GetInt("vocalS_lv");
        A318.InnerText = A319.ToString();

        XmlNode A320 = character_GD.SelectSingleNode("danceS_lv");
        int A321 = PlayerPrefs.GetInt("danceS_lv");
        A320.InnerText = A321.ToString();

        XmlNode A322 = character_GD.SelectSingleNode("enterS_lv");
        int A323 = PlayerPrefs.GetInt("enterS_lv");
        A322.InnerText = A323.ToString();

        XmlNode A324 = character_GD.SelectSingleNode("actingS_lv");
        int A325 = PlayerPrefs.GetInt("actingS_lv");
        A324.InnerText = A325.ToString();

        XmlNode A326 = character_GD.SelectSingleNode("lyrS_lv");
        int A327 = PlayerPrefs.GetInt("lyrS_lv");
        A326.InnerText = A327.ToString();

        XmlNode A328 = character_GD.SelectSingleNode("comS_lv");
        int A329 = PlayerPrefs.GetInt("comS_lv");
        A328.InnerText = A329.ToString();

        // From eventFromIdol_46 on, the value is read and written in one expression; the result
        // matches the two-step form used above.
        XmlNode A330 = character_GD.SelectSingleNode("audition_1");
        int A331 = PlayerPrefs.GetInt("audition_1");
        A330.InnerText = A331.ToString();

        XmlNode A332 = character_GD.SelectSingleNode("audition_2");
        int A333 = PlayerPrefs.GetInt("audition_2");
        A332.InnerText = A333.ToString();

        XmlNode A334 = character_GD.SelectSingleNode("eventFromIdol_45");
        int A335 = PlayerPrefs.GetInt("eventFromIdol_45");
        A334.InnerText = A335.ToString();

        XmlNode A336 = character_GD.SelectSingleNode("eventFromIdol_46");
        A336.InnerText = PlayerPrefs.GetInt("eventFromIdol_46").ToString();

        XmlNode A337 = character_GD.SelectSingleNode("eventFromIdol_47");
        A337.InnerText = PlayerPrefs.GetInt("eventFromIdol_47").ToString();

        XmlNode A338 = character_GD.SelectSingleNode("eventFromIdol_48");
        A338.InnerText = PlayerPrefs.GetInt("eventFromIdol_48").ToString();

        XmlNode A339 = character_GD.SelectSingleNode("eventFromIdol_49");
        A339.InnerText = PlayerPrefs.GetInt("eventFromIdol_49").ToString();

        XmlNode A340 = character_GD.SelectSingleNode("eventFromIdol_50");
        A340.InnerText = PlayerPrefs.GetInt("eventFromIdol_50").ToString();

        XmlNode A341 = character_GD.SelectSingleNode("eventFromIdol_51");
        A341.InnerText = PlayerPrefs.GetInt("eventFromIdol_51").ToString();

        XmlNode A342 = character_GD.SelectSingleNode("eventFromIdol_52");
        A342.InnerText = PlayerPrefs.GetInt("eventFromIdol_52").ToString();

        XmlNode A343 = character_GD.SelectSingleNode("event_26");
        A343.InnerText = PlayerPrefs.GetInt("event_26").ToString();

        XmlNode A344 = character_GD.SelectSingleNode("time_first_check");
        A344.InnerText = PlayerPrefs.GetInt("time_first_check").ToString();

        XmlNode A345 = character_GD.SelectSingleNode("event_time");
        A345.InnerText = PlayerPrefs.GetInt("event_time").ToString();

        XmlNode A346 = character_GD.SelectSingleNode("fill_int");
        A346.InnerText = PlayerPrefs.GetInt("fill_int").ToString();

        SaveText.text = "아-12";

        // Owned-item counts, the same keys that bound the MyHair_, MyClo_, MySHair_ and MySClo_
        // loops in CreateAndSave_Change.
        XmlNode A347 = character_GD.SelectSingleNode("NumOfSHair");
        A347.InnerText = PlayerPrefs.GetInt("NumOfSHair").ToString();

        XmlNode A348 = character_GD.SelectSingleNode("NumOfSClo");
        A348.InnerText = PlayerPrefs.GetInt("NumOfSClo").ToString();

        XmlNode A349 = character_GD.SelectSingleNode("NumOfHair");
        A349.InnerText = PlayerPrefs.GetInt("NumOfHair").ToString();

        XmlNode A350 = character_GD.SelectSingleNode("NumOfClo");
        A350.InnerText = PlayerPrefs.GetInt("NumOfClo").ToString();

        // Saved counts per item kind, default 0.
        XmlNode A351 = character_GD.SelectSingleNode("SavedNumof_Hair");
        A351.InnerText = PlayerPrefs.GetInt("SavedNumof_Hair").ToString();

        XmlNode A352 = character_GD.SelectSingleNode("SavedNumof_Clo");
        A352.InnerText = PlayerPrefs.GetInt("SavedNumof_Clo").ToString();

        XmlNode A353 = character_GD.SelectSingleNode("SavedNumof_SpHair");
        A353.InnerText = PlayerPrefs.GetInt("SavedNumof_SpHair").ToString();

        XmlNode A354 = character_GD.SelectSingleNode("SavedNumof_SpClo");
        A354.InnerText = PlayerPrefs.GetInt("SavedNumof_SpClo").ToString();

        // Per-style counters in an _m set and an _f set, each covering clothes and hair in four
        // styles, default 0.
        XmlNode A355 = character_GD.SelectSingleNode("NewClo_Cool_m");
        A355.InnerText = PlayerPrefs.GetInt("NewClo_Cool_m").ToString();

        XmlNode A356 = character_GD.SelectSingleNode("NewClo_Cute_m");
        A356.InnerText = PlayerPrefs.GetInt("NewClo_Cute_m").ToString();

        XmlNode A357 = character_GD.SelectSingleNode("NewClo_Pretty_m");
        A357.InnerText = PlayerPrefs.GetInt("NewClo_Pretty_m").ToString();

        XmlNode A358 = character_GD.SelectSingleNode("NewClo_Sexy_m");
        A358.InnerText = PlayerPrefs.GetInt("NewClo_Sexy_m").ToString();

        XmlNode A359 = character_GD.SelectSingleNode("NewHair_Cool_m");
        A359.InnerText = PlayerPrefs.GetInt("NewHair_Cool_m").ToString();

        XmlNode A360 = character_GD.SelectSingleNode("NewHair_Cute_m");
        A360.InnerText = PlayerPrefs.GetInt("NewHair_Cute_m").ToString();

        XmlNode A361 = character_GD.SelectSingleNode("NewHair_Pretty_m");
        A361.InnerText = PlayerPrefs.GetInt("NewHair_Pretty_m").ToString();

        XmlNode A362 = character_GD.SelectSingleNode("NewHair_Sexy_m");
        A362.InnerText = PlayerPrefs.GetInt("NewHair_Sexy_m").ToString();

        XmlNode A363 = character_GD.SelectSingleNode("NewClo_Cool_f");
        A363.InnerText = PlayerPrefs.GetInt("NewClo_Cool_f").ToString();

        XmlNode A364 = character_GD.SelectSingleNode("NewClo_Cute_f");
        A364.InnerText = PlayerPrefs.GetInt("NewClo_Cute_f").ToString();

        XmlNode A365 = character_GD.SelectSingleNode("NewClo_Pretty_f");
        A365.InnerText = PlayerPrefs.GetInt("NewClo_Pretty_f").ToString();

        XmlNode A366 = character_GD.SelectSingleNode("NewClo_Sexy_f");
        A366.InnerText = PlayerPrefs.GetInt("NewClo_Sexy_f").ToString();

        XmlNode A367 = character_GD.SelectSingleNode("NewHair_Cool_f");
        A367.InnerText = PlayerPrefs.GetInt("NewHair_Cool_f").ToString();

        XmlNode A368 = character_GD.SelectSingleNode("NewHair_Cute_f");
        A368.InnerText = PlayerPrefs.GetInt("NewHair_Cute_f").ToString();

        XmlNode A369 = character_GD.SelectSingleNode("NewHair_Pretty_f");
        A369.InnerText = PlayerPrefs.GetInt("NewHair_Pretty_f").ToString();

        XmlNode A370 = character_GD.SelectSingleNode("NewHair_Sexy_f");
        A370.InnerText = PlayerPrefs.GetInt("NewHair_Sexy_f").ToString();

        // Notice flags, default 0.
        XmlNode A371 = character_GD.SelectSingleNode("InvenNotice_m");
        A371.InnerText = PlayerPrefs.GetInt("InvenNotice_m").ToString();

        XmlNode A372 = character_GD.SelectSingleNode("InvenNotice_f");
        A372.InnerText = PlayerPrefs.GetInt("InvenNotice_f").ToString();

        XmlNode A3721 = character_GD.SelectSingleNode("S_InvenNotice");
        A3721.InnerText = PlayerPrefs.GetInt("S_InvenNotice").ToString();

        SaveText.text = "아-13";
        // Training levels default to 1, and the *_T_pt floats below also default to 1.
        XmlNode A373 = character_GD.SelectSingleNode("Reco_T_Lv");
        A373.InnerText = PlayerPrefs.GetInt("Reco_T_Lv", 1).ToString();

        XmlNode A374 = character_GD.SelectSingleNode("Prac_T_Lv");
        A374.InnerText = PlayerPrefs.GetInt("Prac_T_Lv", 1).ToString();

        XmlNode A375 = character_GD.SelectSingleNode("Vera_T_Lv");
        A375.InnerText = PlayerPrefs.GetInt("Vera_T_Lv", 1).ToString();

        XmlNode A376 = character_GD.SelectSingleNode("Act_T_Lv");
        A376.InnerText = PlayerPrefs.GetInt("Act_T_Lv", 1).ToString();

        XmlNode A377 = character_GD.SelectSingleNode("Write_T_Lv");
        A377.InnerText = PlayerPrefs.GetInt("Write_T_Lv", 1).ToString();

        XmlNode A378 = character_GD.SelectSingleNode("Comp_T_Lv");
        A378.InnerText = PlayerPrefs.GetInt("Comp_T_Lv", 1).ToString();

        XmlNode A379 = character_GD.SelectSingleNode("Reco_T_pt");
        A379.InnerText = PlayerPrefs.GetFloat("Reco_T_pt", 1).ToString();

        XmlNode A380 = character_GD.SelectSingleNode("Prac_T_pt");
        A380.InnerText = PlayerPrefs.GetFloat("Prac_T_pt", 1).ToString();

        XmlNode A381 = character_GD.SelectSingleNode("Vera_T_pt");
        A381.InnerText = PlayerPrefs.GetFloat("Vera_T_pt", 1).ToString();

        XmlNode A382 = character_GD.SelectSingleNode("Act_T_pt");
        A382.InnerText = PlayerPrefs.GetFloat("Act_T_pt", 1).ToString();

        XmlNode A383= character_GD.SelectSingleNode("Write_T_pt");
        A383.InnerText = PlayerPrefs.GetFloat("Write_T_pt", 1).ToString();

        XmlNode A384 = character_GD.SelectSingleNode("Comp_T_pt");
        A384.InnerText = PlayerPrefs.GetFloat("Comp_T_pt", 1).ToString();

        // Level values here pass no default, so a missing key is written as "0".
        XmlNode A385 = character_GD.SelectSingleNode("beverage_lv");
        A385.InnerText = PlayerPrefs.GetInt("beverage_lv").ToString();
        
        XmlNode A387 = character_GD.SelectSingleNode("venT_lv");
        A387.InnerText = PlayerPrefs.GetInt("venT_lv").ToString();
        
        XmlNode A389 = character_GD.SelectSingleNode("vocalT_lv");
        A389.InnerText = PlayerPrefs.GetInt("vocalT_lv").ToString();
        
        XmlNode A391 = character_GD.SelectSingleNode("danceT_lv");
        A391.InnerText = PlayerPrefs.GetInt("danceT_lv").ToString();
        
        XmlNode A393 = character_GD.SelectSingleNode("enterT_lv");
        A393.InnerText = PlayerPrefs.GetInt("enterT_lv").ToString();
        
        XmlNode A395 = character_GD.SelectSingleNode("actingT_lv");
        A395.InnerText = PlayerPrefs.GetInt("actingT_lv").ToString();
        
        XmlNode A397 = character_GD.SelectSingleNode("lyrT_lv");
        A397.InnerText = PlayerPrefs.GetInt("lyrT_lv").ToString();

        XmlNode A399 = character_GD.SelectSingleNode("comT_lv");
        A399.InnerText = PlayerPrefs.GetInt("comT_lv").ToString();

        // Single flags with an explicit default of 0.
        XmlNode A401 = character_GD.SelectSingleNode("FirstOnce");
        A401.InnerText = PlayerPrefs.GetInt("FirstOnce",0).ToString();

        XmlNode A402 = character_GD.SelectSingleNode("F100event");
        A402.InnerText = PlayerPrefs.GetInt("F100event",0).ToString();

        XmlNode A403 = character_GD.SelectSingleNode("SHAP1000GEM");
        A403.InnerText = PlayerPrefs.GetInt("SHAP1000GEM",0).ToString();

        XmlNode A404 = character_GD.SelectSingleNode("buff_body");
        A404.InnerText = PlayerPrefs.GetInt("buff_body",0).ToString();

        XmlNode A405 = character_GD.SelectSingleNode("buff_speed");
        A405.InnerText = PlayerPrefs.GetInt("buff_speed", 0).ToString();

        XmlNode A406 = character_GD.SelectSingleNode("buff_auto");
        A406.InnerText = PlayerPrefs.GetInt("buff_auto", 0).ToString();

        XmlNode A407 = character_GD.SelectSingleNode("buff_exp");
        A407.InnerText = PlayerPrefs.GetInt("buff_exp", 0).ToString();

        XmlNode A408= character_GD.SelectSingleNode("buff_income");
        A408.InnerText = PlayerPrefs.GetInt("buff_income", 0).ToString();

        XmlNode A409 = character_GD.SelectSingleNode("buff_ads");
        A409.InnerText = PlayerPrefs.GetInt("buff_ads", 0).ToString();

        XmlNode A410 = character_GD.SelectSingleNode("buff_pack_1");
        A410.InnerText = PlayerPrefs.GetInt("buff_pack_1", 0).ToString();

        XmlNode A4101 = character_GD.SelectSingleNode("LIV51");
        A4101.InnerText = PlayerPrefs.GetInt("LIV51", 0).ToString();

        XmlNode A4102 = character_GD.SelectSingleNode("LIV251");
        A4102.InnerText = PlayerPrefs.GetInt("LIV251", 0).ToString();

        XmlNode A4103 = character_GD.SelectSingleNode("LIV1251");
        A4103.InnerText = PlayerPrefs.GetInt("LIV1251", 0).ToString();

        XmlNode A4104 = character_GD.SelectSingleNode("ALONE51");
        A4104.InnerText = PlayerPrefs.GetInt("ALONE51", 0).ToString();

        XmlNode A4105 = character_GD.SelectSingleNode("ALONE251");
        A4105.InnerText = PlayerPrefs.GetInt("ALONE251", 0).ToString();

        XmlNode A4106= character_GD.SelectSingleNode("ALONE1251");
        A4106.InnerText = PlayerPrefs.GetInt("ALONE1251", 0).ToString();

        XmlNode A4107 = character_GD.SelectSingleNode("ALONE7251");
        A4107.InnerText = PlayerPrefs.GetInt("ALONE7251", 0).ToString();

        XmlNode A4108 = character_GD.SelectSingleNode("ALONE9251");
        A4108.InnerText = PlayerPrefs.GetInt("ALONE9251", 0).ToString();

        XmlNode A4109 = character_GD.SelectSingleNode("ALONE19251");
        A4109.InnerText = PlayerPrefs.GetInt("ALONE19251", 0).ToString();

        XmlNode A41091 = character_GD.SelectSingleNode("ALONE75251");
        A41091.InnerText = PlayerPrefs.GetInt("ALONE75251", 0).ToString();

        XmlNode A41092 = character_GD.SelectSingleNode("ALONE95251");
        A41092.InnerText = PlayerPrefs.GetInt("ALONE95251", 0).ToString();

        XmlNode A41093 = character_GD.SelectSingleNode("bethebest");
        A41093.InnerText = PlayerPrefs.GetInt("bethebest", 0).ToString();

        XmlNode A41094 = character_GD.SelectSingleNode("NewItemPackage");
        A41094.InnerText = PlayerPrefs.GetInt("NewItemPackage", 0).ToString();

        XmlNode A41095 = character_GD.SelectSingleNode("PMLOUNSEY");
        A41095.InnerText = PlayerPrefs.GetInt("PMLOUNSEY", 0).ToString();

        XmlNode A41096 = character_GD.SelectSingleNode("GSSETSIX");
        A41096.InnerText = PlayerPrefs.GetInt("GSSETSIX", 0).ToString();

        XmlNode A41097 = character_GD.SelectSingleNode("HOJUN_7");
        A41097.InnerText = PlayerPrefs.GetInt("HOJUN_7", 0).ToString();

        XmlNode A41098 = character_GD.SelectSingleNode("GSSETRA");
        A41098.InnerText = PlayerPrefs.GetInt("GSSETRA", 0).ToString();

        XmlNode A410098 = character_GD.SelectSingleNode("GSSETRBA");
        A410098.InnerText = PlayerPrefs.GetInt("GSSETRBA", 0).ToString();

        XmlNode A410099 = character_GD.SelectSingleNode("GSSETRSsS");
        A410099.InnerText = PlayerPrefs.GetInt("GSSETRSsS", 0).ToString();

        XmlNode A41009 = character_GD.SelectSingleNode("aa");
        A41009.InnerText = PlayerPrefs.GetInt("aa", 0).ToString();

        XmlNode A41010 = character_GD.SelectSingleNode("GSSETRSsS3");
        A41010.InnerText = PlayerPrefs.GetInt("GSSETRSsS3", 0).ToString();

        XmlNode A410101 = character_GD.SelectSingleNode("CONGRATSDD");
        A410101.InnerText = PlayerPrefs.GetInt("CONGRATSDD", 0).ToString();

        XmlNode A410102 = character_GD.SelectSingleNode("CONGRATSDD0");
        A410102.InnerText = PlayerPrefs.GetInt("CONGRATSDD0", 0).ToString();

        XmlNode A410103 = character_GD.SelectSingleNode("GSSETRSsSPP");
        A410103.InnerText = PlayerPrefs.GetInt("GSSETRSsSPP", 0).ToString();

        XmlNode A410104 = character_GD.SelectSingleNode("THANKTARA");
        A410104.InnerText = PlayerPrefs.GetInt("THANKTARA", 0).ToString();

        XmlNode A410105 = character_GD.SelectSingleNode("asDestroy");
        A410105.InnerText = PlayerPrefs.GetInt("asDestroy", 0).ToString();

        XmlNode A410106 = character_GD.SelectSingleNode("csDestroy");
        A410106.InnerText = PlayerPrefs.GetInt("csDestroy", 0).ToString();

        XmlNode A410107 = character_GD.SelectSingleNode("sDestroy");
        A410107.InnerText = PlayerPrefs.GetInt("sDestroy", 0).ToString();

        XmlNode A410108 = character_GD.SelectSingleNode("checkintreset");
        A410108.InnerText = PlayerPrefs.GetInt("checkintreset", 0).ToString();

        XmlNode A41011 = character_GD.SelectSingleNode("asDestroyAG");
        A41011.InnerText = PlayerPrefs.GetInt("asDestroyAG", 0).ToString();

        XmlNode A410121 = character_GD.SelectSingleNode("csDestroyAG");
        A410121.InnerText = PlayerPrefs.GetInt("csDestroyAG", 0).ToString();

        XmlNode A410131 = character_GD.SelectSingleNode("sDestroyAG");
        A410131.InnerText = PlayerPrefs.GetInt("sDestroyAG", 0).ToString();

        XmlNode A410141 = character_GD.SelectSingleNode("checkintresetAG");
        A410141.InnerText = PlayerPrefs.GetInt("checkintresetAG", 0).ToString();

        // 25 slots, each writing 16 elements: W or M prefix × HAIR or CLO × four styles. Slot 4
        // writes "W_HAIR_COOL4" through "M_CLO_SEXY4", 400 elements in total, and all of them must
        // exist in GameData.
        for (int i = 0; i < 25; i++)
        {
            XmlNode A410109 = character_GD.SelectSingleNode("W_HAIR_COOL" + i);
            A410109.InnerText = PlayerPrefs.GetInt("W_HAIR_COOL" + i,0).ToString();

            XmlNode A4101091 = character_GD.SelectSingleNode("W_HAIR_CUTE" + i);
            A4101091.InnerText = PlayerPrefs.GetInt("W_HAIR_CUTE" + i,0).ToString();

            XmlNode A4101092 = character_GD.SelectSingleNode("W_HAIR_PRETTY" + i);
            A4101092.InnerText = PlayerPrefs.GetInt("W_HAIR_PRETTY" + i,0).ToString();

            XmlNode A4101093 = character_GD.SelectSingleNode("W_HAIR_SEXY" + i);
            A4101093.InnerText = PlayerPrefs.GetInt("W_HAIR_SEXY" + i,0).ToString();

            XmlNode A4101094 = character_GD.SelectSingleNode("M_HAIR_COOL" + i);
            A4101094.InnerText = PlayerPrefs.GetInt("M_HAIR_COOL" + i,0).ToString();

            XmlNode A4101095 = character_GD.SelectSingleNode("M_HAIR_CUTE" + i);
            A4101095.InnerText = PlayerPrefs.GetInt("M_HAIR_CUTE" + i,0).ToString();

            XmlNode A4101096 = character_GD.SelectSingleNode("M_HAIR_PRETTY" + i);
            A4101096.InnerText = PlayerPrefs.GetInt("M_HAIR_PRETTY" + i,0).ToString();

            XmlNode A4101097 = character_GD.SelectSingleNode("M_HAIR_SEXY" + i);
            A4101097.InnerText = PlayerPrefs.GetInt("M_HAIR_SEXY" + i,0).ToString();

            XmlNode A4101098 = character_GD.SelectSingleNode("W_CLO_COOL" + i);
            A4101098.InnerText = PlayerPrefs.GetInt("W_CLO_COOL" + i,0).ToString();

            XmlNode A4101099 = character_GD.SelectSingleNode("W_CLO_CUTE" + i);
            A4101099.InnerText = PlayerPrefs.GetInt("W_CLO_CUTE" + i,0).ToString();

            XmlNode A410111 = character_GD.SelectSingleNode("W_CLO_PRETTY" + i);
            A410111.InnerText = PlayerPrefs.GetInt("W_CLO_PRETTY" + i,0).ToString();

            XmlNode A410112 = character_GD.SelectSingleNode("W_CLO_SEXY" + i);
            A410112.InnerText = PlayerPrefs.GetInt("W_CLO_SEXY" + i,0).ToString();

            XmlNode A410113 = character_GD.SelectSingleNode("M_CLO_COOL" + i);
            A410113.InnerText = PlayerPrefs.GetInt("M_CLO_COOL" + i,0).ToString();

            XmlNode A410114 = character_GD.SelectSingleNode("M_CLO_CUTE" + i);
            A410114.InnerText = PlayerPrefs.GetInt("M_CLO_CUTE" + i,0).ToString();

            XmlNode A410115 = character_GD.SelectSingleNode("M_CLO_PRETTY" + i);
            A410115.InnerText = PlayerPrefs.GetInt("M_CLO_PRETTY" + i,0).ToString();

            XmlNode A410116 = character_GD.SelectSingleNode("M_CLO_SEXY" + i);
            A410116.InnerText = PlayerPrefs.GetInt("M_CLO_SEXY" + i,0).ToString();
        }

        // Mail_11 to Mail_30, twenty entries. Together with the loop at the start of the method,
        // Mail_0 to Mail_30 are all written.
        for (int i = 11; i < 31; i++)
        {
            XmlNode A410117 = character_GD.SelectSingleNode("Mail_"+i);
            A410117.InnerText = PlayerPrefs.GetInt("Mail_"+i,0).ToString();
        }

        // Two more single values, default 0.
        XmlNode A410118 = character_GD.SelectSingleNode("hairband_i");
        A410118.InnerText = PlayerPrefs.GetInt("hairband_i", 0).ToString();

        XmlNode A410119 = character_GD.SelectSingleNode("_how_num");
        A410119.InnerText = PlayerPrefs.GetInt("_how_num", 0).ToString();

        /////////////// 숙소 시설 
        XmlNode A4101181 = character_GD.SelectSingleNode("home_lv");
        // Dorm facility levels for home, living room, kitchen, bathroom and rooms 1 to 5, each
        // defaulting to 1.
        A4101181.InnerText = PlayerPrefs.GetInt("home_lv",1).ToString();

        XmlNode A4101182 = character_GD.SelectSingleNode("living_lv");
        A4101182.InnerText = PlayerPrefs.GetInt("living_lv",1).ToString();

        XmlNode A4101183 = character_GD.SelectSingleNode("kitchen_lv");
        A4101183.InnerText = PlayerPrefs.GetInt("kitchen_lv",1).ToString();

        XmlNode A4101184 = character_GD.SelectSingleNode("bathroom_lv");
        A4101184.InnerText = PlayerPrefs.GetInt("bathroom_lv",1).ToString();

        XmlNode A4101185 = character_GD.SelectSingleNode("room1_lv");
        A4101185.InnerText = PlayerPrefs.GetInt("room1_lv",1).ToString();

        XmlNode A4101186 = character_GD.SelectSingleNode("room2_lv");
        A4101186.InnerText = PlayerPrefs.GetInt("room2_lv",1).ToString();

        XmlNode A4101187 = character_GD.SelectSingleNode("room3_lv");
        A4101187.InnerText = PlayerPrefs.GetInt("room3_lv",1).ToString();

        XmlNode A4101188 = character_GD.SelectSingleNode("room4_lv");
        A4101188.InnerText = PlayerPrefs.GetInt("room4_lv",1).ToString();

        XmlNode A4101189 = character_GD.SelectSingleNode("room5_lv");
        A4101189.InnerText = PlayerPrefs.GetInt("room5_lv",1).ToString();

        //////////////테마 구입
        XmlNode A41011811 = character_GD.SelectSingleNode("Skin_Living_20");
        // Theme skins 20 to 23, each for living room, toilet and room: twelve flags with default
        // 0.
        A41011811.InnerText = PlayerPrefs.GetInt("Skin_Living_20",0).ToString();

        XmlNode A41011821 = character_GD.SelectSingleNode("Skin_Toilet_20");
        A41011821.InnerText = PlayerPrefs.GetInt("Skin_Toilet_20",0).ToString();

        XmlNode A41011831 = character_GD.SelectSingleNode("Skin_Room_20");
        A41011831.InnerText = PlayerPrefs.GetInt("Skin_Room_20",0).ToString();


        XmlNode A41011841 = character_GD.SelectSingleNode("Skin_Living_21");
        A41011841.InnerText = PlayerPrefs.GetInt("Skin_Living_21",0).ToString();

        XmlNode A41011851 = character_GD.SelectSingleNode("Skin_Toilet_21");
        A41011851.InnerText = PlayerPrefs.GetInt("Skin_Toilet_21",0).ToString();

        XmlNode A41011861 = character_GD.SelectSingleNode("Skin_Room_21");
        A41011861.InnerText = PlayerPrefs.GetInt("Skin_Room_21",0).ToString();


        XmlNode A41011871 = character_GD.SelectSingleNode("Skin_Living_22");
        A41011871.InnerText = PlayerPrefs.GetInt("Skin_Living_22",0).ToString();

        XmlNode A41011881 = character_GD.SelectSingleNode("Skin_Toilet_22");
        A41011881.InnerText = PlayerPrefs.GetInt("Skin_Toilet_22",0).ToString();

        XmlNode A41011891 = character_GD.SelectSingleNode("Skin_Room_22");
        A41011891.InnerText = PlayerPrefs.GetInt("Skin_Room_22",0).ToString();


        XmlNode A41011801 = character_GD.SelectSingleNode("Skin_Living_23");
        A41011801.InnerText = PlayerPrefs.GetInt("Skin_Living_23",0).ToString();

        XmlNode A41011811_23 = character_GD.SelectSingleNode("Skin_Toilet_23");
        A41011811_23.InnerText = PlayerPrefs.GetInt("Skin_Toilet_23",0).ToString();

        XmlNode A41011821_23 = character_GD.SelectSingleNode("Skin_Room_23");
        A41011821_23.InnerText = PlayerPrefs.GetInt("Skin_Room_23",0).ToString();



        ////////////벽지

        XmlNode A410118291 = character_GD.SelectSingleNode("Skin_Wallpaper_living_20");
        // Wallpaper skins 20 to 28 for living room, toilet and room: 27 flags with default 0.
        A410118291.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_living_20",0).ToString();

        XmlNode A410118292 = character_GD.SelectSingleNode("Skin_Wallpaper_living_21");
        A410118292.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_living_21",0).ToString();

        XmlNode A410118293 = character_GD.SelectSingleNode("Skin_Wallpaper_living_22");
        A410118293.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_living_22",0).ToString();

        XmlNode A410118294 = character_GD.SelectSingleNode("Skin_Wallpaper_living_23");
        A410118294.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_living_23",0).ToString();

        XmlNode A410118295 = character_GD.SelectSingleNode("Skin_Wallpaper_living_24");
        A410118295.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_living_24",0).ToString();

        XmlNode A410118296 = character_GD.SelectSingleNode("Skin_Wallpaper_living_25");
        A410118296.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_living_25",0).ToString();

        XmlNode A410118297 = character_GD.SelectSingleNode("Skin_Wallpaper_living_26");
        A410118297.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_living_26",0).ToString();

        XmlNode A410118298 = character_GD.SelectSingleNode("Skin_Wallpaper_living_27");
        A410118298.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_living_27",0).ToString();

        XmlNode A410118299 = character_GD.SelectSingleNode("Skin_Wallpaper_living_28");
        A410118299.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_living_28",0).ToString();

        XmlNode A410118301 = character_GD.SelectSingleNode("Skin_Wallpaper_toilet_20");
        A410118301.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_toilet_20",0).ToString();

        XmlNode A410118302 = character_GD.SelectSingleNode("Skin_Wallpaper_toilet_21");
        A410118302.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_toilet_21",0).ToString();

        XmlNode A410118303 = character_GD.SelectSingleNode("Skin_Wallpaper_toilet_22");
        A410118303.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_toilet_22",0).ToString();

        XmlNode A410118304 = character_GD.SelectSingleNode("Skin_Wallpaper_toilet_23");
        A410118304.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_toilet_23",0).ToString();

        XmlNode A410118305 = character_GD.SelectSingleNode("Skin_Wallpaper_toilet_24");
        A410118305.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_toilet_24",0).ToString();

        XmlNode A410118306 = character_GD.SelectSingleNode("Skin_Wallpaper_toilet_25");
        A410118306.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_toilet_25",0).ToString();

        XmlNode A410118307 = character_GD.SelectSingleNode("Skin_Wallpaper_toilet_26");
        A410118307.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_toilet_26",0).ToString();

        XmlNode A410118308 = character_GD.SelectSingleNode("Skin_Wallpaper_toilet_27");
        A410118308.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_toilet_27",0).ToString();

        XmlNode A410118309 = character_GD.SelectSingleNode("Skin_Wallpaper_toilet_28");
        A410118309.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_toilet_28",0).ToString();

        XmlNode A418109 = character_GD.SelectSingleNode("Skin_Wallpaper_room_20");
        A418109.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_room_20",0).ToString();

        XmlNode A418119 = character_GD.SelectSingleNode("Skin_Wallpaper_room_21");
        A418119.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_room_21",0).ToString();

        XmlNode A418129 = character_GD.SelectSingleNode("Skin_Wallpaper_room_22");
        A418129.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_room_22",0).ToString();

        XmlNode A418139 = character_GD.SelectSingleNode("Skin_Wallpaper_room_23");
        A418139.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_room_23",0).ToString();

        XmlNode A418149 = character_GD.SelectSingleNode("Skin_Wallpaper_room_24");
        A418149.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_room_24",0).ToString();

        XmlNode A418159 = character_GD.SelectSingleNode("Skin_Wallpaper_room_25");
        A418159.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_room_25",0).ToString();

        XmlNode A418169 = character_GD.SelectSingleNode("Skin_Wallpaper_room_26");
        A418169.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_room_26",0).ToString();

        XmlNode A418179 = character_GD.SelectSingleNode("Skin_Wallpaper_room_27");
        A418179.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_room_27",0).ToString();

        XmlNode A418189 = character_GD.SelectSingleNode("Skin_Wallpaper_room_28");
        A418189.InnerText = PlayerPrefs.GetInt("Skin_Wallpaper_room_28",0).ToString();




        // Purchase flags for skins 20 to 23.
        XmlNode A410118299_23 = character_GD.SelectSingleNode("BoughtSkin_20");
        A410118299_23.InnerText = PlayerPrefs.GetInt("BoughtSkin_20",0).ToString();

        XmlNode A4101182998_23 = character_GD.SelectSingleNode("BoughtSkin_21");
        A4101182998_23.InnerText = PlayerPrefs.GetInt("BoughtSkin_21",0).ToString();

        XmlNode A41011829999_23 = character_GD.SelectSingleNode("BoughtSkin_22");
        A41011829999_23.InnerText = PlayerPrefs.GetInt("BoughtSkin_22",0).ToString();

        XmlNode A41011829833_23 = character_GD.SelectSingleNode("BoughtSkin_23");
        A41011829833_23.InnerText = PlayerPrefs.GetInt("BoughtSkin_23",0).ToString();

        // The same count key that bounds the Support_ID loop in CreateAndSave_Change.
        XmlNode A41011829999732 = character_GD.SelectSingleNode("NumofSupport");
        A41011829999732.InnerText = PlayerPrefs.GetInt("NumofSupport",0).ToString();

        // Four families, sup_co, sup_cu, sup_pt and sup_s, each indexed 0 to 5: 24 elements,
        // default 0.
        XmlNode A41011829999731 = character_GD.SelectSingleNode("sup_co_0");
        A41011829999731.InnerText = PlayerPrefs.GetInt("sup_co_0",0).ToString();

        XmlNode A410118299997311 = character_GD.SelectSingleNode("sup_co_1");
        A410118299997311.InnerText = PlayerPrefs.GetInt("sup_co_1",0).ToString();

        XmlNode A41011829999733 = character_GD.SelectSingleNode("sup_co_2");
        A41011829999733.InnerText = PlayerPrefs.GetInt("sup_co_2",0).ToString();

        XmlNode A4101182999973 = character_GD.SelectSingleNode("sup_co_3");
        A4101182999973.InnerText = PlayerPrefs.GetInt("sup_co_3",0).ToString();

        XmlNode A4101182999973_4 = character_GD.SelectSingleNode("sup_co_4");
        A4101182999973_4.InnerText = PlayerPrefs.GetInt("sup_co_4",0).ToString();

        XmlNode A4101182999973_5 = character_GD.SelectSingleNode("sup_co_5");
        A4101182999973_5.InnerText = PlayerPrefs.GetInt("sup_co_5",0).ToString();

        XmlNode A410118829997311 = character_GD.SelectSingleNode("sup_cu_0");
        A410118829997311.InnerText = PlayerPrefs.GetInt("sup_cu_0",0).ToString();

        XmlNode A410118299997311_1 = character_GD.SelectSingleNode("sup_cu_1");
        A410118299997311_1.InnerText = PlayerPrefs.GetInt("sup_cu_1",0).ToString();

        XmlNode A41011829999731_2 = character_GD.SelectSingleNode("sup_cu_2");
        A41011829999731_2.InnerText = PlayerPrefs.GetInt("sup_cu_2",0).ToString();

        XmlNode A4101182999973_3 = character_GD.SelectSingleNode("sup_cu_3");
        A4101182999973_3.InnerText = PlayerPrefs.GetInt("sup_cu_3",0).ToString();

        XmlNode A4101182999973_43 = character_GD.SelectSingleNode("sup_cu_4");
        A4101182999973_43.InnerText = PlayerPrefs.GetInt("sup_cu_4",0).ToString();

        XmlNode A4101182999973_53 = character_GD.SelectSingleNode("sup_cu_5");
        A4101182999973_53.InnerText = PlayerPrefs.GetInt("sup_cu_5",0).ToString();

        XmlNode A410118299973113 = character_GD.SelectSingleNode("sup_pt_0");
        A410118299973113.InnerText = PlayerPrefs.GetInt("sup_pt_0",0).ToString();

        XmlNode A410118299972731 = character_GD.SelectSingleNode("sup_pt_1");
        A410118299972731.InnerText = PlayerPrefs.GetInt("sup_pt_1",0).ToString();

        XmlNode A41011829997311_2 = character_GD.SelectSingleNode("sup_pt_2");
        A41011829997311_2.InnerText = PlayerPrefs.GetInt("sup_pt_2",0).ToString();

        XmlNode A410118299997311_2 = character_GD.SelectSingleNode("sup_pt_3");
        A410118299997311_2.InnerText = PlayerPrefs.GetInt("sup_pt_3",0).ToString();

        XmlNode A410118299997311_4_2 = character_GD.SelectSingleNode("sup_pt_4");
        A410118299997311_4_2.InnerText = PlayerPrefs.GetInt("sup_pt_4",0).ToString();

        XmlNode A410118299997311_5 = character_GD.SelectSingleNode("sup_pt_5");
        A410118299997311_5.InnerText = PlayerPrefs.GetInt("sup_pt_5",0).ToString();
         

        XmlNode A410118299997311_1_0 = character_GD.SelectSingleNode("sup_s_0");
        A410118299997311_1_0.InnerText = PlayerPrefs.GetInt("sup_s_0",0).ToString();

        XmlNode A410118299997311_1_1 = character_GD.SelectSingleNode("sup_s_1");
        A410118299997311_1_1.InnerText = PlayerPrefs.GetInt("sup_s_1",0).ToString();

        XmlNode A410118299997311_1_2 = character_GD.SelectSingleNode("sup_s_2");
        A410118299997311_1_2.InnerText = PlayerPrefs.GetInt("sup_s_2",0).ToString();

        XmlNode A410118299997311_1_3 = character_GD.SelectSingleNode("sup_s_3");
        A410118299997311_1_3.InnerText = PlayerPrefs.GetInt("sup_s_3",0).ToString();

        XmlNode A410118299997311_1_4 = character_GD.SelectSingleNode("sup_s_4");
        A410118299997311_1_4.InnerText = PlayerPrefs.GetInt("sup_s_4",0).ToString();

        XmlNode A410118299997311_1_5 = character_GD.SelectSingleNode("sup_s_5");
        A410118299997311_1_5.InnerText = PlayerPrefs.GetInt("sup_s_5",0).ToString();

        // PetPoint elements for indices 1 to 6, 8 and 9, each default 0.
        XmlNode PP = character_GD.SelectSingleNode("PetPoint_1");
        PP.InnerText = PlayerPrefs.GetInt("PetPoint_1",0).ToString();

        XmlNode PP1 = character_GD.SelectSingleNode("PetPoint_2");
        PP1.InnerText = PlayerPrefs.GetInt("PetPoint_2", 0).ToString();

        XmlNode PP2 = character_GD.SelectSingleNode("PetPoint_3");
        PP2.InnerText = PlayerPrefs.GetInt("PetPoint_3", 0).ToString();

        XmlNode PP3 = character_GD.SelectSingleNode("PetPoint_4");
        PP3.InnerText = PlayerPrefs.GetInt("PetPoint_4", 0).ToString();

        XmlNode PP4 = character_GD.SelectSingleNode("PetPoint_5");
        PP4.InnerText = PlayerPrefs.GetInt("PetPoint_5", 0).ToString();

        XmlNode PP5 = character_GD.SelectSingleNode("PetPoint_6");
        PP5.InnerText = PlayerPrefs.GetInt("PetPoint_6",0).ToString();

        XmlNode PP6 = character_GD.SelectSingleNode("PetPoint_8");
        PP6.InnerText = PlayerPrefs.GetInt("PetPoint_8",0).ToString();

        XmlNode PP7 = character_GD.SelectSingleNode("PetPoint_9");
        PP7.InnerText = PlayerPrefs.GetInt("PetPoint_9",0).ToString();

        // Two single values, default 0.
        XmlNode PP8 = character_GD.SelectSingleNode("goodwinter");
        PP8.InnerText = PlayerPrefs.GetInt("goodwinter",0).ToString();

        XmlNode PP9 = character_GD.SelectSingleNode("lastmonth");
        PP9.InnerText = PlayerPrefs.GetInt("lastmonth", 0).ToString();

        // Ten f_ and ten m_ elements, indices 0 to 9.
        for(int i=0;i<10;i++)
        {
            XmlNode FF = character_GD.SelectSingleNode("f_" + i);
            FF.InnerText = PlayerPrefs.GetInt("f_" + i, 0).ToString();
            XmlNode M = character_GD.SelectSingleNode("m_" + i);
            M.InnerText = PlayerPrefs.GetInt("m_" + i, 0).ToString();
        }

        // Last field written; the file itself is saved afterwards by SaveFile.
        XmlNode FP = character_GD.SelectSingleNode("FP_I");
        FP.InnerText = PlayerPrefs.GetInt("FP_I",0).ToString();
    }


    /// <summary>
    /// Full save. It reloads the file, runs the section writers in a fixed order and writes once at
    /// the end, moving the progress bar from 0.2 to 0.7. SaveText steps through "가" to "자" per
    /// stage. Only the final Save touches disk, so an exception in any step leaves the previous
    /// file unchanged. GPGS_controll.Noti must carry a notification_controll component, or
    /// GetComponent returns null and the progress updates throw.
    /// </summary>
    public void SaveFile()                                                          // SAVE XML File
    {
        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.2F;
        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingText.text = "20%";

        SaveText.text = "가";
        // Reloading discards edits made to xmlDoc outside this sequence, so the stages below start
        // from what is on disk.
        LoadFile();                                                                 // 변화후 저장하기 위해 재 로드

        SaveText.text = "나";
        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.3F;
        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingText.text = "30%";

        // Each Save_* method calls its own Load_* first, so its node lists are re-selected from
        // the document just reloaded.
        Save_trainee_Xml();                                                         // 저장된   트레이니 Xml          
        SaveText.text = "다";

        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.4F;
        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingText.text = "40%";

        Save_Hair_Xml();                                                            // 저장된   Hair Xml   
        SaveText.text = "라";

        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.45F;
        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingText.text = "45%";

        Save_Clo_Xml();                                                             // 저장된   Clothers Xml
        SaveText.text = "마";

        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.5F;
        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingText.text = "50%";

        Save_SpHair_Xml();                                                          // 저장된   SpHair Xml         
        SaveText.text = "바";

        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.55F;
        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingText.text = "55%";

        Save_SpClo_Xml();                                                           // 저장된   SpClo Xml  
        SaveText.text = "사";

        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.6F;
        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingText.text = "60%";

        // Clears and rebuilds CreatAndDelete from PlayerPrefs before GameData is written.
        CreateAndSave_Change();
        SaveText.text = "아";

        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.65F;
        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingText.text = "65%";

        // The longest stage; if a GameData child is missing, it throws before the Save below runs.
        Save_GD_Xml();                                                              // 저장된   GameData Xml
        SaveText.text = "자";
        // This local hides the filename field; both hold the same value here.
        String filename = "trainee.xml";
        // The only write in the save sequence.
        xmlDoc.Save(Application.persistentDataPath + "/" + filename);                               // 변화된 노드 리스트 세이브
        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.7F;
        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingText.text = "70%";
    }


    /// <summary>
    /// Parses the "Character" Resources asset into a local document that is dropped on return. The
    /// local name hides the static xmlDoc, so the shared working copy is unchanged. A missing asset
    /// makes file.text throw, and malformed text makes LoadXml throw XmlException.
    /// </summary>
    public static void LoadXml()
    {

        TextAsset file = (TextAsset)Resources.Load("Character");                        // Load Resource File
        XmlDocument xmlDoc = new XmlDocument();                                         // XML Load
        xmlDoc.LoadXml(file.text);
    }
}
