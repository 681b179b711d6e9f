/*
 * Runs several escape-room puzzles as chains of timed steps: the door exit, the tilting frame, the
 * nine-panel colour puzzle, and the zoomed close-up views that cat_open dispatches on
 * kakudai_number_int. Most public handlers first check touch_bool and clear it to lock input, play
 * a sound only when sound_bool is set, and schedule the next step with Invoke by method name, so
 * renaming a step method breaks its chain without a compile error. Most chains hand input back by
 * setting touch_bool or invoking touchBool_on. Item pickups and uses go through the shared
 * ten-slot arrays itemButtonPic, itemBtnSelected and itemButton, and progress is persisted to
 * PlayerPrefs as it changes. The last group of methods drives iTween fades whose alpha values are
 * applied through named update callbacks.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class GameManager : MonoBehaviour {
	//扉に近づいた時の処理
	public void game_clear () {
		//ボタンが解錠されていなければ何もしない
		if (button_door_open_int != 1) {	
			return;
		}
		//タッチ出来なければ何もしない
		if (!touch_bool) {
			return;
		}

		// Input stays locked for the whole door sequence, because nothing in this chain sets
		// touch_bool back before the fade starts.
		touch_bool = false;

		//SE
		if (sound_bool == true) {
			AS.PlayOneShot (E);
		}

		// Timeline from the touch: 0.5 s to the first door frame, 1.0 s more to the second, and
		// 1.5 s more to the clear step, so the fade begins about 3.0 s after the press.
		Invoke ("game_clear_2",0.5f);
	}


	//扉が開く1
	private void game_clear_2() {
		Invoke ("game_clear_3",1.0f);
		// Swaps the door image to the first opening frame, loading the sprite from Resources by
		// path on each call.
		img_door_battery_open.GetComponent<Image> ().sprite = Resources.Load ("Images/image_door_2", typeof(Sprite)) as Sprite;

		//SE
		if (sound_bool == true) {
			AS.PlayOneShot (door_open);
		}
	}

	//扉が開く2
	private void game_clear_3() {
		Invoke ("game_clear_4", 1.5f);
		img_door_battery_open.GetComponent<Image> ().sprite = Resources.Load ("Images/image_door_3", typeof(Sprite)) as Sprite;
	}

	//扉が開く3(クリア時のフェードアウト)
	private void game_clear_4() {
		// The clear flag is set in memory and stored under the "clear_bool" key before the fade
		// coroutine runs.
		clear_bool = true;

		// 値を保存する
		PlayerPrefs.SetInt ( "clear_bool", 1 ) ;

		StartCoroutine(Clear_FadeOut());
	}




	//ここからがくの処理
	public void PushButtonGaku_1 () {
		// Each of the four frame buttons maps to an index 0–3, so the shared handler can tell
		// which corner was pressed.
		ChangeButtonGaku (0);
	}
	public void PushButtonGaku_2 () {
		ChangeButtonGaku (1);
	}
	public void PushButtonGaku_3 () {
		ChangeButtonGaku (2);
	}
	public void PushButtonGaku_4 () {
		ChangeButtonGaku (3);
	}

	//がくを動かす
	public void ChangeButtonGaku (int gaku_no) {
		//タッチ出来なければ何もしない
		if (!touch_bool) {	
			return;
		}
		// Locking input until ChangeButtonGaku_1 runs stops a second press from overwriting
		// gaku_int before the matching un-tilt is applied.
		touch_bool = false;

		//SE
		if (sound_bool == true) {
			AS.PlayOneShot (D);
		}

		//がくを少しだけ傾ける
		if (gaku_no == 0) {
			// gaku_int remembers which press made the tilt, so the undo step can rotate by the
			// opposite angle. Indices 0 and 2 tilt +10 degrees, and 1 and 3 tilt −10 degrees.
			gaku_int = 0;
			Invoke ("ChangeButtonGaku_1", 0.3F);
			image_gaku.transform.Rotate (new Vector3 (0F, 0F, 10F));
		} else if (gaku_no == 1) {
			gaku_int = 1;
			Invoke ("ChangeButtonGaku_1", 0.3F);
			image_gaku.transform.Rotate (new Vector3 (0F, 0F, -10F));
		} else if (gaku_no == 2) {
			gaku_int = 2;
			Invoke ("ChangeButtonGaku_1", 0.3F);
			image_gaku.transform.Rotate (new Vector3 (0F, 0F, 10F));
		} else if (gaku_no == 3) {
			gaku_int = 3;
			Invoke ("ChangeButtonGaku_1", 0.3F);
			image_gaku.transform.Rotate (new Vector3 (0F, 0F, -10F));
		}



		// gaku_int_kazoe counts progress through the press sequence. A press of index 0 always
		// restarts at 1. The count then advances on 3 (1→2), 2 (2→3), 1 (3→4), 3 (4→5) and 2
		// (5→6). Any other press resets it to 0. For example, the indices 0,3,2,1,3,2 give the
		// counts 1,2,3,4,5,6.
		if (gaku_no == 0) {
			if (gaku_int_kazoe == 0 ) {
				gaku_int_kazoe = 1;
			} else {
				gaku_int_kazoe = 1;
			}
		} else if (gaku_no == 1) {
			if (gaku_int_kazoe == 3) {
				gaku_int_kazoe = 4;
			} else {
				gaku_int_kazoe = 0;
			}
		} else if (gaku_no == 2) {
			if (gaku_int_kazoe == 2 ) {
				gaku_int_kazoe = 3;
			} else if (gaku_int_kazoe == 5 ) {
				gaku_int_kazoe = 6;
				// Reaching step 6 marks the frame as solved and persists the flag, which
				// ChangeButtonGaku_1 reads after the tilt.
				gaku_bool = true;
				PlayerPrefs.SetInt ( "gaku_bool", 1 ) ;
			} else {
				gaku_int_kazoe = 0;
			}
		} else if (gaku_no == 3) {
			if (gaku_int_kazoe == 1) {
				gaku_int_kazoe = 2;
			} else if (gaku_int_kazoe == 4) {
				gaku_int_kazoe = 5;
			} else {
				gaku_int_kazoe = 0;
			}
		}



	}

	//ちょっと傾けた後の処理
	private void ChangeButtonGaku_1() {
		//画像戻す
		if (gaku_int == 0) {
			// Undoes the tilt made 0.3 s earlier. For example, after index 1 rotated by −10
			// degrees, this rotates by +10 degrees, so the frame returns to level.
			image_gaku.transform.Rotate (new Vector3 (0F, 0F, -10F));
		} else if (gaku_int == 1) {
			image_gaku.transform.Rotate (new Vector3 (0F, 0F, 10F));
		} else if (gaku_int == 2) {
			image_gaku.transform.Rotate (new Vector3 (0F, 0F, -10F));
		} else if (gaku_int == 3) {
			image_gaku.transform.Rotate (new Vector3 (0F, 0F, 10F));
		}

		//正解なら
		if (gaku_bool == true) {
		// When the puzzle is solved, the frame-falling animation runs as _2 (0.3 s), _3 (0.2 s)
		// and _4 (0.2 s). touch_bool stays locked until _4.
		Invoke ("ChangeButtonGaku_2", 0.3F);
		//最後の正解なら壁外す
		GameObject wall_2 = GameObject.FindWithTag ("wall_2");
		// This needs an active object tagged "wall_2". FindWithTag returns null when there is
		// none, and the GetComponent call then throws.
		wall_2.GetComponent<Image>().sprite = Resources.Load ("Images/room_02a", typeof(Sprite)) as Sprite;

		//SE
		if (sound_bool == true) {
			AS.PlayOneShot (answer);
		}

		//おちがく出現
		button_oti_gaku.SetActive (true);

		} else {

			// On a wrong or unfinished sequence, gaku_int is reset and input is returned at once,
			// so the next press can continue the count.
			gaku_int = 0;
			touch_bool = true;
		}

	}

	//ちょっと傾けた後の処理2
	private void ChangeButtonGaku_2() {
		// The two intermediate sprites are shown 0.2 s apart as the falling frames.
		image_gaku.GetComponent<Image>().sprite = stagePic02_04_3;
		Invoke ("ChangeButtonGaku_3", 0.2F);
	}

	//ちょっと傾けた後の処理3
	private void ChangeButtonGaku_3() {
		image_gaku.GetComponent<Image>().sprite = stagePic02_04_4;
		Invoke ("ChangeButtonGaku_4", 0.2F);
	}

	//ちょっと傾けた後の処理4
	private void ChangeButtonGaku_4() {

		//SE
		if (sound_bool == true) {
			AS.PlayOneShot (D);
		}

		// Hides the frame and all four of its buttons, so the puzzle cannot be pressed again.
		image_gaku.SetActive (false);
		button_gaku_1.SetActive (false);
		button_gaku_2.SetActive (false);
		button_gaku_3.SetActive (false);
		button_gaku_4.SetActive (false);

		touch_bool = true;
	}
	//ここまでがくの処理

	//ここから学パネルの処理
	public void PushButtonGakuPanel_1 () {
		// Panel buttons 1–9 map to array indices 0–8 of gaku_p_int and button_gaku_p.
		ChangeButtonColor_P (0);
	}
	public void PushButtonGakuPanel_2 () {
		ChangeButtonColor_P (1);
	}
	public void PushButtonGakuPanel_3 () {
		ChangeButtonColor_P (2);
	}
	public void PushButtonGakuPanel_4 () {
		ChangeButtonColor_P (3);
	}
	public void PushButtonGakuPanel_5 () {
		ChangeButtonColor_P (4);
	}
	public void PushButtonGakuPanel_6 () {
		ChangeButtonColor_P (5);
	}
	public void PushButtonGakuPanel_7 () {
		ChangeButtonColor_P (6);
	}
	public void PushButtonGakuPanel_8 () {
		ChangeButtonColor_P (7);
	}
	public void PushButtonGakuPanel_9 () {
		ChangeButtonColor_P (8);
	}
	//学パネルの色を変える処理
	private void ChangeButtonColor_P (int buttonNo) {
		//タッチ出来なければ何もしない
		if (!touch_bool) {
			return;
		}

		//SE
		if (sound_bool == true) {
			AS.PlayOneShot (pi);
		}

		//ボタンの数値変化
		gaku_p_int[buttonNo] +=1;
		if (gaku_p_int[buttonNo] > 3)  {
			gaku_p_int[buttonNo] = 0;
		}

		//0 gray 1 red 2 blue 3 green
		//数値が0から3まで色変化
		if (gaku_p_int[buttonNo] == 0) {
			button_gaku_p [buttonNo].GetComponent<Image> ().sprite = Resources.Load ("Images/p_gray", typeof(Sprite)) as Sprite;
		} else if (gaku_p_int[buttonNo] == 1) {
			button_gaku_p [buttonNo].GetComponent<Image> ().sprite = Resources.Load ("Images/p_red", typeof(Sprite)) as Sprite;
		} else if (gaku_p_int[buttonNo] == 2) {
			button_gaku_p [buttonNo].GetComponent<Image> ().sprite = Resources.Load ("Images/p_blue", typeof(Sprite)) as Sprite;
		} else if (gaku_p_int[buttonNo] == 3) {
			button_gaku_p [buttonNo].GetComponent<Image> ().sprite = Resources.Load ("Images/p_green", typeof(Sprite)) as Sprite;
		}

		//ボタンがあってたら
		if (gaku_p_int[0] == 3 && gaku_p_int[1] == 1 && gaku_p_int[2] == 2 && gaku_p_int[3] == 3 && gaku_p_int[4] == 2 && gaku_p_int[5] == 1 && gaku_p_int[6] == 2 && gaku_p_int[7] == 1 && gaku_p_int[8] == 3)  {
			//タッチ出来なくする
			touch_bool = false;
			// The check above needs panels 0–8 at 3,1,2,3,2,1,2,1,3, which is green, red, blue,
			// green, blue, red, blue, red, green. Input is locked so that no further press can
			// break the match before the follow-up step runs 0.5 s later.
			Invoke ("ChangeButtonColor_P_1", 0.5F);
		}

	}

	//学パネルの色を変える処理の続き
	private void ChangeButtonColor_P_1(){
		//タッチ出来るようにする
		touch_bool = true;

		//一旦ボタンを削除
		for (int count = 0; count < 9; count++) {
			// All nine panels are hidden once the pattern is solved, so they cannot be pressed
			// again.
			button_gaku_p [count].SetActive (false);

		}

		//SE
		if (sound_bool == true) {
			AS.PlayOneShot (answer);
		}

		// The solved state is kept in memory and under the "gaku_bool_2" key, and then the button
		// leading to cat_open is shown.
		gaku_bool_2 = true;
		// 値を保存する
		PlayerPrefs.SetInt ( "gaku_bool_2", 1 ) ;

		//パネルとれるかな表示
		button_cat_open.SetActive(true);
	}

	//ねこのすきまを拡大
	public void cat_open() {
		//タッチ出来なければ何もしない
		if (!touch_bool) {	
			return;
		}
		
		// Every branch below either schedules touchBool_on or sets touch_bool directly. One
		// exception is the charger-plug path under view 5, which leaves it to charger_set.
		touch_bool = false;

		// kakudai_number_int selects which close-up is open, and each branch then switches on that
		// view's own progress value.
		if (kakudai_number_int == 1) {

			Invoke ("touchBool_on", 0.5f);

			if (cat_open_int == 1) {

				ImageEnlargement.GetComponent<Image> ().sprite = stagePic01_01_1;
				//全部消します
				for (int count = 0; count < 6; count++) {
					buttonLamp [count].SetActive (false);
				}

				//音鳴らす
				if (sound_bool == true && sound_int == 0) {
					// sound_int lets the sound play only on the first reveal. It is set to 1 even
					// when sound is off, so turning sound on later does not replay it.
					AS.PlayOneShot (A);
				}
				sound_int = 1;

				//画像出現
				button_cat_get.SetActive (true);

			} else if (cat_open_int == 2) {
				ImageEnlargement.GetComponent<Image> ().sprite = stagePic01_01_2;
				//全部消します
				for (int count = 0; count < 6; count++) {
					buttonLamp [count].SetActive (false);
				}

				//音鳴らす
				if (sound_bool == true && sound_int == 0) {
					AS.PlayOneShot (A);
					sound_int = 1;
				}

			}

		} else if (kakudai_number_int == 2) {
			
			Invoke ("touchBool_on", 0.5f);
			if (bird_open_int == 1) {
				ImageEnlargement.GetComponent<Image> ().sprite = stagePic01_02_1;
				//全部消します
				for (int count = 0; count < 5; count++) {
					buttonSlider [count].SetActive (false);
				}

				//音鳴らす
				if (sound_bool == true) {
					AS.PlayOneShot (A);
				}
				sound_int = 1;

				//画像出現
				button_cat_get.SetActive (true);

			} else if (bird_open_int == 2) {
				ImageEnlargement.GetComponent<Image> ().sprite = stagePic01_02_2;
				//全部消します
				for (int count = 0; count < 5; count++) {
					buttonSlider [count].SetActive (false);
				}

				//音鳴らす
				if (sound_bool == true && sound_int == 0) {
					AS.PlayOneShot (A);
					sound_int = 1;
				}

			}

		//右3
		} else if (kakudai_number_int == 3) {
			
			Invoke ("touchBool_on", 0.5f);

			// The view-3 image and the get_driver_btn pickup appear only while driver_open_int is
			// 0.
			if (driver_open_int == 0) {
			
				ImageEnlargement.GetComponent<Image> ().sprite = stagePic02_01_1;

				//音鳴らす
				if (sound_bool == true && sound_int == 0) {
					AS.PlayOneShot (A);
				}
				sound_int = 1;
			//ボタン出現
			get_driver_btn.SetActive(true);
			
			} 

		//右4
		} else if (kakudai_number_int == 4) {
			
			Invoke ("touchBool_on", 0.5f);

			if (nezumi_open_int == 1) {
				//全部消します
				for (int count = 0; count < 3; count++) {
					buttonRight_ura [count].SetActive (false);
				}
				ImageEnlargement.GetComponent<Image> ().sprite = stagePic02_02_1;
				//音鳴らす
				if (sound_bool == true) {
					AS.PlayOneShot (A);
				}
				sound_int = 1;

				//画像出現
				button_cat_get.SetActive (true);

			} else if (nezumi_open_int == 2) {
				//全部消します
				for (int count = 0; count < 3; count++) {
					buttonRight_ura [count].SetActive (false);
				}

				//音鳴らす
				if (sound_bool == true && sound_int == 0) {
					AS.PlayOneShot (A);
					sound_int = 1;
				}
				ImageEnlargement.GetComponent<Image> ().sprite = stagePic02_02_2;

			}

			//右5
		} else if (kakudai_number_int == 5) {
			
			if (tv_outlet_int == 0) {
				for (int i = 0; i < 10; i++) {
					// A slot counts as a charger if it holds either charger sprite, but it is used
					// only when it is also the selected slot.
					if (itemButtonPic [i].GetComponent<Image> ().sprite == item_charger || itemButtonPic [i].GetComponent<Image> ().sprite == item_charger_2) {
						if (itemBtnSelected [i] == true) {

							//SE
							if (sound_bool == true) {
								AS.PlayOneShot (E);
							}

							// Plugging in consumes the item. The slot reverts to btnEmptyPicture
							// and is stored as code 0, and its button is deselected and redrawn.
							Invoke ("charger_set", 0.1f);
							tv_outlet_int = 2;
							PlayerPrefs.SetInt ("tv_outlet_int", 2);


							//アイテムボタン作って
							itemButtonPic [i].GetComponent<Image> ().sprite = btnEmptyPicture;
							PlayerPrefs.SetInt ("itemButtonPic_" + i, 0);
							PlayerPrefs.Save ();

							itemButton [i].GetComponent<Image> ().sprite = item_btn_sprite_1;
							itemBtnSelected [i] = false;
							break;
						}
					}
					// The loop breaks on a match, so this runs only when all ten slots were
					// checked without a selected charger. In that case the tap toggles the TV on
					// (state 1) instead.
					if (i == 9) {
						Invoke ("touchBool_on", 0.5f);

						//SE
						if (sound_bool == true) {
							AS.PlayOneShot (E);
						}

						ImageEnlargement.GetComponent<Image> ().sprite = stagePic02_03_2;
						tv_outlet_int = 1;
						PlayerPrefs.SetInt ("tv_outlet_int", 1);
						// The TV sound loops on the separate AS_3 source at volume 0.4. The clip
						// and loop flag are set even when muted, but Play runs only with sound
						// enabled.
						AS_3.volume = 0.4f;
						AS_3.clip = tv_se;
						AS_3.loop = true;
						if (sound_bool == true) {
							AS_3.Play ();
						}
						pic_display.SetActive (true);
						pic_outlet.SetActive (true);

					}
				}

			} else if (tv_outlet_int == 1) {
				
				//SE
				if (sound_bool == true) {
					AS.PlayOneShot (E);
				}
				Invoke ("touchBool_on", 0.5f);

				ImageEnlargement.GetComponent<Image> ().sprite = stagePic02_03_1;
				// Turning the TV off resets state 0, restores the outlet sprite, hides the screen
				// and outlet images, and stops the looping clip.
				tv_outlet_int = 0;
				PlayerPrefs.SetInt ("tv_outlet_int", 0);
				pic_display.SetActive (false);
				pic_outlet.GetComponent<Image> ().sprite = Resources.Load ("Images/room_02_tv_ooutlet_1", typeof(Sprite)) as Sprite;
				pic_outlet.SetActive (false);
				AS_3.Stop ();

			} else if (tv_outlet_int == 2) {
				// Unplugging puts the charger back into the first empty slot. charger_int picks
				// which charger sprite is used and which save code (5 or 6) is stored.
				for (int i = 0; i < 10; i++) {
					if (itemButtonPic [i].GetComponent<Image> ().sprite == btnEmptyPicture) {
						ImageEnlargement.GetComponent<Image> ().sprite = stagePic02_03_1;
						tv_outlet_int = 0;
						PlayerPrefs.SetInt ("tv_outlet_int", 0);
						if (charger_int == 0) {
							itemButtonPic [i].GetComponent<Image> ().sprite = item_charger;
							PlayerPrefs.SetInt ("itemButtonPic_" + i, 5);
							PlayerPrefs.Save ();
						} else {
							itemButtonPic [i].GetComponent<Image> ().sprite = item_charger_2;
							PlayerPrefs.SetInt ("itemButtonPic_" + i, 6);
							PlayerPrefs.Save ();
						}
						ItemKakudai (itemButtonPic [i].GetComponent<Image> ().sprite);
						bool_itemEnlargement [i] = true;
						Invoke ("touchBool_on", 0.5f);

						//SE
						if (sound_bool == true) {
							AS.PlayOneShot (C);
						}
						pic_outlet.SetActive (false);
						break;
					}
					// If no slot is empty, tv_outlet_int stays 2 and only input is restored.
					if (i == 9) {
						Invoke ("touchBool_on", 0.5f);
					}
				}
			}



			//右6
		} else if (kakudai_number_int == 6) {
			Invoke ("touchBool_on", 0.5f);
			if (bird_yellow_bool == false) {
				ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load("Images/room_02_gaku_bird", typeof(Sprite)) as Sprite;
				//画像出現
				button_cat_get.SetActive (true);
			} else {
				ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load("Images/room_02_gaku_bird_2", typeof(Sprite)) as Sprite;
			}




			//右7
		} else if (kakudai_number_int == 7) {
			//重なっている時
			if (plate_int == 0 ) {
				// In state 0, the selected can is consumed and nekokan_set runs after 0.5 s.
				// Without a selected can, the loop falls through to the i == 9 case, which
				// switches to state 1.
				for (int i = 0; i < 10; i++) {
					if (itemButtonPic [i].GetComponent<Image> ().sprite == item_nekokan && itemBtnSelected [i] == true) {
					
						//SE
						if (sound_bool == true) {
							AS.PlayOneShot (can_open);
						}

						Invoke ("nekokan_set", 0.5f);
						itemButtonPic[i].GetComponent<Image> ().sprite = btnEmptyPicture;
						PlayerPrefs.SetInt ("itemButtonPic_" + i, 0);
						PlayerPrefs.Save ();
						itemButton[i].GetComponent<Image> ().sprite = item_btn_sprite_1;
						itemBtnSelected [i] = false;
						break;
					}
					if (i == 9) {
						Invoke ("touchBool_on", 0.5f);
						ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load ("Images/room_01_up_esa02", typeof(Sprite)) as Sprite;
						plate_int = 1;
						PlayerPrefs.SetInt ("plate_int", 1);
					}
				}
			//重なっていない時
			} else if (plate_int == 1) {
				// State 1 returns to state 0 and persists it, so repeated taps toggle between the
				// two plate images.
				Invoke ("touchBool_on", 0.5f);
				plate_int = 0;
				PlayerPrefs.SetInt ("plate_int", 0);
				ImageEnlargement.GetComponent<Image> ().sprite = stagePic03_01_1;

			} else if (plate_int == 2) {
				Invoke ("touchBool_on", 0.5f);
				ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load ("Images/room_01_up_esa04", typeof(Sprite)) as Sprite;

			} else if (plate_int == 3) {

				// State 3 gives the mouse item (code 12) into the first empty slot, resets the
				// plate to state 0 and hides image_esa. With no empty slot, only input is
				// restored.
				for (int i = 0; i < 10; i++) {
					if (itemButtonPic [i].GetComponent<Image> ().sprite == btnEmptyPicture) {
						ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load ("Images/room_01_up_esa01", typeof(Sprite)) as Sprite;
						itemButtonPic[i].GetComponent<Image> ().sprite = item_nezumi;
						PlayerPrefs.SetInt ("itemButtonPic_" + i, 12);
						PlayerPrefs.Save ();
						ItemKakudai (itemButtonPic [i].GetComponent<Image> ().sprite);
						bool_itemEnlargement [i] = true;
						Invoke ("touchBool_on", 0.5f);
						plate_int = 0;
						PlayerPrefs.SetInt ("plate_int", 0);
						//SE
						if (sound_bool == true) {
							AS.PlayOneShot (C);
						}
						image_esa.SetActive (false);
						break;
					}
					if (i == 9) {
						touch_bool = true;
					}
				}
			}

			//右9
		} else if (kakudai_number_int == 9) {
			// r4_r_int 1 hands out the red bird (code 3) and empties the bird panel. State 2 only
			// shows a new image when the light item is selected, and any other state just
			// re-enables touch.
			if (r4_r_int == 1) {
				for (int i = 0; i < 10; i++) {
					if (itemButtonPic [i].GetComponent<Image> ().sprite == btnEmptyPicture) {
						ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load("Images/room_04_up_R_P_2", typeof(Sprite)) as Sprite;
						itemButtonPic[i].GetComponent<Image> ().sprite = item_bird_red;
						PlayerPrefs.SetInt ("itemButtonPic_" + i, 3);
						PlayerPrefs.Save ();
						ItemKakudai (itemButtonPic [i].GetComponent<Image> ().sprite);
						bool_itemEnlargement [i] = true;
						Invoke ("touchBool_on", 0.5f);
						image_panel_bird.GetComponent<Image> ().sprite = Resources.Load ("Images/room_04_panel_nonbird", typeof(Sprite)) as Sprite;
						r4_r_int = 2;
						PlayerPrefs.SetInt ("r4_r_int", 2);
						//SE
						if (sound_bool == true) {
							AS.PlayOneShot (C);
						}
						break;
					}
					if (i == 9) {
						touch_bool = true;
					}
				}
			} else if (r4_r_int == 2) {
				for (int i = 0; i < 10; i++) {
					if (itemButtonPic [i].GetComponent<Image> ().sprite == item_light_2 && itemBtnSelected [i] == true) {

						ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load("Images/room_04_up_R_P_3", typeof(Sprite)) as Sprite;
						Invoke ("touchBool_on", 0.5f);
						break;
					}
					if (i == 9) {
						touch_bool = true;
					}
				}
			} else {
				touch_bool = true;
			}

			//右10
		} else if (kakudai_number_int == 10) {
			if (r4_c_p_int == 0) {
				for (int i = 0; i < 10; i++) {
					// The handle must be the selected item. It is consumed, the under-panel is
					// shown, and open_totte continues the animation after 0.5 s.
					if (itemButtonPic [i].GetComponent<Image> ().sprite == item_totte && itemBtnSelected [i] == true) {
						Invoke ("open_totte", 0.5f);
						itemButtonPic[i].GetComponent<Image> ().sprite = btnEmptyPicture;
						PlayerPrefs.SetInt ("itemButtonPic_" + i, 0);
						PlayerPrefs.Save ();
						itemButton[i].GetComponent<Image> ().sprite = item_btn_sprite_1;
						itemBtnSelected [i] = false;

						//SE
						if (sound_bool == true) {
							AS.PlayOneShot (neji);
						}
						image_panel_under.SetActive (true);
						image_panel_under.GetComponent<Image> ().sprite = Resources.Load ("Images/image_under_panel_1", typeof(Sprite)) as Sprite;
						break;
					}
					if (i == 9) {
						touch_bool = true;
					}
				}
			} else {
				// Once the handle is fitted (r4_c_p_int not 0), this view always shows the opened
				// panel image and forces its Image component back on.
				ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load ("Images/room_04_c_p2", typeof(Sprite)) as Sprite;
				ImageEnlargement.GetComponent<Image> ().enabled = true;

				Invoke ("touchBool_on", 0.5f);
			}

			//右13
		} else if (kakudai_number_int == 13) {
			if (r4_tane_int == 0) {
				ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load ("Images/room_04_up_tane_P_2", typeof(Sprite)) as Sprite;
				// The first tap uncovers the seed plate and hides the four plate buttons. Input
				// waits 1.0 s here, longer than the 0.5 s used elsewhere.
				r4_tane_int = 1;

				//SE
				if (sound_bool == true) {
					AS.PlayOneShot (E);
				}

				//タネプレートなし
				Button_tane_P[0].SetActive(false);
				Button_tane_P[1].SetActive(false);
				Button_tane_P[2].SetActive(false);
				Button_tane_P[3].SetActive(false);

				Invoke ("touchBool_on", 1.0f);
			} else if (r4_tane_int == 1) {
				// The second tap puts the seed (code 15) into the first empty slot and moves to
				// state 2. With no empty slot, it stays in state 1 and only input is restored.
				for (int i = 0; i < 10; i++) {
					//アイテムに空きがあって、
					if (itemButtonPic [i].GetComponent<Image> ().sprite == btnEmptyPicture) {
						ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load("Images/room_04_up_tane_P_3", typeof(Sprite)) as Sprite;
						itemButtonPic[i].GetComponent<Image> ().sprite = item_seed;
						PlayerPrefs.SetInt ("itemButtonPic_" + i, 15);
						PlayerPrefs.Save ();
						ItemKakudai (itemButtonPic [i].GetComponent<Image> ().sprite);
						bool_itemEnlargement [i] = true;
						Invoke ("touchBool_on", 0.5f);
						r4_tane_int = 2;
						//SE
						if (sound_bool == true) {
							AS.PlayOneShot (C);
						}
						sound_int = 1;
						//タネプレートなし
						Button_tane_P[0].SetActive(false);
						Button_tane_P[1].SetActive(false);
						Button_tane_P[2].SetActive(false);
						Button_tane_P[3].SetActive(false);
						break;
					}
					if (i == 9) {
						touch_bool = true;
					}
				}
			} else  {
				// In later states, the emptied plate image is shown again and the plate buttons
				// stay hidden.
				ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load("Images/room_04_up_tane_P_3", typeof(Sprite)) as Sprite;
				//SE
				if (sound_bool == true && sound_int == 0) {
					AS.PlayOneShot (E);
				}
				sound_int = 1;
				//タネプレートなし
				Button_tane_P[0].SetActive(false);
				Button_tane_P[1].SetActive(false);
				Button_tane_P[2].SetActive(false);
				Button_tane_P[3].SetActive(false);
				touch_bool = true;
			}
			// 右14
		} else if (kakudai_number_int == 14) {
			// The lit window image appears only while the second light item is selected. Otherwise
			// the plain image is shown and input is restored immediately.
			for (int i = 0; i < 10; i++) {
				if (itemButtonPic [i].GetComponent<Image> ().sprite == item_light_2 && itemBtnSelected [i] == true) {

					ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load ("Images/windows_cat02", typeof(Sprite)) as Sprite;


					Invoke ("touchBool_on", 0.3f);
					break;
				}
				if (i == 9) {
					ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load ("Images/windows_cat01", typeof(Sprite)) as Sprite;
					touch_bool = true;
				}
			}
		}
	}
	//ハンドルを拡大する4
	public void neji_4_open(){
		// Unlike the other handlers, this one does not check or clear touch_bool. It acts only
		// while r4_r_int is 0 and a driver is the selected slot, then hides the four screw buttons
		// and schedules open_driver.
		if (r4_r_int == 0 ) {
			for (int i = 0; i < 10; i++) {
				if (itemButtonPic [i].GetComponent<Image> ().sprite == item_driver && itemBtnSelected [i] == true) {
					Invoke ("open_driver", 0.5f);
					image_panel_bird.SetActive (true);
					//SE
					if (sound_bool == true) {
						AS.PlayOneShot (neji);
					}

					neji_open_1.SetActive (false); 
					neji_open_2.SetActive (false); 
					neji_open_3.SetActive (false); 
					neji_open_4.SetActive (false); 
					break;
				}
				if (i == 9) {
					touch_bool = true;
				}
			}
		}
	}
	/// <summary>
	/// Opening is a two-frame animation. This first frame shows for 1.0 s, and then open_totte_2
	/// sets r4_c_p_int to 1, swaps button_cat_open for the light pickup, and restores input after
	/// 0.5 s.
	/// </summary>
	private void open_totte() {
		ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load ("Images/room_04_c_p1", typeof(Sprite)) as Sprite;
		Invoke ("open_totte_2", 1.0f);
	}

	private void open_totte_2() {
		ImageEnlargement.GetComponent<Image> ().sprite = Resources.Load ("Images/room_04_c_p2", typeof(Sprite)) as Sprite;
		r4_c_p_int = 1;
		PlayerPrefs.SetInt ("r4_c_p_int", 1);
		button_cat_open.SetActive (false); 
		Button_light_get.SetActive (true);
		Invoke ("touchBool_on", 0.5f);
	}

	/// <summary>
	/// Puts the light (code 8) into the first empty slot, then moves r4_c_p_int to 2 and switches
	/// the under-panel image. With no empty slot, the pickup button stays and only input is
	/// restored.
	/// </summary>
	public void get_light(){
		for (int i = 0; i < 10; i++) {
			if (itemButtonPic [i].GetComponent<Image> ().sprite == btnEmptyPicture) {
				Button_light_get.SetActive (false);
				itemButtonPic[i].GetComponent<Image> ().sprite = item_light;
				PlayerPrefs.SetInt ("itemButtonPic_" + i, 8);
				PlayerPrefs.Save ();
				ItemKakudai (itemButtonPic [i].GetComponent<Image> ().sprite);
				bool_itemEnlargement [i] = true;
				Invoke ("touchBool_on", 0.5f);
				//SE
				if (sound_bool == true) {
					AS.PlayOneShot (C);
				}
				r4_c_p_int = 2;
				PlayerPrefs.SetInt ("r4_c_p_int", 2);
				image_panel_under.GetComponent<Image> ().sprite = Resources.Load ("Images/image_under_panel_2", typeof(Sprite)) as Sprite;
				break;
			}
			if (i == 9) {
				touch_bool = true;
			}
		}
	}
	/////////ここまで右の部屋///////////



	///////////左の部屋の消えていくパーツ////////////////

	private void FadeOut_ueki(){
		// iTween.ValueTo animates a float from 1 to 0 over 1 s and calls the named onupdate method
		// with each value. The fade therefore only works while that method name matches.
		iTween.ValueTo (this.gameObject, iTween.Hash ("from", 1f, "to", 0f, "time", 1f, "onupdate", "SetValue_ueki"));
	}
	private void SetValue_ueki(float alpha){
		// Each update replaces the whole colour, so only the alpha changes over the fade.
		image_water_nappa.GetComponent<Image> ().color = new Color (255, 255, 255, alpha);
	}

	private void FadeOut_Cat(){
		iTween.ValueTo (this.gameObject, iTween.Hash ("from", 1f, "to", 0f, "time", 1f, "onupdate", "SetValue_Cat"));
	}
	private void SetValue_Cat(float alpha){
		cat_image.GetComponent<Image> ().color = new Color (255, 255, 255, alpha);
	}

	/// <summary>
	/// The fade-in and FadeOut_Cat2 both drive image_cat_move, through separate callbacks that set
	/// its alpha in the same way.
	/// </summary>
	private void FadeIn_Cat(){
		iTween.ValueTo (this.gameObject, iTween.Hash ("from", 0f, "to", 1f, "time", 1f, "onupdate", "SetValue_Cat2"));
	}
	private void SetValue_Cat2(float alpha){
		image_cat_move.GetComponent<Image> ().color = new Color (255, 255, 255, alpha);
	}
	private void FadeOut_Cat2(){
		iTween.ValueTo (this.gameObject, iTween.Hash ("from", 1f, "to", 0f, "time", 1f, "onupdate", "SetValue_Cat3"));
	}
	private void SetValue_Cat3(float alpha){
		image_cat_move.GetComponent<Image> ().color = new Color (255, 255, 255, alpha);
	}
}
