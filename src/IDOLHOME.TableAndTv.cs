/*
 * Runs two timed home activities for the selected idol: eating at the kitchen table and watching
 * TV. Real_btn_Table and btn_Tv save the idol's old position, stop its movement, button and
 * collider, and place it at a free spot. They then schedule the rest with Invoke relative to
 * ActTime: a point popup one second early, and the reward and the spot's release at ActTime.
 * Table_Use and TV_Use mark taken spots, and Table_Idol and Tv_Idol hold the idol in each spot.
 * The delayed handlers read that same slot. firstTV makes the TV picture get picked once per
 * viewing session.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class IDOLHOME : MonoBehaviour {

	/// <summary>
	/// Acts only while Table_Food_Img is active. Kitchen sets below 2 have seat 0 only. Set 2 and
	/// above have two seats: seat 0 is filled first, then seat 1, and a tap with both seats taken
	/// does nothing. Each seating adds the idol's old x and y to PositionBeforeAct_x and
	/// PositionBeforeAct_y and its name to ActingNumber, and queues SetBackNormal after ActTime.
	/// </summary>
	public void Real_btn_Table(){
		if(Table_Food_Img.gameObject.activeInHierarchy){
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().Increase_bell_1();
			// Kitchen sets 0 and 1 have one table seat. btn_Table calls this only while that seat
			// is free.
			if(Kitchen_Fur_N<2){
				
				Table_Idol[0]=SelectedIdol_Obj;//アイドルを現在テーブルを使っているアイドルに格納

				// The old position is saved before the idol is moved to the seat further down;
				// saving it after the move would record the seat coordinates instead.
				PositionBeforeAct_x.Add(Table_Idol[0].transform.localPosition.x);
				PositionBeforeAct_y.Add(Table_Idol[0].transform.localPosition.y);

				// Stops wandering, hides the idol's own button and turns off its collider, so it
				// can't be tapped or bumped while seated.
				Table_Idol[0].GetComponent<Me_Idol_controll>().SetTableAct();
				Table_Idol[0].GetComponent<Me_Idol_controll>().IdolMove=false;
				Table_Idol[0].GetComponent<Me_Idol_controll>().Me_button.SetActive(false);
				Table_Idol[0].GetComponent<BoxCollider>().enabled=false;
				Table_Idol[0].GetComponent<Me_Idol_controll>().CancelInvokeCollision();

				// NowUsingFun stays true and the HP bar stays hidden until Table_Plus_CUTE_0
				// reverses both at ActTime.
				Table_Idol[0].GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive(false);
				Table_Idol[0].GetComponent<Select_IdolInOffice>().NowUsingFun=true;

				Table_Idol[0].GetComponent<Select_IdolInOffice>().TalkObj.SetActive(true);

				Table_Idol[0].GetComponent<Select_IdolInOffice>().SetFunTalk_TableT();

				SetFalseIDOLHOMEBtns();

				ActingNumber.Add(Table_Idol[0].name);

				Invoke("SetBackNormal",ActTime);//一定時間後に席から戻す

				// Timing: Table_PlusPoint_0 shows the popup at ActTime-1, and Table_Plus_CUTE_0
				// hides it and applies the stats at ActTime. With ActTime 10, the popup is on
				// screen from second 9 to second 10.
				Invoke("Table_Plus_CUTE_0",ActTime);
				// kitchen_lv is both the CUTE gain and the HP cost, so at level 3 the popup reads
				// +3 and -3.
				PlusPoint_Table_st="+"+kitchen_lv;
				Invoke("Table_PlusPoint_0",ActTime-1);
				FoodImgAnim_0();

				// Only the seat position depends on the kitchen set. Both sets mark seat 0 taken
				// and free it after ActTime through Table_Use_0.
				if(Kitchen_Fur_N==0){
					Table_Idol[0].transform.localPosition=new Vector3(539, 985,0);
					Table_Use[0]=true;
					Invoke("Table_Use_0",ActTime);
				}
				if(Kitchen_Fur_N==1){
					Table_Idol[0].transform.localPosition=new Vector3(493, 985,0);
					Table_Use[0]=true;
					Invoke("Table_Use_0",ActTime);
				}
			}
			if(Kitchen_Fur_N>=2){
				// Seat 0 is preferred. The else-if below tries seat 1 only when seat 0 is taken.
				if(!Table_Use[0]){

					Table_Idol[0]=SelectedIdol_Obj;//アイドルを現在テーブルを使っているアイドルに格納

					PositionBeforeAct_x.Add(Table_Idol[0].transform.localPosition.x);
					PositionBeforeAct_y.Add(Table_Idol[0].transform.localPosition.y);

					Table_Idol[0].GetComponent<Me_Idol_controll>().SetTableAct();
					Table_Idol[0].GetComponent<Me_Idol_controll>().IdolMove=false;
					Table_Idol[0].GetComponent<Me_Idol_controll>().Me_button.SetActive(false);
					Table_Idol[0].GetComponent<BoxCollider>().enabled=false;
					Table_Idol[0].GetComponent<Me_Idol_controll>().CancelInvokeCollision();

					Table_Idol[0].GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive(false);
					Table_Idol[0].GetComponent<Select_IdolInOffice>().NowUsingFun=true;

					Table_Idol[0].GetComponent<Select_IdolInOffice>().TalkObj.SetActive(true);

					Table_Idol[0].GetComponent<Select_IdolInOffice>().SetFunTalk_TableT();

					SetFalseIDOLHOMEBtns();

					ActingNumber.Add(Table_Idol[0].name);

					Invoke("SetBackNormal",ActTime);//一定時間後に席から戻す

					Invoke("Table_Plus_CUTE_0",ActTime);
					PlusPoint_Table_st="+"+kitchen_lv;
					Invoke("Table_PlusPoint_0",ActTime-1);
					FoodImgAnim_0();

					// Seat 0's x depends on the kitchen-set range: 2–9, 10–16, 17–19, and 20 and
					// above. y is 973 in every case.
					if(Kitchen_Fur_N>=2&&Kitchen_Fur_N<=9){
						Table_Use[0]=true;
						Table_Idol[0].transform.localPosition=new Vector3(399, 973,0);
					}
					if(Kitchen_Fur_N>=10&&Kitchen_Fur_N<=16){
						Table_Use[0]=true;
						Table_Idol[0].transform.localPosition=new Vector3(340, 973,0);
					}
					if(Kitchen_Fur_N>=17&&Kitchen_Fur_N<=19){
						Table_Use[0]=true;
						Table_Idol[0].transform.localPosition=new Vector3(352, 973,0);
					}
					if(Kitchen_Fur_N>=20){
						Table_Use[0]=true;
						Table_Idol[0].transform.localPosition=new Vector3(346, 973,0);
					}
					// Every set from 2 up falls in exactly one range above, so Table_Use[0] is
					// always true by the time this release is queued.
					Invoke("Table_Use_0",ActTime);

				}else if(!Table_Use[1]){//2人目
					Table_Idol[1]=SelectedIdol_Obj;//アイドルを現在テーブルを使っているアイドルに格納

					PositionBeforeAct_x.Add(Table_Idol[1].transform.localPosition.x);
					PositionBeforeAct_y.Add(Table_Idol[1].transform.localPosition.y);


					Table_Idol[1].GetComponent<Me_Idol_controll>().SetTableAct();
					Table_Idol[1].GetComponent<Me_Idol_controll>().IdolMove=false;
					Table_Idol[1].GetComponent<Me_Idol_controll>().Me_button.SetActive(false);
					Table_Idol[1].GetComponent<BoxCollider>().enabled=false;
					Table_Idol[1].GetComponent<Me_Idol_controll>().CancelInvokeCollision();

					Table_Idol[1].GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive(false);
					Table_Idol[1].GetComponent<Select_IdolInOffice>().NowUsingFun=true;

					Table_Idol[1].GetComponent<Select_IdolInOffice>().TalkObj.SetActive(true);

					Table_Idol[1].GetComponent<Select_IdolInOffice>().SetFunTalk_TableT();

					SetFalseIDOLHOMEBtns();

					ActingNumber.Add(Table_Idol[1].name);

					Invoke("SetBackNormal",ActTime);//一定時間後に席から戻す

					// Seat 1 queues its own _1 handlers but shares FoodImgAnim_0 and
					// PlusPoint_Table_st with seat 0. That string is rebuilt from kitchen_lv at
					// each seating.
					Invoke("Table_Plus_CUTE_1",ActTime);
					PlusPoint_Table_st="+"+kitchen_lv;
					Invoke("Table_PlusPoint_1",ActTime-1);
					FoodImgAnim_0();

					// Seat 1 uses the same kitchen-set ranges as seat 0, at larger x values.
					if(Kitchen_Fur_N>=2&&Kitchen_Fur_N<=9){
						Table_Use[1]=true;
						Table_Idol[1].transform.localPosition=new Vector3(563, 973,0);
					}
					if(Kitchen_Fur_N>=10&&Kitchen_Fur_N<=16){
						Table_Use[1]=true;
						Table_Idol[1].transform.localPosition=new Vector3(552, 973,0);
					}
					if(Kitchen_Fur_N>=17&&Kitchen_Fur_N<=19){
						Table_Use[1]=true;
						Table_Idol[1].transform.localPosition=new Vector3(563, 973,0);
					}
					if(Kitchen_Fur_N>=20){
						Table_Use[1]=true;
						Table_Idol[1].transform.localPosition=new Vector3(557, 973,0);
					}
					Invoke("Table_Use_1",ActTime);
				}
			}
		}
	}
	/// <summary>
	/// Runs at ActTime and frees seat 0, so the next tap on Real_btn_Table can fill it.
	/// </summary>
	void Table_Use_0(){
		Table_Use[0]=false;
	}
	void Table_Use_1(){
		Table_Use[1]=false;
	}
	/// <summary>
	/// Applies the table reward to the idol in seat 0. The key suffix is the third '/'-separated
	/// part of the object name, so the name needs at least three parts; for a/b/c the keys are
	/// Char_N_c_cute, Me_Idol_HP_c and Me_Idol_HPmax_c. CUTE is stored as a string and parsed as
	/// long before kitchen_lv is added. HP drops by kitchen_lv and is clamped to 0..max: at level
	/// 3, HP 5 becomes 2 and HP 2 becomes 0.
	/// </summary>
	void Table_Plus_CUTE_0(){
		string[] idol_name=Table_Idol[0].name.Split('/');
		string CUTE_St=PlayerPrefs.GetString("Char_N_"+idol_name[2]+"_cute");
		long CUTE_outLong=long.Parse(CUTE_St)+kitchen_lv;
		PlayerPrefs.SetString("Char_N_"+idol_name[2]+"_cute",CUTE_outLong.ToString());

		float me_hp=PlayerPrefs.GetFloat("Me_Idol_HP_"+idol_name[2]);
		float inm5=PlayerPrefs.GetFloat("Me_Idol_HPmax_"+idol_name[2]);
		me_hp=me_hp-kitchen_lv;
		if(me_hp<=0){me_hp=0;}
		if(me_hp>=inm5){me_hp=inm5;}
		PlayerPrefs.SetFloat("Me_Idol_HP_"+idol_name[2],me_hp);

		// Ends the state set up in Real_btn_Table. SettingHPrefs runs only after the new HP is
		// saved above; then the HP bar returns and HomeTimeBar is emptied.
		Table_Idol[0].GetComponent<Select_IdolInOffice>().NowUsingFun=false;
		Table_Idol[0].GetComponent<Select_IdolInOffice>().SettingHPrefs();
		Table_Idol[0].GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive(true);

		Table_Idol[0].GetComponent<Select_IdolInOffice>().HomeTimeBar.fillAmount=0;

		// Hides the popup that Table_PlusPoint_0 showed one second earlier.
		Table_Idol[0].GetComponent<Select_IdolInOffice>().PlusPoint.SetActive(false);

		// Clears the clip on the shared Effect_sound source before the pitch reset.
		GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip=null;
		GameObject.Find("Effect_sound").GetComponent<AudioSource>().pitch=1;//ランダムで変えるために1にしておく
	}

	/// <summary>
	/// Runs one second before Table_Plus_CUTE_0. It sets the concept icon to concept_img[1], fills
	/// the popup with -kitchen_lv and PlusPoint_Table_st, shows it, calls MinusHPFromIdolHome and
	/// hides the talk bubble. The saved HP value changes only later, at ActTime.
	/// </summary>
	void Table_PlusPoint_0(){
		Table_Idol[0].GetComponent<Select_IdolInOffice>().ConceptImg.sprite=concept_img[1];

		Table_Idol[0].GetComponent<Select_IdolInOffice>().MinusHP_T.text="-"+kitchen_lv;
		Table_Idol[0].GetComponent<Select_IdolInOffice>().PlusPoint_T.text=PlusPoint_Table_st;
		Table_Idol[0].GetComponent<Select_IdolInOffice>().PlusPoint.SetActive(true);

		Table_Idol[0].GetComponent<Select_IdolInOffice>().MinusHPFromIdolHome();

		Table_Idol[0].GetComponent<Select_IdolInOffice>().TalkObj.SetActive(false);//吹き出しを消す
	}
	/// <summary>
	/// Seat-1 version of Table_Plus_CUTE_0, using the same name-suffix keys and the same 0..max HP
	/// clamp.
	/// </summary>
	void Table_Plus_CUTE_1(){
		string[] idol_name=Table_Idol[1].name.Split('/');
		string CUTE_St=PlayerPrefs.GetString("Char_N_"+idol_name[2]+"_cute");
		long CUTE_outLong=long.Parse(CUTE_St)+kitchen_lv;
		PlayerPrefs.SetString("Char_N_"+idol_name[2]+"_cute",CUTE_outLong.ToString());

		float me_hp=PlayerPrefs.GetFloat("Me_Idol_HP_"+idol_name[2]);
		float inm5=PlayerPrefs.GetFloat("Me_Idol_HPmax_"+idol_name[2]);
		me_hp=me_hp-kitchen_lv;
		if(me_hp<=0){me_hp=0;}
		if(me_hp>inm5){me_hp=inm5;}
		PlayerPrefs.SetFloat("Me_Idol_HP_"+idol_name[2],me_hp);

		Table_Idol[1].GetComponent<Select_IdolInOffice>().NowUsingFun=false;
		Table_Idol[1].GetComponent<Select_IdolInOffice>().SettingHPrefs();
		Table_Idol[1].GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive(true);

		Table_Idol[1].GetComponent<Select_IdolInOffice>().HomeTimeBar.fillAmount=0;

		Table_Idol[1].GetComponent<Select_IdolInOffice>().PlusPoint.SetActive(false);

		GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip=null;
		GameObject.Find("Effect_sound").GetComponent<AudioSource>().pitch=1;//ランダムで変えるために1にしておく
	}

	/// <summary>
	/// Seat-1 version of Table_PlusPoint_0, run at ActTime-1.
	/// </summary>
	void Table_PlusPoint_1(){
		Table_Idol[1].GetComponent<Select_IdolInOffice>().ConceptImg.sprite=concept_img[1];

		Table_Idol[1].GetComponent<Select_IdolInOffice>().MinusHP_T.text="-"+kitchen_lv;
		Table_Idol[1].GetComponent<Select_IdolInOffice>().PlusPoint_T.text=PlusPoint_Table_st;
		Table_Idol[1].GetComponent<Select_IdolInOffice>().PlusPoint.SetActive(true);

		Table_Idol[1].GetComponent<Select_IdolInOffice>().MinusHPFromIdolHome();

		Table_Idol[1].GetComponent<Select_IdolInOffice>().TalkObj.SetActive(false);//吹き出しを消す
	}

	//ここからTV
	public void TV_imageSetting(){
		// Picks one of three sprites at random for the current TV set, then sets its scale and
		// position. Random.Range(0,3) on ints returns 0, 1 or 2. Sets 1, 2 and 3 share sprites
		// tv_3 to tv_5 and differ only in scale or x. A TV_Fur_N outside 0..23 leaves sprite and
		// transform as they were, but SetNativeSize still runs.
		if(TV_Fur_N==0){
			int ran=UnityEngine.Random.Range(0,3);
			if(ran==0){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_0");
			}
			if(ran==1){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_1");
			}
			if(ran==2){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_2");
			}
			Tv_Img.transform.localScale=new Vector3(1,1,1);
			Tv_Img.transform.localPosition=new Vector3(88,176,0);
		}
		if(TV_Fur_N==1){
			int ran=UnityEngine.Random.Range(0,3);
			if(ran==0){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_3");
			}
			if(ran==1){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_4");
			}
			if(ran==2){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_5");
			}
			Tv_Img.transform.localScale=new Vector3(0.9f,0.9f,0.9f);
			Tv_Img.transform.localPosition=new Vector3(76,212,0);
		}
		if(TV_Fur_N==2){
			int ran=UnityEngine.Random.Range(0,3);
			if(ran==0){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_3");
			}
			if(ran==1){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_4");
			}
			if(ran==2){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_5");
			}
			Tv_Img.transform.localScale=new Vector3(1,1,1);
			Tv_Img.transform.localPosition=new Vector3(76,212,0);
		}
		if(TV_Fur_N==3){
			int ran=UnityEngine.Random.Range(0,3);
			if(ran==0){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_3");
			}
			if(ran==1){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_4");
			}
			if(ran==2){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_5");
			}
			Tv_Img.transform.localScale=new Vector3(1,1,1);
			Tv_Img.transform.localPosition=new Vector3(87,212,0);
		}

		// | binds tighter than &&, so this reads N>=4 and (N<=19 or N==22). Sets 4 through 19 and
		// set 22 therefore use tv_6 to tv_8.
		if(TV_Fur_N>=4&&TV_Fur_N<=19|TV_Fur_N==22){
			int ran=UnityEngine.Random.Range(0,3);
			if(ran==0){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_6");
			}
			if(ran==1){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_7");
			}
			if(ran==2){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_8");
			}
			Tv_Img.transform.localScale=new Vector3(1,1,1);
			Tv_Img.transform.localPosition=new Vector3(82,235,0);
		}
		if(TV_Fur_N==20){
			int ran=UnityEngine.Random.Range(0,3);
			if(ran==0){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_9");
			}
			if(ran==1){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_10");
			}
			if(ran==2){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_11");
			}
			Tv_Img.transform.localScale=new Vector3(1,1,1);
			Tv_Img.transform.localPosition=new Vector3(82,194,0);
		}
		if(TV_Fur_N==21){
			int ran=UnityEngine.Random.Range(0,3);
			if(ran==0){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_12");
			}
			if(ran==1){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_13");
			}
			if(ran==2){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_14");
			}
			Tv_Img.transform.localScale=new Vector3(1,1,1);
			Tv_Img.transform.localPosition=new Vector3(82,212,0);
		}
		// Set 23 has its own sprites and a position far from all the other sets.
		if(TV_Fur_N==23){
			int ran=UnityEngine.Random.Range(0,3);
			if(ran==0){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_15");
			}
			if(ran==1){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_16");
			}
			if(ran==2){
				Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_17");
			}
			Tv_Img.transform.localScale=new Vector3(1,1,1);
			Tv_Img.transform.localPosition=new Vector3(129.4f,64.8f,0);
		}

		// SetNativeSize sizes the image rect to the sprite's pixels, and the localScale set above
		// still applies on top of that.
		Tv_Img.SetNativeSize();//大きさを元に戻す

	}


	/// <summary>
	/// Sends SelectedIdol_Obj to one of three TV spots. HP is read with the same name-suffix key as
	/// the table reward. HP of 0 or less plays the notification and calls NotEnoughHP instead. With
	/// HP left but all three spots taken, the tap does nothing at all, not even the bell.
	/// </summary>
	public void btn_Tv(){
		string[] idol_name=SelectedIdol_Obj.name.Split('/');
		float me_hp=PlayerPrefs.GetFloat("Me_Idol_HP_"+idol_name[2]);
		if(me_hp>0){
			if(!TV_Use[0]||!TV_Use[1]||!TV_Use[2]){
				GameObject.Find("BGM_cont").GetComponent<audio_controll>().Increase_bell_1();
				// Only the first viewer of a session picks and shows the TV picture, using the
				// same table as TV_imageSetting. Later viewers keep that picture until a Tv_Use_n
				// handler finds every spot empty and sets firstTV back to 0.
				if(firstTV==0){
					firstTV=1;
					if(TV_Fur_N==0){
						int ran=UnityEngine.Random.Range(0,3);
						if(ran==0){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_0");
						}
						if(ran==1){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_1");
						}
						if(ran==2){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_2");
						}
						Tv_Img.transform.localScale=new Vector3(1,1,1);
						Tv_Img.transform.localPosition=new Vector3(88,176,0);
					}
					if(TV_Fur_N==1){
						int ran=UnityEngine.Random.Range(0,3);
						if(ran==0){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_3");
						}
						if(ran==1){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_4");
						}
						if(ran==2){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_5");
						}
						Tv_Img.transform.localScale=new Vector3(0.9f,0.9f,0.9f);
						Tv_Img.transform.localPosition=new Vector3(76,212,0);
					}
					if(TV_Fur_N==2){
						int ran=UnityEngine.Random.Range(0,3);
						if(ran==0){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_3");
						}
						if(ran==1){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_4");
						}
						if(ran==2){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_5");
						}
						Tv_Img.transform.localScale=new Vector3(1,1,1);
						Tv_Img.transform.localPosition=new Vector3(76,212,0);
					}
					if(TV_Fur_N==3){
						int ran=UnityEngine.Random.Range(0,3);
						if(ran==0){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_3");
						}
						if(ran==1){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_4");
						}
						if(ran==2){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_5");
						}
						Tv_Img.transform.localScale=new Vector3(1,1,1);
						Tv_Img.transform.localPosition=new Vector3(87,212,0);
					}

					if(TV_Fur_N>=4&&TV_Fur_N<=19|TV_Fur_N==22){
						int ran=UnityEngine.Random.Range(0,3);
						if(ran==0){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_6");
						}
						if(ran==1){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_7");
						}
						if(ran==2){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_8");
						}
						Tv_Img.transform.localScale=new Vector3(1,1,1);
						Tv_Img.transform.localPosition=new Vector3(82,235,0);
					}
					if(TV_Fur_N==20){
						int ran=UnityEngine.Random.Range(0,3);
						if(ran==0){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_9");
						}
						if(ran==1){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_10");
						}
						if(ran==2){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_11");
						}
						Tv_Img.transform.localScale=new Vector3(1,1,1);
						Tv_Img.transform.localPosition=new Vector3(82,194,0);
					}
					if(TV_Fur_N==21){
						int ran=UnityEngine.Random.Range(0,3);
						if(ran==0){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_12");
						}
						if(ran==1){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_13");
						}
						if(ran==2){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_14");
						}
						Tv_Img.transform.localScale=new Vector3(1,1,1);
						Tv_Img.transform.localPosition=new Vector3(82,212,0);
					}
					if(TV_Fur_N==23){
						int ran=UnityEngine.Random.Range(0,3);
						if(ran==0){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_15");
						}
						if(ran==1){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_16");
						}
						if(ran==2){
							Tv_Img.sprite=Resources.Load<Sprite>("Home/furniture/tv_17");
						}
						Tv_Img.transform.localScale=new Vector3(1,1,1);
						Tv_Img.transform.localPosition=new Vector3(129.4f,64.8f,0);
					}
						
					Tv_Img.SetNativeSize();//大きさを元に戻す
					Tv_Img.gameObject.SetActive(true);
				}

				// Tries random spots until it finds a free one. The loop always ends, because the
				// check above ensures at least one spot is free. With a single free spot it takes
				// three tries on average. ran here is not a local of this method, unlike the ran
				// in the image branches.
				bool out_bool=true;
				while(out_bool){
					ran=UnityEngine.Random.Range(0,3);
					if(!TV_Use[ran]){
						DebugExtension.DebugLog("TV_USE[ran]");
						TV_Use[ran]=true;
						Tv_Idol[ran]=SelectedIdol_Obj;//アイドルを現在テレビを使っているアイドルに格納

						PositionBeforeAct_x.Add(Tv_Idol[ran].transform.localPosition.x);
						PositionBeforeAct_y.Add(Tv_Idol[ran].transform.localPosition.y);

						Tv_Idol[ran].GetComponent<Me_Idol_controll>().SetTVAct();

						Tv_Idol[ran].GetComponent<Me_Idol_controll>().IdolMove=false;
						Tv_Idol[ran].GetComponent<Me_Idol_controll>().Me_button.SetActive(false);
						Tv_Idol[ran].GetComponent<BoxCollider>().enabled=false;
						Tv_Idol[ran].GetComponent<Me_Idol_controll>().CancelInvokeCollision();

						//TVの前に移動
						if(ran==0){
							Tv_Idol[ran].transform.localPosition=new Vector3(582,-545,0);
						}
						if(ran==1){
							Tv_Idol[ran].transform.localPosition=new Vector3(465,-545,0);
						}
						if(ran==2){
							Tv_Idol[ran].transform.localPosition=new Vector3(371,-545,0);
						}

						Tv_Idol[ran].GetComponent<Select_IdolInOffice>().HpBar_Img.gameObject.SetActive(false);
						Tv_Idol[ran].GetComponent<Select_IdolInOffice>().NowUsingFun=true;

						Tv_Idol[ran].GetComponent<Select_IdolInOffice>().TalkObj.SetActive(true);

						Tv_Idol[ran].GetComponent<Select_IdolInOffice>().SetFunTalk_TVT();

						SetFalseIDOLHOMEBtns();

						ActingNumber.Add(Tv_Idol[ran].name);

						Invoke("SetBackNormal",ActTime);//一定時間後に席から戻す

						// Handler names are built from the spot, so spot 2 queues TV_Plus_COOL_2,
						// TV_PlusPoint_2 and Tv_Use_2. Renaming any of those methods leaves Invoke
						// with no method to call. living_lv sets the TV gain text the same way
						// kitchen_lv does for the table.
						Invoke("TV_Plus_COOL_"+ran,ActTime);
						PlusPoint_TV_st="+"+living_lv;
						Invoke("TV_PlusPoint_"+ran,ActTime-1);
						out_bool=false;

						Invoke("Tv_Use_"+ran,ActTime);
						break;
					}
				}

			}
		}else{
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().notifi();
			_Main_controll.NotEnoughHP();
		}
	}
	/// <summary>
	/// Frees spot 0 at ActTime. Once all three spots are free, the TV image is hidden and firstTV
	/// is reset, so the next viewer re-rolls the picture.
	/// </summary>
	void Tv_Use_0(){
		TV_Use[0]=false;
		if(!TV_Use[0]&&!TV_Use[1]&&!TV_Use[2]){
			Tv_Img.gameObject.SetActive(false);
			firstTV=0;
		}
	}
	/// <summary>
	/// Spot-1 version of Tv_Use_0. Whichever spot's handler runs last hides the TV.
	/// </summary>
	void Tv_Use_1(){
		TV_Use[1]=false;
		if(!TV_Use[0]&&!TV_Use[1]&&!TV_Use[2]){
			Tv_Img.gameObject.SetActive(false);
			firstTV=0;
		}
	}
	/// <summary>
	/// Spot-2 version of Tv_Use_0, queued by name when btn_Tv picks spot 2.
	/// </summary>
	void Tv_Use_2(){
		TV_Use[2]=false;
		if(!TV_Use[0]&&!TV_Use[1]&&!TV_Use[2]){
			Tv_Img.gameObject.SetActive(false);
			firstTV=0;
		}
	}
}
