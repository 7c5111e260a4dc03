/*
 * Picks which story event pops up and when, from random rolls checked against saved PlayerPrefs
 * data such as member lists, passion, age, fan counts and stats. A trigger that hits writes the
 * event number, type, answer mode and chosen idol into Event's static fields, sets NowEvent, and
 * calls InstantEvent to spawn the EVENT prefab under Money_panel. Start schedules RandomTimeEvent
 * and EventFromIdol every 60 seconds, and InvokeRandomTimeFromSche stages an event that
 * RandomTimeFromSche shows 3 seconds later. The other triggers run only when called. NowEvent is
 * the shared lock: NoEventTrue sets it and cancels timers, and NoEventFalse clears it and restarts
 * the random timer.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;

public class Event_controller : MonoBehaviour {

	/// <summary>
	/// Shared lock. Every trigger except the delayed RandomTimeFromSche does nothing while it is
	/// true, and each trigger that hits sets it. Within this class only NoEventFalse clears it.
	/// </summary>
	public static bool NowEvent;
	
	/// <summary>
	/// Saved idol numbers of the current group whose passion is under 20 (this list) and under 1
	/// (the next), rebuilt by SetNumber. An idol under 1 appears in both lists.
	/// </summary>
	public static List<string> Numberlist_20 = new List<string>();
	public static List<string> Numberlist_0 = new List<string>();


	/// <summary>
	/// Count of members whose cool, cute, pretty and sexy stats are all 10 or below, reset before
	/// each count in InvokeRandomTimeFromSche.
	/// </summary>
	int conceptcheck;
	/// <summary>
	/// Index into setIdolsinOffice.Idol_Numbers picked when Event_N 6 is staged.
	/// </summary>
	public static int random_6;



	/// <summary>
	/// Read by EventFromHP: at 1 or below, or at or below half of EventHPmax, an HP event can fire.
	/// </summary>
	public static float EventHP;//이벤트체크용
	public static float EventHPmax;

	/// <summary>
	/// Selects the event raised by EventFromTraining_1 and EventFromTraining_100: values 0 to 5
	/// each map to one event, and any other value raises nothing.
	/// </summary>
	public static int Training_N;//이벤트체크용
	public static int FirstPitch_event;
	public static int Radio_event;
	public static int Fcountdown_event;
	public static int Veriaty_event;
	public static int Shooting_event;

	/// <summary>
	/// Copy of the saved HomeMaster flag, reloaded on every EventFromHomeMaster call.
	/// </summary>
	int HomeMaster;

	/// <summary>
	/// Both repeating checks are scheduled only when Tutorial_N is 1. Otherwise no timer starts
	/// here.
	/// </summary>
	void Start () {
		
		if (Tutorial_controll.Tutorial_N==1){
			
			InvokeRandomTimeEvent();
		InvokeEventFromIdol();
		}

	}

	/// <summary>
	/// Static, so it looks up the instance on Main_panel to cancel pending RandomTimeEvent repeats
	/// and any staged RandomTimeFromSche call. The EventFromIdol timer keeps running but does
	/// nothing while NowEvent is true.
	/// </summary>
	public static void NoEventTrue()
	{
		NowEvent=true;
		Event_controller G = GameObject.Find("Main_panel").GetComponent<Event_controller>();

		G.CacleInvokeRandomTimeEvent();
		G.CacleInvokeRandomTimeFromSche();
	}

	/// <summary>
	/// Clears the lock and, when Tutorial_N is 1, schedules RandomTimeEvent again with its full 60
	/// second first delay.
	/// </summary>
	public static void NoEventFalse()
	{
		NowEvent=false;
		if (Tutorial_controll.Tutorial_N==1){
			
			Event_controller G = GameObject.Find("Main_panel").GetComponent<Event_controller>();
			G.InvokeRandomTimeEvent();
		}
	}


	/// <summary>
	/// CancelInvoke by method name stops every pending and repeating call of that method on this
	/// component.
	/// </summary>
	public void CacleInvokeRandomTimeEvent()
	{	
		
		CancelInvoke("RandomTimeEvent");
		

	}
	/// <summary>
	/// First call after 60 seconds, then every 60 seconds. Nothing is scheduled if an event is
	/// active when this is called.
	/// </summary>
	public void InvokeRandomTimeEvent()
	{		
		if (!NowEvent){	InvokeRepeating("RandomTimeEvent",60.0f,60.0f);
	}}

	public void CacleInvokeEventFromIdol()
	{	
		
		CancelInvoke("EventFromIdol");
		

	}
	public void InvokeEventFromIdol()
	{		
		if (!NowEvent){
			InvokeRepeating("EventFromIdol",60f,60f);}	
		}
	

		/// <summary>
		/// Walks the saved member list of the current group and files each idol by its saved
		/// passion. Example: passion 0.5 goes into both lists, 10 only into Numberlist_20, and 25
		/// into neither.
		/// </summary>
		public static void SetNumber()
		{
			Numberlist_20.Clear();


		Numberlist_0.Clear();

			int NumofIdols = PlayerPrefs.GetInt("NumofIdols_"+ IdolGroup.NowGroup_N);
		for(int i=0; i<NumofIdols;i++)
		{
			string Msg_number = PlayerPrefs.GetString("Idol_Member_Numbers_"+IdolGroup.NowGroup_N+"_"+i);

			float Idol_passion = PlayerPrefs.GetFloat("Me_Idol_Passion_"+Msg_number);
			if (Idol_passion<20){Numberlist_20.Add(Msg_number);}
			if (Idol_passion<1){Numberlist_0.Add(Msg_number);}

			}
	}

		/// <summary>
		/// One roll N from 0 to 99 picks a band. 0 to 5 gives Event_N 0, and roughly ten values
		/// each then give 1, 2, 3 and 4, with 3 only for an idol aged 20 or more. Rolls of 45 and
		/// above raise nothing. Needs more than one member.
		/// </summary>
		public static void PassionZeroEvent()
		{
	
			
		int NumofIdols = PlayerPrefs.GetInt("NumofIdols_"+ IdolGroup.NowGroup_N);

		if (!NowEvent){
			int N=UnityEngine.Random.Range(0,100);

			
			if (NumofIdols>1){
				
			

			if (N<=5 ){
					SetNumber();
				// SetNumber runs just before, so the pick is from the current passion-under-1
				// list.
				int randomnumber = UnityEngine.Random.Range(0,Numberlist_0.Count);
				Event.EventIdol_Number = int.Parse(Numberlist_0[randomnumber]);
				DebugExtension.DebugLog("IIIIIIII"+Event.EventIdol_Number);
				NowEvent=true;

				Event.Event_N=0;
				
				InstantEvent();}

			if (N>5 && N<=15 ){
				SetNumber();
				int randomnumber = UnityEngine.Random.Range(0,Numberlist_0.Count);
				Event.EventIdol_Number = int.Parse(Numberlist_0[randomnumber]);
				DebugExtension.DebugLog("aaaaaaa"+Event.EventIdol_Number);
				NowEvent=true;

				Event.Event_N=1;
				
				InstantEvent();}

			if (N>15 && N<=25 ){
				SetNumber();
				int randomnumber = UnityEngine.Random.Range(0,Numberlist_0.Count);
				Event.EventIdol_Number = int.Parse(Numberlist_0[randomnumber]);
				DebugExtension.DebugLog("dddddddddd"+Event.EventIdol_Number);
				NowEvent=true;
				Event.Event_N=2;

			


				InstantEvent();
			}

			if (N>25 && N<=35 ){
				
				SetNumber();
				int randomnumber = UnityEngine.Random.Range(0,Numberlist_0.Count);
				Event.EventIdol_Number = int.Parse(Numberlist_0[randomnumber]);
				DebugExtension.DebugLog("ccccccccc"+Event.EventIdol_Number);
				// If the picked idol is under 20, nothing fires and NowEvent stays false, so a
				// later check can still raise an event.
				int age = PlayerPrefs.GetInt("Me_Idol_age_"+Event.EventIdol_Number);
				if (age>=20){
				NowEvent=true;
				Event.Event_N=3;
			

				InstantEvent();}
			}

			if (N>=35 && N<45 ){
				SetNumber();
				int randomnumber = UnityEngine.Random.Range(0,Numberlist_0.Count);
				Event.EventIdol_Number = int.Parse(Numberlist_0[randomnumber]);
				DebugExtension.DebugLog("hhhhhhh"+Event.EventIdol_Number);
				NowEvent=true;
				Event.Event_N=4;
				
				InstantEvent();}

			}

			}
			}
		


	/// <summary>
	/// 30 percent chance when the group has more than one member. The idol is drawn from the
	/// passion-under-20 list, which also holds the passion-zero idols, and the event is Event_N 5.
	/// </summary>
	public static void Passion20Event()
	{

		
		
		int NumofIdols = PlayerPrefs.GetInt("NumofIdols_"+ IdolGroup.NowGroup_N);
		if (!NowEvent){
			int N=UnityEngine.Random.Range(0,100);

			if (NumofIdols>1 && N<30) {
				NowEvent=true;
				SetNumber();
				int randomnumber = UnityEngine.Random.Range(0,Numberlist_20.Count);
				Event.EventIdol_Number = int.Parse(Numberlist_20[randomnumber]);
				DebugExtension.DebugLog("eeeeeee"+Event.EventIdol_Number);




		

				
			
				Event.Event_N=5;
				
				InstantEvent();
			}

				
		}		
	}

	/// <summary>
	/// Fires only on roll 0 of 300 and raises Event_N 44 for a random office member, indexed below
	/// the saved member count.
	/// </summary>
	public void EventFromAlbum()
	{
		int NumofIdols = PlayerPrefs.GetInt("NumofIdols_"+ IdolGroup.NowGroup_N);
		if (!NowEvent){
			int N = UnityEngine.Random.Range(0, 300);
			if (N == 0)
			{
				Event.EventType = 1;
				Event.YesOrNot = 0;
				NowEvent = true;

				int randomnumber = UnityEngine.Random.Range(0, NumofIdols);
                Event.EventIdol_Number = int.Parse(setIdolsinOffice.Idol_Numbers[randomnumber]);

				Event.Event_N = 44;

				InstantEvent();
			}
		}
	}


	// Event_Type : Idol(0)  Default(1)  SNS(2)
	// YesOrNot!!!!! : Default1  Quality2  Report3

	public void RandomTimeEvent(){


		// Runs every 60 seconds. A 30 percent gate, then R from 0 to 299, selects the event, and R
		// of 24 or more raises nothing. Example: Event_N 8 needs N below 30 and R below 5, about
		// 0.5 percent per tick.
		int NumofIdols = PlayerPrefs.GetInt("NumofIdols_"+ IdolGroup.NowGroup_N);


		int N=UnityEngine.Random.Range(0,100);
		if(N<30){
		if (!NowEvent){
		

		int R=UnityEngine.Random.Range(0,300); //0~299

		

		// The idol is picked before R is tested, so Event.EventIdol_Number changes on every pass
		// through the gate even when nothing fires.
		int randomnumber = UnityEngine.Random.Range(0,NumofIdols);
		Event.EventIdol_Number = int.Parse(setIdolsinOffice.Idol_Numbers[randomnumber]);
		if(R<5){
				Event.EventType=0;
				Event.YesOrNot = 0;
				NowEvent=true;
				Event.Event_N=8;
				InstantEvent();	
		
				}
		// Adults only: an idol under 20 ends the tick without an event.
		if(R==5){int age = PlayerPrefs.GetInt("Me_Idol_age_"+Event.EventIdol_Number);
				if (age>=20){
				Event.EventType=1;
				Event.YesOrNot=0;
				NowEvent=true;
				Event.Event_N=9;
				InstantEvent();	
				}
		}

		if(R==6){			
				Event.EventType=1;
				Event.YesOrNot = 0;
				NowEvent=true;
				Event.Event_N=10;
				InstantEvent();	
		}
		if(R==7){
				Event.EventType=1;
				Event.YesOrNot = 0;
				NowEvent=true;
				Event.Event_N=11;
				InstantEvent();	
		}
		if(R==8){
				Event.EventType=1;
				Event.YesOrNot = 0;
				NowEvent=true;
				Event.Event_N=12;
				InstantEvent();	
		}
		if(R==9){
				Event.EventType=0;
				Event.YesOrNot = 0;
				NowEvent=true;
				Event.Event_N=13;
				InstantEvent();	
		}
		if(R==10){
				// Fan counts are saved as strings. Event_N 14 needs at least 30000 fans.
				string Fan = PlayerPrefs.GetString("Char_N_"+Event.EventIdol_Number+"_fan");
				if (float.Parse(Fan)>=30000){
				Event.EventType=2;
				Event.YesOrNot = 0;
				NowEvent=true;
				Event.Event_N=14;
				InstantEvent();	}
		}
		// Only from date_controll.year 1 onward.
		if(R==11 && date_controll.year>=1){
				Event.EventType=0;
				Event.YesOrNot = 0;
				NowEvent=true;
				Event.Event_N=15;
				InstantEvent();	
		
		}

		// R of 12 to 20 map in order onto Event_N 35 to 43, all with YesOrNot 1. Type 3 is used
		// for 38 and 42, and type 0 for the rest.
		if(R==12){
				Event.EventType=0;
				Event.YesOrNot = 1;
				NowEvent=true;
				Event.Event_N=35;
				InstantEvent();	
		}

		if(R==13){
			
				Event.EventType=0;
				Event.YesOrNot = 1;
				NowEvent=true;
				Event.Event_N=36;
				InstantEvent();	
		}

		if(R==14){
				Event.EventType=0;
				Event.YesOrNot = 1;
				NowEvent=true;
				Event.Event_N=37;
				InstantEvent();	
		}
		if(R==15){
				Event.EventType=3;
				Event.YesOrNot = 1;
				NowEvent=true;
				Event.Event_N=38;
				InstantEvent();	
		}
		if(R==16){
				Event.EventType=0;
				Event.YesOrNot = 1;
				NowEvent=true;
				Event.Event_N=39;
				InstantEvent();	
		}

		if(R==17){
				Event.EventType=0;
				Event.YesOrNot = 1;
				NowEvent=true;
				Event.Event_N=40;
				InstantEvent();	
		}

		if(R==18){
				Event.EventType=0;
				Event.YesOrNot = 1;
				NowEvent=true;
				Event.Event_N=41;
				InstantEvent();	
		}
		if(R==19){
				Event.EventType=3;
				Event.YesOrNot = 1;
				NowEvent=true;
				Event.Event_N=42;
				InstantEvent();	
		}
		if(R==20){
				Event.EventType=0;
				Event.YesOrNot = 1;
				NowEvent=true;
				Event.Event_N=43;
				InstantEvent();	
		}

		// R of 21 to 23 raise Event_N 58 to 60, each only for an idol with at least 3,000,000
		// fans.
		if(R==21){
				string Fan = PlayerPrefs.GetString("Char_N_"+Event.EventIdol_Number+"_fan");
				if (float.Parse(Fan)>=3000000){
				Event.EventType=0;
				Event.YesOrNot = 1;
				NowEvent=true;
				Event.Event_N=58;
				InstantEvent();	}
		}

		if(R==22){
				string Fan= PlayerPrefs.GetString("Char_N_"+Event.EventIdol_Number+"_fan");
				if (float.Parse(Fan)>=3000000){
				Event.EventType=0;
				Event.YesOrNot = 1;
				NowEvent=true;
				Event.Event_N=59;
				InstantEvent();	}
		}

		if(R==23){
				string Fan= PlayerPrefs.GetString("Char_N_"+Event.EventIdol_Number+"_fan");
				if (float.Parse(Fan)>=3000000){
				Event.EventType=0;
				Event.YesOrNot = 1;
				NowEvent=true;
				Event.Event_N=60;
				InstantEvent();	}
		}

		}

	}
	}



	/// <summary>
	/// Cancels a staged event before its delayed display. NoEventTrue calls this.
	/// </summary>
	public void CacleInvokeRandomTimeFromSche()
	{	
		CancelInvoke("RandomTimeFromSche");


	}
	/// <summary>
	/// Stages an event instead of showing it: a hit sets NowEvent and Event_N at once, then Invoke
	/// calls RandomTimeFromSche after delayTime to set the final type and spawn the prefab. Simenon
	/// runs from 0 to 299, and only 0 to 20 can hit.
	/// </summary>
	public void InvokeRandomTimeFromSche()
	{	
		int NumofIdols = PlayerPrefs.GetInt("NumofIdols_"+ IdolGroup.NowGroup_N);

		if (!NowEvent){
			
			int Simenon=UnityEngine.Random.Range(0,300);
			


			float delayTime = 3.0f;

			if (Simenon==0){
			// Kept in random_6 as well as used for the idol number.
			random_6 = UnityEngine.Random.Range(0,NumofIdols);
			NowEvent=true;
			Event.EventIdol_Number = int.Parse(setIdolsinOffice.Idol_Numbers[random_6]);
			Event.EventType=1;
			Event.YesOrNot = 0;
			Event.Event_N=6;
			Invoke("RandomTimeFromSche",delayTime);}


			// Rolls 1 to 5 raise Event_N 7 only when every member has all four stats at 10 or
			// below. The event then uses the first member.
			if(Simenon>=1 && Simenon <=5){
				
					conceptcheck = 0;
					for (int i=0; i<NumofIdols; i++)
					{

						string Msg_number = setIdolsinOffice.Idol_Numbers[i];
						string Cool = PlayerPrefs.GetString("Char_N_"+Msg_number+"_cool");
						string Cute = PlayerPrefs.GetString("Char_N_"+Msg_number+"_cute");
						string Pretty = PlayerPrefs.GetString("Char_N_"+Msg_number+"_pretty");
						string Sexy = PlayerPrefs.GetString("Char_N_"+Msg_number+"_sexy");

						if (int.Parse(Cool)<=10 && int.Parse(Cute)<=10 && int.Parse(Pretty)<=10 && int.Parse(Sexy)<=10)
						{	
							conceptcheck ++;
						}
					}

					if (conceptcheck >= NumofIdols){

						// RandomTimeFromSche later replaces this type 3 with type 1.
						Event.EventType=3;
						Event.YesOrNot = 0;
						NowEvent=true;
						Event.EventIdol_Number = int.Parse(setIdolsinOffice.Idol_Numbers[0]);
						Event.Event_N=7;
						Invoke("RandomTimeFromSche",delayTime);
					}
			}
			// Uses the first member. Its type 3 becomes 2 in RandomTimeFromSche.
			if (Simenon==6)
			{
				NowEvent=true;
				Event.EventIdol_Number = int.Parse(setIdolsinOffice.Idol_Numbers[0]);
				Event.EventType=3;
				Event.YesOrNot = 0;
				Event.Event_N=20;
				Invoke("RandomTimeFromSche",delayTime);
			}

			if (Simenon==7)
			{
				NowEvent=true;
				int random1 = UnityEngine.Random.Range(0,NumofIdols);
				Event.EventIdol_Number = int.Parse(setIdolsinOffice.Idol_Numbers[random1]);
				Event.EventType=1;
				Event.YesOrNot = 0;
				Event.Event_N=21;
				Invoke("RandomTimeFromSche",delayTime);
			}
			// Events 22, 26, 27, 29 and 30 pick no idol, so Event.EventIdol_Number keeps the last
			// value written.
			if (Simenon==8)
			{
				NowEvent=true;
				Event.EventType=2;
				Event.YesOrNot = 1;
				Event.Event_N=22;
				Invoke("RandomTimeFromSche",delayTime);
			}

			if (Simenon==9)
			{
				NowEvent=true;
				int random1 = UnityEngine.Random.Range(0,NumofIdols);
				Event.EventIdol_Number = int.Parse(setIdolsinOffice.Idol_Numbers[random1]);

				
				Event.EventType=0;
				Event.YesOrNot = 1;
				Event.Event_N=23;
				Invoke("RandomTimeFromSche",delayTime);
			}

			if (Simenon==10)
			{
				NowEvent=true;
				int random1 = UnityEngine.Random.Range(0,NumofIdols);
				Event.EventIdol_Number = int.Parse(setIdolsinOffice.Idol_Numbers[random1]);

				
				Event.EventType=0;
				Event.YesOrNot = 1;
				Event.Event_N=24;
				Invoke("RandomTimeFromSche",delayTime);
			}

			if (Simenon==11)
			{
				NowEvent=true;
				int random1 = UnityEngine.Random.Range(0,NumofIdols);
				Event.EventIdol_Number = int.Parse(setIdolsinOffice.Idol_Numbers[random1]);

				
				Event.EventType=0;
				Event.YesOrNot = 1;
				Event.Event_N=25;
				Invoke("RandomTimeFromSche",delayTime);
			}
			// Event_N 26 fires only while the saved key event_26 is 0. This class never writes
			// that key.
			int Event_26 = PlayerPrefs.GetInt("event_26",0);
			if (Simenon==12&& Event_26==0)
			{
				NowEvent=true;
				
				Event.EventType=2;
				Event.YesOrNot = 1;
				Event.Event_N=26;
				Invoke("RandomTimeFromSche",delayTime);
			}
			if (Simenon==13)
			{
				NowEvent=true;
				
				Event.EventType=3;
				Event.YesOrNot = 1;
				Event.Event_N=27;
				Invoke("RandomTimeFromSche",delayTime);
			}

			if (Simenon==14)
			{
				NowEvent=true;
				int random1 = UnityEngine.Random.Range(0,NumofIdols);
				Event.EventIdol_Number = int.Parse(setIdolsinOffice.Idol_Numbers[random1]);

				
				Event.EventType=0;
				Event.YesOrNot = 1;
				Event.Event_N=28;
				Invoke("RandomTimeFromSche",delayTime);
			}

			if (Simenon==15)
			{
				NowEvent=true;
				
				
				Event.EventType=2;
				Event.YesOrNot = 1;
				Event.Event_N=29;
				Invoke("RandomTimeFromSche",delayTime);
			}

			if (Simenon==16)
			{
				NowEvent=true;
				
				
				Event.EventType=3;
				Event.YesOrNot = 1;
				Event.Event_N=30;
				Invoke("RandomTimeFromSche",delayTime);
			}

			// The idol is picked first. If none of its four stats reaches 20, nothing fires and
			// NowEvent stays false, though EventIdol_Number has already changed.
			if (Simenon==17)
			{
				int random1 = UnityEngine.Random.Range(0,NumofIdols);
				Event.EventIdol_Number = int.Parse(setIdolsinOffice.Idol_Numbers[random1]);
			
				string Cool = PlayerPrefs.GetString("Char_N_"+Event.EventIdol_Number+"_cool");
				string Cute = PlayerPrefs.GetString("Char_N_"+Event.EventIdol_Number+"_cute");
				string Pretty = PlayerPrefs.GetString("Char_N_"+Event.EventIdol_Number+"_pretty");
				string Sexy = PlayerPrefs.GetString("Char_N_"+Event.EventIdol_Number+"_sexy");

				if (int.Parse(Cool)>=20 || int.Parse(Cute)>=20 ||
				 int.Parse(Pretty)>=20 || int.Parse(Sexy)>=20 )
				{	
					NowEvent=true;
				
					
					Event.EventType=0;
					Event.YesOrNot = 1;
					Event.Event_N=31;
					Invoke("RandomTimeFromSche",delayTime);
				}
			}

			if (Simenon==18)
			{
				int random1 = UnityEngine.Random.Range(0,NumofIdols);
				Event.EventIdol_Number = int.Parse(setIdolsinOffice.Idol_Numbers[random1]);


				
				string Pretty = PlayerPrefs.GetString("Char_N_"+Event.EventIdol_Number+"_pretty");



					if (int.Parse(Pretty)>=20)
					{	
						NowEvent=true;
				
						
						Event.EventType=0;
						Event.YesOrNot = 1;
						Event.Event_N=32;
						Invoke("RandomTimeFromSche",delayTime);
					}
			}

			// Variety is parsed as long: 19 needs at least 10000, and 20 (below) needs at least
			// 50000. Both leave EventType and YesOrNot to RandomTimeFromSche.
			if (Simenon==19)
			{
				int random1 = UnityEngine.Random.Range(0,NumofIdols);
				Event.EventIdol_Number = int.Parse(setIdolsinOffice.Idol_Numbers[random1]);


				
				string Variety = PlayerPrefs.GetString("Char_N_"+Event.EventIdol_Number+"_variety");

					if (long.Parse(Variety)>=10000)
					{	
						NowEvent=true;
						
						Event.Event_N=33;
						Invoke("RandomTimeFromSche",delayTime);
					}
			}

			if (Simenon==20)
			{
				int random1 = UnityEngine.Random.Range(0,NumofIdols);
				Event.EventIdol_Number = int.Parse(setIdolsinOffice.Idol_Numbers[random1]);

				
				string Variety = PlayerPrefs.GetString("Char_N_"+Event.EventIdol_Number+"_variety");

					if (long.Parse(Variety)>=50000)
					{	
						NowEvent=true;
						
						Event.Event_N=34;
						Invoke("RandomTimeFromSche",delayTime);
					}
			}

			}}
	/////// Event_Type : Idol(0)  Default(1)  SNS(2) ,  YesOrNot(1) : Default1  Quality2
	public void RandomTimeFromSche()
	{
		// Runs delayTime after staging and keys only on Event.Event_N. It overrides the type and
		// answer mode set while staging, for example 7 becomes type 1 and 20 becomes type 2, then
		// spawns the prefab without checking NowEvent, which staging already set.
		if (Event.Event_N==6){
			Event.EventType=1;
			Event.YesOrNot = 0;
			InstantEvent();}
		if (Event.Event_N==7){
			Event.EventType=1;
			Event.YesOrNot = 0;
			InstantEvent();}
		if (Event.Event_N==20){
			Event.EventType=2;
			Event.YesOrNot = 0;
			InstantEvent();}
		if (Event.Event_N==21){
			Event.EventType=1;
			Event.YesOrNot = 0;
			InstantEvent();}		
		if (Event.Event_N==22){
			Event.EventType=2;
			Event.YesOrNot = 1;
			InstantEvent();}

		if (Event.Event_N==23){
			Event.EventType=2;
			Event.YesOrNot = 1;
			InstantEvent();}
		if (Event.Event_N==24){
			Event.EventType=2;
			Event.YesOrNot = 1;
			InstantEvent();}
		if (Event.Event_N==25){
			Event.EventType=2;
			Event.YesOrNot = 1;
			InstantEvent();}
		if (Event.Event_N==26){
			Event.EventType=2;
			Event.YesOrNot = 1;
			InstantEvent();}
		if (Event.Event_N==27){
			Event.EventType=2;
			Event.YesOrNot = 1;
			InstantEvent();}
		if (Event.Event_N==28){
			Event.EventType=2;
			Event.YesOrNot = 1;
			InstantEvent();}
		if (Event.Event_N==29){
			Event.EventType=2;
			Event.YesOrNot = 1;
			InstantEvent();}

		if (Event.Event_N==30){
			Event.EventType=2;
			Event.YesOrNot = 1;
			InstantEvent();}
		if (Event.Event_N==31){
			Event.EventType=2;
			Event.YesOrNot = 1;
			InstantEvent();}
		if (Event.Event_N==32){
			Event.EventType=2;
			Event.YesOrNot = 1;
			InstantEvent();}
		if (Event.Event_N==33){
			Event.EventType=2;
			Event.YesOrNot = 1;
			InstantEvent();}
		if (Event.Event_N==34){
			Event.EventType=2;
			Event.YesOrNot = 1;
			InstantEvent();}
	}





	
	public void EventFromIdol()
	{

		// Runs every 60 seconds. Each one-time idol event has a saved eventFromIdol_ flag. When an
		// event fires, its flag is set to 1 and the method returns, so each event fires at most
		// once and at most one fires per tick.
		int NumofIdols = PlayerPrefs.GetInt("NumofIdols_"+ IdolGroup.NowGroup_N);

		//Idol_sisters
		//Event_N : 8
		//YesOrNot(1) : Default1  Quality2

		//EventType : Idol(0)  Default(1)  SNS(2)
		if (!NowEvent){
			int event0 = PlayerPrefs.GetInt("eventFromIdol_45",0);
			int event1 = PlayerPrefs.GetInt("eventFromIdol_46",0);
			int event2 = PlayerPrefs.GetInt("eventFromIdol_47",0);
			int event3 = PlayerPrefs.GetInt("eventFromIdol_48",0);
			int event4 = PlayerPrefs.GetInt("eventFromIdol_49",0);
			int event6 = PlayerPrefs.GetInt("eventFromIdol_50",0);
			int event7 = PlayerPrefs.GetInt("eventFromIdol_51",0);

			int event8 = PlayerPrefs.GetInt("eventFromIdol_52",0);
			
			

			int zugzug =0; 

				// One NN from 0 to 299 is shared by the whole loop, so its band decides which idol
				// can match. Below 10 matches idol 0 or 2, 10 to 19 matches 5, 20 to 29 matches
				// 11, 30 to 39 matches 16, 40 to 49 matches 17, and 50 to 59 matches 21. Example:
				// NN 25 with idol 11 present and flag 48 unset raises Event_N 48.
				int NN = UnityEngine.Random.Range (0,300);
				for (int i=0; i<NumofIdols; i++)
				{
			

			//event_45
			Event.EventIdol_Number = int.Parse(setIdolsinOffice.Idol_Numbers[i]);
						// Idols 0 and 2 share the band below 10, so whichever comes first in
						// Idol_Numbers wins.
						if (Event.EventIdol_Number == 0  &&event0==0 &&NN<10){
							Event.EventType=0;
							Event.YesOrNot = 1;
							NowEvent=true;
							Event.Event_N=45;
							InstantEvent();
							PlayerPrefs.SetInt("eventFromIdol_45",1);	
							return;								
						}

			//event_46
							if (Event.EventIdol_Number == 2 && event1==0 &&NN<10){
							Event.EventType=0;
							Event.YesOrNot = 1;
							NowEvent=true;
							Event.Event_N=46;
							InstantEvent();
							PlayerPrefs.SetInt("eventFromIdol_46",1);	
							return;
						}
			//event_47
							if (Event.EventIdol_Number == 5 && event2==0&&NN>=10 && NN<20){
							Event.EventType=0;
							Event.YesOrNot = 1;
							NowEvent=true;
							Event.Event_N=47;
							InstantEvent();
							PlayerPrefs.SetInt("eventFromIdol_47",1);	
							return;
						}
			//event_48
							if (Event.EventIdol_Number == 11 && event3==0&&NN>=20 && NN<30){
							Event.EventType=0;
							Event.YesOrNot = 1;
							NowEvent=true;
							Event.Event_N=48;
							InstantEvent();
							PlayerPrefs.SetInt("eventFromIdol_48",1);	
							return;
						}
			//event_49
							if (Event.EventIdol_Number == 16 && event4==0 &&NN>=30 && NN<40){
							Event.EventType=0;
							Event.YesOrNot = 1;
							NowEvent=true;
							Event.Event_N=49;
							InstantEvent();
							PlayerPrefs.SetInt("eventFromIdol_49",1);	
							return;
						}
			//event_50
							if (Event.EventIdol_Number == 17 && event6==0&&NN>=40 && NN<50){
							Event.EventType=0;
							Event.YesOrNot = 1;
							NowEvent=true;
							Event.Event_N=50;
							InstantEvent();
							PlayerPrefs.SetInt("eventFromIdol_50",1);		
							return;
						}
			//event_51
							if (Event.EventIdol_Number == 21 && event7==0&&NN>=50 && NN<60){
							Event.EventType=1;
							Event.YesOrNot = 1;
							NowEvent=true;
							Event.Event_N=51;
							InstantEvent();
							PlayerPrefs.SetInt("eventFromIdol_51",1);		
							return;
						}

						// While flag 52 is unset, members numbered 15 and 17 are counted. The pass
						// that counts the second one, and each later pass, rolls its own 30
						// percent chance.
						if (event8==0)
						{
							if (Event.EventIdol_Number == 15 || Event.EventIdol_Number == 17){
							zugzug ++;
						}

					if (zugzug==2){

						  int N=UnityEngine.Random.Range (0,100);
						if (N<30){
							Event.EventType=1;
							Event.YesOrNot = 1;
							NowEvent=true;
							Event.Event_N=52;
							InstantEvent();
							PlayerPrefs.SetInt("eventFromIdol_52",1);		
							return;}
					}
				}
	}}}
	
	public void EventFromSNS()
	{
		// N from 0 to 299. Below 5 gives 16 whatever Event.SNS_i is. 5 gives 17 and 6 to 10 give
		// 18 when SNS_i is 0, and 11 to 15 give 19 when SNS_i is 2.
		if (!NowEvent){
				int N=UnityEngine.Random.Range(0,300);

				if (N<5){
							Event.EventType=1;
							Event.YesOrNot = 0;
							NowEvent=true;
							Event.Event_N=16;
							InstantEvent();
				}
				if (N==5 &&Event.SNS_i==0){
							Event.EventType=1;
							Event.YesOrNot = 0;
							NowEvent=true;
							Event.Event_N=17;
						
							InstantEvent();
				}


				if (N>=6 && N<=10 &&Event.SNS_i==0){
							Event.EventType=1;
							Event.YesOrNot = 0;
							NowEvent=true;
							Event.Event_N=18;
						
							InstantEvent();
				}

				if (N>=11 && N<=15 &&Event.SNS_i==2){
							Event.EventType=1;
							Event.YesOrNot = 0;
							NowEvent=true;
							Event.Event_N=19;
						
							InstantEvent();
				}
	}}



	public void EventFromHP()
	{
		// At EventHP 1 or below, a 30 percent roll raises 53 and returns. Otherwise, or if that
		// roll misses, a second roll at or below half of EventHPmax raises 56 under 10 or 57 from
		// 10 to 29. Example: with max 100 and HP 40, 56 has 10 percent and 57 has 20 percent.
		if (!NowEvent){
			if(EventHP<=1){
			int N = UnityEngine.Random.Range(0,100);

						if (N<30){
						Event.EventType=0;
						Event.YesOrNot = 2;
						NowEvent=true;
						Event.Event_N=53;
						InstantEvent();	return;
					}
			}


			// A missed roll at HP 1 or below still reaches this check when that HP is also at or
			// below half of EventHPmax.
			if(EventHP <= (EventHPmax*0.50f)){
				int Rand = UnityEngine.Random.Range(0,100);

						if (Rand<10){
						Event.EventType=0;
						Event.YesOrNot = 2;
						NowEvent=true;
						Event.Event_N=56;
						InstantEvent();		return;}


						if (Rand>=10 && Rand <30){
						Event.EventType=0;
						Event.YesOrNot = 2;
						NowEvent=true;
						Event.Event_N=57;
						InstantEvent();}
			}
	}}


	/// <summary>
	/// Fires only on roll 0 of 300 and raises Event_N 54.
	/// </summary>
	public void Event_Prac()
	{
		if (!NowEvent){
			int N = UnityEngine.Random.Range(0,300);
						if (N<1){
						Event.EventType=0;
						Event.YesOrNot = 1;
						NowEvent=true;
						Event.Event_N=54;
						InstantEvent();	return;
			}
	}}

	/// <summary>
	/// Fires only on roll 0 of 300 and raises Event_N 55.
	/// </summary>
	public void Event_Reco()
	{
		if (!NowEvent){
			int N = UnityEngine.Random.Range(0,300);
						if (N<1){
						Event.EventType=0;
						Event.YesOrNot = 1;
						NowEvent=true;
						Event.Event_N=55;
						InstantEvent();		return;
			}
	}}


		
	/// <summary>
	/// Uses whichever idol is already in Event.EventIdol_Number. The fan tiers do not overlap, and
	/// N &lt;= limit over 0 to 99 hits one more time than the limit. For 30000 to under 200000
	/// fans, 51 of 100 rolls raise Event_N 61, and each higher tier adds five points, up to 76 for
	/// 2,000,000,000 or more (Event_N 66). Below 30000 nothing fires.
	/// </summary>
	public void EventFromBirthday()
	{	
		if (!NowEvent){
			string Fan = PlayerPrefs.GetString("Char_N_"+Event.EventIdol_Number+"_fan");

			 if ( float.Parse(Fan) >=30000 && float.Parse(Fan) <200000){ 
				 int N = UnityEngine.Random.Range(0,100);

						if (N<=50){
						Event.EventType=1;
						Event.YesOrNot = 1;
						NowEvent=true;
						Event.Event_N=61;
						InstantEvent();	}

						
			}

			 if ( float.Parse(Fan) >=200000 && float.Parse(Fan) <3000000){ 
				 int N = UnityEngine.Random.Range(0,100);

						if (N<=55){
						Event.EventType=1;
						Event.YesOrNot = 1;
						NowEvent=true;
						Event.Event_N=62;
						InstantEvent();	}

						
			}

			 if ( float.Parse(Fan) >=3000000 && float.Parse(Fan) <20000000){ 
				 int N = UnityEngine.Random.Range(0,100);

						if (N<=60){
						Event.EventType=1;
						Event.YesOrNot = 1;
						NowEvent=true;
						Event.Event_N=63;
						InstantEvent();	}

						
			}

			 if ( float.Parse(Fan) >=20000000 && float.Parse(Fan) <200000000){ 
				 int N = UnityEngine.Random.Range(0,100);

						if (N<=65){
						Event.EventType=1;
						Event.YesOrNot = 1;
						NowEvent=true;
						Event.Event_N=64;
						InstantEvent();	}

						
			}


			 if ( float.Parse(Fan) >=200000000 && float.Parse(Fan) <2000000000){ 
				 int N = UnityEngine.Random.Range(0,100);

						if (N<=70){
						Event.EventType=1;
						Event.YesOrNot = 1;
						NowEvent=true;
						Event.Event_N=65;
						InstantEvent();	}

						
			}


			 if ( float.Parse(Fan) >=2000000000 ){ 
				 int N = UnityEngine.Random.Range(0,100);

						if (N<=75){
						Event.EventType=1;
						Event.YesOrNot = 1;
						NowEvent=true;
						Event.Event_N=66;
						InstantEvent();	}

						
			}
		}
		
	}

	/// <summary>
	/// No roll: Training_N 0 to 5 raises Event_N 73 to 78 directly.
	/// </summary>
	public void EventFromTraining_1()
	{
		if (!NowEvent){

			if (Training_N==0){
				    Event.EventType=0;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=73;
					InstantEvent();	}

			if (Training_N==1){ 
				    Event.EventType=0;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=74;
					InstantEvent();	}

			if (Training_N==2){ 

				    Event.EventType=0;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=75;
					InstantEvent();	}

			if (Training_N==3){ 

				    Event.EventType=0;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=76;
					InstantEvent();	}


			if (Training_N==4){ 

				    Event.EventType=0;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=77;
					InstantEvent();	}


			if (Training_N==5){ 

				    Event.EventType=0;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=78;
					InstantEvent();	}

			}
		}

	

	/// <summary>
	/// No roll: Training_N 0 to 5 raises Event_N 67 to 72 directly.
	/// </summary>
	public void EventFromTraining_100()
	{
		if (!NowEvent){

			if (Training_N==0){
				    Event.EventType=0;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=67;
					InstantEvent();	}

			if (Training_N==1){ 
				    Event.EventType=0;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=68;
					InstantEvent();	}

			if (Training_N==2){ 

				    Event.EventType=0;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=69;
					InstantEvent();	}

			if (Training_N==3){ 

				    Event.EventType=0;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=70;
					InstantEvent();	}


			if (Training_N==4){ 

				    Event.EventType=0;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=71;
					InstantEvent();	}


			if (Training_N==5){ 

				    Event.EventType=0;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=72;
					InstantEvent();	}

			}
		}

		/// <summary>
		/// Fires only on roll 0 of 300 and raises Event_N 79.
		/// </summary>
		public void EventFromFestival()
		{
			if (!NowEvent)
			{
				int N=UnityEngine.Random.Range(0,300);

				if (N==0){
				    Event.EventType=2;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=79;
					InstantEvent();	}
			}}

			/// <summary>
			/// No roll: raises Event_N 80 whenever no event is active.
			/// </summary>
			public void EventFromVeriaty()
		{
			if (!NowEvent)
			{



				    Event.EventType=2;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=80;
					InstantEvent();	
			}}

			/// <summary>
			/// No roll: raises Event_N 81 whenever no event is active.
			/// </summary>
			public void EventFromVeriaty_s()
		{
			if (!NowEvent)
			{



				    Event.EventType=0;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=81;
					InstantEvent();	
			}}


			
			/// <summary>
			/// Fires only on roll 0 of 300 and raises Event_N 82. The next four methods follow the
			/// same 1 in 300 pattern for 83 to 86.
			/// </summary>
			public void EventFromFirstPitch_s()
		{
			if (!NowEvent)
			{
				int N=UnityEngine.Random.Range(0,300);

				if(N==0){
				    Event.EventType=0;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=82;
					InstantEvent();}	
			}}

			public void EventFromRadio()
		{
			if (!NowEvent)
			{
				int N=UnityEngine.Random.Range(0,300);

				if (N==0){
				    Event.EventType=0;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=83;
					InstantEvent();	
			}}}


			public void EventFromFcountdown()
		{
			if (!NowEvent)
			{
				int N=UnityEngine.Random.Range(0,300);

				if (N==0){
				    Event.EventType=0;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=84;
					InstantEvent();	
			}}}



			public void EventFromVeraPyojung()
		{
			if (!NowEvent)
			{
				int N=UnityEngine.Random.Range(0,300);
				if(N==0){
				    Event.EventType=0;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=85;
					InstantEvent();	}
			}
		}

				public void EventFromShooting()
		{
			if (!NowEvent)
			{
				int N=UnityEngine.Random.Range(0,300);

				if (N==0){
				    Event.EventType=0;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=86;
					InstantEvent();	
			}}}


					/// <summary>
					/// One-time event: 30 of 300 rolls (10 percent) raise Event_N 87, and the saved
					/// HomeMaster flag set to 1 blocks every later attempt.
					/// </summary>
					public void EventFromHomeMaster()
		{	HomeMaster = PlayerPrefs.GetInt("HomeMaster",0);
			if (HomeMaster==0 && !NowEvent)
			{
				int N=UnityEngine.Random.Range(0,300);

				if (N<30){
				    Event.EventType=2;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=87;
					InstantEvent();	
					PlayerPrefs.SetInt("HomeMaster",1);}
			}}


		/// <summary>
		/// This and the following ranking methods raise Event_N 88 to 95, one each, with no roll
		/// whenever no event is active.
		/// </summary>
		public void EventFromAlbum1stRanked()
		{
			if (!NowEvent)
			{
					
				    Event.EventType=2;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=88;
					InstantEvent();	

			}}

				public void EventFromFirstAlbum1stRanked()
		{
			if (!NowEvent)
			{
					
				    Event.EventType=2;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=89;
					InstantEvent();	
			}}


				public void EventFromOutAlbumRanked()
		{
			if (!NowEvent)
			{
					
				    Event.EventType=2;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=90;
					InstantEvent();	
			}}

			public void EventFromMSRank100()
		{
			if (!NowEvent)
			{
			
				    Event.EventType=2;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=91;
					InstantEvent();	
			}}

				public void EventFromMSRank50()
		{
			if (!NowEvent)
			{
								    Event.EventType=2;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=92;
					InstantEvent();	
			}}

				public void EventFromMSRank10()
		{
			if (!NowEvent)
			{
					    Event.EventType=2;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=93;
					InstantEvent();	
			}}

				public void EventFromMSRank3()
				{
					if (!NowEvent)
					{  
						Event.EventType=2;
						    Event.YesOrNot = 1;
						    NowEvent=true;
						    Event.Event_N=94;
							InstantEvent();	
					}}

						public void EventFromMSRankOut()
		{
			if (!NowEvent)
			{
			

				    Event.EventType=2;
				    Event.YesOrNot = 1;
				    NowEvent=true;
				    Event.Event_N=95;
					InstantEvent();	
			
			}}
						


	/// <summary>
	/// The spawned copy gets the default name EVENT(Clone), so this lookup stops a second popup
	/// from being created. Unity's bool conversion of a GameObject is false when none is found.
	/// </summary>
	public static void InstantEvent(){

	if (!(bool)GameObject.Find("EVENT(Clone)")){
		DebugExtension.DebugLog("InstantEvent");
		GameObject Event;
		GameObject Temp = (GameObject)Resources.Load("Prefab/EVENT");
		Event = (GameObject) GameObject.Instantiate(Resources.Load("Prefab/EVENT"));
		// SetParent keeps the world position by default, so the prefab's own local position and
		// scale are copied back to place it relative to Money_panel.
		Event.transform.SetParent(GameObject.Find("Money_panel").transform);
		Event.transform.localPosition = Temp.transform.localPosition;
		Event.transform.localScale = Temp.transform.localScale;
		
	}
	}
	
	
}
