/*
 * Drives the fades and close-up views of a room-escape screen. Most tap handlers first check the
 * shared touch_bool lock, clear it, and schedule touchBool_on after a short delay, so repeated
 * taps are ignored in the meantime. Some paths that change nothing set touch_bool back themselves.
 * Each close-up reuses the one ImageEnlargement image, picks its sprite from saved progress
 * integers, shows the back button and hides left and right navigation. Item handlers compare
 * sprites across the ten inventory slots, put a new item in the first empty slot along with a
 * PlayerPrefs code, and use up the item in the selected slot. The fade coroutines step fadeAlpha
 * and clearFadeAlpha once per frame, and Update watches those values to load the next scene.
 */
using System.Collections; // IEnumeratorを使うため、追加 
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement; //シーン遷移の場合この文追加
using UnityEngine.UI; //Image取得の場合に必要

public partial class GameManager : MonoBehaviour
{

	// Update is called once per frame
	void Update()
	{
		

		// The fade value fadeAlpha doubles as a trigger: once a fade-in pushes it past 0.9, this
		// loads the title scene unless the home button flag says the fade was for something else.
		// It is checked every frame for as long as the condition holds.
		if(fadeAlpha>0.9 && touch_homeBtn==false)
		{
			SceneManager.LoadScene("TitleScene"); 
					}

		// clearFadeAlpha only rises inside Clear_FadeOut, so the clear scene loads only after that
		// fade has gone about 91 frames (0.01 per frame past 0.9) and clear_bool is set.
		if(clearFadeAlpha>0.9 && clear_bool)
		{
			SceneManager.LoadScene("ClearScene");

				// SceneManager.LoadScene takes effect only after the current frame, so the music
				// change below still runs in this same Update call.
				if (sound_bool)
			{
				SingletonMonoBehaviour<AudioManager>.Instance.StopBGM();
				SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM("jingl");
			}
		}

	}

	/// <summary>
	/// Lowers the fade panel's alpha by 0.08 a frame and keeps fadeAlpha in step with it. Starting
	/// from 1 that takes 13 frames (1 - 12*0.08 = 0.04 is still above 0.01), so fadeAlpha ends
	/// slightly below zero.
	/// </summary>
	IEnumerator StageFadeOut()
	{
   		while (  fadeAlpha  > 0.01 ){
   			Image FadeImage = Panel_Fade.GetComponent<Image>();
    		FadeImage.color -=  new Color( 0, 0, 0, 0.08f  ); //1フレームごとに0.08ずつ減算 
   			fadeAlpha = fadeAlpha- 0.08f;
    		yield return null; //1フレーム待ってる
		}
	}

	/// <summary>
	/// Raises the panel alpha and fadeAlpha by 0.08 per frame until fadeAlpha reaches 1. Starting
	/// from 0, that takes 13 frames (12*0.08 = 0.96 is still below 1). fadeAlpha passes 0.9 on the
	/// 12th frame, and from then on Update loads the title scene unless touch_homeBtn is set.
	/// </summary>
	IEnumerator StageFadeIn()
	{
   		while (  fadeAlpha  < 1 ){
   			Image FadeImage = Panel_Fade.GetComponent<Image>();
    		FadeImage.color += new Color( 0, 0, 0, 0.08f  );//1フレームごとに0.08ずつ加算 
			fadeAlpha = fadeAlpha + 0.08f;
    		yield return null; //1フレーム待ってる
		}
	}

	/// <summary>
	/// Adds 1 to the RGB channels first so the panel fades toward white rather than black, then
	/// raises alpha by 0.01 a frame. About 100 frames pass before clearFadeAlpha reaches 1.
	/// </summary>
	IEnumerator Clear_FadeOut()
	{

			Image FadeImage = Panel_Fade.GetComponent<Image>();
    		// This first step adds 0.01 to alpha without changing clearFadeAlpha, so the image
    		// alpha stays 0.01 ahead of clearFadeAlpha for the whole loop.
    		FadeImage.color += new Color( 1, 1, 1, 0.01f  );

		while (  clearFadeAlpha  < 1 ){
    		FadeImage.color += new Color( 0, 0, 0, 0.01f  ); //1フレームごとに0.01ずつ加算 
   			clearFadeAlpha = clearFadeAlpha + 0.01f;
    		yield return null; //1フレーム待ってる
		}
	}



	/// <summary>
	/// Turns the view one wall to the right and redraws it through DisplayWall. The touch lock
	/// stays off until touchBool_on runs 0.2 seconds later.
	/// </summary>
	public void PushButtonRight()
	{
		if(touch_bool==false)
		{
			return;
		}

		touch_bool=false;

		Invoke("touchBool_on",0.2f);
		wallNo++;
		// Wall numbers run from WALL_FRONT to WALL_LEFT in steps of one, so stepping past the last
		// wall wraps back to the front wall.
		if (wallNo > WALL_LEFT)
		{
			wallNo = WALL_FRONT;
		}
		DisplayWall();
	}

	public void PushButtonLeft()
	{

		if(touch_bool==false)
		{
			return;
		}

		touch_bool=false;

		Invoke("touchBool_on",0.2f);
		wallNo--;
		// This is the mirror of the right turn: going below WALL_FRONT wraps to WALL_LEFT.
		if(wallNo < WALL_FRONT)
		{
			wallNo = WALL_LEFT;
		}
		DisplayWall();
	}
		//玄関ドア----------------------------------------------------------------ドア表示
	public void PushButton_door()
	{
		// This check runs before the lock, so once the door is open a tap takes no lock and shows
		// nothing.
		if(button_door_open_int==1)//玄関のドアが開いているときは表示しない
		{
			return;
		}
		if(touch_bool==false)
		{
			return;
		}

		touch_bool=false;
		Invoke("touchBool_on",0.3f);

		ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_01_up_door", typeof(Sprite)) as Sprite;
		ImageEnlargement.GetComponent<Image>().enabled = true;


		 btn_door_color_ue[0].SetActive(true);
		 btn_door_color_ue[1].SetActive(true);
		 btn_door_color_ue[2].SetActive(true);



		// The lower colour buttons appear only when the battery is in (door_battery_int 1) and
		// charger_int is 3. The upper row appears whatever the state.
		if(door_battery_int==1 && charger_int==3)
		{
			btn_door_color[0].SetActive(true);
		 	btn_door_color[1].SetActive(true);
			btn_door_color[2].SetActive(true);
		}

		door_bottun_battery.SetActive(true);


		if( door_battery_int == 0)	//電池が入っていない時は
		{
			door_image_battery.SetActive(false);					//電池を表示しない
		}
		else
		{
			door_image_battery.SetActive(true);//電池を表示する
		}

		// Every close-up ends this way: the back button is shown and wall turning is hidden until
		// the view is closed.
		buttonBack.SetActive(true);
		buttonLeft.SetActive(false);
		buttonRight.SetActive(false);

	}

	/// <summary>
	/// Toggles the door battery. With door_battery_int 0, the selected battery slot is used up and
	/// the battery is placed in the door. With 1, the battery goes back into the first empty slot
	/// (item code 1) and the door buttons are reset.
	/// </summary>
	public void door_battery()
	{
		if(touch_bool==false)
		{
			return;
		}

		// The lock is taken before the door-open check, so that return gives it back: the
		// unlocked door still answers taps.
		touch_bool=false;

		if(button_door_open_int==1)
		{
			touch_bool=true;
			return;
		}



		if(door_battery_int == 0)
		{
			// Every slot that does not hold a selected battery sets touch_bool back to true. Only
			// the placing path breaks out before that, leaving the lock for touchBool_on to
			// release after 0.5 seconds.
			for(int i=0;i<10;i++)
			{
				if(itemButtonPic[i].GetComponent<Image>().sprite == item_battery)
				{
					if(itemBtnSelected[i])//ボタン選択状態ならば
					{
						itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;//アイテムボタン（空）
						//アイテムボタンに表示していた画像を削除
						PlayerPrefs.SetInt("itemButtonPic_"+i,0);
						PlayerPrefs.Save();
						itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1; //ボタン枠白
						itemBtnSelected[i] = false;//選択OFF
						door_battery_int = 1;
						PlayerPrefs.SetInt("door_battery_int",1);

					    door_image_battery.SetActive(true);//電池を表示する
						Invoke("touchBool_on",0.5f);
						if (sound_bool)
						{
							AS.PlayOneShot(E);
						}

						// With the charger at 3, the door shows image_door_1 and its lit buttons.
						// Otherwise it shows image_door_0 and the buttons stay hidden.
						if(charger_int==3)
						{
							img_door_battery_open.GetComponent<Image>().sprite  =Resources.Load("Images/image_door_1",typeof(Sprite)) as Sprite;
							btn_door_color[0].SetActive(true);
						 	btn_door_color[1].SetActive(true);
							btn_door_color[2].SetActive(true);

							// All three lower buttons take the sprite indexed by
							// btn_sita_Number[0], and all three upper buttons the one indexed by
							// btn_ue_Number[0].
							btn_door_color[0].GetComponent<Image>().sprite = button_door_sita[btn_sita_Number[0]];
							btn_door_color[1].GetComponent<Image>().sprite = button_door_sita[btn_sita_Number[0]];
							btn_door_color[2].GetComponent<Image>().sprite = button_door_sita[btn_sita_Number[0]];

							btn_door_color_ue[0].GetComponent<Image>().sprite = button_door_ue[btn_ue_Number[0]];
							btn_door_color_ue[1].GetComponent<Image>().sprite = button_door_ue[btn_ue_Number[0]];
							btn_door_color_ue[2].GetComponent<Image>().sprite = button_door_ue[btn_ue_Number[0]];
						}
						else
						{
							img_door_battery_open.GetComponent<Image>().sprite  =Resources.Load("Images/image_door_0",typeof(Sprite)) as Sprite;
						}
						img_door_battery_open.SetActive(true);
						break;
					}
					touch_bool=true;
				}
				else
				{
					touch_bool=true;
				}
			}
		}

		else if(door_battery_int == 1)
		{
			// Taking the battery back needs an empty slot. If all ten are full, nothing changes
			// and touch_bool is set back at once.
			for(int i=0;i<10;i++)
			{
				if(itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)//空のアイテムボタンがあれば
				{
					door_image_battery.SetActive(false);
					itemButtonPic[i].GetComponent<Image>().sprite = item_battery;//該当ボタンアイテム欄に格納
					PlayerPrefs.SetInt("itemButtonPic_"+i,1);
					PlayerPrefs.Save();
					ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
					bool_itemEnlargement[i]=true;
					Invoke("touchBool_on",0.5f);
					door_battery_int = 0;

					PlayerPrefs.SetInt("door_battery_int",0);

					if (sound_bool)
					{
						AS.PlayOneShot(C);
					}

					btn_door_color[0].SetActive(false);
				 	btn_door_color[1].SetActive(false);
					btn_door_color[2].SetActive(false);

					// Removing the battery sets every button number back to 0 and redraws both
					// rows from that state, so putting the battery back in starts from the first
					// sprite.
					btn_sita_Number[0]=0;
					btn_sita_Number[1]=0;
					btn_sita_Number[2]=0;

					btn_door_color[0].GetComponent<Image>().sprite = button_door_sita[btn_sita_Number[0]];
					btn_door_color[1].GetComponent<Image>().sprite = button_door_sita[btn_sita_Number[0]];
					btn_door_color[2].GetComponent<Image>().sprite = button_door_sita[btn_sita_Number[0]];

					btn_ue_Number[0]=0;
					btn_ue_Number[1]=0;
					btn_ue_Number[2]=0;

					btn_door_color_ue[0].GetComponent<Image>().sprite =  Resources.Load("Images/r1_door_btn_01", typeof(Sprite)) as Sprite;
					btn_door_color_ue[1].GetComponent<Image>().sprite =  Resources.Load("Images/r1_door_btn_01", typeof(Sprite)) as Sprite;
					btn_door_color_ue[2].GetComponent<Image>().sprite =  Resources.Load("Images/r1_door_btn_01", typeof(Sprite)) as Sprite;
					

					img_door_battery_open.SetActive(false);
					break;
				}
				if (i == 9)
				{
					touch_bool=true;
				}
			}
		}

		// These lines run on both branches, including the paths where nothing was placed or taken.
		buttonBack.SetActive(true);
		buttonLeft.SetActive(false);
		buttonRight.SetActive(false);
	}

	//左　配膳前方---------------------------------------------------------------お皿　表示
	public void PushButton_plate()
	{
		if(touch_bool==false)
		{
			return;
		}


		// When the plate is in state 2 and cat_int is 1 or 2, the tap only plays the cat sound. No
		// close-up opens and touch_bool is never cleared, so only the scheduled touchBool_on call
		// follows.
		if(plate_int==2 && cat_int == 1)
		{
					Invoke("touchBool_on",0.3f);
					if (sound_bool)
					{
						AS.PlayOneShot(Cat_2);
					}
			return;
		}

		if(plate_int==2 && cat_int == 2)
		{
					Invoke("touchBool_on",0.3f);
					if (sound_bool)
					{
						AS.PlayOneShot(Cat_2);
					}
			return;
		}

		touch_bool=false;
		Invoke("touchBool_on",0.3f);

	// Plate states 0 and 1 share one sprite. State 2 reaches this point only when cat_int is
	// neither 1 nor 2.
	if(plate_int==0 || plate_int == 1)
		{
			ImageEnlargement.GetComponent<Image>().sprite = stagePic03_01_1;
			ImageEnlargement.GetComponent<Image>().enabled = true;
		}
		else if(plate_int==2)
		{
			ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_01_up_esa04", typeof(Sprite)) as Sprite;
			ImageEnlargement.GetComponent<Image>().enabled = true;
		}
		else if(plate_int==3)
		{
			ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_01_up_esa03", typeof(Sprite)) as Sprite;
			ImageEnlargement.GetComponent<Image>().enabled = true;		
		}

		// Records which close-up is open, as the other handlers do: 1 for the lamp view, 3 for the
		// mouse drawer and the plant pot, 4, 5, 6 and 7 for the others.
		kakudai_number_int=7;

		

		button_cat_open.SetActive(true);

			buttonBack.SetActive(true);
			buttonLeft.SetActive(false);
			buttonRight.SetActive(false);

	}

	//左　鳥かご
	public void PushButton_torikago()
	{

		if(touch_bool==false)
		{
			return;
		}

		touch_bool=false;
		Invoke("touchBool_on",0.5f);

		// r1_int 0 and 1 show the cage with the key button. Any other value (2 is set once the
		// battery is taken) shows the final image without the button.
		if(r1_int==0)
		{
			ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_01_up_01", typeof(Sprite)) as Sprite;
			ImageEnlargement.GetComponent<Image>().enabled = true;
			btn_torikago_key.SetActive(true);
		}
		else if(r1_int==1)
		{
			ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_01_up_03", typeof(Sprite)) as Sprite;
			ImageEnlargement.GetComponent<Image>().enabled = true;
			btn_torikago_key.SetActive(true);
		}
		else 
		{
			ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_01_up_04", typeof(Sprite)) as Sprite;
			ImageEnlargement.GetComponent<Image>().enabled = true;
		}

		buttonBack.SetActive(true);
		buttonLeft.SetActive(false);
		buttonRight.SetActive(false);
		
	}

	//鳥かご---------------------------------------------------------------電池取り出し
	public void torikago_key_battery()
	{

		// This handler takes no touch lock itself. In state 0, a selected greens item schedules
		// bird_move, and a selected key is used up, plays the key sound and schedules
		// torikago_open. In state 1, the battery goes to the first empty slot and r1_int advances
		// to 2.
		if(r1_int==0)
		{
	for(int i=0;i<10;i++)
			{
				if(itemButtonPic[i].GetComponent<Image>().sprite == item_nappa)//ナッパが
				{
					if(itemBtnSelected[i])//選択状態ならば
					{
						Invoke("bird_move",0.5f);
						break;
					}
				}
				else if(itemButtonPic[i].GetComponent<Image>().sprite == keyPicture)//鍵が
				{
					if(itemBtnSelected[i])//選択状態ならば
					{
						itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;//アイテムボタン（空）
						PlayerPrefs.SetInt("itemButtonPic_"+i,0);
						PlayerPrefs.Save();
						itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1; //ボタン枠白
						itemBtnSelected[i] = false;//選択OFF

						Invoke("torikago_open",0.5f);
						if (sound_bool)
						{
							AS.PlayOneShot(key_1);
						}
						torikago_open_image.SetActive(true);

						break;
					}

				}
				// This is reached only when no selected greens or key caused a break before slot
				// 9. touch_bool is then set back to true at once.
				if (i == 9)
				{
					touch_bool=true;
				}
			}	
		}
		else if(r1_int==1)//電池を取り出すとき
		{
			// The close-up switches to the empty-cage sprite in the same step that the battery
			// enters the inventory.
			for(int i=0;i<10;i++)
			{
				if(itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)//空のアイテムボタンがあれば
				{
					ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_01_up_04", typeof(Sprite)) as Sprite;
					itemButtonPic[i].GetComponent<Image>().sprite = item_battery;//該当ボタンアイテム欄に格納
					PlayerPrefs.SetInt("itemButtonPic_"+i,1);//この際アイテムボタン値 を番号- 電池
					PlayerPrefs.Save();
					ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
					bool_itemEnlargement[i]=true;
					Invoke("touchBool_on",0.5f);
					r1_int=2;
					PlayerPrefs.SetInt("r1_int ",2);
					if (sound_bool)
					{
						AS.PlayOneShot(C);
					}

					break;
				}
				if (i == 9)
				{
					touch_bool=true;
				}
			}		
		}
		else
		{
				// With r1_int at 2 or more, the tap does nothing except set touch_bool back to
				// true.
				touch_bool=true;
		}
	}

			//ネズミ捨てる---------------------------------------------------------------
	public void Push_sute_Mouse()
	{
		if(touch_bool==false)
		{
			return;
		}

		touch_bool=false;

					// touchBool_on is scheduled before the search, so the lock is released even
					// when no slot is empty and the mouse stays where it is.
					Invoke("touchBool_on",0.5f);

			for(int i=0;i<10;i++)
			{
				if(itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)//空のアイテムボタンがあれば
				{
					if (sound_bool)
					{
						AS.PlayOneShot(C);
					}

					itemButtonPic[i].GetComponent<Image>().sprite = item_nezumi;//該当ボタンアイテム欄に格納
					PlayerPrefs.SetInt("itemButtonPic_"+i,12);
					PlayerPrefs.Save();
					ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
					bool_itemEnlargement[i]=true;



					mouse_suteru.SetActive(false);

							// cat_int 2 is one of the values that makes PushButton_plate play only
							// the cat sound while the plate is in state 2.
							cat_int = 2;
							PlayerPrefs.SetInt("cat_int",2);





					break;
				}
			}

	}

	
	//学習机　引き出し
	public void PushButton_gaku_01()
	{
		if(touch_bool==false)
		{
			return;
		}

		touch_bool=false;

		Invoke("touchBool_on",0.3f);
		ImageEnlargement.GetComponent<Image>().sprite = stagePic02_04_1;
		ImageEnlargement.GetComponent<Image>().enabled = true;

		kakudai_number_int=6;

		// gaku_bool_2 takes priority. When it is false and gaku_bool is also false, the image and
		// the four extra buttons join the nine p buttons. When gaku_bool is true, only the nine p
		// buttons show.
		if(gaku_bool_2)
		{
			button_cat_open.SetActive(true);
		}
		else if(gaku_bool==false)
		{
			image_gaku.SetActive(true);

			button_gaku_1.SetActive(true);
			button_gaku_2.SetActive(true);
			button_gaku_3.SetActive(true);
			button_gaku_4.SetActive(true);

			button_gaku_p[0].SetActive(true);
			button_gaku_p[1].SetActive(true);
			button_gaku_p[2].SetActive(true);
			button_gaku_p[3].SetActive(true);
			button_gaku_p[4].SetActive(true);
			button_gaku_p[5].SetActive(true);
			button_gaku_p[6].SetActive(true);
			button_gaku_p[7].SetActive(true);
			button_gaku_p[8].SetActive(true);
		}
		else
		{
			button_gaku_p[0].SetActive(true);
			button_gaku_p[1].SetActive(true);
			button_gaku_p[2].SetActive(true);
			button_gaku_p[3].SetActive(true);
			button_gaku_p[4].SetActive(true);
			button_gaku_p[5].SetActive(true);
			button_gaku_p[6].SetActive(true);
			button_gaku_p[7].SetActive(true);
			button_gaku_p[8].SetActive(true);
		}



			buttonBack.SetActive(true);
			buttonLeft.SetActive(false);
			buttonRight.SetActive(false);
	}

		/// <summary>
		/// This close-up and the next do not set kakudai_number_int, so it keeps the value from the
		/// last close-up that set one.
		/// </summary>
		public void PushButton_gaku_02()
	{
		if(touch_bool == false)
		{
			return;
		}

		touch_bool=false;
		Invoke("touchBool_on",0.2f);
		ImageEnlargement.GetComponent<Image>().sprite = stagePic02_04_2;
		ImageEnlargement.GetComponent<Image>().enabled = true;

			buttonBack.SetActive(true);
			buttonLeft.SetActive(false);
			buttonRight.SetActive(false);
	}

		public void PushButton_gaku_03()
	{
		if(touch_bool==false)
		{
			return;
		}

		touch_bool=false;

		Invoke("touchBool_on",0.2f);
		ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/gaku_p_4",typeof(Sprite)) as Sprite;
		ImageEnlargement.GetComponent<Image>().enabled = true;

			buttonBack.SetActive(true);
			buttonLeft.SetActive(false);
			buttonRight.SetActive(false);
	}

	//左　ネズミの引き出し
	public void PushButton_Nezumi_Hikidasi()
	{
		if(touch_bool == false)
		{
			return;
		}

		touch_bool=false;

		Invoke("touchBool_on",0.2f);

		kakudai_number_int=3;

		// State 0 offers the cat button, state 1 the handle button, and state 2 the opened-drawer
		// sprite. Any other value leaves the image as it was but still shows the back button.
		if(driver_open_int == 0)
		{
			ImageEnlargement.GetComponent<Image>().sprite = stagePic02_01;
			ImageEnlargement.GetComponent<Image>().enabled = true;
						
			button_cat_open.SetActive(true);
		}
		else if(driver_open_int == 1)
		{
			ImageEnlargement.GetComponent<Image>().sprite = stagePic02_01;
			ImageEnlargement.GetComponent<Image>().enabled = true;

			get_totte_btn_1.SetActive(true);
		}
		else  if(driver_open_int == 2)
		{
			ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_02_up_05", typeof(Sprite)) as Sprite;
			ImageEnlargement.GetComponent<Image>().enabled = true;
		}




		buttonBack.SetActive(true);
		buttonLeft.SetActive(false);
		buttonRight.SetActive(false);

	}

	//ドライバー表示
	public void get_driver()
	{
		// The drawer state is saved as 1 only once an empty slot takes the driver.
		for(int i=0;i<10;i++)
		{
			if(itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)//空のアイテムボタンがあれば
			{
				driver_bool = true;
				driver_open_int = 1;
				PlayerPrefs.SetInt("driver_open_int",1);

				ImageEnlargement.GetComponent<Image>().sprite = stagePic02_01_2;

				if (sound_bool)
				{
					AS.PlayOneShot(C);
				}


				itemButtonPic[i].GetComponent<Image>().sprite = item_driver;//該当ボタンアイテム欄に格納
				PlayerPrefs.SetInt("itemButtonPic_"+i,7);
				PlayerPrefs.Save();

				ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
				bool_itemEnlargement[i]=true;


				// The driver button hides and the handle button takes its place, which is the path
				// get_totte_btn handles with driver_open_int 1.
				get_driver_btn.SetActive(false);
				get_totte_btn_2.SetActive(true);



				break;
			}
		}
	}

	//取っ手取り外し
	public void get_totte_btn()
	{
		// This acts only while driver_open_int is 1. With a selected driver, the lock is taken and
		// get_totte is scheduled after 0.5 seconds, and both handle buttons hide.
		if(driver_open_int==1)
		{
			for(int i=0;i<10;i++)
			{
				if(itemButtonPic[i].GetComponent<Image>().sprite == item_driver)//ドライバーが
				{
					if(itemBtnSelected[i])//アイテム欄選択状態ならば
					{
						touch_bool=false;
						Invoke("get_totte",0.5f);

						if (sound_bool)
						{
							AS.PlayOneShot(neji);
						}
						get_totte_btn_1.SetActive(false);
						get_totte_btn_2.SetActive(false);

						break;
					}
				}
				// This runs at slot 9 unless a selected driver broke out of the loop first. It
				// sets touch_bool back to true and shows the second handle button in place of the
				// first.
				if(i ==9)
				{

				touch_bool=true;

				// sound_int acts as a once-only flag: sound A plays on the first miss and never
				// again while sound_int stays 1.
				if(sound_bool && sound_int == 0)
					{
						AS.PlayOneShot(A);
						sound_int = 1;
					}

					get_totte_btn_2.SetActive(true);
					get_totte_btn_1.SetActive(false);

					ImageEnlargement.GetComponent<Image>().sprite = stagePic02_01_2;

				}
			}
		}
	}

	//設定のドライバー引き出し
	public void PushButton_driver_hikidasi()
	{
		if(touch_bool == false)
		{
			return;
		}
		touch_bool=false;

		Invoke("touchBool_on",0.3f);

		ImageEnlargement.GetComponent<Image>().sprite = stagePic02_02;
		ImageEnlargement.GetComponent<Image>().enabled = true;
		kakudai_number_int=4;


		// The cat button shows whenever nezumi_open_int is not 0. The three buttons and ura_gard
		// below show on every open.
		if(nezumi_open_int !=0)
		{
			button_cat_open.SetActive(true);
		}

		buttonRight_ura[0].SetActive(true);
		buttonRight_ura[1].SetActive(true);
		buttonRight_ura[2].SetActive(true);
		ura_gard.SetActive(true);

		buttonBack.SetActive(true);
		buttonLeft.SetActive(false);
		buttonRight.SetActive(false);


	}

	//左　部屋の奥側　テレビの下
	public void PushButton_TV_concent()
	{

		if(touch_bool==false){
			return;
		}

		touch_bool=false;
		Invoke("touchBool_on",0.3f);

		// Each outlet state 0, 1 and 2 has its own sprite, and all three show button_outlet. Any
		// other value keeps the previous sprite but still sets close-up number 5.
		if(tv_outlet_int == 0)
		{

			ImageEnlargement.GetComponent<Image>().sprite = stagePic02_03_1;
			ImageEnlargement.GetComponent<Image>().enabled = true;
			button_outlet.SetActive(true);
		}
		else if(tv_outlet_int == 1)
		{

			ImageEnlargement.GetComponent<Image>().sprite = stagePic02_03_2;
			ImageEnlargement.GetComponent<Image>().enabled = true;
			button_outlet.SetActive(true);
		}
		else if(tv_outlet_int == 2)
		{
			ImageEnlargement.GetComponent<Image>().sprite =  Resources.Load("Images/outlet_chager_0", typeof(Sprite)) as Sprite;
			ImageEnlargement.GetComponent<Image>().enabled = true;

			button_outlet.SetActive(true);
		}
		kakudai_number_int=5;


		buttonBack.SetActive(true);
		buttonLeft.SetActive(false);
		buttonRight.SetActive(false);

	}

	//部屋３
	public void PushButtonNext()
	{
		if(touch_bool==false)
		{
			return;
		}

		touch_bool=false;
		Invoke("touchBool_on",0.3f);
		ImageEnlargement.GetComponent<Image>().sprite =  stagePic01_01;
		ImageEnlargement.GetComponent<Image>().enabled = true;

		// Shows all six lamp buttons (indices 0 to 5) over the lamp close-up.
		for(int i=0;i<6;i++)
		{
			buttonLamp[i].SetActive(true);
		}

		kakudai_number_int=1;

		if(cat_open_int != 0)
		{
			button_cat_open.SetActive(true);
		}


		buttonBack.SetActive(true);
		buttonLeft.SetActive(false);
		buttonRight.SetActive(false);
	}

	public void PushButton_Nappa()
	{
		if(touch_bool==false)
		{
			return;
		}

		touch_bool=false;
		Invoke("touchBool_on",0.5f);

		kakudai_number_int=3;

		// Until nappa_bool is set, the pot always shows stagePic01_03. After that, uekibachi_int
		// from 0 to 6 picks the growth sprite.
		if(nappa_bool==false)//うえきばち
		{
			ImageEnlargement.GetComponent<Image>().sprite = stagePic01_03;
			ImageEnlargement.GetComponent<Image>().enabled = true;
		}
		else
		{
			if(uekibachi_int == 0)//うえきばち
			{
				ImageEnlargement.GetComponent<Image>().sprite = stagePic01_03_1;
				ImageEnlargement.GetComponent<Image>().enabled = true;
			}

			else if(uekibachi_int == 1)
			{
				ImageEnlargement.GetComponent<Image>().sprite  = Resources.Load("Images/room_03_up_03_3",typeof(Sprite)) as Sprite;
				ImageEnlargement.GetComponent<Image>().enabled = true;
			}

			else if(uekibachi_int == 2)
			{
				ImageEnlargement.GetComponent<Image>().sprite  = Resources.Load("Images/room_03_up_03_4",typeof(Sprite)) as Sprite;
				ImageEnlargement.GetComponent<Image>().enabled = true;
			}


			else if(uekibachi_int == 3)
			{
				ImageEnlargement.GetComponent<Image>().sprite  = Resources.Load("Images/room_03_up_03_1",typeof(Sprite)) as Sprite;
				ImageEnlargement.GetComponent<Image>().enabled = true;
			}

			else if(uekibachi_int == 4)
			{
				ImageEnlargement.GetComponent<Image>().sprite  = Resources.Load("Images/room_03_up_03_6",typeof(Sprite)) as Sprite;
				ImageEnlargement.GetComponent<Image>().enabled = true;
			}

			else if(uekibachi_int == 5)
			{
				ImageEnlargement.GetComponent<Image>().sprite  = Resources.Load("Images/room_03_up_03_7",typeof(Sprite)) as Sprite;
				ImageEnlargement.GetComponent<Image>().enabled = true;
				
				// Opening the close-up in state 5 is itself the step to state 6. It is saved at
				// once, and the small greens image changes, so the next open shows the state 6
				// sprite.
				uekibachi_int = 6;

				PlayerPrefs.SetInt("uekibachi_int",6);
				
				image_nappa.GetComponent<Image>().sprite  = Resources.Load("Images/image_naapa_3",typeof(Sprite)) as Sprite;
			}


			else if(uekibachi_int == 6)
			{
				ImageEnlargement.GetComponent<Image>().sprite  = Resources.Load("Images/room_03_up_03_8",typeof(Sprite)) as Sprite;
				ImageEnlargement.GetComponent<Image>().enabled = true;
			}
		}


		buttonBack.SetActive(true);
		buttonLeft.SetActive(false);
		buttonRight.SetActive(false);
		
		// The greens button shows in every pot state, including before nappa_bool is set.
		button_nappa_get.SetActive(true);
	}
}
