/*
 * Grants resources when a pickup object starts. The object's name picks the resource (get_iron,
 * get_brick or get_apple), and manage_controll.manager_N sets the amount. Each grant reloads the
 * count from PlayerPrefs, adds the amount, saves the result back and shows it as "+n". The same
 * amount is added to a static sche_ counter shared by every instance.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using System.IO.Compression;

public class Get_iron : MonoBehaviour {

	public Text iron_t;
	public Text brick_t;
	public Text apple_t;

	/// <summary>
	/// Static totals of what pickups have granted, so they accumulate across all pickup instances;
	/// this class only ever adds to them.
	/// </summary>
	public static int sche_iron;
	public static int sche_brick;
	public static int sche_apple;

	void Start () {
		// Counts are reloaded from PlayerPrefs before adding, so the saved value is the base
		// rather than a stale static.
		manage_controll.manager_N = PlayerPrefs.GetInt ("manager_N");
		CITY_controll.iron_int = PlayerPrefs.GetInt ("iron_int");
		CITY_controll.brick_int = PlayerPrefs.GetInt ("brick_int");
		CITY_controll.apple_int = PlayerPrefs.GetInt ("apple_int");
		
		// manager 8 gives +2, manager 9 gives +3, manager 0 gives a random 1 to 3 (Range(1, 4)
		// excludes 4), and any other manager gives +1. For example, manager_N 9 with 10 iron saved
		// leaves 13 saved and shows +3.
		if (gameObject.name == "get_iron") {
			if(manage_controll.manager_N == 8 || manage_controll.manager_N == 9){
				if(manage_controll.manager_N == 8){
					CITY_controll.iron_int += 2;
					PlayerPrefs.SetInt ("iron_int", CITY_controll.iron_int);
					iron_t.text = string.Format ("+2");
					sche_iron += 2;
				}
				if(manage_controll.manager_N == 9){
					CITY_controll.iron_int += 3;
					PlayerPrefs.SetInt ("iron_int", CITY_controll.iron_int);
					iron_t.text = string.Format ("+3");
					sche_iron += 3;
				}
			}else if(manage_controll.manager_N == 0){
				// The label shows the rolled amount, so a = 2 displays +2.
				int a = UnityEngine.Random.Range(1, 4);
				CITY_controll.iron_int += a;
				PlayerPrefs.SetInt ("iron_int", CITY_controll.iron_int);
				iron_t.text = string.Format ("+" + a);
				sche_iron += a;
			}else{
				CITY_controll.iron_int++;
				PlayerPrefs.SetInt ("iron_int", CITY_controll.iron_int);
				iron_t.text = string.Format ("+1");
				sche_iron += 1;
			}	
		}

		// The same amount rule applied to bricks.
		if (gameObject.name == "get_brick") {
			if(manage_controll.manager_N == 8 || manage_controll.manager_N == 9){
				if(manage_controll.manager_N == 8){
					CITY_controll.brick_int += 2;
					PlayerPrefs.SetInt ("brick_int", CITY_controll.brick_int);
					brick_t.text = string.Format ("+2");
					sche_brick += 2;
				}
				if(manage_controll.manager_N == 9){
					CITY_controll.brick_int += 3;
					PlayerPrefs.SetInt ("brick_int", CITY_controll.brick_int);
					brick_t.text = string.Format ("+3");
					sche_brick += 3;
				}
			}else if(manage_controll.manager_N == 0){
				int a = UnityEngine.Random.Range(1, 4);
				CITY_controll.brick_int += a;
				PlayerPrefs.SetInt ("brick_int", CITY_controll.brick_int);
				brick_t.text = string.Format ("+" + a);
				sche_brick += a;
			}else{
				CITY_controll.brick_int++;
				PlayerPrefs.SetInt ("brick_int", CITY_controll.brick_int);
				brick_t.text = string.Format ("+1");
				sche_brick += 1;
			}	
		}

		// The same rule applied to apples; an object with none of the three names changes nothing.
		if (gameObject.name == "get_apple") {
			if(manage_controll.manager_N == 8 || manage_controll.manager_N == 9){
				if(manage_controll.manager_N == 8){
					CITY_controll.apple_int += 2;
					PlayerPrefs.SetInt ("apple_int", CITY_controll.apple_int);
					apple_t.text = string.Format ("+2");
					sche_apple += 2;
				}
				if(manage_controll.manager_N == 9){
					CITY_controll.apple_int += 3;
					PlayerPrefs.SetInt ("apple_int", CITY_controll.apple_int);
					apple_t.text = string.Format ("+3");
					sche_apple += 3;
				}
			}else if(manage_controll.manager_N == 0){
				int a= UnityEngine.Random.Range(1, 4);
				CITY_controll.apple_int += a;
				PlayerPrefs.SetInt ("apple_int", CITY_controll.apple_int);
				apple_t.text = string.Format ("+" + a);
				sche_apple += a;
			}else{
				CITY_controll.apple_int++;
				PlayerPrefs.SetInt ("apple_int", CITY_controll.apple_int);
				apple_t.text = string.Format ("+1");
				sche_apple += 1;
			}	
		}
	}
}
