using UnityEngine;
using DG.Tweening; //DOTWEEN
using UnityEngine.UI;
using System;

#if UNITY_EDITOR 
#endif

public class FancyShop : MonoBehaviour
{
	public static string ProductGender;


	int RanProduct_1;
	int RanProduct_2;

	InApp_controller _InApp_controller;

	//타이머
	public static int time_first_check_Hair; //3분기다리기 버튼 타이머
	public static int time_first_check_clo; //3분기다리기 버튼 타이머
	public static int event_time_Hair;
	public static int event_time_Clo;
	public static int time_first_check_product_1; //30분기다리기 버튼 타이머
	public static int time_first_check_product_2; //30분기다리기 버튼 타이머
	public static int event_time_product_1;
	public static int event_time_product_2;

	//랜덤 뽑기 넘버 저장소
	public static int ResultHair_N;
	public static int ResultClo_N;

	//랜덤선택값_hair clo
	public static bool GotoResultHair;
	public static bool GotoResultClo;

	Image ProductImg_1;
	Image ProductImg_2;

	//이미지 불러오는 변수들
	public static int ProductHair_N_1_m;
	public static int ProductHair_N_1_f;
	public static int ProductClo_N_1_m;
	public static int ProductClo_N_1_f;
	public static int ProductHair_N_2_m;
	public static int ProductHair_N_2_f;
	public static int ProductClo_N_2_m;
	public static int ProductClo_N_2_f;


	//타임텍스트, 버튼컨트롤
	public Button ResetBtn_1;
	public Button ResetBtn_2;
	public Text Reset_1_timeT;
	public Text Reset_2_timeT;


	int product_1_min;
	int product_1_sec;
	System.TimeSpan product_1_timeGap;
	string Reset_2_GotTime;


	//카드프리팹 생성
	GameObject Product_1;
	GameObject Product_1_r;
	public GameObject Product1_p;
	GameObject Product_2;
	GameObject Product_2_r;
	public GameObject Product2_p;
	public static bool ResultHairOrClo;
	GameObject Card;
	GameObject Card_r;
	GameObject parent;
	public GameObject CheckInternet_obj;
	public Text CheckInternet_obj_t_1;
	public Text CheckInternet_obj_t_2;



	//무료버튼
	public Button Hair_0_Btn;
	public Button Hair_1_Btn;
	public Button Clo_0_Btn;
	public Button Clo_1_Btn;
	public Text Hair_0_timeT;
	public Text Hair_1_timeT;
	public Text Clo_0_timeT;
	public Text Clo_1_timeT;
	public Image hair_G_0;
	public Image hair_G_1;
	public Image clo_G_0;
	public Image clo_G_1;
	public Image ad_0;
	public Image ad_1;
	public Image money_0;
	public Image money_1;
	public Image money_3;
	public Image money_4;
	public int fill_int;

	//Quest팬기프트 텍스트
	public Text Girl_cool;
	public Text Girl_cute;
	public Text Gril_pretty;
	public Text Girl_sexy;
	public Text Boy_cool;
	public Text Boy_cute;
	public Text Boy_pretty;
	public Text Boy_sexy;

	public Text Black_Girl_cool;
	public Text Black_Girl_cute;
	public Text Black_Gril_pretty;
	public Text Black_Girl_sexy;
	public Text Black_Boy_cool;
	public Text Black_Boy_cute;
	public Text Black_Boy_pretty;
	public Text Black_Boy_sexy;

	public Text Yellow_Girl_cool;
	public Text Yellow_Girl_cute;
	public Text Yellow_Gril_pretty;
	public Text Yellow_Girl_sexy;
	public Text Yellow_Boy_cool;
	public Text Yellow_Boy_cute;
	public Text Yellow_Boy_pretty;
	public Text Yellow_Boy_sexy;

	public Text Blue_Girl_cool;
	public Text Blue_Girl_cute;
	public Text Blue_Gril_pretty;
	public Text Blue_Girl_sexy;
	public Text Blue_Boy_cool;
	public Text Blue_Boy_cute;
	public Text Blue_Boy_pretty;
	public Text Blue_Boy_sexy;

	int G_TotalCool;
	int G_TotalCute;
	int G_TotalPretty;
	int G_TotalSexy;
	int B_TotalCool;
	int B_TotalCute;
	int B_TotalPretty;
	int B_TotalSexy;
	int Result_Hair_i;
	int Result_Clo_i;
	char sp = '_';

	public static int ThemaNumber; //세트코스튬을 구분하기 위한 넘버 

	public static string result_hair_cool;
	public static string result_hair_cute;
	public static string result_hair_pretty;
	public static string result_hair_sexy;
	public static string result_clo_cool;
	public static string result_clo_cute;
	public static string result_clo_pretty;
	public static string result_clo_sexy;

	public static int NewHair_Cool_m;
	public static int NewHair_Cute_m;
	public static int NewHair_Pretty_m;
	public static int NewHair_Sexy_m;
	public static int NewHair_Cool_f;
	public static int NewHair_Cute_f;
	public static int NewHair_Pretty_f;
	public static int NewHair_Sexy_f;

	public static int NewClo_Cool_m;
	public static int NewClo_Cute_m;
	public static int NewClo_Pretty_m;
	public static int NewClo_Sexy_m;
	public static int NewClo_Cool_f;
	public static int NewClo_Cute_f;
	public static int NewClo_Pretty_f;
	public static int NewClo_Sexy_f;

	public static int InvenNotice_m;
	public static int InvenNotice_f;

	GameObject GachaPrefab;
	GameObject GachaPrefab_r;


	void Start()
	{
		_InApp_controller = GameObject.Find("SHOP(Clone)").GetComponent<InApp_controller>();

		parent = GameObject.Find("Main_panel");

		ProductGender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);

		//상품카드 랜덤으로 바뀌게 하기
		RanProduct_1 = PlayerPrefs.GetInt("RanProduct_1", 0);
		RanProduct_2 = PlayerPrefs.GetInt("RanProduct_2_", 0);

		if (RanProduct_1 == 0)
		{
			SetProduct_1_Hair_N();
			SetProduct_1_Clo_N();
			PlayerPrefs.SetInt("RanProduct_1", 1);
		}

		if (RanProduct_2 == 0)
		{
			SetProduct_2_Hair_N();
			SetProduct_2_Clo_N();
			PlayerPrefs.SetInt("RanProduct_2_", 1);
		}




		ProductHair_N_1_m = PlayerPrefs.GetInt("ProductHair_N_1_m");
		ProductHair_N_1_f = PlayerPrefs.GetInt("ProductHair_N_1_f");

		ProductClo_N_1_m = PlayerPrefs.GetInt("ProductClo_N_1_m");
		ProductClo_N_1_f = PlayerPrefs.GetInt("ProductClo_N_1_f");

		ProductHair_N_2_m = PlayerPrefs.GetInt("ProductHair_N_2_m");
		ProductHair_N_2_f = PlayerPrefs.GetInt("ProductHair_N_2_f");

		ProductClo_N_2_m = PlayerPrefs.GetInt("ProductClo_N_2_m");
		ProductClo_N_2_f = PlayerPrefs.GetInt("ProductClo_N_2_f");

		SetPrevProduct(); //기존 상품 여부 확인하기

		//상품 타이머 체크
		event_time_product_1 = PlayerPrefs.GetInt("event_time_product_1");
		InvokeRepeating("Set_Reset_1_timer", 0f, 1f);

		event_time_product_2 = PlayerPrefs.GetInt("event_time_product_2");
		InvokeRepeating("Set_Reset_2_timer", 0f, 1f);



		//타이머 구현하기
		time_first_check_Hair = PlayerPrefs.GetInt("time_first_check_Hair", 0);
		time_first_check_clo = PlayerPrefs.GetInt("time_first_check_Clo", 0);
		if (time_first_check_Hair == 0)
		{
			event_time_Hair = 300;
		}
		else
		{
			event_time_Hair = PlayerPrefs.GetInt("event_time_Hair");
		}
		if (time_first_check_Hair == 1)
		{
			Hair_0_timeT.gameObject.SetActive(true);
			Hair_0_Btn.interactable = false;
			Hair_0_Btn.GetComponent<Image>().color = Color.gray;
			InvokeRepeating("Set_Hair_1_timer", 0f, 1f);
		}
		if (time_first_check_Hair == 2)
		{
			Hair_0_timeT.gameObject.SetActive(false);
			Hair_0_Btn.interactable = true;
			Hair_0_Btn.GetComponent<Image>().color = Color.white;
		}
		if (time_first_check_clo == 0)
		{
			event_time_Clo = 300;
		}
		else
		{
			event_time_Clo = PlayerPrefs.GetInt("event_time_Clo");
		}
		if (time_first_check_clo == 1)
		{
			Clo_0_timeT.gameObject.SetActive(true);
			Clo_0_Btn.interactable = false;
			Clo_0_Btn.GetComponent<Image>().color = Color.gray;
			InvokeRepeating("Set_Clo_1_timer", 0f, 1f);

		}
		if (time_first_check_clo == 2)
		{
			Clo_0_timeT.gameObject.SetActive(false);
			Clo_0_Btn.interactable = true;
			Clo_0_Btn.GetComponent<Image>().color = Color.white;
		}


		SetInappText(); //턱받이 수치표기
	}

	#region Set_Product
	public void SetPrevProduct()
	{
		InstantSpecialProduct();
	}

	//리셋버튼 구현
	public void ResetProduct_1_Btn()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Tutorial_controll.Tutorial_N != 0)
		{
			UnityAds_controller.VideoADs_N = 3;
			UnityAds_controller.ShowAds();
		}
	}

	public void AdsResult_3()
	{
		Real_ResetProduct1();
		CancelInvoke("Set_Reset_1_timer");
		InvokeRepeating("Set_Reset_1_timer", 0f, 1f);
	}

	public void Real_ResetProduct1()
	{
		//Product_Hair,Product_Clo 삭제
		foreach (Transform child in Product1_p.transform)
		{
			Destroy(child.gameObject);
		}

		SetProduct_1_Hair_N();
		SetProduct_1_Clo_N();
		InstantProduct1_hair();
		InstantProduct1_clo();
		event_time_product_1 = 1800;
		PlayerPrefs.GetInt("RanProduct_1", 1);
	}

	public void Set_Reset_1_timer()
	{
		event_time_product_1--;

		int product_1_min = event_time_product_1 / 60; //60초로 나눠서 몫은 min
		int product_1_sec = event_time_product_1 - (product_1_min * 60); //전체에서 min 나눈거 빼야함
		int product_1_sec_1 = product_1_sec / 10; //초에서 10으로 나눠서 몫은 sec_1
		int product_1_sec_2 = product_1_sec % 10; //초에서 10으로 나눈 나머지는 sec_2

		if (product_1_min >= 10)
		{
			Reset_1_timeT.text = string.Format(product_1_min.ToString() + ":" + product_1_sec_1.ToString() + product_1_sec_2.ToString());
		}
		else if (product_1_min < 10)
		{
			Reset_1_timeT.text = "0" + string.Format(product_1_min.ToString() + ":" + product_1_sec_1.ToString() + product_1_sec_2.ToString());
		}

		if (event_time_product_1 <= 0)
		{
			Real_ResetProduct1();
			event_time_product_1 = 1800;

		}
		else if (event_time_product_1 > 0)
		{
			PlayerPrefs.SetInt("event_time_product_1", event_time_product_1);
			PlayerPrefs.SetInt("time_first_check_product_1", 1);
		}
	}



	//리셋버튼 구현
	public void ResetProduct_2_Btn()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Tutorial_controll.Tutorial_N != 0)
		{
			UnityAds_controller.VideoADs_N = 4;
			UnityAds_controller.ShowAds();
		}
	}

	public void AdsResult_4()
	{
		RealResetProduct_2();
		CancelInvoke("Set_Reset_2_timer");
		InvokeRepeating("Set_Reset_2_timer", 0f, 1f);
	}

	public void RealResetProduct_2()
	{
		//Product_Hair,Product_Clo 삭제
		foreach (Transform child in Product2_p.transform)
		{
			Destroy(child.gameObject);
		}

		SetProduct_2_Hair_N();
		SetProduct_2_Clo_N();
		InstantProduct2_hair();
		InstantProduct2_clo();
		event_time_product_2 = 1800;
		PlayerPrefs.GetInt("RanProduct_2_", 1);
	}

	public void Set_Reset_2_timer()
	{
		event_time_product_2--;

		int product_2_min = event_time_product_2 / 60; //60초로 나눠서 몫은 min
		int product_2_sec = event_time_product_2 - (product_2_min * 60); //전체에서 min 나눈거 빼야함
		int product_2_sec_1 = product_2_sec / 10; //초에서 10으로 나눠서 몫은 sec_1
		int product_2_sec_2 = product_2_sec % 10; //초에서 10으로 나눈 나머지는 sec_2

		if (product_2_min >= 10)
		{
			Reset_2_timeT.text = string.Format(product_2_min.ToString() + ":" + product_2_sec_1.ToString() + product_2_sec_2.ToString());
		}
		else if (product_2_min < 10)
		{
			Reset_2_timeT.text = "0" + string.Format(product_2_min.ToString() + ":" + product_2_sec_1.ToString() + product_2_sec_2.ToString());
		}


		if (event_time_product_2 <= 0)
		{
			RealResetProduct_2();
			event_time_product_2 = 1800;

		}
		else if (event_time_product_2 > 0)
		{
			PlayerPrefs.SetInt("event_time_product_2", event_time_product_2);
			PlayerPrefs.SetInt("time_first_check_product_2", 1);
		}
	}//타이머 - 여기까지


	public void InstantSpecialProduct()
	{
		InstantProduct1_hair();
		InstantProduct1_clo();
		InstantProduct2_hair();
		InstantProduct2_clo();
	}

	public void SetProduct_1_Hair_N()
	{
		float ProductPercent_1_hair = UnityEngine.Random.Range(0f, 100f);

		if (ProductPercent_1_hair < 74f)
		{
			ProductHair_N_1_m = UnityEngine.Random.Range(0, 100);
			ProductHair_N_1_f = UnityEngine.Random.Range(100, 200);
		}

		if (ProductPercent_1_hair >= 74f && ProductPercent_1_hair < 84f)

		{
			ProductHair_N_1_m = UnityEngine.Random.Range(200, 208);
			ProductHair_N_1_f = UnityEngine.Random.Range(208, 216);
		}
		if (ProductPercent_1_hair >= 84f && ProductPercent_1_hair < 94f)

		{
			ProductHair_N_1_m = UnityEngine.Random.Range(216, 221);
			ProductHair_N_1_f = UnityEngine.Random.Range(221, 226);
		}
		if (ProductPercent_1_hair >= 94f && ProductPercent_1_hair < 97f)

		{
			ProductHair_N_1_m = UnityEngine.Random.Range(236, 241);
			ProductHair_N_1_f = UnityEngine.Random.Range(241, 246);
		}
		if (ProductPercent_1_hair >= 97f)
		{
			ProductHair_N_1_m = UnityEngine.Random.Range(256, 261);
			ProductHair_N_1_f = UnityEngine.Random.Range(261, 266);
		}

		PlayerPrefs.SetInt("ProductHair_N_1_m", ProductHair_N_1_m);
		PlayerPrefs.SetInt("ProductHair_N_1_f", ProductHair_N_1_f);
	}

	public void SetProduct_1_Clo_N()
	{
		float ProductPercent_1_clo = UnityEngine.Random.Range(0f, 100f);

		if (ProductPercent_1_clo < 74f)
		{
			ProductClo_N_1_m = UnityEngine.Random.Range(0, 100);
			ProductClo_N_1_f = UnityEngine.Random.Range(100, 200);
		}

		if (ProductPercent_1_clo >= 74f && ProductPercent_1_clo < 84f)

		{
			ProductClo_N_1_m = UnityEngine.Random.Range(200, 208);
			ProductClo_N_1_f = UnityEngine.Random.Range(208, 216);
		}
		if (ProductPercent_1_clo >= 84f && ProductPercent_1_clo < 94f)

		{
			ProductClo_N_1_m = UnityEngine.Random.Range(216, 221);
			ProductClo_N_1_f = UnityEngine.Random.Range(221, 226);
		}
		if (ProductPercent_1_clo >= 94f && ProductPercent_1_clo < 97f)

		{
			ProductClo_N_1_m = UnityEngine.Random.Range(236, 241);
			ProductClo_N_1_f = UnityEngine.Random.Range(241, 246);
		}
		if (ProductPercent_1_clo >= 97f)
		{
			ProductClo_N_1_m = UnityEngine.Random.Range(256, 261);
			ProductClo_N_1_f = UnityEngine.Random.Range(261, 266);
		}

		PlayerPrefs.SetInt("ProductClo_N_1_m", ProductClo_N_1_m);
		PlayerPrefs.SetInt("ProductClo_N_1_f", ProductClo_N_1_f);
	}


	public void SetProduct_2_Hair_N()
	{
		ProductHair_N_2_m = UnityEngine.Random.Range(266, 271);
		ProductHair_N_2_f = UnityEngine.Random.Range(271, 276);

		PlayerPrefs.SetInt("ProductHair_N_2_m", ProductHair_N_2_m);
		PlayerPrefs.SetInt("ProductHair_N_2_f", ProductHair_N_2_f);
	}
	public void SetProduct_2_Clo_N()
	{
		ProductClo_N_2_m = UnityEngine.Random.Range(266, 271);
		ProductClo_N_2_f = UnityEngine.Random.Range(271, 276);

		PlayerPrefs.SetInt("ProductClo_N_2_m", ProductClo_N_2_m);
		PlayerPrefs.SetInt("ProductClo_N_2_f", ProductClo_N_2_f);
	}

	public void InstantProduct1_hair()
	{
		Product_1_r = Resources.Load("Prefab/SHOP/Product_Hair") as GameObject;
		Product_1 = Instantiate(Resources.Load("Prefab/SHOP/Product_Hair")) as GameObject;
		Product_1.gameObject.name = "Product_1_Hair";
		shop_controll.Product_1_Hair = Product_1;

		if (Product1_p != null)
		{
			Product_1.transform.SetParent(Product1_p.transform);
		}
		else
		{
			Product1_p = GameObject.Find("Product_1");
			Product_1.transform.SetParent(Product1_p.transform);
		}

		Product_1.transform.localScale = Product_1_r.transform.localScale;
		Product_1.transform.localPosition = new Vector3(-186f, -0.9f, 0);

	}
	public void InstantProduct1_clo()
	{
		Product_1_r = Resources.Load("Prefab/SHOP/Product_Clo") as GameObject;
		Product_1 = Instantiate(Resources.Load("Prefab/SHOP/Product_Clo")) as GameObject;
		Product_1.gameObject.name = "Product_1_Clo";
		shop_controll.Product_1_Clo = Product_1;

		if (Product1_p != null)
		{
			Product_1.transform.SetParent(Product1_p.transform);
		}
		else
		{
			Product1_p = GameObject.Find("Product_1");
			Product_1.transform.SetParent(Product1_p.transform);
		}

		Product_1.transform.localScale = Product_1_r.transform.localScale;
		Product_1.transform.localPosition = new Vector3(207f, -1.2f, 0);

	}

	public void InstantProduct2_hair()
	{
		Product_2_r = Resources.Load("Prefab/SHOP/Product_Hair") as GameObject;
		Product_2 = Instantiate(Resources.Load("Prefab/SHOP/Product_Hair")) as GameObject;
		Product_2.gameObject.name = "Product_2_Hair";
		shop_controll.Product_2_Hair = Product_2;

		if (Product2_p != null)
		{
			Product_2.transform.SetParent(Product2_p.transform);
		}
		else
		{
			Product2_p = GameObject.Find("Product_2");
			Product_2.transform.SetParent(Product2_p.transform);
		}

		Product_2.transform.localScale = Product_2_r.transform.localScale;
		Product_2.transform.localPosition = new Vector3(-186f, -0.9f, 0);
	}

	public void InstantProduct2_clo()
	{
		Product_2_r = Resources.Load("Prefab/SHOP/Product_Clo") as GameObject;
		Product_2 = Instantiate(Resources.Load("Prefab/SHOP/Product_Clo")) as GameObject;
		Product_2.gameObject.name = "Product_2_Clo";
		shop_controll.Product_2_Clo = Product_2;

		if (Product2_p != null)
		{
			Product_2.transform.SetParent(Product2_p.transform);
		}
		else
		{
			Product2_p = GameObject.Find("Product_2");
			Product_2.transform.SetParent(Product2_p.transform);
		}

		Product_2.transform.localScale = Product_2_r.transform.localScale;
		Product_2.transform.localPosition = new Vector3(207f, -1.2f, 0);

	}
	#endregion //=Set Product_1_Hair,Clo=

	#region Inapp Gacha
	public void Buy_1_Hair()
	{
		if (ProductGender == "m")
		{
			ResultHair_N = ProductHair_N_1_m;
		}
		if (ProductGender == "f")
		{
			ResultHair_N = ProductHair_N_1_f;
		}

		CheckHair();
		ResultHairOrClo = true;
		InstantCard();




		// E + F = 전체 랜덤으로
		GameObject boughtSlot = GameObject.Find("Product_1_Hair");
		SetProduct_1_Hair_N();

		InstantProduct1_hair();
		GameObject.Find("Product_1_Clo").GetComponent<Product_Clo>().CancelInvoke();
		GameObject.Find("Product_1_Clo").GetComponent<Product_Clo>().MakeAnim_0();

		GameObject.Find("Product_2_Hair").GetComponent<Product_Hair>().CancelInvoke();
		GameObject.Find("Product_2_Hair").GetComponent<Product_Hair>().MakeAnim_0();

		GameObject.Find("Product_2_Clo").GetComponent<Product_Clo>().CancelInvoke();
		GameObject.Find("Product_2_Clo").GetComponent<Product_Clo>().MakeAnim_0();

		//구매한 칸 삭제
		Destroy(boughtSlot);
	}

	public void Buy_1_Clo()
	{
		if (ProductGender == "m")
		{
			ResultClo_N = ProductClo_N_1_m;
		}
		if (ProductGender == "f")
		{
			ResultClo_N = ProductClo_N_1_f;
		}

		CheckClo();
		ResultHairOrClo = false;
		InstantCard();


		// E + F = 전체 랜덤으로
		GameObject boughtSlot = GameObject.Find("Product_1_Clo");
		SetProduct_1_Clo_N();

		InstantProduct1_clo();
		GameObject.Find("Product_1_Hair").GetComponent<Product_Hair>().CancelInvoke();
		GameObject.Find("Product_1_Hair").GetComponent<Product_Hair>().MakeAnim_0();

		GameObject.Find("Product_2_Hair").GetComponent<Product_Hair>().CancelInvoke();
		GameObject.Find("Product_2_Hair").GetComponent<Product_Hair>().MakeAnim_0();

		GameObject.Find("Product_2_Clo").GetComponent<Product_Clo>().CancelInvoke();
		GameObject.Find("Product_2_Clo").GetComponent<Product_Clo>().MakeAnim_0();

		//구매한 칸 삭제
		Destroy(boughtSlot);
	}

	public void Buy_2_Hair()
	{
		if (ProductGender == "m")
		{
			ResultHair_N = ProductHair_N_2_m;
		}
		if (ProductGender == "f")
		{
			ResultHair_N = ProductHair_N_2_f;
		}

		CheckHair();
		ResultHairOrClo = true;
		InstantCard();



		// E + F = 전체 랜덤으로
		GameObject boughtSlot = GameObject.Find("Product_2_Hair");
		SetProduct_2_Hair_N();

		InstantProduct2_hair();
		GameObject.Find("Product_1_Hair").GetComponent<Product_Hair>().CancelInvoke();
		GameObject.Find("Product_1_Hair").GetComponent<Product_Hair>().MakeAnim_0();

		GameObject.Find("Product_1_Clo").GetComponent<Product_Clo>().CancelInvoke();
		GameObject.Find("Product_1_Clo").GetComponent<Product_Clo>().MakeAnim_0();

		GameObject.Find("Product_2_Clo").GetComponent<Product_Clo>().CancelInvoke();
		GameObject.Find("Product_2_Clo").GetComponent<Product_Clo>().MakeAnim_0();

		//구매한 칸 삭제
		Destroy(boughtSlot);
	}
	public void Buy_2_Clo()
	{
		if (ProductGender == "m")
		{
			ResultClo_N = ProductClo_N_2_m;
		}
		if (ProductGender == "f")
		{
			ResultClo_N = ProductClo_N_2_f;
		}

		CheckClo();
		ResultHairOrClo = false;
		InstantCard();


		// E + F = 전체 랜덤으로
		GameObject boughtSlot = GameObject.Find("Product_2_Clo");
		SetProduct_2_Clo_N();

		InstantProduct2_clo();
		GameObject.Find("Product_1_Hair").GetComponent<Product_Hair>().CancelInvoke();
		GameObject.Find("Product_1_Hair").GetComponent<Product_Hair>().MakeAnim_0();

		GameObject.Find("Product_1_Clo").GetComponent<Product_Clo>().CancelInvoke();
		GameObject.Find("Product_1_Clo").GetComponent<Product_Clo>().MakeAnim_0();

		GameObject.Find("Product_2_Hair").GetComponent<Product_Hair>().CancelInvoke();
		GameObject.Find("Product_2_Hair").GetComponent<Product_Hair>().MakeAnim_0();

		//구매한 칸 삭제
		Destroy(boughtSlot);
	}
	#endregion

	#region Free Gacha

	//카드 프리팹 생성
	public void InstantCard()
	{
		Card_r = Resources.Load("Prefab/SHOP/ResultCard") as GameObject;
		Card = Instantiate(Resources.Load("Prefab/SHOP/ResultCard")) as GameObject;
		Card.transform.SetParent(parent.transform);
		Card.transform.localScale = Card_r.transform.localScale;
		Card.transform.localPosition = new Vector3(12, -35, 0);
	}

	//인터넷 통신이 되지 않으면 버튼 다 없애기
	public void SetBtns()
	{
		if (Tutorial_controll.Tutorial_N != 0)
		{
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				Hair_0_Btn.gameObject.SetActive(false);
				Hair_1_Btn.gameObject.SetActive(false);
				Clo_0_Btn.gameObject.SetActive(false);
				Clo_1_Btn.gameObject.SetActive(false);
				ResetBtn_1.gameObject.SetActive(false);
				ResetBtn_2.gameObject.SetActive(false);
				CheckInternet_obj.SetActive(true);
				CheckInternet_obj_t_1.text = string.Format("{0}", text_controll.data[808][setting_controll.lang_int]);
				CheckInternet_obj_t_2.text = string.Format("{0}", text_controll.data[808][setting_controll.lang_int]);
			}
			else
			{
				if (CheckInternet_obj.activeSelf)
				{
					CheckInternet_obj.SetActive(false);
				}
			}
		}
		if (Tutorial_controll.Tutorial_N == 0)
		{
			if (CheckInternet_obj.activeSelf)
			{
				CheckInternet_obj.SetActive(false);
			}
		}
	}

	public void Hair_0()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

		if (Tutorial_controll.Tutorial_N == 0)
		{
			if (TUTORIAL.Tuto_Step_N == 31)
			{
				GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
				SetBtns();
				InvokeRepeating("Set_Hair_1_timer", 0f, 1f);
				GatchaHair();
			}
		}
		if (Tutorial_controll.Tutorial_N != 0)
		{
			UnityAds_controller.VideoADs_N = 5;
			UnityAds_controller.ShowAds();
		}

	}
	public void AdsResult_5()
	{
		SetBtns();
		Hair_1();
		GatchaHair();
	}

	public void Hair_1()
	{
		//1의 경우 버튼은 눌리지 않고 타이머만 돌린다. 타이머 돌아가면서 case1로
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

		Hair_0_timeT.gameObject.SetActive(true);
		Hair_0_Btn.interactable = false;
		Hair_0_Btn.GetComponent<Image>().color = Color.gray;

		event_time_Hair = 300;
		InvokeRepeating("Set_Hair_1_timer", 0f, 1f);
	}

	public void Set_Hair_1_timer()
	{
		event_time_Hair--;

		int Hair_0_min = event_time_Hair / 60; //60초로 나눠서 몫은 min
		int Hair_0_sec = event_time_Hair - (Hair_0_min * 60); //전체에서 min 나눈거 빼야함
		int Hair_0_sec_1 = Hair_0_sec / 10; //초에서 10으로 나눠서 몫은 sec_1
		int Hair_0_sec_2 = Hair_0_sec % 10; //초에서 10으로 나눈 나머지는 sec_2

		if (event_time_Hair == 300)
		{
			Hair_0_timeT.text = string.Format(Hair_0_min.ToString() + ":" + Hair_0_sec_1.ToString() + Hair_0_sec_2.ToString());
		}
		else
		{
			Hair_0_timeT.text = "0" + string.Format(Hair_0_min.ToString() + ":" + Hair_0_sec_1.ToString() + Hair_0_sec_2.ToString());

		}
		Debug.Log("kai 输出：" + Hair_1_timeT);

		if (event_time_Hair <= 0)
		{
			PlayerPrefs.SetInt("time_first_check_Hair", 2);
			event_time_Hair = 300;
			PlayerPrefs.SetInt("event_time_Hair", event_time_Hair);
			hair_G_0.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			Hair_0_timeT.GetComponent<Text>().color = new Color32(000, 000, 000, 255);
			Hair_0_timeT.gameObject.SetActive(false);
			Hair_0_Btn.interactable = true;
			Hair_0_Btn.GetComponent<Image>().color = Color.white;
			CancelInvoke("Set_Hair_1_timer");
		}
		else if (event_time_Hair > 0)
		{
			hair_G_0.GetComponent<Image>().color = new Color32(120, 120, 120, 255);
			Hair_0_timeT.GetComponent<Text>().color = new Color32(255, 255, 255, 255);
			PlayerPrefs.SetInt("event_time_Hair", event_time_Hair);
			PlayerPrefs.SetInt("time_first_check_Hair", 1);
		}
	}


	public void Clo_0()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

		if (Tutorial_controll.Tutorial_N == 0)
		{
			if (TUTORIAL.Tuto_Step_N == 32)
			{

				GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
				SetBtns();
				InvokeRepeating("Set_Clo_1_timer", 0f, 1f);
				GatchaClo();
			}
		}
		if (Tutorial_controll.Tutorial_N != 0)
		{
			UnityAds_controller.VideoADs_N = 6;
			UnityAds_controller.ShowAds();
		}
	}
	public void AdsResult_6()
	{
		SetBtns();
		Clo_1();
		GatchaClo();
	}

	public void Clo_1()
	{
		//1의 경우 버튼은 눌리지 않고 타이머만 돌린다. 타이머 돌아가면서 case1로
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

		Clo_0_timeT.gameObject.SetActive(true);
		Clo_0_Btn.interactable = false;
		Clo_0_Btn.GetComponent<Image>().color = Color.gray;

		event_time_Clo = 300;
		InvokeRepeating("Set_Clo_1_timer", 0f, 1f);
	}

	public void Set_Clo_1_timer()
	{
		event_time_Clo--;

		int Clo_0_min = event_time_Clo / 60; //60초로 나눠서 몫은 min
		int Clo_0_sec = event_time_Clo - (Clo_0_min * 60); //전체에서 min 나눈거 빼야함
		int Clo_0_sec_1 = Clo_0_sec / 10; //초에서 10으로 나눠서 몫은 sec_1
		int Clo_0_sec_2 = Clo_0_sec % 10; //초에서 10으로 나눈 나머지는 sec_2

		if (event_time_Clo == 300)
		{
			Clo_0_timeT.text = string.Format(Clo_0_min.ToString() + ":" + Clo_0_sec_1.ToString() + Clo_0_sec_2.ToString());
		}
		else
		{
			Clo_0_timeT.text = "0" + string.Format(Clo_0_min.ToString() + ":" + Clo_0_sec_1.ToString() + Clo_0_sec_2.ToString());

		}
		Debug.Log("kai 输出：" + Hair_1_timeT);

		if (event_time_Clo <= 0)
		{
			PlayerPrefs.SetInt("time_first_check_Clo", 2);
			event_time_Clo = 300;
			PlayerPrefs.SetInt("event_time_Clo", event_time_Clo);
			clo_G_0.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			Clo_0_timeT.GetComponent<Text>().color = new Color32(000, 000, 000, 255);
			Clo_0_timeT.gameObject.SetActive(false);
			Clo_0_Btn.interactable = true;
			Clo_0_Btn.GetComponent<Image>().color = Color.white;
			CancelInvoke("Set_Clo_1_timer");
		}
		else if (event_time_Clo > 0)
		{
			Clo_0_timeT.GetComponent<Text>().color = new Color32(255, 255, 255, 255);
			clo_G_0.GetComponent<Image>().color = new Color32(120, 120, 120, 255);
			PlayerPrefs.SetInt("event_time_Clo", event_time_Clo);
			PlayerPrefs.SetInt("time_first_check_Clo", 1);
		}
	}





	//랜덤 리소스 불러오기
	public void GatchaHair()
	{
		ResultHairOrClo = true;
		InstantGachaAnim();
		if (ProductGender == "m")
		{
			float ProductPercent_E = UnityEngine.Random.Range(0f, 100f);

			if (ProductPercent_E < 74f)
			{
				ResultHair_N = UnityEngine.Random.Range(0, 100);
			}
			if (ProductPercent_E >= 74f && ProductPercent_E < 84f)

			{
				ResultHair_N = UnityEngine.Random.Range(200, 208);
			}
			if (ProductPercent_E >= 84f && ProductPercent_E < 94f)

			{
				ResultHair_N = UnityEngine.Random.Range(216, 221);
			}
			if (ProductPercent_E >= 94f && ProductPercent_E < 97f)

			{
				ResultHair_N = UnityEngine.Random.Range(236, 241);
			}
			if (ProductPercent_E >= 97f)
			{
				ResultHair_N = UnityEngine.Random.Range(256, 261);
			}
		}
		if (ProductGender == "f")
		{
			float ProductPercent_F = UnityEngine.Random.Range(0f, 100f);

			if (ProductPercent_F < 74f)
			{
				ResultHair_N = UnityEngine.Random.Range(100, 200);
			}
			if (ProductPercent_F >= 74f && ProductPercent_F < 84f)

			{
				ResultHair_N = UnityEngine.Random.Range(208, 216);
			}
			if (ProductPercent_F >= 84f && ProductPercent_F < 94f)

			{
				ResultHair_N = UnityEngine.Random.Range(221, 226);
			}
			if (ProductPercent_F >= 94f && ProductPercent_F < 97f)

			{
				ResultHair_N = UnityEngine.Random.Range(241, 246);
			}
			if (ProductPercent_F >= 97f)
			{
				ResultHair_N = UnityEngine.Random.Range(261, 266);
			}
		}

		CheckHair();
	}


	//한 그룹의 Hair_Clo에 대한 전체 스테이터스 값을 가져온 후 레어도에 따라 턱받이에 값을 서정해서 표기한다.
	public void SetInappText()
	{
		for (int i = 0; i < 4; i++)
		{
			G_TotalCool = 0;
			G_TotalCute = 0;
			G_TotalPretty = 0;
			G_TotalSexy = 0;
			B_TotalCool = 0;
			B_TotalCute = 0;
			B_TotalPretty = 0;
			B_TotalSexy = 0;
			for (int t = 0; t < 5; t++)
			{
				if (i == 0)
				{
					if (t == 0)
					{
						Result_Hair_i = 242; //062
						Result_Clo_i = 140; //040
					}
					if (t == 1)
					{
						Result_Hair_i = 261; //080
						Result_Clo_i = 141; //041
					}
					if (t == 2)
					{
						Result_Hair_i = 224; //044
						Result_Clo_i = 169; //240
					}
					if (t == 3)
					{
						Result_Hair_i = 244; //064
						Result_Clo_i = 193; //264
					}
					if (t == 4)
					{
						Result_Hair_i = 225; //045
						Result_Clo_i = 265; //185
					}
				}
				if (i == 1)
				{
					if (t == 0)
					{
						Result_Hair_i = 221; //241
						Result_Clo_i = 185;	//105
					}
					if (t == 1)
					{
						Result_Hair_i = 271; //091
						Result_Clo_i = 180; //100
					}
					if (t == 2)
					{
						Result_Hair_i = 264; //084
						Result_Clo_i = 105;	//005
					}
					if (t == 3)
					{
						Result_Hair_i = 223; //043
						Result_Clo_i = 223;	//023
					}
					if (t == 4)
					{
						Result_Hair_i = 243; //063
						Result_Clo_i = 275;	//195
					}
				}
				if (i == 2)
				{
					if (t == 0)
					{
						Result_Hair_i = 168; //168
						Result_Clo_i = 153;	//053
					}
					if (t == 1)
					{
						Result_Hair_i = 162; //262
						Result_Clo_i = 168;	//068
					}
					if (t == 2)
					{
						Result_Hair_i = 272; //092
						Result_Clo_i = 213;	//213
					}
					if (t == 3)
					{
						Result_Hair_i = 143;//43
						Result_Clo_i = 190;//90
					}
					if (t == 4)
					{
						Result_Hair_i = 192;//92
						Result_Clo_i = 139;//39
					}
				}
				if (i == 3)
				{
					if (t == 0)
					{
						Result_Hair_i = 101;//001
						Result_Clo_i = 192;//092
					}
					if (t == 1)
					{
						Result_Hair_i = 118;//018
						Result_Clo_i = 210;//110
					}
					if (t == 2)
					{
						Result_Hair_i = 171;//071
						Result_Clo_i = 262;//62
					}
					if (t == 3)
					{
						Result_Hair_i = 152;//052
						Result_Clo_i = 272;//172
					}
					if (t == 4)
					{
						Result_Hair_i = 153;//053
						Result_Clo_i = 110;//68
					}
				}
				int G_Hair_cool = MainPlayerprefs.BHD_cool[Result_Hair_i];
				int G_Hair_cute = MainPlayerprefs.BHD_cute[Result_Hair_i];
				int G_Hair_pretty = MainPlayerprefs.BHD_pretty[Result_Hair_i];
				int G_Hair_sexy = MainPlayerprefs.BHD_sexy[Result_Hair_i];
				int G_Clo_cool = MainPlayerprefs.BAD_cool[Result_Clo_i];
				int G_Clo_cute = MainPlayerprefs.BAD_cute[Result_Clo_i];
				int G_Clo_pretty = MainPlayerprefs.BAD_pretty[Result_Clo_i];
				int G_Clo_sexy = MainPlayerprefs.BAD_sexy[Result_Clo_i];

				G_TotalCool = G_TotalCool + (G_Clo_cool + G_Hair_cool);
				G_TotalCute = G_TotalCute + (G_Clo_cute + G_Hair_cute);
				G_TotalPretty = G_TotalPretty + (G_Clo_pretty + G_Hair_pretty);
				G_TotalSexy = G_TotalSexy + (G_Clo_sexy + G_Hair_sexy);

			}

			for (int t = 0; t < 5; t++) //Start 0
			{
				if (i == 0) //그룹 Start 0
				{
					if (t == 0)
					{
						Result_Hair_i = 240; //060
						Result_Clo_i = 43; //043

					}
					if (t == 1)
					{
						Result_Hair_i = 237; //037
						Result_Clo_i = 48; //048

					}
					if (t == 2)
					{
						Result_Hair_i = 218; //038
						Result_Clo_i = 68; //068

					}
					if (t == 3)
					{
						Result_Hair_i = 258; //082
						Result_Clo_i = 10; //010
					}
					if (t == 4)
					{
						Result_Hair_i = 238; //062
						Result_Clo_i = 217; //217
					}
				}

				if (i == 1)
				{
					if (t == 0)
					{
						Result_Hair_i = 201; //001
						Result_Clo_i = 65; //65

					}
					if (t == 1)
					{
						Result_Hair_i = 266; //96
						Result_Clo_i = 268; //268

					}
					if (t == 2)
					{
						Result_Hair_i = 205; //005
						Result_Clo_i = 207; //23

					}
					if (t == 3)
					{
						Result_Hair_i = 203; //003
						Result_Clo_i = 219; //219
					}
					if (t == 4)
					{
						Result_Hair_i = 202; //002
						Result_Clo_i = 70; //70
					}
				}

				if (i == 2)
				{
					if (t == 0)
					{
						Result_Hair_i = 70; //70
						Result_Clo_i = 56; //56

					}
					if (t == 1)
					{
						Result_Hair_i = 65; //65
						Result_Clo_i = 33; //33

					}
					if (t == 2)
					{
						Result_Hair_i = 67; //67
						Result_Clo_i = 74; //74

					}
					if (t == 3)
					{
						Result_Hair_i = 8; //8
						Result_Clo_i = 42; //42
					}
					if (t == 4)
					{
						Result_Hair_i = 94; //94
						Result_Clo_i = 216; //216
					}
				}

				if (i == 3)
				{
					if (t == 0)
					{
						Result_Hair_i = 68; //68
						Result_Clo_i = 60; //60

					}
					if (t == 1)
					{
						Result_Hair_i = 90; //90
						Result_Clo_i = 64; //64

					}
					if (t == 2)
					{
						Result_Hair_i = 47; //47
						Result_Clo_i = 59; //59

					}
					if (t == 3)
					{
						Result_Hair_i = 259; //81
						Result_Clo_i = 21; //11
					}
					if (t == 4)
					{
						Result_Hair_i = 95; //94
						Result_Clo_i = 94; //94
					}
				}

				int Hair_cool = MainPlayerprefs.BHD_cool[Result_Hair_i];
				int Hair_cute = MainPlayerprefs.BHD_cute[Result_Hair_i];
				int Hair_pretty = MainPlayerprefs.BHD_pretty[Result_Hair_i];
				int Hair_sexy = MainPlayerprefs.BHD_sexy[Result_Hair_i];
				int Clo_cool = MainPlayerprefs.BAD_cool[Result_Clo_i];
				int Clo_cute = MainPlayerprefs.BAD_cute[Result_Clo_i];
				int Clo_pretty = MainPlayerprefs.BAD_pretty[Result_Clo_i];
				int Clo_sexy = MainPlayerprefs.BAD_sexy[Result_Clo_i];

				B_TotalCool = B_TotalCool + (Clo_cool + Hair_cool);
				B_TotalCute = B_TotalCute + (Clo_cute + Hair_cute);
				B_TotalPretty = B_TotalPretty + (Clo_pretty + Hair_pretty);
				B_TotalSexy = B_TotalSexy + (Clo_sexy + Hair_sexy);

			}




			//5개의 메뉴에 대한 상승치 표시에서의 합계를 1개의 그룹의 제목(hair_cool등)인 G_TotalCool 에 담는다
			//4개의 속성에에 대한 제목 G_TotalCool,G_TotalCute,G_TotalPretty,G_TotalSexy,
			if (i == 0)
			{
				Girl_cool.text = string.Format("{0}", G_TotalCool);
				Girl_cute.text = string.Format("{0}", G_TotalCute);
				Gril_pretty.text = string.Format("{0}", G_TotalPretty);
				Girl_sexy.text = string.Format("{0}", G_TotalSexy);
				Boy_cool.text = string.Format("{0}", B_TotalCool);
				Boy_cute.text = string.Format("{0}", B_TotalCute);
				Boy_pretty.text = string.Format("{0}", B_TotalPretty);
				Boy_sexy.text = string.Format("{0}", B_TotalSexy);
			}

			if (i == 1)
			{
				Black_Girl_cool.text = string.Format("{0}", G_TotalCool);
				Black_Girl_cute.text = string.Format("{0}", G_TotalCute);
				Black_Gril_pretty.text = string.Format("{0}", G_TotalPretty);
				Black_Girl_sexy.text = string.Format("{0}", G_TotalSexy);
				Black_Boy_cool.text = string.Format("{0}", B_TotalCool);
				Black_Boy_cute.text = string.Format("{0}", B_TotalCute);
				Black_Boy_pretty.text = string.Format("{0}", B_TotalPretty);
				Black_Boy_sexy.text = string.Format("{0}", B_TotalSexy);
			}

			if (i == 2)
			{
				Yellow_Girl_cool.text = string.Format("{0}", G_TotalCool);
				Yellow_Girl_cute.text = string.Format("{0}", G_TotalCute);
				Yellow_Gril_pretty.text = string.Format("{0}", G_TotalPretty);
				Yellow_Girl_sexy.text = string.Format("{0}", G_TotalSexy);
				Yellow_Boy_cool.text = string.Format("{0}", B_TotalCool);
				Yellow_Boy_cute.text = string.Format("{0}", B_TotalCute);
				Yellow_Boy_pretty.text = string.Format("{0}", B_TotalPretty);
				Yellow_Boy_sexy.text = string.Format("{0}", B_TotalSexy);
			}

			if (i == 3)
			{
				Blue_Girl_cool.text = string.Format("{0}", G_TotalCool);
				Blue_Girl_cute.text = string.Format("{0}", G_TotalCute);
				Blue_Gril_pretty.text = string.Format("{0}", G_TotalPretty);
				Blue_Girl_sexy.text = string.Format("{0}", G_TotalSexy);
				Blue_Boy_cool.text = string.Format("{0}", B_TotalCool);
				Blue_Boy_cute.text = string.Format("{0}", B_TotalCute);
				Blue_Boy_pretty.text = string.Format("{0}", B_TotalPretty);
				Blue_Boy_sexy.text = string.Format("{0}", B_TotalSexy);

			}
		}
	}
	#endregion

	#region Set InApp Gatcha

	public void RED_G()
	{
		ThemaNumber = 1;
		_InApp_controller.BuyConsumable13();
	}

	public void RED_B()
	{
		ThemaNumber = 2;
		_InApp_controller.BuyConsumable14();
	}
	public void BLACK_G()
	{
		ThemaNumber = 3;
		_InApp_controller.BuyConsumable13();
	}
	public void BLACK_B()
	{
		ThemaNumber = 4;
		_InApp_controller.BuyConsumable14();
	}
	public void YELLOW_G()
	{
		ThemaNumber = 5;
		_InApp_controller.BuyConsumable13();
	}
	public void YELLOW_B()
	{
		ThemaNumber = 6;
		_InApp_controller.BuyConsumable14();
	}




	public void BLUE_G()
	{
		ThemaNumber = 7;
		_InApp_controller.BuyConsumable13();
	}
	public void BLUE_B()
	{
		ThemaNumber = 8;
		_InApp_controller.BuyConsumable14();
	}


	public void RED_InAppItem_Girl()
	{
		for (int i = 0; i < 5; i++)
		{
			if (i == 0)
			{
				ResultHair_N = 242; //060
				ResultClo_N = 140;//040
			}
			if (i == 1)
			{
				ResultHair_N = 261;//080
				ResultClo_N = 141;//041
			}
			if (i == 2)
			{
				ResultHair_N = 224;//044
				ResultClo_N = 169;//240
			}
			if (i == 3)
			{
				ResultHair_N = 244; //064
				ResultClo_N = 193;//264
			}
			if (i == 4)
			{
				ResultHair_N = 225;//045
				ResultClo_N = 265;//185
			}
			CheckHair();
			CheckClo();
		}
	}
	public void RED_InAppItem_Boy()
	{
		for (int i = 0; i < 5; i++)
		{
			if (i == 0)
			{
				ResultHair_N = 240; //060
				ResultClo_N = 43; //043

			}
			if (i == 1)
			{
				ResultHair_N = 237; //037
				ResultClo_N = 48; //048

			}
			if (i == 2)
			{
				ResultHair_N = 218; //038
				ResultClo_N = 68; //068

			}
			if (i == 3)
			{
				ResultHair_N = 258; //082
				ResultClo_N = 10; //010
			}
			if (i == 4)
			{
				ResultHair_N = 238; //062
				ResultClo_N = 217; //217
			}
			CheckHair();
			CheckClo();
		}
	}
	public void BLACK_InAppItem_Girl()
	{
		for (int i = 0; i < 5; i++)
		{
			if (i == 0)
			{
				ResultHair_N = 221; //241
				ResultClo_N = 185; //105
			}
			if (i == 1)
			{
				ResultHair_N = 271; //091
				ResultClo_N = 180; //100
			}
			if (i == 2)
			{
				ResultHair_N = 264; //084
				ResultClo_N = 105; //005
			}
			if (i == 3)
			{
				ResultHair_N = 223; //043
				ResultClo_N = 223; //023
			}
			if (i == 4)
			{
				ResultHair_N = 243; //063
				ResultClo_N = 275; //195
			}
			CheckHair();
			CheckClo();
		}
	}

	public void BLACK_InAppItem_Boy()
	{
		for (int i = 0; i < 5; i++)
		{
			if (i == 0)
			{
				ResultHair_N = 201; //001
				ResultClo_N = 65; //65

			}
			if (i == 1)
			{
				ResultHair_N = 266; //96
				ResultClo_N = 268; //268

			}
			if (i == 2)
			{
				ResultHair_N = 205; //005
				ResultClo_N = 207; //23

			}
			if (i == 3)
			{
				ResultHair_N = 203; //003
				ResultClo_N = 219; //219
			}
			if (i == 4)
			{
				ResultHair_N = 202; //002
				ResultClo_N = 70; //70
			}
			CheckHair();
			CheckClo();
		}
	}


	public void YELLOW_InAppItem_Girl()
	{
		for (int i = 0; i < 5; i++)
		{

			if (i == 0)
			{
				ResultHair_N = 168; //168
				ResultClo_N = 153; //053
			}
			if (i == 1)
			{
				ResultHair_N = 162; //262
				ResultClo_N = 168; //068
			}
			if (i == 2)
			{
				ResultHair_N = 272; //092
				ResultClo_N = 213; //213
			}
			if (i == 3)
			{
				ResultHair_N = 143;//43
				ResultClo_N = 190;//90
			}
			if (i == 4)
			{
				ResultHair_N = 192;//92
				ResultClo_N = 139;//39
			}
			CheckHair();
			CheckClo();
		}
	}

	public void YELLOW_InAppItem_Boy()
	{
		for (int i = 0; i < 5; i++)
		{
			if (i == 0)
			{
				ResultHair_N = 70; //70
				ResultClo_N = 56; //56

			}
			if (i == 1)
			{
				ResultHair_N = 65; //65
				ResultClo_N = 33; //33

			}
			if (i == 2)
			{
				ResultHair_N = 67; //67
				ResultClo_N = 74; //74

			}
			if (i == 3)
			{
				ResultHair_N = 8; //8
				ResultClo_N = 42; //42
			}
			if (i == 4)
			{
				ResultHair_N = 94; //94
				ResultClo_N = 216; //216
			}
			CheckHair();
			CheckClo();
		}
	}

	public void BLUE_InAppItem_Girl()
	{
		for (int i = 0; i < 5; i++)
		{
			if (i == 0)
			{
				ResultHair_N = 101;//001
				ResultClo_N = 192;//092
			}
			if (i == 1)
			{
				ResultHair_N = 118;//018
				ResultClo_N = 127;//110
			}
			if (i == 2)
			{
				ResultHair_N = 171;//071
				ResultClo_N = 262;//62
			}
			if (i == 3)
			{
				ResultHair_N = 152;//052
				ResultClo_N = 272;//172
			}
			if (i == 4)
			{
				ResultHair_N = 153;//053
				ResultClo_N = 110;//68
			}
			CheckHair();
			CheckClo();
		}
	}
	public void BLUE_InAppItem_Boy()
	{
		for (int i = 0; i < 5; i++)
		{
			if (i == 0)
			{
				ResultHair_N = 68; //68
				ResultClo_N = 60; //60

			}
			if (i == 1)
			{
				ResultHair_N = 90; //90
				ResultClo_N = 64; //64

			}
			if (i == 2)
			{
				ResultHair_N = 47; //47
				ResultClo_N = 59; //59

			}
			if (i == 3)
			{
				ResultHair_N = 259; //81
				ResultClo_N = 21; //11
			}
			if (i == 4)
			{
				ResultHair_N = 95; //94
				ResultClo_N = 94; //94
			}
			CheckHair();
			CheckClo();
		}
	}



	#endregion

	#region Result Hair
	public void CheckHair()
	{
		QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt", 0);
		QUEST.TQ_5_Fancy_pt = QUEST.TQ_5_Fancy_pt + 1;
		PlayerPrefs.SetFloat("TQ_5_Fancy_pt", QUEST.TQ_5_Fancy_pt);
		QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt", 0);
		QUEST.TQ_5_Fancy_max = PlayerPrefs.GetFloat("TQ_5_Fancy_max", 10f);

		if (QUEST.TQ_5_Fancy_pt >= QUEST.TQ_5_Fancy_max)
		{
			PlayerPrefs.SetInt("Quest_Tq", 1);
			GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
		}


		Inventory.NumOfHair = PlayerPrefs.GetInt("NumOfHair"); //NumOfHair만큼 인벤토리에 Hair가 있다는 것... 0일수도 있다는 것...

		if (Inventory.NumOfHair > 0)
		{
			for (int h = 0; h < Inventory.NumOfHair; h++)//Inventory.NumOfHair이 0이라면 이 for문은 돌지 않는다... 새로 얻은 놈만 추가시켜주면 되니까! 그래서 아래 조건을 걸어준 것임
			{
				int inventory_hair = PlayerPrefs.GetInt("MyHair_" + h);//MyHair_0~n까지가 저장되어 있다. 인벤토리에
				if (inventory_hair == ResultHair_N)
				{
					GotoResultHair = false;
					PlusHairData();
					break;
				}
				else
				{
					GotoResultHair = true;
				}
			}
			if (GotoResultHair)
			{
				ResultNewHair();
			}
		}
		else
		{//새로운 걸 획득했다고 보고 새로운거 획득하는 방법만 적어주자
			GotoResultHair = true;
			ResultNewHair();
		}
	}

	public void PlusHairData()
	{
		string hair_cool = PlayerPrefs.GetString("Hair_N_" + ResultHair_N + "_cool");
		string hair_cute = PlayerPrefs.GetString("Hair_N_" + ResultHair_N + "_cute");
		string hair_pretty = PlayerPrefs.GetString("Hair_N_" + ResultHair_N + "_pretty");
		string hair_sexy = PlayerPrefs.GetString("Hair_N_" + ResultHair_N + "_sexy");


		result_hair_cool = ((Int32.Parse(hair_cool) + MainPlayerprefs.BHD_cool[ResultHair_N])).ToString();
		result_hair_cute = ((Int32.Parse(hair_cute) + MainPlayerprefs.BHD_cute[ResultHair_N])).ToString();
		result_hair_pretty = ((Int32.Parse(hair_pretty) + MainPlayerprefs.BHD_pretty[ResultHair_N])).ToString();
		result_hair_sexy = ((Int32.Parse(hair_sexy) + MainPlayerprefs.BHD_sexy[ResultHair_N])).ToString();

		PlayerPrefs.SetString("Hair_N_" + ResultHair_N + "_cool", result_hair_cool);
		PlayerPrefs.SetString("Hair_N_" + ResultHair_N + "_cute", result_hair_cute);
		PlayerPrefs.SetString("Hair_N_" + ResultHair_N + "_pretty", result_hair_pretty);
		PlayerPrefs.SetString("Hair_N_" + ResultHair_N + "_sexy", result_hair_sexy);

		int NumOfIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
		string Hair_N_HairID = PlayerPrefs.GetString("Hair_N_" + ResultHair_N + "_HairID");
		manage_company.NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");

		for (int i = 0; i < manage_company.NumOfGroups; i++)
		{
			NumOfIdols = PlayerPrefs.GetInt("NumofIdols_" + i);
			for (int m = 0; m < NumOfIdols; m++)
			{
				string m_get = PlayerPrefs.GetString("Idol_Member_Numbers_" + i + "_" + m);
				string m_Char_N_HairID = PlayerPrefs.GetString("IdolHair" + m_get);
				if (m_Char_N_HairID == Hair_N_HairID)
				{

					string idolhair_cool = PlayerPrefs.GetString("Char_N_" + m_get + "_cool");
					string idolhair_cute = PlayerPrefs.GetString("Char_N_" + m_get + "_cute");
					string idolhair_pretty = PlayerPrefs.GetString("Char_N_" + m_get + "_pretty");
					string idolhair_sexy = PlayerPrefs.GetString("Char_N_" + m_get + "_sexy");

					PlayerPrefs.SetString("Char_N_" + m_get + "_cool", ((Int64.Parse(idolhair_cool) + MainPlayerprefs.BHD_cool[ResultHair_N])).ToString());
					PlayerPrefs.SetString("Char_N_" + m_get + "_cute", ((Int64.Parse(idolhair_cute) + MainPlayerprefs.BHD_cute[ResultHair_N])).ToString());
					PlayerPrefs.SetString("Char_N_" + m_get + "_pretty", ((Int64.Parse(idolhair_pretty) + MainPlayerprefs.BHD_pretty[ResultHair_N])).ToString());
					PlayerPrefs.SetString("Char_N_" + m_get + "_sexy", ((Int64.Parse(idolhair_sexy) + MainPlayerprefs.BHD_sexy[ResultHair_N])).ToString());

				}
			}
		}

	}



	public void CheckHairType()
	{
		string MyProduct = PlayerPrefs.GetString("Hair_N_" + ResultHair_N + "_HairID");
		string[] MyProduct_1 = MyProduct.Split(sp);

		if (ProductGender == "m")
		{
			if (MyProduct_1[1] == "co")
			{
				PlayerPrefs.SetInt("NewHair_Cool_m", 1);
				NewHair_Cool_m = PlayerPrefs.GetInt("NewHair_Cool_m");
			}
			if (MyProduct_1[1] == "ct")
			{
				PlayerPrefs.SetInt("NewHair_Cute_m", 1);
				NewHair_Cute_m = PlayerPrefs.GetInt("NewHair_Cute_m");
			}
			if (MyProduct_1[1] == "p")
			{
				PlayerPrefs.SetInt("NewHair_Pretty_m", 1);
				NewHair_Pretty_m = PlayerPrefs.GetInt("NewHair_Pretty_m");
			}
			if (MyProduct_1[1] == "s")
			{
				PlayerPrefs.SetInt("NewHair_Sexy_m", 1);
				NewHair_Sexy_m = PlayerPrefs.GetInt("NewHair_Sexy_m");
			}
		}
		if (ProductGender == "f")
		{
			if (MyProduct_1[1] == "co")
			{
				PlayerPrefs.SetInt("NewHair_Cool_f", 1);
				NewHair_Cool_f = PlayerPrefs.GetInt("NewHair_Cool_f");
			}
			if (MyProduct_1[1] == "ct")
			{
				PlayerPrefs.SetInt("NewHair_Cute_f", 1);
				NewHair_Cute_f = PlayerPrefs.GetInt("NewHair_Cute_f");
			}
			if (MyProduct_1[1] == "p")
			{
				PlayerPrefs.SetInt("NewHair_Pretty_f", 1);
				NewHair_Pretty_f = PlayerPrefs.GetInt("NewHair_Pretty_f");
			}
			if (MyProduct_1[1] == "s")
			{
				PlayerPrefs.SetInt("NewHair_Sexy_f", 1);
				NewHair_Sexy_f = PlayerPrefs.GetInt("NewHair_Sexy_f");
			}
		}
	}

	public void ResultNewHair()
	{
		PlayerPrefs.SetInt("MyHair_" + Inventory.NumOfHair, ResultHair_N);

		Inventory.NumOfHair++;
		PlayerPrefs.SetInt("NumOfHair", Inventory.NumOfHair);

		CheckHairType();
		SetInvenNotice();
	}

	public void GatchaClo()
	{
		ResultHairOrClo = false;
		InstantGachaAnim();
		if (ProductGender == "m")
		{
			float ProductPercent_E = UnityEngine.Random.Range(0f, 100f);

			if (ProductPercent_E < 74f)
			{
				ResultClo_N = UnityEngine.Random.Range(0, 100);
			}
			if (ProductPercent_E >= 74f && ProductPercent_E < 84f)

			{
				ResultClo_N = UnityEngine.Random.Range(200, 208);
			}
			if (ProductPercent_E >= 84f && ProductPercent_E < 94f)

			{
				ResultClo_N = UnityEngine.Random.Range(216, 221);
			}
			if (ProductPercent_E >= 94f && ProductPercent_E < 97f)

			{
				ResultClo_N = UnityEngine.Random.Range(236, 241);
			}
			if (ProductPercent_E >= 97f)
			{
				ResultClo_N = UnityEngine.Random.Range(256, 261);
			}
		}
		if (ProductGender == "f")
		{
			float ProductPercent_F = UnityEngine.Random.Range(0f, 100f);

			if (ProductPercent_F < 74f)
			{
				ResultClo_N = UnityEngine.Random.Range(100, 200);
			}
			if (ProductPercent_F >= 74f && ProductPercent_F < 84f)

			{
				ResultClo_N = UnityEngine.Random.Range(208, 216);
			}
			if (ProductPercent_F >= 84f && ProductPercent_F < 94f)

			{
				ResultClo_N = UnityEngine.Random.Range(221, 226);
			}
			if (ProductPercent_F >= 94f && ProductPercent_F < 97f)

			{
				ResultClo_N = UnityEngine.Random.Range(241, 246);
			}
			if (ProductPercent_F >= 97f)
			{
				ResultClo_N = UnityEngine.Random.Range(261, 266);
			}
		}

		CheckClo();
	}

	public void CheckClo()
	{
		QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt", 0);
		QUEST.TQ_5_Fancy_pt = QUEST.TQ_5_Fancy_pt + 1;
		PlayerPrefs.SetFloat("TQ_5_Fancy_pt", QUEST.TQ_5_Fancy_pt);
		QUEST.TQ_5_Fancy_pt = PlayerPrefs.GetFloat("TQ_5_Fancy_pt", 0);
		QUEST.TQ_5_Fancy_max = PlayerPrefs.GetFloat("TQ_5_Fancy_max", 10f);

		if (QUEST.TQ_5_Fancy_pt >= QUEST.TQ_5_Fancy_max)
		{
			PlayerPrefs.SetInt("Quest_Tq", 1);
			GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
		}



		Inventory.NumOfClo = PlayerPrefs.GetInt("NumOfClo");

		if (Inventory.NumOfClo > 0)
		{
			for (int c = 0; c < Inventory.NumOfClo; c++)
			{
				int inventory_clo = PlayerPrefs.GetInt("MyClo_" + c);
				if (inventory_clo == ResultClo_N)
				{
					GotoResultClo = false;
					PlusCloData();
					break;
				}
				else
				{
					GotoResultClo = true;
				}
			}
			if (GotoResultClo)
			{
				ResultNewClo();
			}
		}
		else
		{
			GotoResultClo = true;
			ResultNewClo();
		}

	}

	public void PlusCloData()
	{
		string clo_cool = PlayerPrefs.GetString("Clo_N_" + ResultClo_N + "_cool");
		string clo_cute = PlayerPrefs.GetString("Clo_N_" + ResultClo_N + "_cute");
		string clo_pretty = PlayerPrefs.GetString("Clo_N_" + ResultClo_N + "_pretty");
		string clo_sexy = PlayerPrefs.GetString("Clo_N_" + ResultClo_N + "_sexy");


		result_clo_cool = ((Int32.Parse(clo_cool) + MainPlayerprefs.BAD_cool[ResultClo_N])).ToString();
		result_clo_cute = ((Int32.Parse(clo_cute) + MainPlayerprefs.BAD_cute[ResultClo_N])).ToString();
		result_clo_pretty = ((Int32.Parse(clo_pretty) + MainPlayerprefs.BAD_pretty[ResultClo_N])).ToString();
		result_clo_sexy = ((Int32.Parse(clo_sexy) + MainPlayerprefs.BAD_sexy[ResultClo_N])).ToString();

		PlayerPrefs.SetString("Clo_N_" + ResultClo_N + "_cool", result_clo_cool);
		PlayerPrefs.SetString("Clo_N_" + ResultClo_N + "_cute", result_clo_cute);
		PlayerPrefs.SetString("Clo_N_" + ResultClo_N + "_pretty", result_clo_pretty);
		PlayerPrefs.SetString("Clo_N_" + ResultClo_N + "_sexy", result_clo_sexy);

		string Clo_N_CloID = PlayerPrefs.GetString("Clo_N_" + ResultClo_N + "_CloID");

		int NumOfIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
		manage_company.NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");

		for (int i = 0; i < manage_company.NumOfGroups; i++)
		{
			NumOfIdols = PlayerPrefs.GetInt("NumofIdols_" + i);
			for (int m = 0; m < NumOfIdols; m++)
			{
				string m_get = PlayerPrefs.GetString("Idol_Member_Numbers_" + i + "_" + m);
				string m_Char_N_CloID = PlayerPrefs.GetString("IdolClo" + m_get);
				if (m_Char_N_CloID == Clo_N_CloID)
				{
					string idolclo_cool = PlayerPrefs.GetString("Char_N_" + m_get + "_cool");
					string idolclo_cute = PlayerPrefs.GetString("Char_N_" + m_get + "_cute");
					string idolclo_pretty = PlayerPrefs.GetString("Char_N_" + m_get + "_pretty");
					string idolclo_sexy = PlayerPrefs.GetString("Char_N_" + m_get + "_sexy");


					PlayerPrefs.SetString("Char_N_" + m_get + "_cool", ((Int64.Parse(idolclo_cool) + MainPlayerprefs.BAD_cool[ResultClo_N])).ToString());
					PlayerPrefs.SetString("Char_N_" + m_get + "_cute", ((Int64.Parse(idolclo_cute) + MainPlayerprefs.BAD_cute[ResultClo_N])).ToString());
					PlayerPrefs.SetString("Char_N_" + m_get + "_pretty", ((Int64.Parse(idolclo_pretty) + MainPlayerprefs.BAD_pretty[ResultClo_N])).ToString());
					PlayerPrefs.SetString("Char_N_" + m_get + "_sexy", ((Int64.Parse(idolclo_sexy) + MainPlayerprefs.BAD_sexy[ResultClo_N])).ToString());

				}
			}
		}
	}


	public void CheckCloType()
	{
		string MyProduct_clo = PlayerPrefs.GetString("Clo_N_" + ResultClo_N + "_CloID");
		string[] MyProduct_1_clo = MyProduct_clo.Split(sp);

		if (ProductGender == "m")
		{
			if (MyProduct_1_clo[1] == "co")
			{
				PlayerPrefs.SetInt("NewClo_Cool_m", 1);
				NewClo_Cool_m = PlayerPrefs.GetInt("NewClo_Cool_m");
			}
			if (MyProduct_1_clo[1] == "ct")
			{
				PlayerPrefs.SetInt("NewClo_Cute_m", 1);
				NewClo_Cute_m = PlayerPrefs.GetInt("NewClo_Cute_m");
			}
			if (MyProduct_1_clo[1] == "p")
			{
				PlayerPrefs.SetInt("NewClo_Pretty_m", 1);
				NewClo_Pretty_m = PlayerPrefs.GetInt("NewClo_Pretty_m");
			}
			if (MyProduct_1_clo[1] == "s")
			{
				PlayerPrefs.SetInt("NewClo_Sexy_m", 1);
				NewClo_Sexy_m = PlayerPrefs.GetInt("NewClo_Sexy_m");
			}
		}
		if (ProductGender == "f")
		{
			if (MyProduct_1_clo[1] == "co")
			{
				PlayerPrefs.SetInt("NewClo_Cool_f", 1);
				NewClo_Cool_f = PlayerPrefs.GetInt("NewClo_Cool_f");
			}
			if (MyProduct_1_clo[1] == "ct")
			{
				PlayerPrefs.SetInt("NewClo_Cute_f", 1);
				NewClo_Cute_f = PlayerPrefs.GetInt("NewClo_Cute_f");
			}
			if (MyProduct_1_clo[1] == "p")
			{
				PlayerPrefs.SetInt("NewClo_Pretty_f", 1);
				NewClo_Pretty_f = PlayerPrefs.GetInt("NewClo_Pretty_f");
			}
			if (MyProduct_1_clo[1] == "s")
			{
				PlayerPrefs.SetInt("NewClo_Sexy_f", 1);
				NewClo_Sexy_f = PlayerPrefs.GetInt("NewClo_Sexy_f");
			}
		}
	}

	public void ResultNewClo()
	{
		PlayerPrefs.SetInt("MyClo_" + Inventory.NumOfClo, ResultClo_N);

		Inventory.NumOfClo++;
		PlayerPrefs.SetInt("NumOfClo", Inventory.NumOfClo);

		CheckCloType();
		SetInvenNotice();
	}

	#endregion

	#region Set QuestReward
	public void SetInvenNotice()
	{
		if (ProductGender == "m")
		{
			PlayerPrefs.SetInt("InvenNotice_m", 1);
			InvenNotice_m = PlayerPrefs.GetInt("InvenNotice_m");
		}
		if (ProductGender == "f")
		{
			PlayerPrefs.SetInt("InvenNotice_f", 1);
			InvenNotice_f = PlayerPrefs.GetInt("InvenNotice_f");
		}
		GameObject.Find("Main_panel").GetComponent<Main_controll>().SetInvenNotice();
	}
	#endregion

	public void InstantGachaAnim()
	{
		GachaPrefab_r = Resources.Load("Prefab/GACHA") as GameObject;
		GachaPrefab = Instantiate(Resources.Load("Prefab/GACHA")) as GameObject;
		GachaPrefab.transform.SetParent(GameObject.Find("Money_panel").transform);
		GachaPrefab.transform.localScale = GachaPrefab_r.transform.localScale;
		GachaPrefab.transform.localPosition = GachaPrefab_r.transform.localPosition;
	}

}
