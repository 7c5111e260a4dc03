/*
 * Runs a sponsorship contract popup in four panels: an intro, an offer, a renewal notice and a
 * final contract screen. Start reads the language code and the saved progress key, picks which
 * panel to show and fills its localized text. The intro moves on to the offer either by itself
 * after 23 seconds (second_21) or through btn_skip; the offer then steps through btn_0, btn_1 and
 * btn_2, and the renewal through notifi2_btn_0 and notifi2_btn_1. Both paying buttons add 50 to
 * Money_controll.alone and call contrat_img. That method ranks the group's idols by fans with
 * FindBestIdols and lays out their portraits with idol_spwan, and the two share IDolNumberslist
 * and the member count.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A single component holds every panel, its text and the ranking state; btn_exit destroys the
/// whole object.
/// </summary>
public class norveno_contect : MonoBehaviour
{
	private void Start()
	{
		// The language code is kept as a string. Each later branch checks for "1", "5" or "6", and
		// any other value falls through to the English text.
		setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
		// GameObject.Find returns null when no object named Text_cont exists, and the GetComponent
		// call would then throw.
		GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first visit takes the intro branch.
		this.norveno_intro_check = PlayerPrefs.GetInt("norveno_intro_check");
		// Only the first of the three step buttons starts out visible. btn_0 and btn_1 each hide
		// the current one and show the next, so btn_next needs at least three entries.
		this.btn_next[0].SetActive(true);
		this.btn_next[1].SetActive(false);
		this.btn_next[2].SetActive(false);
		if (setting_controll.lang_int == "1")
		{
			this.title_0.text = string.Format("계약", new object[0]);
			this.title_1.text = string.Format("계약", new object[0]);
			this.title_2.text = string.Format("계약", new object[0]);
		}
		else if (setting_controll.lang_int == "5")
		{
			this.title_0.text = string.Format("签约", new object[0]);
			this.title_1.text = string.Format("签约", new object[0]);
			this.title_2.text = string.Format("签约", new object[0]);
		}
		else if (setting_controll.lang_int == "6")
		{
			this.title_0.text = string.Format("簽約", new object[0]);
			this.title_1.text = string.Format("簽約", new object[0]);
			this.title_2.text = string.Format("簽約", new object[0]);
		}
		else
		{
			this.title_0.text = string.Format("Contract", new object[0]);
			this.title_1.text = string.Format("Contract", new object[0]);
			this.title_2.text = string.Format("Contract", new object[0]);
		}
		// norveno_intro_check is the saved progress: 0 means the intro has not been seen, 1 means
		// the intro was skipped or passed, and 2 means the first contract was paid and the renewal
		// notice is shown next. Any other value leaves every screen_norveno panel as set in the
		// scene.
		if (this.norveno_intro_check == 0)
		{
			// The delay is set to match the intro. btn_skip cancels this pending call. If neither
			// btn_skip nor btn_2 runs, the state stays 0 and the intro plays again on the next
			// Start.
			base.Invoke("second_21", 23f);
			this.screen_norveno[0].SetActive(true);
			this.screen_norveno[1].SetActive(false);
			this.screen_norveno[2].SetActive(false);
			this.screen_norveno[3].SetActive(false);
			// Eight intro lines are written, so intro_text needs at least eight elements.
			if (setting_controll.lang_int == "1")
			{
				this.intro_text[0].text = string.Format("깔깔깔깔", new object[0]);
				this.intro_text[1].text = string.Format("요즘 매니저랑 같이 나오는 예능이 핫한데 월간아이돌도 그런게 필요해!", new object[0]);
				this.intro_text[2].text = string.Format("전화!", new object[0]);
				this.intro_text[3].text = string.Format("여보세요? 누구시죠?", new object[0]);
				this.intro_text[4].text = string.Format("사장님은 바쁘시니 저한테 말씀하시면 됩니다.", new object[0]);
				this.intro_text[5].text = string.Format("네.", new object[0]);
				this.intro_text[6].text = string.Format("네. 네.", new object[0]);
				this.intro_text[7].text = string.Format("네?? 저희랑요??????", new object[0]);
			}
			else if (setting_controll.lang_int == "5")
			{
				this.intro_text[0].text = string.Format("笑~", new object[0]);
				this.intro_text[1].text = string.Format("最近很多艺人和公司需要这些东西!", new object[0]);
				this.intro_text[2].text = string.Format("铃声响起!", new object[0]);
				this.intro_text[3].text = string.Format("哈喽?谁?", new object[0]);
				this.intro_text[4].text = string.Format("老板很忙,你跟我说吧.", new object[0]);
				this.intro_text[5].text = string.Format("好的.", new object[0]);
				this.intro_text[6].text = string.Format("嗯嗯.", new object[0]);
				this.intro_text[7].text = string.Format("什么?跟我一起?", new object[0]);
			}
			else if (setting_controll.lang_int == "6")
			{
				this.intro_text[0].text = string.Format("笑~", new object[0]);
				this.intro_text[1].text = string.Format("最近很多藝人和公司需要這些東西！", new object[0]);
				this.intro_text[2].text = string.Format("鈴聲響起！", new object[0]);
				this.intro_text[3].text = string.Format("哈嘍？誰？", new object[0]);
				this.intro_text[4].text = string.Format("老闆很忙，你跟我說吧.", new object[0]);
				this.intro_text[5].text = string.Format("好的.", new object[0]);
				this.intro_text[6].text = string.Format("嗯嗯.", new object[0]);
				this.intro_text[7].text = string.Format("什麼？跟我一起？", new object[0]);
			}
			else
			{
				this.intro_text[0].text = string.Format("LoL~~", new object[0]);
				this.intro_text[1].text = string.Format("These days, there are many entertainment with manager and monthly idols need such things!", new object[0]);
				this.intro_text[2].text = string.Format("Ringtone!", new object[0]);
				this.intro_text[3].text = string.Format("Hello? Who's calling?", new object[0]);
				this.intro_text[4].text = string.Format("The boss is busy, so you can talk to me.", new object[0]);
				this.intro_text[5].text = string.Format("Yes.", new object[0]);
				this.intro_text[6].text = string.Format("Yes. Yes.", new object[0]);
				this.intro_text[7].text = string.Format("What? With us???", new object[0]);
			}
		}
		else
		{
			Debug.LogFormat("norveno_intro_check == {0}", new object[]
			{
				this.norveno_intro_check
			});
			// State 1 opens directly on the offer panel, with the same greeting that second_21
			// writes.
			if (this.norveno_intro_check == 1)
			{
				this.screen_norveno[0].SetActive(false);
				this.screen_norveno[1].SetActive(true);
				this.screen_norveno[2].SetActive(false);
				this.screen_norveno[3].SetActive(false);
				if (setting_controll.lang_int == "1")
				{
					this.contract_text.text = string.Format("안녕하세요. 한결식품 햇반컵반 담당자입니다.", new object[0]);
				}
				else if (setting_controll.lang_int == "5")
				{
					this.contract_text.text = string.Format("你好,我们是[星橙游戏]派来的!", new object[0]);
				}
				else if (setting_controll.lang_int == "6")
				{
					this.contract_text.text = string.Format("你好，我們是[星橙遊戲]派來的！", new object[0]);
				}
				else
				{
					this.contract_text.text = string.Format("Hello. We are norveno-cupban team in Hangyeol Foods.", new object[0]);
				}
			}
			// State 2 shows the renewal notice. noti2_btn_0 is visible first, and notifi2_btn_0
			// later swaps it for noti2_btn_1.
			if (this.norveno_intro_check == 2)
			{
				this.screen_norveno[0].SetActive(false);
				this.screen_norveno[1].SetActive(false);
				this.screen_norveno[2].SetActive(true);
				this.screen_norveno[3].SetActive(false);
				this.noti2_btn_0.SetActive(true);
				this.noti2_btn_1.SetActive(false);
				if (setting_controll.lang_int == "1")
				{
					this.notice_2.text = string.Format("지난 6개월 동안 햇반컵반 홍보에 힘써주셔서 정말 감사했습니다. 홍보모델 계약을 6개월 더 연장하게 되어서 정말 기쁩니다.", new object[0]);
				}
				else if (setting_controll.lang_int == "5")
				{
					this.notice_2.text = string.Format("感谢你支持[星橙拉面]! 我们会给你的艺人延长6个月的合约期!", new object[0]);
				}
				else if (setting_controll.lang_int == "6")
				{
					this.notice_2.text = string.Format("感謝你支持[星橙拉麵]！我們會給你的藝人延長6個月的合約期！", new object[0]);
				}
				else
				{
					this.notice_2.text = string.Format("Thank you very much for your efforts in promoting the Norveno-Cupban for the past six months. I'm so happy to extend promotional model contract for another six months.", new object[0]);
				}
			}
		}
	}

	/// <summary>
	/// Called by Invoke from Start once the intro delay ends. It switches to the offer panel but
	/// saves no progress.
	/// </summary>
	public void second_21()
	{
		this.screen_norveno[0].SetActive(false);
		this.screen_norveno[1].SetActive(true);
		this.screen_norveno[2].SetActive(false);
		this.screen_norveno[3].SetActive(false);
		if (setting_controll.lang_int == "1")
		{
			this.contract_text.text = string.Format("안녕하세요. 한결식품 햇반컵반 담당자입니다.", new object[0]);
		}
		else if (setting_controll.lang_int == "5")
		{
			this.contract_text.text = string.Format("感谢你支持[星橙拉面]! 我们会给你的艺人延长6个月的合约期!", new object[0]);
		}
		else if (setting_controll.lang_int == "6")
		{
			this.contract_text.text = string.Format("感謝你支持[星橙拉麵]！我們會給你的藝人延長6個月的合約期！", new object[0]);
		}
		else
		{
			this.contract_text.text = string.Format("Hello. We are norveno-cupban team in Hangyeol Foods.", new object[0]);
		}
	}

	/// <summary>
	/// Second step of the offer. It chooses a greeting from the current group's average fan count,
	/// stored as a string under AllFanAverage_ plus the group number.
	/// </summary>
	public void btn_0()
	{
		this.btn_next[0].SetActive(false);
		this.btn_next[1].SetActive(true);
		this.btn_next[2].SetActive(false);
		string s = PlayerPrefs.GetString("AllFanAverage_" + IdolGroup.NowGroup_N);
		// float.Parse throws if the stored string is missing or not a number. The cast to long
		// truncates, so "2999.7" becomes 2999 and falls in the 1000–30000 tier.
		float parsedAverage = float.Parse(s);
		long averageFans = (long)parsedAverage;
		// this.name here is this class's own private string field, which hides the inherited
		// Object.name, so the GameObject is not renamed.
		this.name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
		// The tiers are half-open ranges with no gaps from 0 up: 1000, 30000, 200000, 3 million,
		// 20 million, 200 million and 2 billion are the boundaries. At most one if-block matches.
		// A negative average matches none and leaves contract_text unchanged.
		if (averageFans >= 0L && averageFans < 1000L)
		{
			if (setting_controll.lang_int == "1")
			{
				this.contract_text.text = string.Format("저희 햇반컵반은 아직 신인이지만 {0}(이)가 가지고 있는 가능성을 보았습니다. 자사 모델이 되어주셔서 감사합니다.", this.name);
			}
			else if (setting_controll.lang_int == "5")
			{
				this.contract_text.text = string.Format("我们看到了{0}的起步, 虽然还是刚起步.", this.name);
			}
			else if (setting_controll.lang_int == "6")
			{
				this.contract_text.text = string.Format("我們看到了{0}的起步，雖然還是剛起步.", this.name);
			}
			else
			{
				this.contract_text.text = string.Format("We've seen the possibilities {0} have, even though you're still new.", this.name);
			}
		}
		if (averageFans >= 1000L && averageFans < 30000L)
		{
			if (setting_controll.lang_int == "1")
			{
				this.contract_text.text = string.Format("라이징 스타인 {0}(을)를 모델로 모실 수 있게 되어 기쁩니다. 서로에게 좋은 기회가 되었으면 좋겠습니다.", this.name);
			}
			else if (setting_controll.lang_int == "5")
			{
				this.contract_text.text = string.Format("我们想把{0}当成新星来推广, 希望能跟你们进行品牌合作.", this.name);
			}
			else if (setting_controll.lang_int == "6")
			{
				this.contract_text.text = string.Format("我們想把{0}當成新星來推廣，希望能跟你們進行品牌合作.", this.name);
			}
			else
			{
				this.contract_text.text = string.Format("It's a pleasure to take {0} as the model of the Rising Star. I hope we can have a good chance with each other.", this.name);
			}
		}
		if (averageFans >= 30000L && averageFans < 200000L)
		{
			if (setting_controll.lang_int == "1")
			{
				this.contract_text.text = string.Format("젊은 층에서 인기 있는 {0}(이)가 저희 햇반컵반 프리미엄 라인의 모델이 되어 주신다면 엄청난 효과가 날 거라고 생각했습니다.", this.name);
			}
			else if (setting_controll.lang_int == "5")
			{
				this.contract_text.text = string.Format("我希望{0}能跟我们[星橙拉面] 签约来宣传我们的产品, 因为{0}最近实在太火了!", this.name);
			}
			else if (setting_controll.lang_int == "6")
			{
				this.contract_text.text = string.Format("我希望{0}能跟我們[星橙拉麵]簽約來文宣我們的產品，因為{0}最近實在太火了!", this.name);
			}
			else
			{
				this.contract_text.text = string.Format("I thought it would be great if {0} could be a model of our product. Because {0} are popular among young people.", this.name);
			}
		}
		if (averageFans >= 200000L && averageFans < 3000000L)
		{
			if (setting_controll.lang_int == "1")
			{
				this.contract_text.text = string.Format("요즘 한창 인기몰이 중이신 {0}(을)를 저희 햇반컵반 광고모델로 만나 뵐 수 있게 되어서 기쁩니다.", this.name);
			}
			else if (setting_controll.lang_int == "5")
			{
				this.contract_text.text = string.Format("我们很像见见{0}, TA已经成为了网络红人, 想让TA来当我们的代言人.", this.name);
			}
			else if (setting_controll.lang_int == "6")
			{
				this.contract_text.text = string.Format("我們很像見見{0}，TA已經成為了網路紅人，想讓TA來當我們的代言人.", this.name);
			}
			else
			{
				this.contract_text.text = string.Format("We are pleased to meet {0} as our model, who is currently in the midst of a popularity boom.", this.name);
			}
		}
		if (averageFans >= 3000000L && averageFans < 20000000L)
		{
			if (setting_controll.lang_int == "1")
			{
				this.contract_text.text = string.Format("국민 아이돌이신 {0}(이)가 햇반컵반 모델이 되어주셔서 아마 상당한 시너지 효과가 있지 않을까 생각됩니다.", this.name);
			}
			else if (setting_controll.lang_int == "5")
			{
				this.contract_text.text = string.Format("你好,我们是[星橙游戏]", this.name);
			}
			else if (setting_controll.lang_int == "6")
			{
				this.contract_text.text = string.Format("你好，我們是[星橙遊戲]", this.name);
			}
			else
			{
				this.contract_text.text = string.Format("Hello. We are norveno-cupban team in Hangyeol Foods.", this.name);
			}
		}
		if (averageFans >= 20000000L && averageFans < 200000000L)
		{
			if (setting_controll.lang_int == "1")
			{
				this.contract_text.text = string.Format("아시아에서 돌풍을 일으키고 있는 {0}(이)가 햇반컵반의 모델이 되어주셔서 아주 기쁩니다.", this.name);
			}
			else if (setting_controll.lang_int == "5")
			{
				this.contract_text.text = string.Format("我们非常感谢你! {0}这位亚洲巨星! 已经成为了我们的签约代言人.", this.name);
			}
			else if (setting_controll.lang_int == "6")
			{
				this.contract_text.text = string.Format("我們非常感謝你！{0}這位亞洲巨星！已經成為了我們的簽約代言人.", this.name);
			}
			else
			{
				this.contract_text.text = string.Format("We appreciate that {0}, a sensation in Asia, have become our models.", this.name);
			}
		}
		if (averageFans >= 200000000L && averageFans < 2000000000L)
		{
			if (setting_controll.lang_int == "1")
			{
				this.contract_text.text = string.Format("전 세계적으로 사랑받으시는 {0}(이)가 햇반컵반의 모델이 되어주셔서 아주 기쁘게 생각합니다. ", this.name);
			}
			else if (setting_controll.lang_int == "5")
			{
				this.contract_text.text = string.Format("我们非常感谢你! {0}这位全球巨星! 已经成为了我们的签约代言人.", this.name);
			}
			else if (setting_controll.lang_int == "6")
			{
				this.contract_text.text = string.Format("我們非常感謝你！{0}這位全球巨星！已經成為了我們的簽約代言人.", this.name);
			}
			else
			{
				this.contract_text.text = string.Format("We are delighted that {0}, idol loved ones all over the world, have become our models.", this.name);
			}
		}
		// 2 billion and above is the top tier, with no upper bound.
		if (averageFans >= 2000000000L)
		{
			if (setting_controll.lang_int == "1")
			{
				this.contract_text.text = string.Format("범 우주적인 아이돌이신 {0}(이)가 햇반컵반의 모델이 되어주셔서 무한한 영광입니다. 검토 정말 감사드립니다.", this.name);
			}
			else if (setting_controll.lang_int == "5")
			{
				this.contract_text.text = string.Format("我们非常感谢你! {0}这位宇宙巨星! 已经成为了我们的签约代言人.", this.name);
			}
			else if (setting_controll.lang_int == "6")
			{
				this.contract_text.text = string.Format("我們非常感謝你！{0}這位宇宙巨星！已經成為了我們的簽約代言人.", this.name);
			}
			else
			{
				this.contract_text.text = string.Format("We are delighted that {0}, the idol of the universe, have become our model.", this.name);
			}
		}
	}

	/// <summary>
	/// Third step of the offer. It shows the final button, which leads to btn_2.
	/// </summary>
	public void btn_1()
	{
		this.btn_next[0].SetActive(false);
		this.btn_next[1].SetActive(false);
		this.btn_next[2].SetActive(true);
		if (setting_controll.lang_int == "1")
		{
			this.contract_text.text = string.Format("CF를 비롯한 여러 행사를 통해 햇반컵반을 홍보해주세요. 이건 계약금입니다. 6개월간 잘 부탁드립니다.", new object[0]);
		}
		else if (setting_controll.lang_int == "5")
		{
			this.contract_text.text = string.Format("从现在开始, [星橙拉面]将在通告和各种事件中进行宣传, 你将会获得一笔赞助! 让我们在这6个月做到最好!", new object[0]);
		}
		else if (setting_controll.lang_int == "6")
		{
			this.contract_text.text = string.Format("從現在開始，[星橙拉麵]將在通告和各種事件中進行文宣， 你將會獲得一筆贊助！ 讓我們在這6個月做到最好！", new object[0]);
		}
		else
		{
			this.contract_text.text = string.Format("From now on, PPL of norveno-cupban will be exposed to CF and other events. It's the down payment. Let's do our best for six months!", new object[0]);
		}
	}

	/// <summary>
	/// Pays the contract. Saving state 2 means the next Start opens on the renewal notice instead
	/// of the offer.
	/// </summary>
	public void btn_2()
	{
		Money_controll.alone += 50;
		Money_controll.G_controll();
		this.norveno_intro_check = 2;
		PlayerPrefs.SetInt("norveno_intro_check", this.norveno_intro_check);
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
		Main_controll._child2 = (GameObject)Resources.Load("Prefab/gem_ani");
		// SetParent keeps the world position by default, which alters the local scale. Copying the
		// prefab's localScale afterwards restores the size the prefab was authored with.
		Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/gem_ani"));
		Main_controll._child.transform.SetParent(GameObject.Find("content").transform);
		Main_controll._child.transform.localPosition = new Vector3(-235f, -235f, 0f);
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
		// The clone is found by its name with Unity's "(Clone)" suffix and destroyed after 1
		// second. Find returns the first active match, so with several clones any one of them may
		// be removed.
		UnityEngine.Object.Destroy(GameObject.Find("gem_ani(Clone)"), 1f);
		this.contrat_img();
	}

	/// <summary>
	/// Shows the final panel and starts a flash effect every 0.1 seconds. InvokeRepeating keeps
	/// running until this component's object is destroyed, for example by btn_exit.
	/// </summary>
	public void contrat_img()
	{
		this.screen_norveno[0].SetActive(false);
		this.screen_norveno[1].SetActive(false);
		this.screen_norveno[2].SetActive(false);
		this.screen_norveno[3].SetActive(true);
		// The group name is read with the in-memory group number. NowGroup_N is reloaded from
		// PlayerPrefs only afterwards, and the member count uses that reloaded value.
		this.name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
		base.InvokeRepeating("get_flash", 0f, 0.1f);
		IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N");
		this.NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
		this.member_N = this.NumofIdols;
		// FindBestIdols has to run before idol_spwan, because idol_spwan indexes IDolNumberslist
		// by rank.
		this.FindBestIdols();
		this.idol_spwan();
		if (setting_controll.lang_int == "1")
		{
			this.last_Text.text = string.Format("{0}(이)가 햇반컵반의 공식 홍보모델이 되었습니다!", this.name);
		}
		else if (setting_controll.lang_int == "5")
		{
			this.last_Text.text = string.Format("{0}已经成为[星橙拉面]代言人.", this.name);
		}
		else if (setting_controll.lang_int == "6")
		{
			this.last_Text.text = string.Format("{0}已經成為[星橙拉麵]代言人.", this.name);
		}
		else
		{
			this.last_Text.text = string.Format("{0} became the official model for the Norveno-Cupban!", this.name);
		}
	}

	/// <summary>
	/// Builds IDolNumberslist, the idol numbers ordered by fan count from highest to lowest. It
	/// reads the first NumofIdols entries of setIdolsinOffice.Idol_Numbers, so that array must hold
	/// at least that many. Example: ids A, B, C with 500, 800, 500 fans sort to 800, 500, 500. Rank
	/// 0 adds B, rank 1 adds A then C, and rank 2 adds nothing new, giving B, A, C. Tied idols keep
	/// their order from Idol_Numbers.
	/// </summary>
	public void FindBestIdols()
	{
		this.IDolfan_list = new List<long>();
		this.IDolNumberslist = new List<string>();
		for (int i = 0; i < this.NumofIdols; i++)
		{
			string text = setIdolsinOffice.Idol_Numbers[i];
			this.IdolFans_str = PlayerPrefs.GetString("Char_N_" + text + "_fan");
			// Fan counts are stored as float strings and truncated to long. The comparison below
			// truncates the same way, so the two values line up.
			float num = float.Parse(this.IdolFans_str);
			this.IdolFans = (long)num;
			this.IDolfan_list.Add(this.IdolFans);
		}
		// Sorting ascending and then reversing leaves the list in descending order.
		this.IDolfan_list.Sort();
		this.IDolfan_list.Reverse();
		this.numbers_ = new string[this.NumofIdols];
		this.IdolFans_ = new string[this.NumofIdols];
		for (int j = 0; j < this.NumofIdols; j++)
		{
			this.numbers_[j] = setIdolsinOffice.Idol_Numbers[j];
			this.IdolFans_[j] = PlayerPrefs.GetString("Char_N_" + this.numbers_[j] + "_fan");
		}
		for (int k = 0; k < this.NumofIdols; k++)
		{
			for (int l = 0; l < this.NumofIdols; l++)
			{
				float num2 = float.Parse(this.IdolFans_[l]);
				// The Contains check keeps an idol from being added again when a tied fan value
				// occurs at several ranks. Repeated numbers in Idol_Numbers would make the result
				// shorter than NumofIdols.
				if (this.IDolfan_list[k] == (long)num2 && !this.IDolNumberslist.Contains(this.numbers_[l]))
				{
					this.IDolNumberslist.Add(this.numbers_[l]);
				}
			}
		}
	}

	/// <summary>
	/// Places one portrait per member. Ranks 0–4 go in idol_box and ranks 5–9 in idol_box_2. Each
	/// needed rank must exist in IDolNumberslist, or the index throws.
	/// </summary>
	public void idol_spwan()
	{
		// With one row, an odd count is centred at x 0 and an even count is shifted to x 109,
		// because the slots fill centre, left, right, far left, far right.
		if (this.member_N == 1 || this.member_N == 3 || this.member_N == 5)
		{
			GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(0f, -80f, 0f);
		}
		if (this.member_N == 2 || this.member_N == 4)
		{
			GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(109f, -80f, 0f);
		}
		// With six or more members, idol_box drops to y -127 and idol_box_2 takes the y -80 row.
		// No branch moves the boxes for counts above 10, and at most ten portraits are spawned.
		if (this.member_N == 7 || this.member_N == 9)
		{
			GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(0f, -127f, 0f);
			GameObject.Find("idol_box_2").GetComponent<Transform>().localPosition = new Vector3(109f, -80f, 0f);
		}
		if (this.member_N == 6 || this.member_N == 8 || this.member_N == 10)
		{
			GameObject.Find("idol_box").GetComponent<Transform>().localPosition = new Vector3(0f, -127f, 0f);
			GameObject.Find("idol_box_2").GetComponent<Transform>().localPosition = new Vector3(0f, -80f, 0f);
		}
		// The second row is spawned before the first. Slots for ranks 5–9 sit at x -17, -197, 171,
		// -385 and 361.
		if (this.member_N >= 6)
		{
			Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
			Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
			this.IdolNumbers = int.Parse(this.IDolNumberslist[5]);
			// The object name carries the idol number after the slash.
			Main_controll._child.name = "sche_idol_1/" + this.IdolNumbers;
			Main_controll._child.transform.SetParent(GameObject.Find("idol_box_2").transform);
			Main_controll._child.transform.localPosition = new Vector3(-17f, 124.86f, 0f);
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
			if (this.member_N >= 7)
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
				Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
				this.IdolNumbers = int.Parse(this.IDolNumberslist[6]);
				Main_controll._child.name = "sche_idol_1/" + this.IdolNumbers;
				Main_controll._child.transform.SetParent(GameObject.Find("idol_box_2").transform);
				Main_controll._child.transform.localPosition = new Vector3(-197f, 124.86f, 0f);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
				if (this.member_N >= 8)
				{
					Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
					Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
					this.IdolNumbers = int.Parse(this.IDolNumberslist[7]);
					Main_controll._child.name = "sche_idol_1/" + this.IdolNumbers;
					Main_controll._child.transform.SetParent(GameObject.Find("idol_box_2").transform);
					Main_controll._child.transform.localPosition = new Vector3(171f, 124.86f, 0f);
					Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
					if (this.member_N >= 9)
					{
						Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
						Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
						this.IdolNumbers = int.Parse(this.IDolNumberslist[8]);
						Main_controll._child.name = "sche_idol_1/" + this.IdolNumbers;
						Main_controll._child.transform.SetParent(GameObject.Find("idol_box_2").transform);
						Main_controll._child.transform.localPosition = new Vector3(-385f, 124.86f, 0f);
						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
						if (this.member_N >= 10)
						{
							Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
							Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
							this.IdolNumbers = int.Parse(this.IDolNumberslist[9]);
							Main_controll._child.name = "sche_idol_1/" + this.IdolNumbers;
							Main_controll._child.transform.SetParent(GameObject.Find("idol_box_2").transform);
							Main_controll._child.transform.localPosition = new Vector3(361f, 124.86f, 0f);
							Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
						}
					}
				}
			}
		}
		// A member count of 0 or less spawns nothing. First-row slots for ranks 0–4 sit at x -17,
		// -197, 171, -358 and 361.
		if (this.member_N >= 1)
		{
			Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
			Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
			// When solo_check is 1, the first slot shows the idol chosen for the current week
			// instead of the top-ranked one. what_week_int must be at least 1 for the index to be
			// valid.
			if (schedule_controll_2.solo_check == 1)
			{
				Main_controll._child.name = "sche_idol_1/" + schedule_controll.choice_N_Idol_N[schedule_controll.what_week_int - 1];
			}
			else
			{
				// int.Parse throws if a stored idol number is not an integer string.
				this.IdolNumbers = int.Parse(this.IDolNumberslist[0]);
				Main_controll._child.name = "sche_idol_1/" + this.IdolNumbers;
			}
			Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
			Main_controll._child.transform.localPosition = new Vector3(-17f, 4f, 0f);
			Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
			if (this.member_N >= 2)
			{
				Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
				Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
				this.IdolNumbers = int.Parse(this.IDolNumberslist[1]);
				Main_controll._child.name = "sche_idol_1/" + this.IdolNumbers;
				Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
				Main_controll._child.transform.localPosition = new Vector3(-197f, 4f, 0f);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
				if (this.member_N >= 3)
				{
					Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
					Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
					this.IdolNumbers = int.Parse(this.IDolNumberslist[2]);
					Main_controll._child.name = "sche_idol_1/" + this.IdolNumbers;
					Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
					Main_controll._child.transform.localPosition = new Vector3(171f, 4f, 0f);
					Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
					if (this.member_N >= 4)
					{
						Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
						Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
						this.IdolNumbers = int.Parse(this.IDolNumberslist[3]);
						Main_controll._child.name = "sche_idol_1/" + this.IdolNumbers;
						Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
						Main_controll._child.transform.localPosition = new Vector3(-358f, 4f, 0f);
						Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
						if (this.member_N >= 5)
						{
							Main_controll._child2 = (GameObject)Resources.Load("schedule/prefab/sche_idol_1");
							Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("schedule/prefab/sche_idol_1"));
							this.IdolNumbers = int.Parse(this.IDolNumberslist[4]);
							Main_controll._child.name = "sche_idol_1/" + this.IdolNumbers;
							Main_controll._child.transform.SetParent(GameObject.Find("idol_box").transform);
							Main_controll._child.transform.localPosition = new Vector3(361f, 4f, 0f);
							Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Destroying the object also stops the repeating get_flash and any pending second_21.
	/// </summary>
	public void btn_exit()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	/// <summary>
	/// Opens the renewal notice in the same state that Start uses for progress 2, with the first
	/// renewal button visible.
	/// </summary>
	public void notifi2_first()
	{
		this.screen_norveno[0].SetActive(false);
		this.screen_norveno[1].SetActive(false);
		this.screen_norveno[2].SetActive(true);
		this.screen_norveno[3].SetActive(false);
		this.noti2_btn_0.SetActive(true);
		this.noti2_btn_1.SetActive(false);
		if (setting_controll.lang_int == "1")
		{
			this.notice_2.text = string.Format("지난 6개월 동안 햇반컵반 홍보에 힘써주셔서 정말 감사했습니다. 홍보모델 계약을 6개월 더 연장하게 되어서 정말 기쁩니다.", new object[0]);
		}
		else if (setting_controll.lang_int == "5")
		{
			this.notice_2.text = string.Format("感谢你一直以来为[星橙拉面]做的宣传. 我们会给你的艺人延长6个月的合约期!", new object[0]);
		}
		else if (setting_controll.lang_int == "6")
		{
			this.notice_2.text = string.Format("感謝你一直以來為[星橙拉麵]做的文宣. 我們會給你的藝人延長6個月的合約期！", new object[0]);
		}
		else
		{
			this.notice_2.text = string.Format("Thank you very much for your efforts in promoting the Norveno-Cupban for the past six months. I'm so happy to extend promotional model contract for another six months.", new object[0]);
		}
	}

	/// <summary>
	/// First renewal step. It swaps to the paying button, notifi2_btn_1.
	/// </summary>
	public void notifi2_btn_0()
	{
		this.noti2_btn_0.SetActive(false);
		this.noti2_btn_1.SetActive(true);
		if (setting_controll.lang_int == "1")
		{
			this.notice_2.text = string.Format("다시 한번 CF를 비롯한 여러 행사를 통해 햇반컵반을 홍보해주세요. 이건 계약금입니다. 6개월간 잘 부탁드립니다.", new object[0]);
		}
		else if (setting_controll.lang_int == "5")
		{
			this.notice_2.text = string.Format("从现在开始, [星橙拉面]将在通告和各种事件中进行宣传, 你将会获得一笔赞助!让我们在这6个月做到最好!", new object[0]);
		}
		else if (setting_controll.lang_int == "6")
		{
			this.notice_2.text = string.Format("從現在開始， [星橙拉麵]將在通告和各種事件中進行文宣， 你將會獲得一筆贊助！讓我們在這6個月做到最好！", new object[0]);
		}
		else
		{
			this.notice_2.text = string.Format("From now on, PPL of norveno-cupban will be exposed to CF and other events. It's the down payment. Let's do our best for six months!", new object[0]);
		}
	}

	/// <summary>
	/// The renewal path pays the same 50 and shows the same effects as btn_2 but does not change
	/// norveno_intro_check. The state stays at 2, so every later visit shows the renewal again.
	/// </summary>
	public void notifi2_btn_1()
	{
		Money_controll.alone += 50;
		Money_controll.G_controll();
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
		Main_controll._child2 = (GameObject)Resources.Load("Prefab/gem_ani");
		Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/gem_ani"));
		Main_controll._child.transform.SetParent(GameObject.Find("content").transform);
		Main_controll._child.transform.localPosition = new Vector3(-235f, -235f, 0f);
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
		UnityEngine.Object.Destroy(GameObject.Find("gem_ani(Clone)"), 1f);
		this.contrat_img();
	}

	/// <summary>
	/// Saving 1 makes the next Start go straight to the offer panel. The pending Invoke of
	/// second_21 from Start is cancelled so it does not show the panel again later.
	/// </summary>
	public void btn_skip()
	{
		base.CancelInvoke("second_21");
		this.norveno_intro_check = 1;
		PlayerPrefs.SetInt("norveno_intro_check", this.norveno_intro_check);
		this.screen_norveno[0].SetActive(false);
		this.screen_norveno[1].SetActive(true);
		this.screen_norveno[2].SetActive(false);
		this.screen_norveno[3].SetActive(false);
	}

	/// <summary>
	/// Each call adds one flash_effect under contract_panel at a random spot. x is drawn from -716
	/// to 716, and y from the range given as 302 and -165.
	/// </summary>
	public void get_flash()
	{
		float x = UnityEngine.Random.Range(-716f, 716f);
		float y = UnityEngine.Random.Range(302f, -165f);
		Main_controll._child2 = (GameObject)Resources.Load("Prefab/flash_effect");
		Main_controll._child = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/flash_effect"));
		Main_controll._child.transform.SetParent(GameObject.Find("contract_panel").transform);
		Main_controll._child.transform.localPosition = new Vector3(x, y, 0f);
		Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
	}

	/// <summary>
	/// The four panels by index: 0 intro, 1 offer, 2 renewal, 3 final contract. Every path sets all
	/// four, so at least four entries are needed.
	/// </summary>
	public GameObject[] screen_norveno;

	public Text[] intro_text;

	/// <summary>
	/// In-memory copy of the saved progress key norveno_intro_check. It is read in Start and
	/// written by btn_2 and btn_skip.
	/// </summary>
	public int norveno_intro_check;

	private string name;

	public Text title_0;

	public Text title_1;

	public Text title_2;

	public GameObject[] btn_next;

	public Text contract_text;

	/// <summary>
	/// Member count of the current group, read in contrat_img. It bounds both loops in
	/// FindBestIdols.
	/// </summary>
	private int NumofIdols;

	public Text last_Text;

	/// <summary>
	/// Truncated fan counts, in descending order once FindBestIdols finishes.
	/// </summary>
	public List<long> IDolfan_list;

	/// <summary>
	/// Idol numbers ranked by fans. Index 0 fills the first portrait slot unless the solo rule
	/// applies.
	/// </summary>
	public List<string> IDolNumberslist;

	private long IdolFans;

	private string IdolFans_str;

	private string[] numbers_;

	private string[] IdolFans_;

	/// <summary>
	/// Set equal to NumofIdols in contrat_img. It drives the box layout and the number of portraits
	/// spawned.
	/// </summary>
	public int member_N;

	/// <summary>
	/// Holds each parsed idol number only long enough to build one portrait's name.
	/// </summary>
	private int IdolNumbers;

	public Text notice_2;

	/// <summary>
	/// Visible first on the renewal panel. It leads to notifi2_btn_0.
	/// </summary>
	public GameObject noti2_btn_0;

	/// <summary>
	/// Shown by notifi2_btn_0. It leads to the paying notifi2_btn_1.
	/// </summary>
	public GameObject noti2_btn_1;
}
