/*
 * Handles taps on paid wallpaper tiles 5 to 13 in the interior screen. Each tile either previews
 * the wallpaper or applies it to the selected room, depending on whether the player owns it. Every
 * handler plays a click sound, then picks the ownership flag for the current room group: 0 is
 * living, 1 is toilet, and 2 or more is the rooms. An unowned wallpaper gets a preview through
 * SetThumnail_Img_onlyTry and the buy button is shown, with nothing saved. An owned one is marked
 * on its tile and passed to SetThumnail_TryImg, which shows it, writes the choice to PlayerPrefs
 * for the current group, and calls btn_ApplyInterior to reload every stored index and redraw the
 * home. The static NowSelectRoom and IdolGroup.NowGroup_N, with the instance field
 * NowSelectWallpaper, carry the selection between these methods.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Interior : MonoBehaviour
{
	/// <summary>
	/// Tile 5 is tied to the ownership flags and price object with suffix 20. Every tile n in this
	/// set uses suffix n + 15, so tile 13 reads the _28 flags and Wallpaper_Price_Obj_28. A flag of
	/// 0 counts as not owned, and any other value counts as owned.
	/// </summary>
	public void btn_Wallpaper_5()
	{
		// The click sound plays before any branch, so every tap makes a sound, even one that only
		// previews.
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Interior.NowSelectRoom == 0)
		{
			// The flag is per room type, so owning a wallpaper in the living room does not unlock
			// it for the toilet or the rooms.
			if (Interior.Skin_Wallpaper_living_20 == 0)
			{
				// NowSelectWallpaper must be set before the preview call, because
				// SetThumnail_Img_onlyTry builds its resource path from it. The tile tint and
				// check marks stay as they were, so the marked tile remains the last owned
				// selection.
				this.NowSelectWallpaper = 5;
				this.Btn_Buy.SetActive(true);
				this.SetThumnail_Img_onlyTry();
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				// Owned tiles are tinted white, meaning they are drawn with their sprite's own
				// colors and no tint.
				this.wallpaper_img[5].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 5;
				// The selection is stored before this call because SetThumnail_TryImg both saves
				// and applies NowSelectWallpaper. On this path the choice is persisted right away.
				this.SetThumnail_TryImg();
				// Every check mark is cleared before this tile's mark is turned on, so at most one
				// tile shows as selected.
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[5].SetActive(true);
				// The price label is hidden only once the wallpaper is owned. The unowned branch
				// never touches it.
				this.Wallpaper_Price_Obj_20.SetActive(false);
			}
		}
		// These are separate if statements, not else-if, but for any one value of NowSelectRoom
		// their conditions do not overlap, so one branch runs at most.
		if (Interior.NowSelectRoom == 1)
		{
			if (Interior.Skin_Wallpaper_toilet_20 == 0)
			{
				this.NowSelectWallpaper = 5;
				this.Btn_Buy.SetActive(true);
				this.SetThumnail_Img_onlyTry();
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[5].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 5;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[5].SetActive(true);
				this.Wallpaper_Price_Obj_20.SetActive(false);
			}
		}
		// All room values from 2 upward share the single room_20 flag, so one purchase covers
		// every bedroom slot.
		if (Interior.NowSelectRoom >= 2)
		{
			if (Interior.Skin_Wallpaper_room_20 == 0)
			{
				this.NowSelectWallpaper = 5;
				this.Btn_Buy.SetActive(true);
				this.SetThumnail_Img_onlyTry();
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[5].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 5;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[5].SetActive(true);
				this.Wallpaper_Price_Obj_20.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Tile 6 uses the flags and price object with suffix 21. In the unowned branch the preview
	/// comes before the buy button is shown, which is the reverse of tile 5.
	/// </summary>
	public void btn_Wallpaper_6()
	{
		// The click sound plays before the ownership check, as in the other handlers.
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Interior.NowSelectRoom == 0)
		{
			if (Interior.Skin_Wallpaper_living_21 == 0)
			{
				this.NowSelectWallpaper = 6;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[6].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 6;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[6].SetActive(true);
				this.Wallpaper_Price_Obj_21.SetActive(false);
			}
		}
		if (Interior.NowSelectRoom == 1)
		{
			if (Interior.Skin_Wallpaper_toilet_21 == 0)
			{
				this.NowSelectWallpaper = 6;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[6].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 6;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[6].SetActive(true);
				this.Wallpaper_Price_Obj_21.SetActive(false);
			}
		}
		// Room values 2 and up read the shared room_21 flag.
		if (Interior.NowSelectRoom >= 2)
		{
			if (Interior.Skin_Wallpaper_room_21 == 0)
			{
				this.NowSelectWallpaper = 6;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[6].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 6;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[6].SetActive(true);
				this.Wallpaper_Price_Obj_21.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Tile 7 uses suffix 22, and the rest of its logic matches tile 6.
	/// </summary>
	public void btn_Wallpaper_7()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Interior.NowSelectRoom == 0)
		{
			if (Interior.Skin_Wallpaper_living_22 == 0)
			{
				this.NowSelectWallpaper = 7;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[7].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 7;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[7].SetActive(true);
				this.Wallpaper_Price_Obj_22.SetActive(false);
			}
		}
		if (Interior.NowSelectRoom == 1)
		{
			if (Interior.Skin_Wallpaper_toilet_22 == 0)
			{
				this.NowSelectWallpaper = 7;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[7].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 7;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[7].SetActive(true);
				this.Wallpaper_Price_Obj_22.SetActive(false);
			}
		}
		// Room values 2 and up read the shared room_22 flag.
		if (Interior.NowSelectRoom >= 2)
		{
			if (Interior.Skin_Wallpaper_room_22 == 0)
			{
				this.NowSelectWallpaper = 7;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[7].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 7;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[7].SetActive(true);
				this.Wallpaper_Price_Obj_22.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Tile 8 uses suffix 23.
	/// </summary>
	public void btn_Wallpaper_8()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Interior.NowSelectRoom == 0)
		{
			if (Interior.Skin_Wallpaper_living_23 == 0)
			{
				this.NowSelectWallpaper = 8;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[8].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 8;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[8].SetActive(true);
				this.Wallpaper_Price_Obj_23.SetActive(false);
			}
		}
		if (Interior.NowSelectRoom == 1)
		{
			if (Interior.Skin_Wallpaper_toilet_23 == 0)
			{
				this.NowSelectWallpaper = 8;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[8].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 8;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[8].SetActive(true);
				this.Wallpaper_Price_Obj_23.SetActive(false);
			}
		}
		// Room values 2 and up read the shared room_23 flag.
		if (Interior.NowSelectRoom >= 2)
		{
			if (Interior.Skin_Wallpaper_room_23 == 0)
			{
				this.NowSelectWallpaper = 8;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[8].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 8;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[8].SetActive(true);
				this.Wallpaper_Price_Obj_23.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Tile 9 uses suffix 24.
	/// </summary>
	public void btn_Wallpaper_9()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Interior.NowSelectRoom == 0)
		{
			if (Interior.Skin_Wallpaper_living_24 == 0)
			{
				this.NowSelectWallpaper = 9;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[9].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 9;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[9].SetActive(true);
				this.Wallpaper_Price_Obj_24.SetActive(false);
			}
		}
		if (Interior.NowSelectRoom == 1)
		{
			if (Interior.Skin_Wallpaper_toilet_24 == 0)
			{
				this.NowSelectWallpaper = 9;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[9].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 9;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[9].SetActive(true);
				this.Wallpaper_Price_Obj_24.SetActive(false);
			}
		}
		// Room values 2 and up read the shared room_24 flag.
		if (Interior.NowSelectRoom >= 2)
		{
			if (Interior.Skin_Wallpaper_room_24 == 0)
			{
				this.NowSelectWallpaper = 9;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[9].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 9;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[9].SetActive(true);
				this.Wallpaper_Price_Obj_24.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Tile 10 uses suffix 25.
	/// </summary>
	public void btn_Wallpaper_10()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Interior.NowSelectRoom == 0)
		{
			if (Interior.Skin_Wallpaper_living_25 == 0)
			{
				this.NowSelectWallpaper = 10;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[10].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 10;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[10].SetActive(true);
				this.Wallpaper_Price_Obj_25.SetActive(false);
			}
		}
		if (Interior.NowSelectRoom == 1)
		{
			if (Interior.Skin_Wallpaper_toilet_25 == 0)
			{
				this.NowSelectWallpaper = 10;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[10].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 10;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[10].SetActive(true);
				this.Wallpaper_Price_Obj_25.SetActive(false);
			}
		}
		// Room values 2 and up read the shared room_25 flag.
		if (Interior.NowSelectRoom >= 2)
		{
			if (Interior.Skin_Wallpaper_room_25 == 0)
			{
				this.NowSelectWallpaper = 10;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[10].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 10;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[10].SetActive(true);
				this.Wallpaper_Price_Obj_25.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Tile 11 uses suffix 26.
	/// </summary>
	public void btn_Wallpaper_11()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Interior.NowSelectRoom == 0)
		{
			if (Interior.Skin_Wallpaper_living_26 == 0)
			{
				this.NowSelectWallpaper = 11;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[11].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 11;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[11].SetActive(true);
				this.Wallpaper_Price_Obj_26.SetActive(false);
			}
		}
		if (Interior.NowSelectRoom == 1)
		{
			if (Interior.Skin_Wallpaper_toilet_26 == 0)
			{
				this.NowSelectWallpaper = 11;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[11].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 11;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[11].SetActive(true);
				this.Wallpaper_Price_Obj_26.SetActive(false);
			}
		}
		// Room values 2 and up read the shared room_26 flag.
		if (Interior.NowSelectRoom >= 2)
		{
			if (Interior.Skin_Wallpaper_room_26 == 0)
			{
				this.NowSelectWallpaper = 11;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[11].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 11;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[11].SetActive(true);
				this.Wallpaper_Price_Obj_26.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Tile 12 uses suffix 27.
	/// </summary>
	public void btn_Wallpaper_12()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Interior.NowSelectRoom == 0)
		{
			if (Interior.Skin_Wallpaper_living_27 == 0)
			{
				this.NowSelectWallpaper = 12;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[12].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 12;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[12].SetActive(true);
				this.Wallpaper_Price_Obj_27.SetActive(false);
			}
		}
		if (Interior.NowSelectRoom == 1)
		{
			if (Interior.Skin_Wallpaper_toilet_27 == 0)
			{
				this.NowSelectWallpaper = 12;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[12].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 12;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[12].SetActive(true);
				this.Wallpaper_Price_Obj_27.SetActive(false);
			}
		}
		// Room values 2 and up read the shared room_27 flag.
		if (Interior.NowSelectRoom >= 2)
		{
			if (Interior.Skin_Wallpaper_room_27 == 0)
			{
				this.NowSelectWallpaper = 12;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[12].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 12;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[12].SetActive(true);
				this.Wallpaper_Price_Obj_27.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Tile 13 uses suffix 28. It is the one wallpaper whose thumbnail is an animation rather than
	/// a still sprite, which the two thumbnail methods handle as a special case.
	/// </summary>
	public void btn_Wallpaper_13()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Interior.NowSelectRoom == 0)
		{
			if (Interior.Skin_Wallpaper_living_28 == 0)
			{
				this.NowSelectWallpaper = 13;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[13].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 13;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[13].SetActive(true);
				this.Wallpaper_Price_Obj_28.SetActive(false);
			}
		}
		if (Interior.NowSelectRoom == 1)
		{
			if (Interior.Skin_Wallpaper_toilet_28 == 0)
			{
				this.NowSelectWallpaper = 13;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[13].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 13;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[13].SetActive(true);
				this.Wallpaper_Price_Obj_28.SetActive(false);
			}
		}
		// Room values 2 and up read the shared room_28 flag.
		if (Interior.NowSelectRoom >= 2)
		{
			if (Interior.Skin_Wallpaper_room_28 == 0)
			{
				this.NowSelectWallpaper = 13;
				this.SetThumnail_Img_onlyTry();
				this.Btn_Buy.SetActive(true);
			}
			else
			{
				this.Btn_Buy.SetActive(false);
				this.wallpaper_img[13].GetComponent<Image>().color = Color.white;
				this.NowSelectWallpaper = 13;
				this.SetThumnail_TryImg();
				this.SetFalse_WallPaperCheck();
				this.wallpaper_img_check[13].SetActive(true);
				this.Wallpaper_Price_Obj_28.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Shows the selected wallpaper in the thumbnail, saves the choice for the current room and
	/// idol group, then applies it. Owned wallpapers take this path, while previews of unowned ones
	/// use SetThumnail_Img_onlyTry so nothing is saved.
	/// </summary>
	public void SetThumnail_TryImg()
	{
		if (Interior.NowSelectRoom == 0)
		{
			// Wallpaper 13 is animated, so it gets an animator controller instead of a sprite. The
			// living room loads "living_13_inven_try", while the toilet and rooms load
			// "<room>_13_wall".
			if (this.NowSelectWallpaper == 13)
			{
				this.Thumnail_Img.GetComponent<Animator>().enabled = true;
				this.Thumnail_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/living_13_inven_try");
			}
			else
			{
				// The animator is turned off for still wallpapers so a controller left over from
				// wallpaper 13 does not keep driving the Image. For example, room 1 with wallpaper
				// 7 loads the sprite "Home/toilet_7".
				this.Thumnail_Img.GetComponent<Animator>().enabled = false;
				this.Thumnail_Img.sprite = Resources.Load<Sprite>("Home/living_" + this.NowSelectWallpaper);
			}
		}
		if (Interior.NowSelectRoom == 1)
		{
			if (this.NowSelectWallpaper == 13)
			{
				this.Thumnail_Img.GetComponent<Animator>().enabled = true;
				this.Thumnail_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/toilet_13_wall");
			}
			else
			{
				this.Thumnail_Img.GetComponent<Animator>().enabled = false;
				this.Thumnail_Img.sprite = Resources.Load<Sprite>("Home/toilet_" + this.NowSelectWallpaper);
			}
		}
		// Every room value from 2 upward uses the same "room_" artwork, so the thumbnail looks the
		// same for each bedroom slot.
		if (Interior.NowSelectRoom >= 2)
		{
			if (this.NowSelectWallpaper == 13)
			{
				this.Thumnail_Img.GetComponent<Animator>().enabled = true;
				this.Thumnail_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/room_13_wall");
			}
			else
			{
				this.Thumnail_Img.GetComponent<Animator>().enabled = false;
				this.Thumnail_Img.sprite = Resources.Load<Sprite>("Home/room_" + this.NowSelectWallpaper);
			}
		}
		// The save key joins the room name and the current group number. For example, room 3 in
		// group 2 writes "Room1_Wall_N2". Saves cover room values 0 to 6. Room values 2 to 6 map
		// to Room0 through Room4, so rooms share artwork but each keeps its own saved choice.
		if (Interior.NowSelectRoom == 0)
		{
			PlayerPrefs.SetInt("Living_Wall_N" + IdolGroup.NowGroup_N, this.NowSelectWallpaper);
		}
		if (Interior.NowSelectRoom == 1)
		{
			PlayerPrefs.SetInt("Toilet_Wall_N" + IdolGroup.NowGroup_N, this.NowSelectWallpaper);
		}
		if (Interior.NowSelectRoom == 2)
		{
			PlayerPrefs.SetInt("Room0_Wall_N" + IdolGroup.NowGroup_N, this.NowSelectWallpaper);
		}
		if (Interior.NowSelectRoom == 3)
		{
			PlayerPrefs.SetInt("Room1_Wall_N" + IdolGroup.NowGroup_N, this.NowSelectWallpaper);
		}
		if (Interior.NowSelectRoom == 4)
		{
			PlayerPrefs.SetInt("Room2_Wall_N" + IdolGroup.NowGroup_N, this.NowSelectWallpaper);
		}
		if (Interior.NowSelectRoom == 5)
		{
			PlayerPrefs.SetInt("Room3_Wall_N" + IdolGroup.NowGroup_N, this.NowSelectWallpaper);
		}
		if (Interior.NowSelectRoom == 6)
		{
			PlayerPrefs.SetInt("Room4_Wall_N" + IdolGroup.NowGroup_N, this.NowSelectWallpaper);
		}
		// SetNativeSize resizes the Image to the pixel size of whatever sprite it now holds.
		this.Thumnail_Img.SetNativeSize();
		// Applying runs after the PlayerPrefs write, because btn_ApplyInterior reads its values
		// back from PlayerPrefs rather than from NowSelectWallpaper.
		this.btn_ApplyInterior();
	}

	/// <summary>
	/// Turns off every tile's check mark. The owned-tile handlers call it just before turning on
	/// the chosen tile's mark. An empty array does nothing.
	/// </summary>
	public void SetFalse_WallPaperCheck()
	{
		for (int i = 0; i < this.wallpaper_img_check.Length; i++)
		{
			this.wallpaper_img_check[i].SetActive(false);
		}
	}

	/// <summary>
	/// Loads all seven wall indices and eight furniture indices for the current idol group from
	/// PlayerPrefs into the static IDOLHOME fields, with 0 for any key never saved. It then
	/// refreshes the furniture thumbnails and redraws the home view.
	/// </summary>
	public void btn_ApplyInterior()
	{
		IDOLHOME.Living_Wall_N = PlayerPrefs.GetInt("Living_Wall_N" + IdolGroup.NowGroup_N, 0);
		IDOLHOME.Toilet_Wall_N = PlayerPrefs.GetInt("Toilet_Wall_N" + IdolGroup.NowGroup_N, 0);
		IDOLHOME.Room0_Wall_N = PlayerPrefs.GetInt("Room0_Wall_N" + IdolGroup.NowGroup_N, 0);
		IDOLHOME.Room1_Wall_N = PlayerPrefs.GetInt("Room1_Wall_N" + IdolGroup.NowGroup_N, 0);
		IDOLHOME.Room2_Wall_N = PlayerPrefs.GetInt("Room2_Wall_N" + IdolGroup.NowGroup_N, 0);
		IDOLHOME.Room3_Wall_N = PlayerPrefs.GetInt("Room3_Wall_N" + IdolGroup.NowGroup_N, 0);
		IDOLHOME.Room4_Wall_N = PlayerPrefs.GetInt("Room4_Wall_N" + IdolGroup.NowGroup_N, 0);
		IDOLHOME.TV_Fur_N = PlayerPrefs.GetInt("TV_Fur_N" + IdolGroup.NowGroup_N, 0);
		IDOLHOME.Kitchen_Fur_N = PlayerPrefs.GetInt("Kitchen_Fur_N" + IdolGroup.NowGroup_N, 0);
		IDOLHOME.Toilet_Fur_N = PlayerPrefs.GetInt("Toilet_Fur_N" + IdolGroup.NowGroup_N, 0);
		IDOLHOME.Room0_Fur_N = PlayerPrefs.GetInt("Room0_Fur_N" + IdolGroup.NowGroup_N, 0);
		IDOLHOME.Room1_Fur_N = PlayerPrefs.GetInt("Room1_Fur_N" + IdolGroup.NowGroup_N, 0);
		IDOLHOME.Room2_Fur_N = PlayerPrefs.GetInt("Room2_Fur_N" + IdolGroup.NowGroup_N, 0);
		IDOLHOME.Room3_Fur_N = PlayerPrefs.GetInt("Room3_Fur_N" + IdolGroup.NowGroup_N, 0);
		IDOLHOME.Room4_Fur_N = PlayerPrefs.GetInt("Room4_Fur_N" + IdolGroup.NowGroup_N, 0);
		// The furniture thumbnails are built from the IDOLHOME fields, so they must be refreshed
		// after the loads above.
		this.SetThum_furni_Img();
		// "(Clone)" is the suffix Unity gives to an instantiated prefab. If no such object is in
		// the scene, the values are stored but nothing is redrawn. Each Find call searches the
		// scene again.
		if (GameObject.Find("IDOLHOME(Clone)"))
		{
			GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().SetInterior();
		}
		// The TV image is set up in a separate lookup after SetInterior, so it runs after the
		// interior has been rebuilt.
		if (GameObject.Find("IDOLHOME(Clone)"))
		{
			GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().TV_imageSetting();
		}
	}

	/// <summary>
	/// Updates the furniture preview images for the selected room from the static IDOLHOME
	/// furniture indices. It depends on btn_ApplyInterior having loaded those indices first.
	/// </summary>
	public void SetThum_furni_Img()
	{
		// The living room fills two slots: TV furniture in slot 0 and kitchen furniture in slot 1.
		if (Interior.NowSelectRoom == 0)
		{
			this.thum_furni[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_" + IDOLHOME.TV_Fur_N);
			this.thum_furni[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_" + IDOLHOME.Kitchen_Fur_N);
		}
		if (Interior.NowSelectRoom == 1)
		{
			// The toilet uses slot 2 only.
			this.thum_furni[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_" + IDOLHOME.Toilet_Fur_N);
		}
		// Room values 2 to 6 all draw into slot 3, each with its own stored index. For example,
		// room 4 with Room2_Fur_N equal to 3 loads "Home/furniture/room_3" into thum_furni[3].
		// Other room values change no slot.
		if (Interior.NowSelectRoom == 2)
		{
			this.thum_furni[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_" + IDOLHOME.Room0_Fur_N);
		}
		if (Interior.NowSelectRoom == 3)
		{
			this.thum_furni[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_" + IDOLHOME.Room1_Fur_N);
		}
		if (Interior.NowSelectRoom == 4)
		{
			this.thum_furni[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_" + IDOLHOME.Room2_Fur_N);
		}
		if (Interior.NowSelectRoom == 5)
		{
			this.thum_furni[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_" + IDOLHOME.Room3_Fur_N);
		}
		if (Interior.NowSelectRoom == 6)
		{
			this.thum_furni[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_" + IDOLHOME.Room4_Fur_N);
		}
	}

	/// <summary>
	/// Shows the selected wallpaper in the thumbnail the same way SetThumnail_TryImg does, but
	/// saves and applies nothing. This lets an unowned wallpaper be previewed without becoming the
	/// room's stored choice.
	/// </summary>
	public void SetThumnail_Img_onlyTry()
	{
		if (Interior.NowSelectRoom == 0)
		{
			// Wallpaper 13 switches the thumbnail to its animator controller, using the same asset
			// names as SetThumnail_TryImg.
			if (this.NowSelectWallpaper == 13)
			{
				this.Thumnail_Img.GetComponent<Animator>().enabled = true;
				this.Thumnail_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/living_13_inven_try");
			}
			else
			{
				// Still wallpapers disable the animator and load the sprite by room prefix and
				// index. For example, living room wallpaper 9 loads "Home/living_9".
				this.Thumnail_Img.GetComponent<Animator>().enabled = false;
				this.Thumnail_Img.sprite = Resources.Load<Sprite>("Home/living_" + this.NowSelectWallpaper);
			}
		}
		if (Interior.NowSelectRoom == 1)
		{
			if (this.NowSelectWallpaper == 13)
			{
				this.Thumnail_Img.GetComponent<Animator>().enabled = true;
				this.Thumnail_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/toilet_13_wall");
			}
			else
			{
				this.Thumnail_Img.GetComponent<Animator>().enabled = false;
				this.Thumnail_Img.sprite = Resources.Load<Sprite>("Home/toilet_" + this.NowSelectWallpaper);
			}
		}
		// Room values 2 and up all preview the shared "room_" artwork.
		if (Interior.NowSelectRoom >= 2)
		{
			if (this.NowSelectWallpaper == 13)
			{
				this.Thumnail_Img.GetComponent<Animator>().enabled = true;
				this.Thumnail_Img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Home/room_13_wall");
			}
			else
			{
				this.Thumnail_Img.GetComponent<Animator>().enabled = false;
				this.Thumnail_Img.sprite = Resources.Load<Sprite>("Home/room_" + this.NowSelectWallpaper);
			}
		}
	}
}
