/*
 * Runs a room's pot puzzle, the clock-driven window cycle, the window and perch close-ups and a
 * slider close-up, all on one shared GameManager. Every public handler starts by checking and
 * clearing touch_bool, which locks input. Each path later gives input back, either with a delayed
 * touchBool_on, with a delayed step that sets touch_bool itself, or directly when an item scan
 * finds nothing. Pot progress lives in uekibachi_int and uekibachi_int_clock, and slot contents
 * are saved as integer codes under "itemButtonPic_" plus the slot index. Clock taps both step
 * windows_int and, once the pot is past stage 3, count toward its growth.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour {

    /// <summary>
    /// Picks its action from nappa_bool first and then from the pot stage uekibachi_int, so the
    /// stage branches only run after the greens have been placed in a slot.
    /// </summary>
    public void PushButton_Nappa_get()// 保留
    {
        // A tap that arrives while a delayed step is still pending is dropped here; touch_bool is
        // cleared right after, before any branch runs.
        if (!touch_bool)
        {
            return;
        }

        touch_bool = false;

        // The first tap takes the greens. The flag is saved only once a slot receives them, so
        // with all ten slots full the greens stay to be taken later.
        if (!nappa_bool)//まだなっぱとっていなかったら
        {
            // The close-up opens even when no slot is free, and in that case image_nappa stays
            // visible so the greens can be tapped again.
            ImageEnlargement.GetComponent<Image>().sprite = stagePic01_03_1;
			ImageEnlargement.GetComponent<Image>().enabled = true;

            for (int i = 0; i < 10;i++ )
            {
                if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                {
                    nappa_bool = true;
                    PlayerPrefs.SetInt("nappa_bool", 1);
					if(sound_bool)
					{
						AS.PlayOneShot(C);
					}

                    itemButtonPic[i].GetComponent<Image>().sprite = item_nappa;
                    // The saved slot codes used in this file are 0 for empty, 10 for item_nappa,
                    // 13 for item_scop, 14 for item_scop_2 and 17 for keyPicture.
                    PlayerPrefs.SetInt("itemButtonPic_" + i, 10);

					PlayerPrefs.Save();

					ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);

					// Marks this slot so the enlargement shown by ItemKakudai is tied to it.
					bool_itemEnlargement[i] = true;

                    image_nappa.SetActive(false);
                    break;
                }
            }
            // Runs whether or not a free slot was found, so input always comes back half a second
            // later.
            Invoke("touchBool_on", 0.5f);
        }
        else if(uekibachi_int == 0)//植木鉢　種をまく前の状態で拡大せずに画像そのものをタップしたら
        {
            // Stage 0. A selected item_scop starts the shovel step, and uekibachi moves the pot to
            // stage 1 after 0.5 s. A selected item_scop_2 is turned back into item_scop and waters
            // the pot without changing the stage.
            for (int i = 0; i < 10; i++)
            {
                if (itemButtonPic[i].GetComponent<Image>().sprite == item_scop)//スコップ
                {
                    if(itemBtnSelected[i])
                    {
                        // Input is re-enabled by uekibachi, not by this branch.
                        ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_03_up_03_2", typeof(Sprite)) as Sprite;
						touch_bool = false;
						if(sound_bool)
						{
							AS.PlayOneShot(shovel);
						}
                        Invoke("uekibachi", 0.5f);
                        break;
                    }
                }
                else if (itemButtonPic[i].GetComponent<Image>().sprite == item_scop_2)//スコップ
                {
					
                    if(itemBtnSelected[i] == true)
                    {
                        itemButtonPic[i].GetComponent<Image>().sprite = item_scop;
                        PlayerPrefs.SetInt("itemButtonPic_" + i, 13);
						PlayerPrefs.Save();

                        itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;//最初の矢印をArrowStart矢印画像にする
                        itemBtnSelected[i] = false;

                        // Restores full alpha before uekibachi_water turns the image on again.
                        image_water_nappa.GetComponent<Image>().color = new Color(255f, 255f, 255f, 1f);

                        Invoke("uekibachi_water", 0.8f);
                        break; 
                    }
				}
				// This is reached only when the scan did not break. For example, if no slot holds
				// a selected matching item, input is re-enabled at once instead of waiting for a
				// delayed call.
				if(i == 9)
				{
					touch_bool = true;
				}
			}
        }
        else if (uekibachi_int == 1)//植木鉢　種をまくとき
        {
			// Stage 1. The first empty slot receives keyPicture and the pot moves to stage 2. With
			// all ten slots full, nothing changes and a later tap can try again.
			for (int i = 0; i < 10; i++)
			{
				if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)//空欄のとき
				{
					if(sound_bool)
					{
						AS.PlayOneShot(C);
					}
					itemButtonPic[i].GetComponent<Image>().sprite = keyPicture;//鍵
					PlayerPrefs.SetInt("itemButtonPic_" + i, 17);

					PlayerPrefs.Save();

					ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);

					bool_itemEnlargement[i] = true;

					ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_03_up_03_4", typeof(Sprite)) as Sprite;
					uekibachi_int = 2;
					PlayerPrefs.SetInt("uekibachi_int", 2);


					break;
				}
			}
			Invoke("touchBool_on", 0.5f);
        }
        else if (uekibachi_int == 2)//植木鉢　芽がでている状態
        {
            // Stage 2. A selected item_seed is used up, which empties its slot. The picture then
            // goes through room_03_up_03_5, then _2, then _1 over about 2.5 s, and input stays
            // locked until uekibachi_2_2 sets stage 3.
            for (int i = 0; i < 10; i++)
            {
                if (itemButtonPic[i].GetComponent<Image>().sprite == item_seed)//種
                {
					if(itemBtnSelected[i])
					{
						itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;
						PlayerPrefs.SetInt("itemButtonPic_" + i, 0);
						PlayerPrefs.Save();

						itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;//最初の矢印をArrowStart矢印画像にする
						itemBtnSelected[i] = false;

						Invoke("uekibachi_2_1", 1.5f);
						ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_03_up_03_5", typeof(Sprite)) as Sprite;
						break;
					}
                }
                else if (itemButtonPic[i].GetComponent<Image>().sprite == item_scop_2)//スコップ
                {

					// Same watering as at stage 0. The watering can returns to item_scop, and the
					// stage stays the same.
					if(itemBtnSelected[i] == true)
					{
						itemButtonPic[i].GetComponent<Image>().sprite = item_scop;
						PlayerPrefs.SetInt("itemButtonPic_" + i, 13);
						PlayerPrefs.Save();

						itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;//最初の矢印をArrowStart矢印画像にする
						itemBtnSelected[i] = false;

						image_water_nappa.GetComponent<Image>().color = new Color(255f, 255f, 255f, 1f);

						Invoke("uekibachi_water", 0.8f);
						break; 
					}
				}
				if(i == 9)
				{
					touch_bool = true;
				}
			}
        }
        else if (uekibachi_int == 3)//植木鉢　茎がのびている状態
        {
			// Stage 3. Only a selected item_scop_2 acts here; it is used up rather than turned
			// back into item_scop, and the pot moves to stage 4, where clock taps take over its
			// growth.
			for (int i = 0; i < 10; i++)
			{
				if (itemButtonPic[i].GetComponent<Image>().sprite == item_scop_2)//スコップ
				{
					
					if(itemBtnSelected[i] == true)
					{
						itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;
						PlayerPrefs.SetInt("itemButtonPic_" + i, 0);
						PlayerPrefs.Save();

						itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;//最初の矢印をArrowStart矢印画像にする
						itemBtnSelected[i] = false;

						image_water_nappa.GetComponent<Image>().color = new Color(255f, 255f, 255f, 1f);

						Invoke("uekibachi_water", 0.8f);

						uekibachi_int = 4;
						PlayerPrefs.SetInt("uekibachi_int", 4);


						break; 
					}
				}
				if(i == 9)
				{
					touch_bool = true;
				}
			}
		}
		else
		{
			// At stage 4 and above, a tap only locks input for half a second.
			Invoke("touchBool_on", 0.5f);
        }

        // Every branch ends in the close-up layout, with back shown and left and right hidden.
        buttonBack.SetActive(true);
        buttonLeft.SetActive(false);
        buttonRight.SetActive(false);
    }

    /// <summary>
    /// Finishes the stage 0 shovel step half a second after the tap, then sets stage 1 and gives
    /// input back.
    /// </summary>
    void uekibachi()
    {
        ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_03_up_03_3", typeof(Sprite)) as Sprite;
        uekibachi_int = 1;
        PlayerPrefs.SetInt("uekibachi_int", 1);

        touch_bool = true;
    }

    /// <summary>
    /// Middle frame of the seed sequence. It schedules uekibachi_2_2 one second later without
    /// touching touch_bool, so input stays locked across both steps.
    /// </summary>
    void uekibachi_2_1()
    {
         ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_03_up_03_2", typeof(Sprite)) as Sprite;
         Invoke("uekibachi_2_2", 1f);
		if(sound_bool)
		{
			AS.PlayOneShot(shovel);
		}
     }

    /// <summary>
    /// Ends the seed sequence at stage 3 and only then gives input back.
    /// </summary>
    void uekibachi_2_2()
    {
        ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_03_up_03_1", typeof(Sprite)) as Sprite;
        uekibachi_int = 3;
        PlayerPrefs.SetInt("uekibachi_int", 3);

        touch_bool = true;
    }

    /// <summary>
    /// Called 0.8 s after a watering tap. It shows the water image, starts FadeOut_ueki, and
    /// unlocks input 1 s later, which makes 1.8 s from tap to unlock.
    /// </summary>
    void uekibachi_water()
    {
        image_water_nappa.SetActive(true);

        FadeOut_ueki();
		if(sound_bool)
		{
			AS.PlayOneShot(water);
		}
        Invoke("touchBool_on", 1f);
    }

    /// <summary>
    /// Each tap restarts the hand animation, moves windows_int to its next value and updates the
    /// looping AS_2 sound, then advances the pot counter.
    /// </summary>
    public void PushButton_clock()//目覚まし時計　//ほんとはGameで目覚まし時計の時間のがいい
    {
        if (!touch_bool)
        {
            return;
        }

        touch_bool = false;

         Invoke("touchBool_on", 1.3f);

        if(sound_bool)
		{
			AS.PlayOneShot(clock);
		}

        // Clearing the bool and replaying the current state from normalized time 0 makes the hand
        // animation start over on every tap, even while it is still playing.
        clock_hari_anim.GetComponent<Animator>().SetBool("set Bool", false);////指定されているパラメーターがSetBoolのやつをfalseにしておく?
        AnimatorStateInfo nowBoolState = clock_hari_anim.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
        clock_hari_anim.GetComponent<Animator>().Play(nowBoolState.nameHash, 0, 0f);//stateの再生時間を0に戻す.


        //時間の部分の画面タッチ処理。
		//時計を拡大はしない.

        if (windows_int == 0)
        {
            //点灯したので、音を止める.

            windows_int = 1;
            
            // windows_int goes 0, 1, 2, 3, 4, 5 and back to 0. It uses FadeIn_Window on the way to
            // 1 and 3, FadeOut_Window on the way to 2 and 0, and FadeIn_Window2 and
            // FadeOut_Window2 on the way to 4 and 5. The value is not written to PlayerPrefs here.
            FadeIn_Window();

            if(sound_bool)
			{
				AS_2.Stop();
			}
        }
        else if(windows_int == 1)
        {
			windows_int = 2;

            FadeOut_Window();

            if(sound_bool)
			{
				// Background sound plays at 0.4 here, and the window close-ups raise it to 1 while
				// they are open.
				AS_2.volume = 0.4f;
				AS_2.clip = twitter;
				AS_2.loop = true;
				AS_2.Play();
			}
        }
        else if (windows_int == 2)
        {
            windows_int = 3;
           
            FadeIn_Window();

			if(sound_bool)
			{
				AS_2.Stop();
			}
        }
        else if (windows_int == 3)
        {
            windows_int = 4;
            
            FadeIn_Window2();

			if(sound_bool)
			{
				AS_2.volume = 0.4f;
				AS_2.clip = rain;
				AS_2.loop = true;
				AS_2.Play();
			}
        }
        else if (windows_int == 4)
        {
            windows_int = 5;

			FadeOut_Window2();

			if(sound_bool)
			{
				AS_2.Stop();
			}

		}
		else if(windows_int == 5)
		{
			windows_int = 0;

            FadeOut_Window();

			if(sound_bool)
			{
				AS_2.volume = 0.4f;
				AS_2.clip = twitter;
				AS_2.loop = true;
				AS_2.Play();
			}
        }

		// The counter only starts counting once the pot has reached stage 4, and it is increased
		// before the stage checks below.
		if (uekibachi_int > 3)
        {
            uekibachi_int_clock++;
            PlayerPrefs.SetInt("uekibachi_int_clock",uekibachi_int_clock);
        }

        // Worked example: if the pot reaches stage 4 with the counter at 0, the third clock tap
        // makes it 3, which is above 2, so stage 5 is set. The sixth tap makes it 6, which is
        // above 5, so stage 6 is set. The counter keeps rising after that.
        if(uekibachi_int == 4)
        {
			if(uekibachi_int_clock > 2)
            {
                uekibachi_int = 5;
                PlayerPrefs.SetInt("uekibachi_int", 5);

                image_nappa.SetActive(true);
                image_nappa.GetComponent<Image>().sprite = Resources.Load("Images/image_naapa_2", typeof(Sprite)) as Sprite;
            }

        }
        else if(uekibachi_int == 5)
        {
            if(uekibachi_int_clock > 5)
            {
                uekibachi_int = 6;
                PlayerPrefs.SetInt("uekibachi_int", 6);


                image_nappa.GetComponent<Image>().sprite = Resources.Load("Images/image_naapa_3", typeof(Sprite)) as Sprite;
            }
        }
    }

    /// <summary>
    /// Opens a close-up that depends on windows_int. Values 0 and 2 show the bird image, 1, 3 and 5
    /// show the cat image with button_cat_open, and 4 shows the cloud image with rain_anime.
    /// </summary>
    public void PushButton_window()//画面3　ただならべている窓をタッチ.
    {
        if (!touch_bool)
        {
            return;
        }

        touch_bool = false;

        Invoke("touchBool_on", 0.3f);

        // window_back_bool and kakudai_number_int 14 tell other handlers that a window close-up is
        // open.
        window_back_bool = true;

        if (windows_int == 0 || windows_int == 2)
        {
            ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/window_bird", typeof(Sprite)) as Sprite;
			
			if(sound_bool)
			{
				AS_2.volume = 1f;
			}
		}
		else if (windows_int == 1 || windows_int == 3 || windows_int == 5)
		{
			ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/windows_cat01", typeof(Sprite)) as Sprite;
			button_cat_open.SetActive(true);
        }
        else if (windows_int == 4)
        {
            ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/windows_cloud", typeof(Sprite)) as Sprite;
            rain_anime.SetActive(true);
			if(sound_bool)
			{
				AS_2.volume = 1f;
			}
        }
        ImageEnlargement.GetComponent<Image>().enabled = true;

        kakudai_number_int = 14;
        buttonBack.SetActive(true);
        buttonLeft.SetActive(false);
        buttonRight.SetActive(false);
    }

    /// <summary>
    /// Acts like PushButton_window, except in state 4. There, a selected item_scop starts the water
    /// pickup, and input stays locked until scop_water runs 1.5 s later.
    /// </summary>
    public void PushButton_window_crash()//windows_int == 4　雨がふっている窓をタッチ.
    {
        if (!touch_bool)
        {
			return;
        }

        touch_bool = false;

        if (windows_int == 4)
        {
			for (int i = 0; i < 10;i++ )
            {
                if (itemButtonPic[i].GetComponent<Image>().sprite == item_scop)
                {
                    if (itemBtnSelected[i] == true)
                    {
                        if (sound_bool)
						{
							AS.PlayOneShot(water_drop_1);
						}
						
                        Invoke("scop_water", 1.5f);
                        break;
                    }
                }
				// Reached only when no selected item_scop stopped the scan, so the cloud close-up
				// opens as a normal window tap would.
				if(i == 9)
				{
					Invoke("touchBool_on", 0.3f);

					ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/windows_cloud", typeof(Sprite)) as Sprite;
					ImageEnlargement.GetComponent<Image>().enabled = true;
					rain_anime.SetActive(true);
					window_back_bool = true;

					if(sound_bool)
					{
						AS_2.volume = 1f;
					}

					buttonBack.SetActive(true);
					buttonLeft.SetActive(false);
					buttonRight.SetActive(false);
				}
			}
        }
        else if (windows_int == 0 || windows_int == 2)
        {            
            ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/window_bird", typeof(Sprite)) as Sprite;
			ImageEnlargement.GetComponent<Image>().enabled = true;

			buttonBack.SetActive(true);
			buttonLeft.SetActive(false);
			buttonRight.SetActive(false);

			Invoke("touchBool_on", 0.3f);

			if(sound_bool)
			{
				AS_2.volume = 1f;
			}

			window_back_bool = true;
        }
        else if (windows_int == 1 || windows_int == 3 || windows_int == 5)
        {
            ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/windows_cat01", typeof(Sprite)) as Sprite;
			ImageEnlargement.GetComponent<Image>().enabled = true;
			button_cat_open.SetActive(true);

			buttonBack.SetActive(true);
			buttonLeft.SetActive(false);
			buttonRight.SetActive(false);

			Invoke("touchBool_on", 0.3f);

			window_back_bool = true;
		}		

        // This is set on every path, including the scop pickup path that opens no close-up.
        kakudai_number_int = 14;
    }

    /// <summary>
    /// Turns the first slot holding item_scop into item_scop_2 (code 14) and shows it enlarged.
    /// Input comes back only from inside the matching branch.
    /// </summary>
    void scop_water()
    {
        for (int i = 0; i < 10;i++ )
        {
            if (itemButtonPic[i].GetComponent<Image>().sprite == item_scop)
            {
				if(sound_bool)
				{
					AS.PlayOneShot(C);
				}
                itemButtonPic[i].GetComponent<Image>().sprite = item_scop_2;
                PlayerPrefs.SetInt("itemButtonPic_" + i, 14);
				PlayerPrefs.Save();

				ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);

				bool_itemEnlargement[i] = true;

                Invoke("touchBool_on", 0.5f);
                break;
            }
        }
    }

    /// <summary>
    /// Opens the stagePic01_02 close-up and shows five slider buttons. The cat button appears only
    /// once bird_open_int is nonzero.
    /// </summary>
    public void PushButtonNext_2()
    {
        if (!touch_bool)
        {
            return;
        }

        touch_bool = false;

        Invoke("touchBool_on", 0.3f);

        kakudai_number_int = 2;

        ImageEnlargement.GetComponent<Image>().sprite = stagePic01_02;
        ImageEnlargement.GetComponent<Image>().enabled = true;

        for (int i = 0; i < 5; i++)
        {
            buttonSlider[i].SetActive(true);
        }

        if (bird_open_int != 0)
        {
            button_cat_open.SetActive(true);
        }

        buttonBack.SetActive(true);
        buttonLeft.SetActive(false);
        buttonRight.SetActive(false);
    }

    /// <summary>
    /// All three tomarigi_int values show the four perch buttons. Value 1 also shows
    /// Image_tomarigi_sita and its button, and value 2 shows only the image. For any other value,
    /// no close-up opens, but the back layout is still applied.
    /// </summary>
    public void PushButton_R4_tomarigi()
    {
        if (!touch_bool)
        {
            return;
        }

        touch_bool = false;

        Invoke("touchBool_on", 0.3f);

        if (tomarigi_int == 0)
        {
            ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_04_tomarigi_up", typeof(Sprite)) as Sprite;
            ImageEnlargement.GetComponent<Image>().enabled = true;

            Button_tomarigi[0].SetActive(true);
            Button_tomarigi[1].SetActive(true);
            Button_tomarigi[2].SetActive(true);
            Button_tomarigi[3].SetActive(true);
        }
        else if (tomarigi_int == 1)
        {
            ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_04_tomarigi_up", typeof(Sprite)) as Sprite;
            ImageEnlargement.GetComponent<Image>().enabled = true;

            Button_tomarigi[0].SetActive(true);
            Button_tomarigi[1].SetActive(true);
            Button_tomarigi[2].SetActive(true);
            Button_tomarigi[3].SetActive(true);

            Image_tomarigi_sita.SetActive(true);
            Button_tomarigi_sita.SetActive(true);
        }
        else if (tomarigi_int == 2)
        {
            ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_04_tomarigi_up", typeof(Sprite)) as Sprite;
            ImageEnlargement.GetComponent<Image>().enabled = true;

            Button_tomarigi[0].SetActive(true);
            Button_tomarigi[1].SetActive(true);
            Button_tomarigi[2].SetActive(true);
            Button_tomarigi[3].SetActive(true);

            Image_tomarigi_sita.SetActive(true);
        }
        buttonBack.SetActive(true);
        buttonLeft.SetActive(false);
        buttonRight.SetActive(false);
    }

    /// <summary>
    /// The four perch buttons pass indexes 0 to 3 to ChangeButtonTomarigi.
    /// </summary>
    public void PushButtonTomarigi_1()
    {
        ChangeButtonTomarigi(0);
    }

    public void PushButtonTomarigi_2()
    {
        ChangeButtonTomarigi(1);
    }

    public void PushButtonTomarigi_3()
    {
        ChangeButtonTomarigi(2);
    }

    public void PushButtonTomarigi_4()
    {
        ChangeButtonTomarigi(3);
    }
}
