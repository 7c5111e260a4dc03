/*
 * Drives one group card in the group list. Start takes the group index from the object name after
 * '/', then fills the card from PlayerPrefs: the group name, a background picked by the members'
 * average fan count, up to three member thumbnails ranked by fan count, and the title icon.
 * GetIdolsNumbers collects fan counts into fanRate_list and hands off to CompareDatas, which ranks
 * them and maps the counts back to member numbers. SelectGroup_Btn makes this card's group the
 * current one and refreshes the managers, office views and highlights that depend on it.
 * NowGroup_N, ChangedNowGroup and the ForceQuit flags are static, so every card shares them.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;
using System.Collections.Generic;

public class IdolGroup : MonoBehaviour
{

    //메니지 매니져
    manage_company _manage_company;
    manage_Group _manage_Group;
    manage_Trainee _manage_trainee;
    /// <summary>
    /// Start sets this from the office, IDOLHOME or CAFETERIA object, and the last one found wins.
    /// SelectGroup_Btn uses it to save and reload idol positions.
    /// </summary>
    setIdolsinOffice _setIdolsinOffice;
    manage_controll _manage_controll;

    //그룹 섬네일
    public GroupThumnailImg _GroupThumnailImg_0, _GroupThumnailImg_1, _GroupThumnailImg_2;

    //누른 아이돌 그룹 표시해 줄 노란색 바
    public GameObject YellowLine;

    //그룹 랭크를 표시해줄 이미지 바꾸기
    public Image BackImg;

    //그룹 이름
    public Text IdolGroupName_t;

    //그룹 칭호 이름
    public Text IdolTitle_t;
    string Name_N;
    /// <summary>
    /// Group index parsed in Start from the object name, e.g. "IdolGroup/2" gives 2. Every
    /// per-group PlayerPrefs key this card reads ends with it.
    /// </summary>
    int Name_N_int;

    //현재 선택된 그룹 숫자
    public static int NowGroup_N;

    //칭호 아이콘
    public GameObject Icon;

    //그룹 변경 여부
    public static bool ChangedNowGroup;
    string[] IdolGroup_N;
    int NumofTitle; //칭호 숫자

    public Text NumofTitle_t;
    string GroupTitle_N;

    //그룹의 팬 비율
    long AllFan, Fan_rate;

    /// <summary>
    /// Static flags that SelectGroup_Btn raises just before calling the matching training_controll
    /// ForceQuit method. There is one per activity whose Train_Btn flag is set, and nothing here
    /// clears them.
    /// </summary>
    public static bool ForceQuit_Prac, ForceQuit_Reco, ForceQuit_Vera, ForceQuit_Act, ForceQuit_Lyric, ForceQuit_Comp;

    private void Start()
    {

        // The stored language index is read first because SetTitleIcon indexes text_controll.data
        // with it.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        text_controll.CustomProcess();

        // 오피스
        if (Main_controll.OFFICE_OBj.activeInHierarchy) _setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();
        // 전체 경영 화면
        if (GameObject.Find("IDOLHOME(Clone)")) _setIdolsinOffice = GameObject.Find("IDOLHOME(Clone)").GetComponent<setIdolsinOffice>();
        // 카페테리아
        if (GameObject.Find("CAFETERIA(Clone)")) _setIdolsinOffice = GameObject.Find("CAFETERIA(Clone)").GetComponent<setIdolsinOffice>();

        // All four managers sit on the same MANAGE(Clone) object. If no such object exists, Find
        // returns null and these lines throw.
        _manage_company = GameObject.Find("MANAGE(Clone)").GetComponent<manage_company>();
        _manage_Group = GameObject.Find("MANAGE(Clone)").GetComponent<manage_Group>();
        _manage_trainee = GameObject.Find("MANAGE(Clone)").GetComponent<manage_Trainee>();
        _manage_controll = GameObject.Find("MANAGE(Clone)").GetComponent<manage_controll>();
        // 오브젝트 이름의 / 뒤에 달린 숫자를 파싱해서 Name_N_int에 저장하기
        IdolGroup_N = gameObject.name.Split(sp); //split는 문자열 나누는거 align / num
        // The name must contain '/' followed by an integer, or the index or int.Parse throws.
        Name_N_int = int.Parse(IdolGroup_N[1]);
        // GroupThumnailImg.IdolGroup_N is static, so it holds the index of whichever card ran
        // Start last.
        GroupThumnailImg.IdolGroup_N = Name_N_int;

        SetName_t();

        SetRankImg();

        GetIdolsNumbers();
        SetTitleIcon();
    }

    //칭호 설정하기
    public void SetTitleIcon()
    {
        // A missing key counts as zero titles.
        NumofTitle = PlayerPrefs.GetInt("NumofTitle" + Name_N_int, 0);

        if (NumofTitle == 0)
        {
            Icon.SetActive(false);
            IdolTitle_t.text = "< - >";
        }
        else
        {
            Icon.SetActive(true);
            // Shows NumofTitle times five with group separators, e.g. 3 titles give "15", followed
            // by text row 1366 in the current language.
            NumofTitle_t.text = (NumofTitle * 5).ToString("n0") + (string)text_controll.data[1366][setting_controll.lang_int];
            GroupTitle_N = PlayerPrefs.GetString("GroupTitleNumber" + Name_N_int);
            // The stored title number is an offset from text row 1287, so a stored "4" reads row
            // 1291. The string must parse as an int.
            IdolTitle_t.text = "<" + (string)text_controll.data[1287 + int.Parse(GroupTitle_N)][setting_controll.lang_int] + ">";
        }
    }

    //그룹 이름 표시해주기
    public void SetName_t()
    {
        IdolGroupName_t.text = PlayerPrefs.GetString("GroupName_" + Name_N_int);
        // Only the card whose index equals the static NowGroup_N shows the highlight.
        if (Name_N_int == NowGroup_N)
            YellowLine.SetActive(true);
        else
            YellowLine.SetActive(false);
    }
    //그룹 이름 바꾸고 다시 Text 갱신
    public void SetNameFromChangeName()
    {
        // Reads the name under NowGroup_N, not this card's own index, so it shows the current
        // group's name whichever card it is called on.
        IdolGroupName_t.text = PlayerPrefs.GetString("GroupName_" + NowGroup_N);
    }

    //랭크에 따른 사진 다르게
    public void SetRankImg()
    {
        // Adds each member's fan count to AllFan. Counts are stored as strings, parsed as float
        // and truncated toward zero, so "1234.9" adds 1234.
        int _NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + Name_N_int);
        for (int i = 0; i < _NumofIdols; i++)
        {
            string _Idol_Numbers = PlayerPrefs.GetString("Idol_Member_Numbers_" + Name_N_int + "_" + i);

            string fanRate = PlayerPrefs.GetString("Char_N_" + _Idol_Numbers + "_fan");
            float _tmp_fanRate = float.Parse(fanRate);
            long _fanRate = (long)_tmp_fanRate;
            AllFan = AllFan + _fanRate;
        }
        // Integer division, e.g. fans of 1500, 500 and 1000 average to 1000, which is the "_76_d"
        // tier. A group with zero members gets a rate of 0.
        Fan_rate = _NumofIdols > 0 ? AllFan / (long)_NumofIdols : 0;
        // The tiers are disjoint ranges, so at most one branch runs; e.g. an average of 250,000
        // picks "_76_b". A negative average matches none and leaves BackImg as it was. The five
        // lower tiers set a sprite with the Animator off, while the three upper tiers turn the
        // Animator on with a controller from Animation/.
        if (Fan_rate >= 0 && Fan_rate < 1000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = false;
            BackImg.sprite = Resources.Load<Sprite>("_76_f");
        }
        if (Fan_rate >= 1000 && Fan_rate < 30000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = false;
            BackImg.sprite = Resources.Load<Sprite>("_76_d");
        }
        if (Fan_rate >= 30000 && Fan_rate < 200000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = false;
            BackImg.sprite = Resources.Load<Sprite>("_76_c");
        }
        if (Fan_rate >= 200000 && Fan_rate < 3000000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = false;
            BackImg.sprite = Resources.Load<Sprite>("_76_b");
        }
        if (Fan_rate >= 3000000 && Fan_rate < 20000000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = false;
            BackImg.sprite = Resources.Load<Sprite>("_76_a");
        }
        if (Fan_rate >= 20000000 && Fan_rate < 200000000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = true;
            BackImg.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Idol_Group_backImg_S");
        }
        if (Fan_rate >= 200000000 && Fan_rate < 2000000000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = true;
            BackImg.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Idol_Group_backImg_SS");
        }
        if (Fan_rate >= 2000000000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = true;
            BackImg.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Idol_Group_backImg_P");
        }

    }



    public void SelectGroup_Btn()
    {
        // The click sound plays even when the switch is refused below.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // ProducingNow is refreshed from PlayerPrefs, defaulting to 0, before it is tested.
        Producing_controll.ProducingNow = PlayerPrefs.GetInt("ProducingNow", 0);
        if (GameObject.Find("Concert_sell(Clone)"))
        {
            notification_controll.notifi_N = 21;
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
            // The prefab asset is loaded twice, and _child2 only supplies position and scale. They
            // are copied after SetParent because SetParent keeps world position by default, which
            // changes the local values.
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        else
        {
            // The non-short-circuit | evaluates both counters. Either one above zero refuses the
            // switch with notification 21.
            if (Producing_controll.ProducingNow > 0 | concert_notifi.concert_chcek_int > 0)
            {
                notification_controll.notifi_N = 21;
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
                Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
            else
            {
                //누른 그룹이 지금 그룹
                NowGroup_N = Name_N_int;
                ChangedNowGroup = true;
                // Persisting and reading back leaves NowGroup_N equal to Name_N_int and stores the
                // choice.
                PlayerPrefs.SetInt("NowGroup_N", NowGroup_N);
                NowGroup_N = PlayerPrefs.GetInt("NowGroup_N", 0);

                // Idol_Numbers is rebuilt from the Memeber_N_limit_ count, not NumofIdols_,
                // reading one member-number key per index.
                int Memeber_N_limit = PlayerPrefs.GetInt("Memeber_N_limit_" + NowGroup_N);
                _manage_Group.Idol_Numbers.Clear();
                for (int i = 0; i < Memeber_N_limit; i++)
                {
                    _manage_Group.Idol_Numbers.Add(PlayerPrefs.GetString("Idol_Member_Numbers_" + NowGroup_N + "_" + i));
                }

                string _Group_Gender_ = PlayerPrefs.GetString("Group_Gender_" + NowGroup_N);
                // Writes back the same gender string it just read.
                PlayerPrefs.SetString("Group_Gender_" + NowGroup_N, _Group_Gender_);

                GameObject.Find("INFO").GetComponent<Company_controll>().SetFirstGroupName();
                //해당 그룹의 캐릭터 박스 다시 설정
                _manage_Group.DeleteCharacterBoxes();
                _manage_Group.SetCharacterBoxes();
                _manage_trainee.ReInstantBoxes();

                _manage_Group.SetDataAtFirst();
                _manage_Group.GetIdolsTitle();
                _manage_company.SetGroupText();

                // SaveIdolPosition runs before Manage_GetArray. _setIdolsinOffice must have been
                // found in Start, or these calls throw.
                _setIdolsinOffice.SaveIdolPosition();
                _setIdolsinOffice.Manage_GetArray();

                _manage_controll.SetLightStickImg();

                //누른 그룹 이외의 YellowLine.SetActive(false);
                foreach (Transform _parent in transform.parent)
                {
                    string[] _str = _parent.name.Split(sp);
                    // Only siblings named "IdolGroup/..." count as cards. Each loses its
                    // highlight, this one included, and SetName_t below turns this card's
                    // highlight back on because its index now equals NowGroup_N.
                    if (_str[0] == "IdolGroup")
                    {
                        _parent.GetComponent<IdolGroup>().YellowLine.SetActive(false);
                    }
                }

                SetName_t();

                GameObject.Find("Main_panel").GetComponent<Main_controll>().SetInvenNotice();
                date_controll.date_update();
                GameObject.Find("Text_cont").GetComponent<date_controll>().weather_controll();

                // 연습 중 변경
                if (Train_Btn.Prac_Btn_b)
                {
                    // Each active activity's static flag is set before its ForceQuit call, so the
                    // flag is already true when the training_controll on OFFICE_OBj runs.
                    ForceQuit_Prac = true;
                    Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Prac();
                }
                // 훈련 중 변경
                if (Train_Btn.Reco_Btn_b)
                {
                    ForceQuit_Reco = true;
                    Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Reco();
                }
                // 보컬 훈련 중 변경
                if (Train_Btn.Vera_Btn_b)
                {
                    ForceQuit_Vera = true;
                    Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Vera();
                }
                // 연기 훈련 중 변경
                if (Train_Btn.Act_Btn_b)
                {
                    ForceQuit_Act = true;
                    Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Act();
                }
                // 가사 제작 중 변경
                if (Train_Btn.Write_Btn_b)
                {
                    ForceQuit_Lyric = true;
                    Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Lyric();
                }
                // 작곡 중 변경
                if (Train_Btn.Comp_Btn_b)
                {
                    ForceQuit_Comp = true;
                    Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Comp();
                }

                // 전체 경영 화면
                if (GameObject.Find("IDOLHOME(Clone)")) GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().Start();
                // 카페테리아
                if (GameObject.Find("CAFETERIA(Clone)"))
                {
                    // The cafeteria drops other groups and clears its lists, while IDOLHOME above
                    // is refreshed by calling its Start directly.
                    GameObject.Find("CAFETERIA(Clone)").GetComponent<CAFETERIA>().DeleteOTHERGroup();
                    GameObject.Find("CAFETERIA(Clone)").GetComponent<CAFETERIA>().ClearAllList();
                }
            }
        }
    }


    /// <summary>
    /// Separator for the "name/index" object names, used by Start and by the sibling scan in
    /// SelectGroup_Btn.
    /// </summary>
    char sp = '/';
    string Idol_Numbers;
    long fanRate;
    int NumofIdols; //그룹 안의 아이돌 수

    /// <summary>
    /// Fan counts that GetIdolsNumbers adds in member order. CompareDatas sorts the list in place
    /// into descending order.
    /// </summary>
    List<long> fanRate_list = new List<long>();
    /// <summary>
    /// The top fan counts, one per slot in use, largest first.
    /// </summary>
    long[] MaxFanRate;
    int TopLevelIdol; //그룹 안의 1위 아이돌
    /// <summary>
    /// Number of thumbnail slots in use, 1 to 3, set from the member count.
    /// </summary>
    int NumofIdolMax; //전체 기수

    string Number_0, Number_1, Number_2; //아이돌넘버
    /// <summary>
    /// Member numbers for slots 0 to 2, matched back from MaxFanRate.
    /// </summary>
    string[] Top3MemberN;

    //top3 순위
    public void GetIdolsNumbers()
    {
        // Reads one fan count for each member index from 0 to NumofIdols-1. CompareDatas then
        // ranks the list.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + Name_N_int);
        for (int i = 0; i < NumofIdols; i++)
        {
            Idol_Numbers = PlayerPrefs.GetString("Idol_Member_Numbers_" + Name_N_int + "_" + i);

            string _fanRate_s = PlayerPrefs.GetString("Char_N_" + Idol_Numbers + "_fan");
            float _getNumber = float.Parse(_fanRate_s);
            fanRate = (long)_getNumber;
            fanRate_list.Add(fanRate);
        }
        CompareDatas();
    }
    public void CompareDatas()
    {
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + Name_N_int);
        _GroupThumnailImg_0.gameObject.SetActive(true);
        _GroupThumnailImg_1.gameObject.SetActive(true);
        _GroupThumnailImg_2.gameObject.SetActive(true);
        // With zero members no branch runs, and NumofIdolMax keeps its previous value, which is 0
        // on a new card, so the later loops do nothing.
        if (NumofIdols == 1)
        {
            _GroupThumnailImg_1.gameObject.SetActive(false);
            _GroupThumnailImg_2.gameObject.SetActive(false);
            NumofIdolMax = 1;
        }
        else if (NumofIdols == 2)
        {
            // With two members the first two slots move to x = -100 and 100 at y = -66, and the
            // third is hidden.
            _GroupThumnailImg_0.transform.localPosition = new Vector3(-100f, -66f, 0f);
            _GroupThumnailImg_1.transform.localPosition = new Vector3(100f, -66f, 0f);
            _GroupThumnailImg_2.gameObject.SetActive(false);
            NumofIdolMax = 2;
        }
        else if (NumofIdols >= 3)
        {
            NumofIdolMax = 3;
        }
        //NumofIdolMax = 그룹에 포함된 전체 기수

        MaxFanRate = new long[NumofIdolMax];
        // Sort followed by Reverse gives descending order, and the first NumofIdolMax counts go
        // into MaxFanRate. E.g. [500, 3000, 1200, 3000] becomes [3000, 3000, 1200] for three
        // slots.
        fanRate_list.Sort();
        fanRate_list.Reverse();
        int _getIndex = 0;
        foreach (long _fanRate in fanRate_list)
        {
            if (_getIndex < NumofIdolMax)
            {
                MaxFanRate[_getIndex] = _fanRate;
                _getIndex = _getIndex + 1;
            }
        }

        //그룹의 기수 수와 팬비율에 따라 Numberofidols쳐서 팬의 최고 수치 아이돌
        //빈 문자열 생성
        Top3MemberN = new string[NumofIdolMax];
        // Members are matched to slots by fan count in stored order. In the example, with A=500,
        // B=3000, C=1200 and D=3000, B fills slot 0, C fills slot 2, and D fills slot 1 because
        // slot 0 already holds B. The null checks keep the first match, and the inequality checks
        // stop one member from filling two slots.
        for (int i = 0; i < NumofIdols; i++)
        {
            string _Idol_Numbers = PlayerPrefs.GetString("Idol_Member_Numbers_" + Name_N_int + "_" + i);

            string fanRate = PlayerPrefs.GetString("Char_N_" + _Idol_Numbers + "_fan");
            float _fanRateF = float.Parse(fanRate); // 내부 팬 데이터
            long _fanRateL = (long)_fanRateF; // 내부 팬 데이터


            if (NumofIdolMax == 1) // 멤버가 1명 일 때
            {
                if (MaxFanRate[0] == _fanRateL)
                {
                    string _N_N = PlayerPrefs.GetString("Idol_Member_Numbers_" + Name_N_int + "_" + i);
                    // Every member whose count equals the top count overwrites this group's entry.
                    // With ties the last one in member order is kept (D in the example), while
                    // slot 0 keeps the first (B).
                    manage_company.Idol_Numbers_List[Name_N_int] = _N_N;
                    if (Top3MemberN[0] == null)
                    {
                        Top3MemberN[0] = _Idol_Numbers;
                    }
                }
            }
            if (NumofIdolMax == 2) // 멤버가 2명 일 때
            {
                if (MaxFanRate[0] == _fanRateL)
                {
                    string _N_N = PlayerPrefs.GetString("Idol_Member_Numbers_" + Name_N_int + "_" + i);
                    manage_company.Idol_Numbers_List[Name_N_int] = _N_N;
                    if (Top3MemberN[0] == null)
                    {
                        Top3MemberN[0] = _Idol_Numbers;
                    }
                }
                if (MaxFanRate[1] == _fanRateL)
                {
                    if (Top3MemberN[1] == null && Top3MemberN[0] != _Idol_Numbers)
                    {
                        Top3MemberN[1] = _Idol_Numbers;
                    }
                }
            }
            if (NumofIdolMax == 3) // 멤버가 3명 일 때
            {
                if (MaxFanRate[0] == _fanRateL)
                {
                    string _N_N = PlayerPrefs.GetString("Idol_Member_Numbers_" + Name_N_int + "_" + i);
                    manage_company.Idol_Numbers_List[Name_N_int] = _N_N;
                    if (Top3MemberN[0] == null)
                    {
                        Top3MemberN[0] = _Idol_Numbers;
                    }
                }
                if (MaxFanRate[1] == _fanRateL)
                {
                    if (Top3MemberN[1] == null && Top3MemberN[0] != _Idol_Numbers)
                    {
                        Top3MemberN[1] = _Idol_Numbers;
                    }
                }
                if (MaxFanRate[2] == _fanRateL)
                {
                    if (Top3MemberN[2] == null && Top3MemberN[0] != _Idol_Numbers && Top3MemberN[1] != _Idol_Numbers)
                    {
                        Top3MemberN[2] = _Idol_Numbers;
                    }
                }
            }
        }
        // Slot 0 always shows Top3MemberN[0], and slot 1 takes the first entry that differs from
        // it. The static Member_Numbers is assigned just before each SetCharacterImages call.
        for (int IdolC_i = 0; IdolC_i < NumofIdolMax; IdolC_i++)
        {
            Number_0 = Top3MemberN[0];
            GroupThumnailImg.Member_Numbers = Top3MemberN[0];
            _GroupThumnailImg_0.SetCharacterImages();

            if (Top3MemberN[0] != Top3MemberN[IdolC_i])
            {
                Number_1 = Top3MemberN[IdolC_i];
                GroupThumnailImg.Member_Numbers = Number_1;
                _GroupThumnailImg_1.SetCharacterImages();
                break;
            }
        }
        // Slot 2 takes the first entry that differs from both slot 0 and slot 1. With two slots no
        // entry does, so slot 2 is not drawn.
        for (int IdolC_i = 0; IdolC_i < NumofIdolMax; IdolC_i++)
        {
            if (Top3MemberN[0] != Top3MemberN[IdolC_i] && Number_1 != Top3MemberN[IdolC_i])
            {
                Number_2 = Top3MemberN[IdolC_i];
                GroupThumnailImg.Member_Numbers = Top3MemberN[IdolC_i];
                _GroupThumnailImg_2.SetCharacterImages();
                break;
            }
        }




    }
}
