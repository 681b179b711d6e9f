/*
 * Timed picture sequences for room close-ups and the handlers for the first five inventory slot
 * buttons, all sharing the input lock touch_bool and the ten-slot arrays itemButtonPic,
 * itemButton, itemBtnSelected and bool_itemEnlargement. Each pickup scans itemButtonPic for the
 * first slot showing btnEmptyPicture, places the item sprite there, saves a numeric item code
 * under "itemButtonPic_" plus the slot index, and sets that slot's bool_itemEnlargement flag.
 * Multi-frame sequences chain through Invoke with delays in seconds, swapping ImageEnlargement's
 * sprite at each step, and the last step or touchBool_on gives touch back. Puzzle progress fields
 * are written to PlayerPrefs at the moment they change, so each field and its saved key move
 * together.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public partial class GameManager : MonoBehaviour
{

    /// <summary>
    /// Tweens a value from 0 to 1 over one second; iTween calls SetValue_Windows by name on this
    /// GameObject at each update with the current value, so that method's name and float parameter
    /// must stay as they are.
    /// </summary>
    private void FadeIn_Window() {
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", 0f,
            "to", 1f,
            "time", 1f,
            "onupdate", "SetValue_Windows"
        ));
    }//FadeIn_Window

	/// <summary>
	/// Reverse of FadeIn_Window: 1 to 0 over one second through the same SetValue_Windows callback,
	/// so both fades drive Image_window's alpha.
	/// </summary>
	private void FadeOut_Window(){
		iTween.ValueTo (gameObject, iTween.Hash(
			"from", 1f,
			"to", 0f,
			"time", 1f,
			"onupdate","SetValue_Windows"
			));
	}//FadeOut_Window

    /// <summary>
    /// Receives the tweened value; only the alpha argument varies between calls, so the image fades
    /// while its other channels stay fixed.
    /// </summary>
    void SetValue_Windows(float alpha){
        Image_window.GetComponent<Image>().color = new Color(255, 255, 255, alpha);
	}//SetValue_Windows

    /// <summary>
    /// Same pattern as FadeIn_Window but routed to SetValue_Windows2, so it fades Image_window2
    /// separately from the first window.
    /// </summary>
    private void FadeIn_Window2()
    {
        iTween.ValueTo(gameObject, iTween.Hash(
        "from", 0f,
        "to", 1f,
        "time", 1f,
        "onupdate", "SetValue_Windows2"
        ));
    }//FadeIn_Window2

    private void FadeOut_Window2()
    {
        iTween.ValueTo(gameObject, iTween.Hash(
        "from", 1f,
        "to", 0f,
        "time", 1f,
        "onupdate", "SetValue_Windows2"
        ));
    }//FadeOut_Window2

    /// <summary>
    /// Callback for the second window's tweens; its name must match the "onupdate" string used by
    /// FadeIn_Window2 and FadeOut_Window2.
    /// </summary>
    void SetValue_Windows2(float alpha)
    {
        Image_window2.GetComponent<Image>().color = new Color(255, 255, 255, alpha);
    }//SetValue_Windows2

	/// <summary>
	/// Shows the room_04_up_K_P_4 frame, records keiryouki_int as 4 both in the field and in
	/// PlayerPrefs, and gives touch back after 0.3 seconds; no inventory slot is touched here.
	/// </summary>
	void keiryouki_nappa()
	{
		ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load ("Images/room_04_up_K_P_4", typeof(Sprite)) as Sprite;
        keiryouki_int = 4;
        PlayerPrefs.SetInt("keiryouki_int", 4);
        Invoke("touchBool_on", 0.3f);
    }//keiryouki_nappa

    /// <summary>
    /// Moves the item from the keiryouki close-up into the first empty slot, saving code 10 for it,
    /// then resets keiryouki_int to 0 and hides Image_keiryo_bird.
    /// </summary>
    void keiryouki_nappa_2()
    {
        for (int i = 0; i < 10; i++) {
            if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture) {
                ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_04_up_K_P_0", typeof(Sprite)) as Sprite;
                itemButtonPic[i].GetComponent<Image>().sprite = item_nappa;
                PlayerPrefs.SetInt("itemButtonPic_" + i, 10);
                PlayerPrefs.Save();
                // ItemKakudai receives the sprite just placed, and the slot's bool_itemEnlargement
                // is set, the same flag a display tap on that slot's button sets.
                ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
                bool_itemEnlargement[i] = true;
                Invoke("touchBool_on", 0.3f);

                // Touch returns 0.3 seconds later through Invoke, but the state below is written
                // at once, before that delay passes.
                keiryouki_int = 0;
                PlayerPrefs.SetInt("keiryouki_int", 0);

                //SE
                if (sound_bool)
                {
                    AS.PlayOneShot(C);
                }

                // Image_keiryo_bird is hidden only on this successful path; a full inventory
                // leaves it visible.
                Image_keiryo_bird.SetActive(false);
                break;
            }
            // Reached only when slot 9 is not empty, since an empty slot 9 breaks out above; with
            // all ten slots full nothing changes and touch is restored at once.
            if (i == 9)
            {
                touch_bool = true;
            }
        }
    }//keiryouki_nappa_2

	/// <summary>
	/// Takes the item into the first empty slot with code 16, sets driver_open_int to 2, and, if
	/// r4_r_int is already nonzero, also removes any selected item_driver from the inventory.
	/// </summary>
	void get_totte()
	{
        for (int i = 0; i < 10; i++)
        {
            if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
            {
                // The next frame depends on which close-up is open: stagePic02_01 leads to
                // room_02_up_05, any other sprite to room_02_up_04.
                if (ImageEnlargement.GetComponent<Image>().sprite == stagePic02_01)//左拡大
                {
                    ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_02_up_05", typeof(Sprite)) as Sprite;
                }
                else {//右拡大
                    ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_02_up_04", typeof(Sprite)) as Sprite;
                }
                itemButtonPic[i].GetComponent<Image>().sprite = item_totte;
                PlayerPrefs.SetInt("itemButtonPic_" + i, 16);
                PlayerPrefs.Save();
                ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
                bool_itemEnlargement[i] = true;
                // This pickup waits 0.5 seconds before restoring touch, longer than the 0.3 used
                // by keiryouki_nappa_2.
                Invoke("touchBool_on", 0.5f);

                // driver_open_int 2 is the value open_driver_1 checks before it removes a selected
                // item_driver.
                driver_open_int = 2;
                PlayerPrefs.SetInt("driver_open_int", 2);

                //SE
                if (sound_bool)
                {
                    AS.PlayOneShot(C);
                }

                // image_totte_non is shown only when a slot took the item.
                image_totte_non.SetActive(true);

                // driver_open_int was just set to 2, so this runs only once r4_r_int is nonzero,
                // which open_driver_1 sets to 1; whichever of the two methods runs second removes
                // the driver.
                if (r4_r_int != 0 && driver_open_int == 2)
                {
                    // There is no break here, so every slot that both holds item_driver and is
                    // selected is emptied, its code saved as 0 and its button reset to
                    // item_btn_sprite_1.
                    for (int j = 0; j < 10; j++)
                    {
                        if (itemButtonPic[j].GetComponent<Image>().sprite == item_driver && itemBtnSelected[j] == true)
                        {
                            itemButtonPic[j].GetComponent<Image>().sprite = btnEmptyPicture;
                            PlayerPrefs.SetInt("itemButtonPic_" + j, 0);
                            PlayerPrefs.Save();
                            itemButton[j].GetComponent<Image>().sprite = item_btn_sprite_1;
                            itemBtnSelected[j] = false;
                        }
                    }
                }
                break;
            }
            // As in keiryouki_nappa_2, a full inventory leaves every field unchanged except
            // touch_bool.
            if (i == 9) {
                touch_bool = true;
            }
        }
	}//get_totte

	/// <summary>
	/// Places the item on the plate: shows the room_01_up_esa04 frame, makes image_esa visible with
	/// its sprite, and saves plate_int as 2; touch returns after 0.6 seconds without any slot being
	/// used.
	/// </summary>
	void nekokan_set()
	{
		ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load ("Images/room_01_up_esa04", typeof(Sprite)) as Sprite;
		Invoke ("touchBool_on", 0.6f);

		// The sprite is assigned before SetActive, so image_esa already shows its picture when it
		// becomes visible.
		image_esa.GetComponent<Image> ().sprite = Resources.Load ("Images/image_esa", typeof(Sprite)) as Sprite;
		image_esa.SetActive (true);

		plate_int = 2;
		PlayerPrefs.SetInt ("plate_int",2);
	}//nekokan_set


	/// <summary>
	/// First frame of a two-step sequence; open_driver_1 runs 0.7 seconds later. Nothing here sets
	/// touch_bool, so only open_driver_1 gives touch back.
	/// </summary>
	void open_driver()
	{
		ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load ("Images/room_04_up_R_P_0", typeof(Sprite)) as Sprite;
		Invoke ("open_driver_1", 0.7f);
	}//open_driver

	void open_driver_1()
	{
		ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load ("Images/room_04_up_R_P_1", typeof(Sprite)) as Sprite;
		// Setting r4_r_int before the check below means the check depends only on driver_open_int,
		// which get_totte sets to 2.
		r4_r_int = 1;
		PlayerPrefs.SetInt ("r4_r_int",1);

		if (r4_r_int == 1 && driver_open_int == 2)
		{
			// Unlike get_totte, this loop stops at the first selected item_driver slot.
			for (int i = 0; i < 10; i++)
			{
				if (itemButtonPic[i].GetComponent<Image> ().sprite == item_driver && itemBtnSelected [i] == true)
				{
					itemButtonPic [i].GetComponent<Image> ().sprite = btnEmptyPicture;
					// As in get_totte, this writes 0 to the slot's saved code, so the emptied slot
					// persists.
					PlayerPrefs.SetInt("itemButtonPic_" + i , 0);
					PlayerPrefs.Save();
					itemButton [i].GetComponent<Image> ().sprite = item_btn_sprite_1;
					itemBtnSelected [i] = false;
					break;
				} else {
					if (i == 9) {
						touch_bool = true;
					}
				}
			}
		}

		// button_cat_open is shown and touch is given back whether or not a driver slot was found.
		button_cat_open.SetActive (true);
		touch_bool = true;
	}//open_driver_1

	/// <summary>
	/// Shows room_01_up_02, then bird_move_1 restores room_01_up_01 after 1.5 seconds; nothing here
	/// sets touch_bool, so only bird_move_1 gives touch back.
	/// </summary>
	void bird_move()
	{
		ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load ("Images/room_01_up_02", typeof(Sprite)) as Sprite;
		Invoke ("bird_move_1", 1.5f);
	}//bird_move

	void bird_move_1()
	{
		ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load ("Images/room_01_up_01", typeof(Sprite)) as Sprite;
		touch_bool = true;
	}//bird_move_1

	/// <summary>
	/// Plays habataki when sound_bool is set, shows room_01_up_03, saves r1_int as 1, and restores
	/// touch after 0.6 seconds.
	/// </summary>
	void torikago_open()
	{
		if (sound_bool) {
			AS.PlayOneShot (habataki);
		}
		ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load ("Images/room_01_up_03", typeof(Sprite)) as Sprite;
		Invoke ("touchBool_on", 0.6f);

		r1_int = 1;
		PlayerPrefs.SetInt ("r1_int ",1);
	}//torikago_open

    /// <summary>
    /// Entry point for the close-up's take button, acting only while touch_bool is true. It locks
    /// input and schedules touchBool_on 0.5 seconds later before any branch runs, so touch comes
    /// back even when no slot is free or kakudai_number_int matches no branch; values 3, 5 and
    /// above 6 take nothing, yet button_cat_get is hidden in every case.
    /// </summary>
    public void cat_kan_get()
    {
		if(touch_bool == true){
			touch_bool = false;
       		Invoke ("touchBool_on", 0.5f);
        	button_cat_get.SetActive(false);

        	// kakudai_number_int says which close-up is open. Once the first empty slot takes the
        	// item, each branch saves its flag, swaps in the "taken" frame, and saves the item code:
        	// 11 can, 13 scop, 12 mouse, 4 yellow bird. With all ten slots full nothing is taken.
        	if (kakudai_number_int == 1)//ネコカンゲット
        	{
                for (int i = 0; i < 10; i++)
                {
                    if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                    {
                        cat_kan_bool = true;
                        PlayerPrefs.SetInt("cat_kan_bool",1);

                        //ボタン　ネコ缶ゲットへ
                        cat_open_int = 2;
                        PlayerPrefs.SetInt("cat_open_int", 2);

                        // This branch and the next two show stored sprite fields as their taken
                        // frame, while the branch for value 6 loads its frame by path.
                        ImageEnlargement.GetComponent<Image>().sprite = stagePic01_01_2;

                        //SE
                        if (sound_bool)
                        {
                            AS.PlayOneShot(C);
                        }

                        itemButtonPic[i].GetComponent<Image>().sprite = item_nekokan;
                        PlayerPrefs.SetInt("itemButtonPic_" + i, 11);
                        PlayerPrefs.Save();
                        ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
                        bool_itemEnlargement[i] = true;
                        break;
                    }
                }
        	}
        	else if (kakudai_number_int == 2)//ましんゲット
        	{
            	for (int i = 0; i < 10; i++)
            	{
                	if (itemButtonPic[i].GetComponent<Image>() .sprite == btnEmptyPicture)
                	{
						scop_bool = true;
						PlayerPrefs.SetInt("scop_bool", 1);

						bird_open_int = 2;
						PlayerPrefs.SetInt("bird_open_int", 2);

						ImageEnlargement.GetComponent<Image>().sprite = stagePic01_02_2;

						//SE
						if (sound_bool)
						{
							AS.PlayOneShot(C);
						}
				
						itemButtonPic[i].GetComponent<Image>().sprite = item_scop;
                    	PlayerPrefs.SetInt("itemButtonPic_" + i, 13);
                    	PlayerPrefs.Save();
                    	ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
                    	bool_itemEnlargement[i] = true;
                    	break;
                }
            }
            }
        	else if (kakudai_number_int == 3)//ドライバーまどをけすへ
        	{

        	}
        	else if (kakudai_number_int == 4)//ねずみの穴拡大
        	{
            	for (int i = 0; i < 10; i++)
            	{
                	if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                	{
						mouse_bool = true;

						nezumi_open_int = 2;
						PlayerPrefs.SetInt("nezumi_open_int", 2);

						ImageEnlargement.GetComponent<Image>().sprite = stagePic02_02_2;

						//SE
						if (sound_bool)
						{
							AS.PlayOneShot(C);
						}
				
						itemButtonPic[i].GetComponent<Image>().sprite = item_nezumi;
                    	PlayerPrefs.SetInt("itemButtonPic_" + i, 12);
                    	PlayerPrefs.Save();
                    	ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
						bool_itemEnlargement[i] = true;
						break;
                }
            }
			}
        	else if (kakudai_number_int == 6)//黄色い鳥
        	{
            	for (int i = 0; i < 10; i++)
            	{
                	if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                	{
						bird_yellow_bool = true;
						PlayerPrefs.SetInt("bird_yellow_bool", 1);

						// The taken frame for this branch comes from Resources by path instead of
						// a stored sprite field.
						ImageEnlargement.GetComponent<Image>().sprite = Resources.Load("Images/room_02_gaku_bird_2", typeof(Sprite)) as Sprite;

						//SE
						if (sound_bool)
						{
							AS.PlayOneShot(C);
						}

						itemButtonPic[i].GetComponent<Image>().sprite = item_bird_yellow;
                    	PlayerPrefs.SetInt("itemButtonPic_" + i, 4);
                    	PlayerPrefs.Save();
                    	ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
                    	bool_itemEnlargement[i] = true;
                    	break;
                }
           	 }
       		}
		}
    }//cat_kan_get

	/// <summary>
	/// Restores input. Other methods schedule it through Invoke by name, so its name must keep
	/// matching the "touchBool_on" strings passed to Invoke.
	/// </summary>
	public void touchBool_on()
	{
		touch_bool = true;
	}//touchBool_on

	/// <summary>
	/// Picks the outlet step from charger_int: 0 shows the outlet_chager_0 frame and the
	/// room_02_tv_ooutlet_2 picture and restores touch after 0.5 seconds; 1 starts the charging
	/// sequence; any other value changes nothing and leaves touch_bool as it was.
	/// </summary>
	void charger_set()
	{
		if (charger_int == 0) {
			ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load("Images/outlet_chager_0",typeof(Sprite)) as Sprite;
			Invoke ("touchBool_on", 0.5f);
			pic_outlet.GetComponent<Image> ().sprite = Resources.Load ("Images/room_02_tv_ooutlet_2", typeof(Sprite)) as Sprite;
			pic_outlet.SetActive (true);
		} 
		else if (charger_int == 1) {
			ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load ("Images/outlet_chager_1", typeof(Sprite)) as Sprite;
			// Chain timing: charger_set_charged after 1 second, charger_set_charged_2 after 2
			// more, charger_set_charged_3 after 1 more, so the battery is placed about 4 seconds
			// after this call and touch returns about 0.5 seconds after that.
			Invoke ("charger_set_charged", 1f);
		}
	}//charger_set

	/// <summary>
	/// Middle step of the charging chain; it only swaps the frame and schedules the next step,
	/// leaving touch_bool unchanged.
	/// </summary>
	void charger_set_charged()
	{
		ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load ("Images/outlet_chager_2", typeof(Sprite)) as Sprite;
		Invoke ("charger_set_charged_2", 2f);
	}//charger_set_charged

	/// <summary>
	/// Last frame swap before the result step, which follows 1 second later.
	/// </summary>
	void charger_set_charged_2()
	{
		ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load ("Images/outlet_chager_3", typeof(Sprite)) as Sprite;
		Invoke ("charger_set_charged_3", 1f);
	}//charger_set_charged_2

	/// <summary>
	/// Final step: shows stagePic02_03_1 whether or not a slot is free, then moves the battery into
	/// the first empty slot.
	/// </summary>
	void charger_set_charged_3()
	{
		//静止画切り替え
		ImageEnlargement.GetComponent<Image> ().sprite = stagePic02_03_1;

  		// If no slot is free, none of the state below changes and touch is given back at once.
  		for (int i = 0; i < 10; i++) {
			if (itemButtonPic [i].GetComponent<Image> ().sprite == btnEmptyPicture) {
				//SE
				if (sound_bool) {
					AS.PlayOneShot (C);
				}


				//電池をゲット！
				itemButtonPic [i].GetComponent<Image> ().sprite = item_battery;
				// Code 1 is saved for the battery in the chosen slot.
				PlayerPrefs.SetInt ("itemButtonPic_" + i, 1);
				PlayerPrefs.Save ();
				ItemKakudai (itemButtonPic [i].GetComponent<Image> ().sprite);
				bool_itemEnlargement [i] = true;

				// tv_outlet_int is reset to 0 and charger_int advanced to 3, both saved, so a
				// later charger_set call matches neither of its branches.
				tv_outlet_int = 0;
				PlayerPrefs.SetInt ("tv_outlet_int",0);

				Invoke ("touchBool_on", 0.5f);
				charger_int = 3;
				PlayerPrefs.SetInt ("charger_int",3);
				break;
			}//if
			if (i == 9) {
				touch_bool = true;
			}
		}//for
	}//charger_set_charged_3

    //Item button each Process
    public void PushItemButton_1()
    {
       
      // Each slot handler is a three-state toggle, active only while touch_bool is true and the
      // slot is not empty: the first tap selects the slot, the second shows it through
      // ItemKakudai, the third calls PushItemBackButton and deselects. Right after a pickup
      // bool_itemEnlargement is already true for that slot, so the first tap selects it and the
      // second goes straight to PushItemBackButton.
      if(touch_bool == true){//itemバー1

        if (itemButtonPic[0].GetComponent<Image>().sprite != btnEmptyPicture)
        {
            if (itemBtnSelected[0] == false)//非表示だから
            {
                itemBtnSelected[0] = true;
                
                // The other slots are reset only when at least one of them is selected; their
                // bool_itemEnlargement flags are left untouched here.
                if (itemBtnSelected[1] == true  || itemBtnSelected[2] == true|| itemBtnSelected[3] == true || itemBtnSelected[4] == true || 
					itemBtnSelected[5] == true || itemBtnSelected[6] == true || itemBtnSelected[7] == true|| itemBtnSelected[8] == true|| itemBtnSelected[9] == true)//上を表示しているときに下のボタン
                {
                    itemBtnSelected[1] = false;//1を消す
                    itemBtnSelected[2] = false;
                    itemBtnSelected[3] = false;
                    itemBtnSelected[4] = false;
					itemBtnSelected[5] = false;
					itemBtnSelected[6] = false;
					itemBtnSelected[7] = false;
					itemBtnSelected[8] = false;
					itemBtnSelected[9] = false;

					itemButton[1].GetComponent<Image>().sprite = item_btn_sprite_1;
					itemButton[2].GetComponent<Image>().sprite = item_btn_sprite_1;
					itemButton[3].GetComponent<Image>().sprite = item_btn_sprite_1;
					itemButton[4].GetComponent<Image>().sprite = item_btn_sprite_1;
					itemButton[5].GetComponent<Image>().sprite = item_btn_sprite_1;
					itemButton[6].GetComponent<Image>().sprite = item_btn_sprite_1;
					itemButton[7].GetComponent<Image>().sprite = item_btn_sprite_1;
					itemButton[8].GetComponent<Image>().sprite = item_btn_sprite_1;
					itemButton[9].GetComponent<Image>().sprite = item_btn_sprite_1;
                }

                // item_btn_sprite_2 marks the selected slot; item_btn_sprite_1 is the unselected
                // look given to the others.
                itemButton[0].GetComponent<Image>().sprite = item_btn_sprite_2;
            }
            else if (bool_itemEnlargement[0] == false)
            {
                // Only this slot's enlargement flag stays true, so a later display tap on any
                // other selected slot takes its own display branch instead of closing.
                bool_itemEnlargement[0] = true;

                bool_itemEnlargement[1] = false;
                bool_itemEnlargement[2] = false;
                bool_itemEnlargement[3] = false;
                bool_itemEnlargement[4] = false;
                bool_itemEnlargement[5] = false;
                bool_itemEnlargement[6] = false;
                bool_itemEnlargement[7] = false;
                bool_itemEnlargement[8] = false;
                bool_itemEnlargement[9] = false;

                ItemKakudai(itemButtonPic[0].GetComponent<Image>().sprite);
            }
            else {
                // Closing leaves bool_itemEnlargement[0] true, so if this slot is selected again
                // its next tap closes instead of displaying, unless another slot's display branch
                // cleared the flag in between.
                PushItemBackButton();
                itemBtnSelected[0] = false;
            }//else
        }//if
     }//if
    }//PushItemButton_1

    /// <summary>
    /// Same three-state toggle as PushItemButton_1, applied to index 1, with every other index
    /// cleared on selection and on display.
    /// </summary>
    public void PushItemButton_2()
    {
		if(touch_bool == true){
        	if (itemButtonPic[1].GetComponent<Image>().sprite != btnEmptyPicture)
        	{
            	if (itemBtnSelected[1] == false)//非表示だから
            	{
                	itemBtnSelected[1] = true;

					if (itemBtnSelected[0] == true  || itemBtnSelected[2] == true|| itemBtnSelected[3] == true || itemBtnSelected[4] == true || 
						itemBtnSelected[5] == true || itemBtnSelected[6] == true || itemBtnSelected[7] == true|| itemBtnSelected[8] == true|| itemBtnSelected[9] == true)//上を表示しているときに下のボタン
					{
						itemBtnSelected[0] = false;//1を消す
						itemBtnSelected[2] = false;
						itemBtnSelected[3] = false;
						itemBtnSelected[4] = false;
						itemBtnSelected[5] = false;
						itemBtnSelected[6] = false;
						itemBtnSelected[7] = false;
						itemBtnSelected[8] = false;
						itemBtnSelected[9] = false;

						itemButton[0].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[2].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[3].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[4].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[5].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[6].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[7].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[8].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[9].GetComponent<Image>().sprite = item_btn_sprite_1;
					}

					itemButton[1].GetComponent<Image>().sprite = item_btn_sprite_2;
            	}
            	else if (bool_itemEnlargement[1] == false)
            	{
                	bool_itemEnlargement[1] = true;

                	bool_itemEnlargement[0] = false;
                	bool_itemEnlargement[2] = false;
                	bool_itemEnlargement[3] = false;
                	bool_itemEnlargement[4] = false;
                	bool_itemEnlargement[5] = false;
                	bool_itemEnlargement[6] = false;
                	bool_itemEnlargement[7] = false;
                	bool_itemEnlargement[8] = false;
                	bool_itemEnlargement[9] = false;

                	ItemKakudai(itemButtonPic[1].GetComponent<Image>().sprite);
            	}
            	else {
                PushItemBackButton();
                itemBtnSelected[1] = false;
            	}//else

       		}
		}
    }//PushItemButton_2

    /// <summary>
    /// Index 2 version of the same toggle; the lists of cleared indexes skip only 2.
    /// </summary>
    public void PushItemButton_3()
    {
		if(touch_bool == true){
        	if (itemButtonPic[2].GetComponent<Image>().sprite != btnEmptyPicture)
        	{
            	if (itemBtnSelected[2] == false)//非表示だから
            	{
                	itemBtnSelected[2] = true;

					if (itemBtnSelected[0] == true  || itemBtnSelected[1] == true|| itemBtnSelected[3] == true || itemBtnSelected[4] == true || 
						itemBtnSelected[5] == true || itemBtnSelected[6] == true || itemBtnSelected[7] == true|| itemBtnSelected[8] == true|| itemBtnSelected[9] == true)//上を表示しているときに下のボタン
					{
						itemBtnSelected[0] = false;//1を消す
						itemBtnSelected[1] = false;
						itemBtnSelected[3] = false;
						itemBtnSelected[4] = false;
						itemBtnSelected[5] = false;
						itemBtnSelected[6] = false;
						itemBtnSelected[7] = false;
						itemBtnSelected[8] = false;
						itemBtnSelected[9] = false;

						itemButton[0].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[1].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[3].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[4].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[5].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[6].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[7].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[8].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[9].GetComponent<Image>().sprite = item_btn_sprite_1;
					}

					itemButton[2].GetComponent<Image>().sprite = item_btn_sprite_2;
            	}
            	else if (bool_itemEnlargement[2] == false)
            	{
                	bool_itemEnlargement[2] = true;

                	bool_itemEnlargement[0] = false;
                	bool_itemEnlargement[1] = false;
                	bool_itemEnlargement[3] = false;
                	bool_itemEnlargement[4] = false;
                	bool_itemEnlargement[5] = false;
                	bool_itemEnlargement[6] = false;
                	bool_itemEnlargement[7] = false;
                	bool_itemEnlargement[8] = false;
                	bool_itemEnlargement[9] = false;

                	ItemKakudai(itemButtonPic[2].GetComponent<Image>().sprite);
            	}
            	else {
                PushItemBackButton();
                itemBtnSelected[2] = false;
            	}//else

       		}
		}
    }//PushItemButton_3

    /// <summary>
    /// Index 3 version of the same toggle; the lists of cleared indexes skip only 3.
    /// </summary>
    public void PushItemButton_4() 
    {
		if(touch_bool == true){
        	if (itemButtonPic[3].GetComponent<Image>().sprite != btnEmptyPicture)
        	{
            	if (itemBtnSelected[3] == false)//非表示だから
            	{
                	itemBtnSelected[3] = true;

					if (itemBtnSelected[0] == true  || itemBtnSelected[1] == true|| itemBtnSelected[2] == true || itemBtnSelected[4] == true || 
						itemBtnSelected[5] == true || itemBtnSelected[6] == true || itemBtnSelected[7] == true|| itemBtnSelected[8] == true|| itemBtnSelected[9] == true)//上を表示しているときに下のボタン
					{
						itemBtnSelected[0] = false;//1を消す
						itemBtnSelected[1] = false;
						itemBtnSelected[2] = false;
						itemBtnSelected[4] = false;
						itemBtnSelected[5] = false;
						itemBtnSelected[6] = false;
						itemBtnSelected[7] = false;
						itemBtnSelected[8] = false;
						itemBtnSelected[9] = false;

						itemButton[0].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[1].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[2].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[4].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[5].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[6].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[7].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[8].GetComponent<Image>().sprite = item_btn_sprite_1;
						itemButton[9].GetComponent<Image>().sprite = item_btn_sprite_1;
					}

					itemButton[3].GetComponent<Image>().sprite = item_btn_sprite_2;
            	}
            	else if (bool_itemEnlargement[3] == false)
            	{
                	bool_itemEnlargement[3] = true;

                	bool_itemEnlargement[0] = false;
                	bool_itemEnlargement[1] = false;
                	bool_itemEnlargement[2] = false;
                	bool_itemEnlargement[4] = false;
                	bool_itemEnlargement[5] = false;
                	bool_itemEnlargement[6] = false;
                	bool_itemEnlargement[7] = false;
                	bool_itemEnlargement[8] = false;
                	bool_itemEnlargement[9] = false;

                	ItemKakudai(itemButtonPic[3].GetComponent<Image>().sprite);
            	}
            	else {
                PushItemBackButton();
                itemBtnSelected[3] = false;
            	}//else

       		}
		}
    }//void  PushItemButton_4()

	 /// <summary>
	 /// Index 4 version of the same toggle; the lists of cleared indexes skip only 4.
	 /// </summary>
	 public void PushItemButton_5()
	    {
			if(touch_bool == true){
	        	if (itemButtonPic[4].GetComponent<Image>().sprite != btnEmptyPicture)
	        	{
	            	if (itemBtnSelected[4] == false)//非表示だから
	            	{
	                	itemBtnSelected[4] = true;

						if (itemBtnSelected[0] == true  || itemBtnSelected[1] == true|| itemBtnSelected[2] == true || itemBtnSelected[3] == true || 
							itemBtnSelected[5] == true || itemBtnSelected[6] == true || itemBtnSelected[7] == true|| itemBtnSelected[8] == true|| itemBtnSelected[9] == true)//上を表示しているときに下のボタン
						{
							itemBtnSelected[0] = false;//1を消す
							itemBtnSelected[1] = false;
							itemBtnSelected[2] = false;
							itemBtnSelected[3] = false;
							itemBtnSelected[5] = false;
							itemBtnSelected[6] = false;
							itemBtnSelected[7] = false;
							itemBtnSelected[8] = false;
							itemBtnSelected[9] = false;

							itemButton[0].GetComponent<Image>().sprite = item_btn_sprite_1;
							itemButton[1].GetComponent<Image>().sprite = item_btn_sprite_1;
							itemButton[2].GetComponent<Image>().sprite = item_btn_sprite_1;
							itemButton[3].GetComponent<Image>().sprite = item_btn_sprite_1;
							itemButton[5].GetComponent<Image>().sprite = item_btn_sprite_1;
							itemButton[6].GetComponent<Image>().sprite = item_btn_sprite_1;
							itemButton[7].GetComponent<Image>().sprite = item_btn_sprite_1;
							itemButton[8].GetComponent<Image>().sprite = item_btn_sprite_1;
							itemButton[9].GetComponent<Image>().sprite = item_btn_sprite_1;
						}

						itemButton[4].GetComponent<Image>().sprite = item_btn_sprite_2;
	            	}
	            	else if (bool_itemEnlargement[4] == false)
	            	{
	                	bool_itemEnlargement[4] = true;

	                	bool_itemEnlargement[0] = false;
	                	bool_itemEnlargement[1] = false;
	                	bool_itemEnlargement[2] = false;
	                	bool_itemEnlargement[3] = false;
	                	bool_itemEnlargement[5] = false;
	                	bool_itemEnlargement[6] = false;
	                	bool_itemEnlargement[7] = false;
	                	bool_itemEnlargement[8] = false;
	                	bool_itemEnlargement[9] = false;

	                	ItemKakudai(itemButtonPic[4].GetComponent<Image>().sprite);
	            	}
	            	else {
	                PushItemBackButton();
	                itemBtnSelected[4] = false;
	            	}//else
	       		}
			}
	    }//PushItemButton_5

}//public class GameManager : MonoBehaviour
