/*
 * Fits the view to a 1080x1920 design and places the top UI panels when the scene starts. Screen
 * ratios are read once into static fields, and FitCamera compares them to letterbox or pillarbox a
 * camera. Start reads the ad-removal flag, calls the check method of any spawned OFFICE, IDOLHOME
 * or CAFETERIA clone, and positions the two top panels. It also copies its components into static
 * fields, so the static _info_check and loop_check only work after Start has run.
 */
using UnityEngine;

public class canvas_controll : MonoBehaviour
{
    public static float DevelopWidth = 1080;
    public static float DevelopHeigh = 1920;
    public static float DevelopRate = DevelopWidth / DevelopHeigh;

    public static int curScreenHeight = Screen.height;
    public static int curScreenWidth = Screen.width;
    /// <summary>
    /// Read once when the class is first used, so later resolution or orientation changes are not
    /// picked up.
    /// </summary>
    public static float ScreenRate = Screen.width / (float)Screen.height;
    /// <summary>
    /// Fraction of the screen height a design-ratio view fills at full width; a 1080x2340 screen
    /// gives 1920 / 2340 ≈ 0.82.
    /// </summary>
    public static float cameraRectHeightRate = DevelopHeigh / (DevelopWidth / Screen.width * Screen.height);
    public static float cameraRectWidthRate = DevelopWidth / (DevelopHeigh / Screen.height * Screen.width);

    public text_controll _text_controll;
    public Company_controll _company_controll;
    public static text_controll _text_controll_2;
    public static Company_controll _company_controll2;
    public GameObject top_panel_1, top_panel_2;

    public void Awake()
    {
    }

    public void FitCamera(Camera camera)
    {   
        Debug.Log("开发比率：" + DevelopRate + "实际比率：" + ScreenRate);
        // Design ratio 0.5625 against 1080x2340 (0.46) is the narrow case, giving a centred view
        // at y = (1 - 0.82) / 2 ≈ 0.09. A 1536x2048 screen (0.75) instead gets width 0.75 at x =
        // 0.125.
        if (DevelopRate >= ScreenRate)
        {
            //屏幕比设计比要窄
            camera.rect = new Rect(0, (1 - cameraRectHeightRate) / 2, 1, cameraRectHeightRate);
        }
        else
        {
            //屏幕比设计比要宽
            camera.rect = new Rect((1 - cameraRectWidthRate) / 2, 0, cameraRectWidthRate, 1);
        }
    }

    public void screen_on()
    {
    }

    public void Start()
    {
        shop_controll.BUFF_AD = PlayerPrefs.GetInt("BUFF_AD", 0);

        // The static copies stay null until Start runs.
        _text_controll_2 = _text_controll;
        _company_controll2 = _company_controll;

        // For OFFICE the Find only tests presence; the call goes through Main_controll.OFFICE_OBj.
        if (GameObject.Find("OFFICE(Clone)"))
        {
            Main_controll.OFFICE_OBj.GetComponent<office_controll>().office_scroll_check();
        }
        if (GameObject.Find("IDOLHOME(Clone)"))
        {
            GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().idol_home_check();
        }
        if (GameObject.Find("CAFETERIA(Clone)"))
        {
            GameObject.Find("CAFETERIA(Clone)").GetComponent<CAFETERIA>().office_scroll_check();
        }

        // Without the ad-removal purchase and with the banner shown, panel 2 sits at the origin.
        // Otherwise both panels move, and any open album or concert sale window gets btn_2.
        if(shop_controll.BUFF_AD == 0 && !ExternalManager.IsHideBanner())
        {
            //don't have AD Remove Package
            top_panel_1.GetComponent<Transform>().localPosition = new Vector3(0, 1080, 0);
            top_panel_2.GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);
        }else
        {
            DebugExtension.DebugLog("表示top的位置:" + top_panel_2.GetComponent<Transform>().localPosition);
            top_panel_1.GetComponent<Transform>().localPosition = new Vector3(0.4054f, 1356.6f, 0);
            top_panel_2.GetComponent<RectTransform>().localPosition = new Vector3(0, 272.6f, 0);
            DebugExtension.DebugLog("表示top的位置:" + top_panel_2.GetComponent<Transform>().localPosition);

            if (GameObject.Find("Album_sell(Clone)")) {
                GameObject.Find("Album_sell(Clone)").GetComponent<album_sell_controll>().btn_2();
            } 
            if (GameObject.Find("Concert_sell(Clone)")) {
                GameObject.Find("Concert_sell(Clone)").GetComponent<concert_sell>().btn_2();
            }
        }
        // Applied after either branch, so the 140-unit drop adds to whichever position was set.
        if (ExternalManager.IsIphoneX()) {
            top_panel_2.GetComponent<Transform>().localPosition -= new Vector3(0, 140f, 0);
        }
    }

    public static void _info_check()
    {
        _company_controll2.Start();
    }
    public static void loop_check()
    {
        _text_controll_2.Start();
        Money_controll.G_controll();
        date_controll.date_update();
        GameObject.Find("Text_cont").GetComponent<date_controll>().weather_controll();
    }
}
