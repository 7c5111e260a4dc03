/*
 * Gets the current time at start-up and runs daily bookkeeping from it. When online, it first
 * tries an RSS download and then an NTP request over UDP. On any failure it falls back to the
 * device clock. Either path converts the time to the local zone and calls CompareGameTime. That
 * method compares the calendar date with the saved one to reset dailies, count attendance and save
 * the new time. Start then advances the daily access quest.
 */
using System;
using System.Xml;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class CallTime : MonoBehaviour
{
    GameObject Noti;
    GameObject Noti_r;
    /// <summary>
    /// Host asked for the time on UDP port 123.
    /// </summary>
    public static string TIME_SERVER_URL = "ntp7.aliyun.com";

    /// <summary>
    /// Set only by CompareGameTime, and not cleared in this class.
    /// </summary>
    public static bool TimeSpandMore3Days;
    /// <summary>
    /// Network or device time shifted into the local zone; Local_st is its string form, which is
    /// saved to PlayerPrefs.
    /// </summary>
    public static DateTime local;
    public static string Local_st;

    public static int Compare_i;
    /// <summary>
    /// Becomes 1 once the notice has opened, so the notice opens at most once while the static
    /// lives.
    /// </summary>
    public static int start_i;

    /// <summary>
    /// Assigned only in the fallback path of GetNetworkTime.
    /// </summary>
    public static DateTime InsteadLocalTime;
    public static string InsteadLocalTime_st;

    /// <summary>
    /// Filled by SetXmlLoadHtml; forecastNodes ends up holding the rss/channel/item nodes.
    /// </summary>
    public static WebClient wc;
    public static String buffer;
    public static StringReader sr;
    public static XmlDocument doc;
    public static XmlNodeList forecastNodes;

    public void Start()
    {
        Main_controll.notice_int = PlayerPrefs.GetInt("notice_int_17", 0);

        // Offline: shows notification 32 and skips the time check and daily reset.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            notification_controll.notifi_N = 32;
            Notification();
        }
        else
        {
            // Feed errors are swallowed, so the time check below still runs.
            try
            {
                SetXmlLoadHtml();
            }
            catch (Exception)
            {
            }
            // The return value is unused. The call runs CompareGameTime, so a new-day reset
            // happens before the quest count below.
            GetNetworkTime();
        }

        QUEST.DQ_3_acess_i = PlayerPrefs.GetInt("DQ_3_acess_i", 0);
        if (QUEST.DQ_3_acess_i == 0)
        {
            QUEST.DQ_3_acess_pt = PlayerPrefs.GetFloat("DQ_3_acess_pt", 0);
            QUEST.DQ_3_acess_max = PlayerPrefs.GetFloat("DQ_3_acess_max", 3);
            // Example: pt 2 with max 3 becomes 3; the re-read then meets max, so Quest_Dq is set
            // to 1 and the quest notice refreshes.
            if (QUEST.DQ_3_acess_pt < QUEST.DQ_3_acess_max)
            {
                QUEST.DQ_3_acess_pt++;
                PlayerPrefs.SetFloat("DQ_3_acess_pt", QUEST.DQ_3_acess_pt);
            }

            QUEST.DQ_3_acess_pt = PlayerPrefs.GetFloat("DQ_3_acess_pt", 0);
            QUEST.DQ_3_acess_max = PlayerPrefs.GetFloat("DQ_3_acess_max", 3);
            if (QUEST.DQ_3_acess_pt >= QUEST.DQ_3_acess_max)
            {
                PlayerPrefs.SetInt("Quest_Dq", 1);
                GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
            }
        }
    }

    public void Notification()
    {
        Noti_r = (GameObject)Resources.Load("Prefab/NOTIFICATION");
        Noti = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
        Noti.transform.SetParent(GameObject.Find("Main_panel").transform);
        // The prefab's local position and scale are copied after parenting, which would otherwise
        // keep world values.
        Noti.transform.localPosition = Noti_r.transform.localPosition;
        Noti.transform.localScale = Noti_r.transform.localScale;
    }

    public static DateTime GetNetworkTime()
    {
        try
        {
            string ntpServer = TIME_SERVER_URL;

            // An NTP packet is 48 bytes; the same buffer is reused for the reply.
            var ntpData = new byte[48];

            // First byte: version 3, client mode.
            ntpData[0] = 0x1B;

            var addresses = Dns.GetHostEntry(ntpServer).AddressList;



            var ipEndPoint = new IPEndPoint(addresses[0], 123);

            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

            // Receive blocks the calling thread for up to 5 s, then throws into the fallback
            // below.
            socket.ReceiveTimeout = 5000;

            socket.Connect(ipEndPoint);

            socket.Send(ntpData);

            socket.Receive(ntpData);

            socket.Close();

            // Bytes 40–47 hold the server's transmit time as big-endian seconds since 1900 and a
            // 32-bit fraction of a second.
            ulong intPart = (ulong)ntpData[40] << 24 | (ulong)ntpData[41] << 16 | (ulong)ntpData[42] << 8 | (ulong)ntpData[43];

            ulong fractPart = (ulong)ntpData[44] << 24 | (ulong)ntpData[45] << 16 | (ulong)ntpData[46] << 8 | (ulong)ntpData[47];

            // The fraction is scaled to milliseconds; for example, 0x80000000 gives 500 ms.
            var milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);

            var networkDateTime = (new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).AddMilliseconds((long)milliseconds);

            TimeZone tm1 = TimeZone.CurrentTimeZone;
            TimeSpan tm2 = tm1.GetUtcOffset(networkDateTime); local = networkDateTime + tm2;
            Local_st = local.ToString();

            CallTime.CompareGameTime();
            
            // networkDateTime is already UTC, so it is returned as is.
            return networkDateTime.ToUniversalTime();
        }
        catch
        {
            // Any exception in the try block, including one thrown by CompareGameTime, lands here
            // and runs CompareGameTime again with the device clock.
            InsteadLocalTime = DateTime.UtcNow;
            TimeZone tm1 = TimeZone.CurrentTimeZone;
            TimeSpan tm2 = tm1.GetUtcOffset(DateTime.UtcNow); local = DateTime.UtcNow + tm2;
            Local_st = local.ToString();

            CallTime.CompareGameTime();

            return DateTime.UtcNow;
        }
    }

    public static void CompareGameTime()
    {
        // With nothing saved yet, the default date differs from today, so the first run counts as
        // a new day.
        string GetSavedTime = PlayerPrefs.GetString("SavedTime", "1/1/2018 12:00:00 AM");
        DateTime comingTime = System.Convert.ToDateTime(GetSavedTime);

        // Only the dates are compared. A change in either direction, including a clock set back,
        // counts as a new day.
        Compare_i = DateTime.Compare(comingTime.Date, CallTime.local.Date);
        TimeSpan span = CallTime.local - comingTime;
        
        if (Compare_i != 0)
        {
            PlayerPrefs.SetInt("TodayReview", 0);
            Main_controll.ResetDqQuest();
            Main_controll.Attendance_open();
            if (Tutorial_controll.Tutorial_N != 0)
            {
                // Needs a full 72 hours, not three date changes: saved on the 1st at 23:00 and
                // checked on the 4th at 22:00 is 2.96 days, so the flag stays unset.
                if (span.TotalDays >= 3)
                {
                    TimeSpandMore3Days = true;
                }
            }
            vp_Timer.In(10f, Main_controll.Random_LuckyBox, 12, 1800f, null);

            // The attendance count rises only when sign-in succeeds; milestones 3, 7, 14, 21 and
            // 30 trigger the achievement.
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    GPGS_controll.GPGS_Achieve_6 = PlayerPrefs.GetInt("GPGS_Achieve_6", 0);
                    GPGS_controll.GPGS_Achieve_6++;
                    PlayerPrefs.SetInt("GPGS_Achieve_6", GPGS_controll.GPGS_Achieve_6);
                    if (GPGS_controll.GPGS_Achieve_6 == 3 || GPGS_controll.GPGS_Achieve_6 == 7 || GPGS_controll.GPGS_Achieve_6 == 14
                        || GPGS_controll.GPGS_Achieve_6 == 21 || GPGS_controll.GPGS_Achieve_6 == 30)
                    {
                        GPGS_controll.Achieve_Attendence();
                    }
                }
            });
        }

        // Skipped for language codes "5" and "6" and whenever notice_int is not 0.
        if (setting_controll.lang_int != "5" && setting_controll.lang_int != "6" && CallTime.start_i == 0 && Main_controll.notice_int == 0)
        {
            Main_controll.open_notice();
            CallTime.start_i = 1;
        }

        if (Tutorial_controll.Tutorial_N == 0)
        {
            PlayerPrefs.SetString("Reset_1_GotTime", Local_st);
            PlayerPrefs.SetString("Reset_2_GotTime", Local_st);
        }
        // Saved after the comparison, so the next run compares against this run's time.
        PlayerPrefs.SetString("SavedTime", Local_st);
        PlayerPrefs.SetString("Reset_1_GotTime", Local_st);
        PlayerPrefs.SetString("Reset_2_GotTime", Local_st);
    }

    /// <summary>
    /// This is a blocking download on the calling thread. With XmlResolver set to null, external
    /// DTDs and entities are not fetched while parsing. The feed comes from the server in GAME_SERVER_URL
    /// (see HttpClients.ServerUri); without it nothing is downloaded.
    /// </summary>
    public static void SetXmlLoadHtml()
    {
        Uri feed = HttpClient.HttpClients.ServerUri("http://blog.rss.naver.com/sample_blogger.xml");
        if (feed == null) return;
        wc = new WebClient();
        wc.Encoding = System.Text.Encoding.UTF8;
        buffer = wc.DownloadString(feed);
        wc.Dispose();

        sr = new StringReader(buffer);
        doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.Load(sr);
        sr.Close();

        forecastNodes = doc.SelectNodes("rss/channel/item");
    }
}
