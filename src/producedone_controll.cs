/*
 * Loads how many idols were produced and each one's stored identifier string from PlayerPrefs,
 * then creates one prefab instance per idol and arranges the instances in one or two rows. Start
 * fills the static array and calls Instant, which steps the shared InstantNum field through every
 * index and calls InstantIdols once per step. InstantIdols creates the instance and picks a layout
 * method by the total count. The layout methods read the InstantNum, Idol_obj, parent and prefab
 * fields that InstantIdols has just set, so they depend on being reached through that path.
 */
#region 클래스

using UnityEngine;
using UnityEngine.UI;

public class producedone_controll : MonoBehaviour
{
	/// <summary>
	/// Idol_obj holds the instance being placed; Idol_obj_r is the loaded, uninstantiated prefab,
	/// used only as the source of the local scale.
	/// </summary>
	GameObject Idol_obj, Idol_obj_r, Idol_Parent, Idol_Parent_2;
	float Position_x, Position_y;
	/// <summary>
	/// Kept as a field rather than a local so the layout methods can read the current idol's index
	/// without a parameter.
	/// </summary>
	int InstantNum;
	/// <summary>
	/// Static and sized to the produce count, with index i holding the string saved under
	/// "ProduceIdolNumbers_" plus i.
	/// </summary>
	public static string[] proIdol_Numbers;

	void Start ()
	{
		// PlayerPrefs.GetInt returns 0 when the key is absent, which gives an empty array and no
		// idols created.
		ProducingIdol_controll.NumofProduce = PlayerPrefs.GetInt("NumofProduce");
		proIdol_Numbers = new string[ProducingIdol_controll.NumofProduce];
		for (int i=0;i<ProducingIdol_controll.NumofProduce;i++)
		{
			proIdol_Numbers [i] = PlayerPrefs.GetString ("ProduceIdolNumbers_" + i);
		}
		Instant ();
	} 


	//생산된 아이돌들 (추가) (현제)
	public void Instant()
	{
		// The loop counter is the shared field, so every InstantIdols call sees the index of the
		// idol it is building.
		for (InstantNum = 0; InstantNum < ProducingIdol_controll.NumofProduce; InstantNum++) 
		{
			InstantIdols ();
		}
	}


	//생산된 아이돌들 (현제)
	public void InstantIdols()
	{
		// Both parents are looked up by name on every call; if either is missing from the scene,
		// the SetParent call that uses it throws.
		Idol_Parent = GameObject.Find ("IdolParent");
		Idol_Parent_2 = GameObject.Find ("IdolParent_2");
		Idol_obj_r = Resources.Load ("Prefab/PRODUCING/prodone_Idol") as GameObject;
		Idol_obj = Instantiate (Resources.Load ("Prefab/PRODUCING/prodone_Idol") as GameObject);
		// The name combines the slot index and the stored identifier, e.g. slot 2 becomes
		// "IdolMember/2/" followed by proIdol_Numbers[2].
		Idol_obj.name = "IdolMember/" + InstantNum + "/" + proIdol_Numbers [InstantNum];

		// The count never changes inside the loop, so one branch runs per idol; for a count above
		// 10 no branch matches and the instance stays unparented at its prefab position.
		if (ProducingIdol_controll.NumofProduce == 1) 
		{
			Idol_1 ();
		} 
		if (ProducingIdol_controll.NumofProduce == 2) 
		{
			Idol_2 ();
		} 
		if (ProducingIdol_controll.NumofProduce == 3) 
		{
			Idol_3 ();
		} 
		if (ProducingIdol_controll.NumofProduce == 4) 
		{
			Idol_4 ();
		} 
		if (ProducingIdol_controll.NumofProduce == 5) 
		{
			Idol_5 ();
		} 
		if (ProducingIdol_controll.NumofProduce == 6) 
		{
			Idol_6 ();
		}
		if (ProducingIdol_controll.NumofProduce == 7) 
		{
			Idol_7 ();
		}
		if (ProducingIdol_controll.NumofProduce == 8) 
		{
			Idol_8 ();
		}
		if (ProducingIdol_controll.NumofProduce == 9) 
		{
			Idol_9 ();
		}
		if (ProducingIdol_controll.NumofProduce == 10) 
		{
			Idol_10 ();
		}
	}

	//1명 생산
	public void Idol_1()
	{
		Position_x = 0;
		Position_y = -60;

		Idol_obj.transform.SetParent (Idol_Parent.transform);
		// SetParent keeps the world transform by default, so the prefab's local scale is copied
		// back after parenting.
		Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
		Idol_obj.transform.localPosition = new Vector3 (Position_x, Position_y, 0);
	}

	//2명 생산
	public void Idol_2()
	{
		Position_x = -112;
		Position_y = -60;

		Idol_obj.transform.SetParent (Idol_Parent.transform);
		Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
		// Idols sit 200 units apart from the starting x; for two idols x is -112 and then 88.
		Idol_obj.transform.localPosition = new Vector3 (Position_x + (InstantNum * 200), Position_y, 0);
	}

	//3명 생산
	public void Idol_3()
	{
		Position_x = -233;
		Position_y = -60;

		Idol_obj.transform.SetParent (Idol_Parent.transform);
		Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
		// For three idols x is -233, -33 and 167.
		Idol_obj.transform.localPosition = new Vector3 (Position_x + (InstantNum * 200), Position_y, 0);
	}

	//4명 생산
	public void Idol_4()
	{
		Position_x = -300;
		Position_y = -60;

		Idol_obj.transform.SetParent (Idol_Parent.transform);
		Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
		Idol_obj.transform.localPosition = new Vector3 (Position_x + (InstantNum * 200), Position_y, 0);
	}

	//5명 생산
	public void Idol_5()
	{
		Position_x = -400;
		Position_y = -60;

		Idol_obj.transform.SetParent (Idol_Parent.transform);
		Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
		Idol_obj.transform.localPosition = new Vector3 (Position_x + (InstantNum * 200), Position_y, 0);		
	}
		
	//6명 생산
	public void Idol_6()
	{
		// Six idols: indexes 0 to 3 go in a row at y -120 under the first parent (x -300, -100,
		// 100, 300); indexes 4 and 5 restart at offset 0 under the second parent.
		if (InstantNum < 4) 
		{
			Position_x = -300;
			Position_y = -120;

			Idol_obj.transform.SetParent (Idol_Parent.transform);
			Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
			Idol_obj.transform.localPosition = new Vector3 (Position_x + (InstantNum * 200), Position_y, 0);
		}

		if (InstantNum >= 4) 
		{
			Position_x = -100;
			Position_y = 50;

			Idol_obj.transform.SetParent (Idol_Parent_2.transform);
			Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
			// Subtracting 4 restarts the offset for the second row, giving x -100 and 100 at y 50.
			Idol_obj.transform.localPosition = new Vector3 (Position_x + ((InstantNum - 4) * 200), Position_y, 0);		
		}
	}

	//7명 생산
	public void Idol_7()
	{
		if (InstantNum < 4) 
		{
			Position_x = -300;
			Position_y = -120;

			Idol_obj.transform.SetParent (Idol_Parent.transform);
			Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
			Idol_obj.transform.localPosition = new Vector3 (Position_x + (InstantNum * 200), Position_y, 0);
		}

		if (InstantNum >= 4) 
		{
			Position_x = -200;
			Position_y = 50;

			Idol_obj.transform.SetParent (Idol_Parent_2.transform);
			Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
			Idol_obj.transform.localPosition = new Vector3 (Position_x + ((InstantNum - 4) * 200), Position_y, 0);		
		}
	}

	//8명 생산
	public void Idol_8()
	{
		// Eight idols: indexes 0 to 4 fill the first row (x -400 to 400); indexes 5 to 7 go on the
		// second row at x -200, 0 and 200.
		if (InstantNum < 5) 
		{
			Position_x = -400;
			Position_y = -120;

			Idol_obj.transform.SetParent (Idol_Parent.transform);
			Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
			Idol_obj.transform.localPosition = new Vector3 (Position_x + (InstantNum * 200), Position_y, 0);
		}

		if (InstantNum >= 5) 
		{
			Position_x = -200;
			Position_y = 50;

			Idol_obj.transform.SetParent (Idol_Parent_2.transform);
			Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
			Idol_obj.transform.localPosition = new Vector3 (Position_x + ((InstantNum - 5) * 200), Position_y, 0);		
		}
	}

	//9명 생산
	public void Idol_9()
	{
		if (InstantNum < 5) 
		{
			Position_x = -400;
			Position_y = -120;

			Idol_obj.transform.SetParent (Idol_Parent.transform);
			Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
			Idol_obj.transform.localPosition = new Vector3 (Position_x + (InstantNum * 200), Position_y, 0);
		}

		if (InstantNum >= 5) 
		{
			Position_x = -300;
			Position_y = 50;

			Idol_obj.transform.SetParent (Idol_Parent_2.transform);
			Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
			Idol_obj.transform.localPosition = new Vector3 (Position_x + ((InstantNum - 5) * 200), Position_y, 0);		
		}
	}

	//10명 생산
	public void Idol_10()
	{
		if (InstantNum < 5) 
		{
			Position_x = -400;
			Position_y = -120;

			Idol_obj.transform.SetParent (Idol_Parent.transform);
			Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
			Idol_obj.transform.localPosition = new Vector3 (Position_x + (InstantNum * 200), Position_y, 0);

		}

		if (InstantNum >= 5) 
		{
			Position_x = -366;
			Position_y = 50;

			Idol_obj.transform.SetParent (Idol_Parent_2.transform);
			Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
			// This row uses a step of 187 instead of 200: x is -366, -179, 8, 195 and 382 for
			// indexes 5 to 9.
			Idol_obj.transform.localPosition = new Vector3 (Position_x + ((InstantNum-5) * 187), Position_y, 0);
		}
	}
}
#endregion
