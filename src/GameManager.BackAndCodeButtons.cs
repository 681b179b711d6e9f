/*
 * Handles the close-up puzzles and item moves of one game screen, all sharing the touch_bool input
 * lock: every handler returns at once while it is false, and several set it false and schedule
 * touchBool_on or another method through Invoke. The scale handler moves birds and a leaf between
 * the ten inventory slots and the scale, keeping keiryouki_int and the slot codes in PlayerPrefs
 * in step. The slider, lamp, three-button, seed-dial and door puzzles keep per-button counters
 * that cycle through their states. On the matching combination each plays a clip and reveals a
 * button, and all but the seed dials save a flag in PlayerPrefs. PushButtonBack closes a close-up
 * by hiding its controls and resetting slider state, but refuses while any item enlargement flag
 * is set, and DisplayWall positions the wall panel and sets two audio volumes per wall.
 */
using UnityEngine;

public partial class GameManager : MonoBehaviour {

	/// <summary>
	/// Acts on the scale according to keiryouki_int: at 0 the first selected bird or leaf in the
	/// ten slots is placed on it; at 1 to 3 the yellow, red or blue bird goes back to the first
	/// empty slot; at 4 keiryouki_nappa_2 is scheduled. The lock taken here is released in this
	/// call only when a loop finds nothing or keiryouki_int is outside 0 to 4.
	/// </summary>
	public void keiryouki_up(){
	if (touch_bool == false) return;
	// Locking right away keeps a second tap from acting on the same slot before the delayed
	// unlock.
	touch_bool = false;
		if(keiryouki_int == 0){
			for(int i = 0; i<10;i++){
				// A slot's content is told by comparing its image sprite with the item sprite
				// fields, so the displayed sprite is the inventory state.
				if(itemButtonPic[i].GetComponent<UnityEngine.UI.Image>().sprite == item_bird_yellow){
					// Only a selected slot is used; an unselected bird falls through to the i == 9
					// check and the scan goes on.
					if(itemBtnSelected[i] == true){
						if (sound_bool == true)	AS.PlayOneShot(D);
						ImageEnlargement.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/room_04_up_K_P_1", typeof(Sprite)) as Sprite;
						itemButtonPic[i].GetComponent<UnityEngine.UI.Image>().sprite = btnEmptyPicture;
						// Slot codes are saved under itemButtonPic_i: 0 is written for an emptied
						// slot, and the return branches below write 4, 3 and 2 for the yellow, red
						// and blue bird sprites.
						PlayerPrefs.SetInt("itemButtonPic_"+i, 0);
						PlayerPrefs.Save();
						itemButton[i].GetComponent<UnityEngine.UI.Image>().sprite = item_btn_sprite_1;
						itemBtnSelected[i] = false;
						// keiryouki_int records which bird is on the scale (1 yellow, 2 red, 3
						// blue) and is saved so the return branches can restore the same bird.
						keiryouki_int = 1;
						PlayerPrefs.SetInt("keiryouki_int", 1);
						    // touch_bool stays false until this delayed call; the break below also
						    // skips the i == 9 release.
						    Invoke ("touchBool_on", 0.5f);
						Image_keiryo_bird.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/keiryou_bird_yellow", typeof(Sprite)) as Sprite;
						Image_keiryo_bird.SetActive(true);
						break;
					}
				}else if(itemButtonPic[i].GetComponent<UnityEngine.UI.Image>().sprite == item_bird_red){
					if (itemBtnSelected [i] == true) {
						if (sound_bool == true)	AS.PlayOneShot(D);
						ImageEnlargement.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/room_04_up_K_P_2", typeof(Sprite)) as Sprite;
						itemButtonPic[i].GetComponent<UnityEngine.UI.Image>().sprite = btnEmptyPicture;
						PlayerPrefs.SetInt("itemButtonPic_"+i, 0);
						PlayerPrefs.Save();
						itemButton[i].GetComponent<UnityEngine.UI.Image>().sprite = item_btn_sprite_1;
						itemBtnSelected[i] = false;
						keiryouki_int = 2;
						PlayerPrefs.SetInt("keiryouki_int", 2);
						    Invoke ("touchBool_on", 0.5f);
						Image_keiryo_bird.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/keiryou_bird_red", typeof(Sprite)) as Sprite;
						Image_keiryo_bird.SetActive(true);
						break;
					}
				}else if(itemButtonPic[i].GetComponent<UnityEngine.UI.Image>().sprite == item_bird_blue){
					if (itemBtnSelected [i] == true) {
						if (sound_bool == true)	AS.PlayOneShot(D);
						ImageEnlargement.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/room_04_up_K_P_3", typeof(Sprite)) as Sprite;
						itemButtonPic[i].GetComponent<UnityEngine.UI.Image>().sprite = btnEmptyPicture;
						PlayerPrefs.SetInt("itemButtonPic_"+i, 0);
						PlayerPrefs.Save();
						itemButton[i].GetComponent<UnityEngine.UI.Image>().sprite = item_btn_sprite_1;
						itemBtnSelected[i] = false;
						keiryouki_int = 3;
						PlayerPrefs.SetInt("keiryouki_int", 3);
						    Invoke ("touchBool_on", 0.5f);
						Image_keiryo_bird.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/keiryou_bird_blue", typeof(Sprite)) as Sprite;
						Image_keiryo_bird.SetActive(true);
						break;
					}
				}else if(itemButtonPic[i].GetComponent<UnityEngine.UI.Image>().sprite == item_nappa){
					// The leaf is only taken when r1_int is nonzero; otherwise the slot counts as
					// no match.
					if(itemBtnSelected[i] == true && r1_int != 0){
						ImageEnlargement.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/room_04_up_K_P_4a", typeof(Sprite)) as Sprite;
						itemButtonPic[i].GetComponent<UnityEngine.UI.Image>().sprite = btnEmptyPicture;
						PlayerPrefs.SetInt("itemButtonPic_"+i, 0);
						PlayerPrefs.Save();
						itemButton[i].GetComponent<UnityEngine.UI.Image>().sprite = item_btn_sprite_1;
						itemBtnSelected[i] = false;
						// Unlike the birds, keiryouki_int is not changed and no touchBool_on is
						// scheduled here; what follows is left to keiryouki_nappa after 0.5
						// seconds.
						Invoke ("keiryouki_nappa", 0.5f);
						if (sound_bool == true)	AS.PlayOneShot(habataki);
						Image_keiryo_bird.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/keiryou_bird_white", typeof(Sprite)) as Sprite;
						Image_keiryo_bird.SetActive(true);
						break;
					}
				}
				// Reached on the last pass only when no slot matched, since a match breaks first,
				// so the lock is released when the tap does nothing; e.g. with all ten slots empty
				// the loop reaches i == 9 and touch_bool is true again.
				if(i == 9) touch_bool = true;
			}
		}else if(keiryouki_int == 1){
			for(int i = 0; i<10;i++){
				// The yellow bird goes to the first empty slot scanning from 0; with slots 0 and 1
				// full and 2 empty it lands in slot 2.
				if(itemButtonPic[i].GetComponent<UnityEngine.UI.Image>().sprite == btnEmptyPicture){
					ImageEnlargement.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/room_04_up_K_P_0", typeof(Sprite)) as Sprite;
					itemButtonPic[i].GetComponent<UnityEngine.UI.Image>().sprite = item_bird_yellow;
					PlayerPrefs.SetInt("itemButtonPic_"+i, 4);
					PlayerPrefs.Save();
					// Opens the enlarged view of the returned item and sets that slot's
					// enlargement flag, which makes PushButtonBack return early until the flag is
					// cleared.
					ItemKakudai(itemButtonPic[i].GetComponent<UnityEngine.UI.Image>().sprite);
					bool_itemEnlargement[i] = true;
					    Invoke ("touchBool_on", 0.5f);
					// Back to 0 and saved, so the next tap can place a bird again.
					keiryouki_int = 0;
					PlayerPrefs.SetInt("keiryouki_int", 0);
					if (sound_bool == true)	AS.PlayOneShot(C);
					Image_keiryo_bird.SetActive(false);
					break;
				}
				// With no empty slot the bird stays on the scale, keiryouki_int is unchanged and
				// only the lock is released.
				if(i == 9) touch_bool = true;
			}
		}else if(keiryouki_int == 2){
			// Red bird branch: the same steps as the yellow one, writing slot code 3.
			for(int i = 0; i<10;i++){
				if(itemButtonPic[i].GetComponent<UnityEngine.UI.Image>().sprite == btnEmptyPicture){
					ImageEnlargement.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/room_04_up_K_P_0", typeof(Sprite)) as Sprite;
					itemButtonPic[i].GetComponent<UnityEngine.UI.Image>().sprite = item_bird_red;
					PlayerPrefs.SetInt("itemButtonPic_"+i, 3);
					PlayerPrefs.Save();
					ItemKakudai(itemButtonPic[i].GetComponent<UnityEngine.UI.Image>().sprite);
					bool_itemEnlargement[i] = true;
					    Invoke ("touchBool_on", 0.5f);
					keiryouki_int = 0;
					PlayerPrefs.SetInt("keiryouki_int", 0);
					if (sound_bool == true)	AS.PlayOneShot(C);
					Image_keiryo_bird.SetActive(false);
					break;
				}
				if(i == 9) touch_bool = true;
			}
		}else if(keiryouki_int == 3){
			// Blue bird branch: the same steps, writing slot code 2.
			for(int i = 0; i<10;i++){
				if(itemButtonPic[i].GetComponent<UnityEngine.UI.Image>().sprite == btnEmptyPicture){
					ImageEnlargement.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/room_04_up_K_P_0", typeof(Sprite)) as Sprite;
					itemButtonPic[i].GetComponent<UnityEngine.UI.Image>().sprite = item_bird_blue;
					PlayerPrefs.SetInt("itemButtonPic_"+i, 2);
					PlayerPrefs.Save();
					ItemKakudai(itemButtonPic[i].GetComponent<UnityEngine.UI.Image>().sprite);
					bool_itemEnlargement[i] = true;
					    Invoke ("touchBool_on", 0.5f);
					keiryouki_int = 0;
					PlayerPrefs.SetInt("keiryouki_int", 0);
					if (sound_bool == true)	AS.PlayOneShot(C);
					Image_keiryo_bird.SetActive(false);
					break;
				}
				if(i == 9) touch_bool = true;
			}
		}else if(keiryouki_int == 4) {
			// At 4 the lock is left taken and nothing changes in the slots; keiryouki_nappa_2
			// follows after 0.5 seconds.
			if (sound_bool == true)	AS.PlayOneShot(habataki);
			Invoke ("keiryouki_nappa_2", 0.5f);
		}else touch_bool = true;
	}

	/// <summary>
	/// Opens the four-dial seed close-up: locks input for 0.3 seconds, sets kakudai_number_int to
	/// 13 (PushButtonBack sets it back to 0), shows the enlarged image and the dial buttons, and
	/// swaps the left and right navigation for the back button.
	/// </summary>
	public void tane_box(){
		if (touch_bool == false)
			return;
		touch_bool = false;
		Invoke ("touchBool_on", 0.3f);
		kakudai_number_int = 13;
		if (r4_tane_int == 0) {
			ImageEnlargement.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/room_04_up_tane_P_1", typeof(Sprite)) as Sprite;
			ImageEnlargement.GetComponent<UnityEngine.UI.Image>().enabled = true;
			Button_tane_P[0].SetActive(true);
			Button_tane_P[1].SetActive(true);
			Button_tane_P[2].SetActive(true);
			Button_tane_P[3].SetActive(true);
		} else {
			ImageEnlargement.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/room_04_up_tane_P_1", typeof(Sprite)) as Sprite;
			ImageEnlargement.GetComponent<UnityEngine.UI.Image>().enabled = true;
			Button_tane_P[0].SetActive(true);
			Button_tane_P[1].SetActive(true);
			Button_tane_P[2].SetActive(true);
			Button_tane_P[3].SetActive(true);
			// The only difference between the branches: with r4_tane_int nonzero the cat-open
			// button is shown at once.
			button_cat_open.SetActive(true);
		}
		buttonBack.SetActive(true);
		buttonLeft.SetActive(false);
		buttonRight.SetActive(false);
	}

	/// <summary>
	/// Closes whatever close-up is open by hiding every close-up control, resetting the slider
	/// puzzle and restoring left and right navigation.
	/// </summary>
	public void PushButtonBack() {
		if (touch_bool == false) return;
		touch_bool = false;
		// Scheduled before the early return below, so the lock is released after 0.3 seconds even
		// when the back tap is refused.
		Invoke ("touchBool_on", 0.3f);
		// Refused while any of the ten item enlargement flags is set; keiryouki_up sets one when
		// it returns a bird, so that view has to be closed first.
		if (bool_itemEnlargement [0] == true || bool_itemEnlargement [1] == true || bool_itemEnlargement [2] == true
				|| bool_itemEnlargement [3] == true || bool_itemEnlargement [4] == true || bool_itemEnlargement [5] == true
				|| bool_itemEnlargement [6] == true || bool_itemEnlargement [7] == true || bool_itemEnlargement [8] == true
				|| bool_itemEnlargement [9] == true)
			return;
		ImageEnlargement.GetComponent<UnityEngine.UI.Image>().enabled = false;
		buttonBack.SetActive(false);
		btn_torikago_key.SetActive(false);
		for (int i = 0; i < 3; i++) {
			buttonRight_ura[i].SetActive(false);
		}
		ura_gard.SetActive(false);
		for (int i = 0; i < 6; i++) {
			buttonLamp[i].SetActive(false);
		}
		for (int i = 0; i < 5; i++) {
			buttonSlider[i].SetActive(false);
		}
		// Resets every slider to state 1, so partial progress is lost on leaving; the sprites
		// below match, since state 1 of button n uses buttonSliderPicture[2n + 1], e.g. button 2
		// uses index 5.
		for (int i = 0; i < 5; i++) {
			sliderColor[i] = 1;
		}
		buttonSlider[0].GetComponent<UnityEngine.UI.Image>().sprite = buttonSliderPicture[1];
		buttonSlider[1].GetComponent<UnityEngine.UI.Image>().sprite = buttonSliderPicture[3];
		buttonSlider[2].GetComponent<UnityEngine.UI.Image>().sprite = buttonSliderPicture[5];
		buttonSlider[3].GetComponent<UnityEngine.UI.Image>().sprite = buttonSliderPicture[7];
		buttonSlider[4].GetComponent<UnityEngine.UI.Image>().sprite = buttonSliderPicture[9];
		// 0 marks that no close-up is open; tane_box sets 13.
		kakudai_number_int = 0;
		rain_anime.SetActive(false);
		image_gaku.SetActive(false);
		button_gaku_1.SetActive(false);
		button_gaku_2.SetActive(false);
		button_gaku_3.SetActive(false);
		button_gaku_4.SetActive(false);
		for (int i = 0; i < 9; i++) {
			button_gaku_p[i].SetActive(false);
		}
		Button_keiryouki_up.SetActive(false);
		get_totte_btn_1.SetActive(false);
		get_totte_btn_2.SetActive(false);
		image_water_nappa.SetActive(false);
		neji_open_1.SetActive(false);
		neji_open_2.SetActive (false);
		neji_open_3.SetActive (false);
		neji_open_4.SetActive (false);
		img_p_dial.SetActive(false);
		img_p_lever.SetActive(false);
		btn_p_dial.SetActive(false);
		btn_p_lever.SetActive(false);
		Button_tane_P[0].SetActive(false);
		Button_tane_P[1].SetActive(false);
		Button_tane_P[2].SetActive(false);
		Button_tane_P[3].SetActive(false);
		btn_door_color_ue[0].SetActive(false);
		btn_door_color_ue[1].SetActive(false);
		btn_door_color_ue[2].SetActive(false);
		btn_door_color[0].SetActive(false);
		btn_door_color[1].SetActive(false);
		btn_door_color[2].SetActive(false);
		door_image_battery.SetActive(false);
		door_bottun_battery.SetActive(false);
		Btn_r4_cp_battery.SetActive(false);
		r4_cp_Image.SetActive(false);
		Btn_under_cp[0].SetActive (false);
		Btn_under_cp[1].SetActive (false);
		Btn_under_cp[2].SetActive (false);
		Btn_under_cp[3].SetActive (false);
		Button_tomarigi[0].SetActive (false);
		Button_tomarigi[1].SetActive (false);
		Button_tomarigi[2].SetActive (false);
		Button_tomarigi[3].SetActive (false);
		Image_tomarigi_sita.SetActive (false);
		Button_tomarigi_sita.SetActive (false);
		get_driver_btn.SetActive(false);
		button_cat_open.SetActive(false);
		button_cat_get.SetActive(false);
		button_nappa_get.SetActive (false);
		button_outlet.SetActive (false);
		Button_light_get.SetActive(false);
		buttonLeft.SetActive(true);
		buttonRight.SetActive(true);
		// When window_back_bool is set, AS_2 goes back to 0.4 and the flag is cleared, so later
		// back taps leave the volume alone.
		if (window_back_bool == true) {
			AS_2.volume = 0.4f;
			window_back_bool = false;
		}
		sound_int = 0;
	}

	/// <summary>
	/// Applies the cat and mouse state for plate_int, then moves panelWalls so the current wall is
	/// in view and sets the AS_2 and AS_3 volumes for it.
	/// </summary>
	void DisplayWall(){
		// plate_int 3 resets the cat: cat_int 0 is saved, the food image is shown and the moving
		// mouse is hidden and put back at its start position.
		if(plate_int == 3){
			cat_image.GetComponent<UnityEngine.UI.Image> ().color = new Color (255f, 255f, 255f, 255f);
			cat_int = 0;
			PlayerPrefs.SetInt("cat_int", cat_int);
			image_esa.SetActive (true);
			image_mouse_move.SetActive (false);
			image_mouse_move.transform.localPosition = new Vector3(-159f, 182f, 0f);
			// With r4_c_p_int nonzero the cat shows the sleeping panel.
			if(r4_c_p_int != 0){
				cat_image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/cat_panel_sleep", typeof(Sprite)) as Sprite;
			}
		}
		// plate_int 2 with cat_int 1 shows the discarded mouse and the eating animation.
		if(plate_int == 2 && cat_int == 1){
			mouse_suteru.SetActive (true);
			anime_cat_eat.SetActive(true);
		}
		// The walls sit side by side 1000 units apart, so the k-th wall in the order front, right,
		// back, left is shown by shifting the panel to -1000 * k, e.g. back at -2000. AS_2 is
		// raised to 0.4 only at the back wall and AS_3 only at the right wall.
		switch(wallNo){
		case WALL_FRONT:
			panelWalls.transform.localPosition = new Vector3(0,0,0);
			AS_2.volume = 0.2f;
			AS_3.volume = 0.2f;
			break;
		case WALL_RIGHT:
			panelWalls.transform.localPosition = new Vector3(-1000,0,0);
			AS_2.volume = 0.2f;
			AS_3.volume = 0.4f;
			break;
		case WALL_BACK:
			panelWalls.transform.localPosition = new Vector3(-2000,0,0);
			AS_2.volume = 0.4f;
			AS_3.volume = 0.2f;
			break;
		case WALL_LEFT:
			panelWalls.transform.localPosition = new Vector3(-3000,0,0);
			AS_2.volume = 0.2f;
			AS_3.volume = 0.2f;
			break;
		}
	}
		
	// メッセージボタン表示
	void DisplayMessage (string mas) {
		buttonMessage.SetActive (true);
		buttonMessageText.GetComponent<UnityEngine.UI.Text>().text = mas;
	}

	/// <summary>
	/// One public entry per slider button, each passing its index 0 to 4 to ChangeButtonSlider.
	/// </summary>
	public void PushButtonSlider_1() {
		ChangeButtonSlider (0);
	}
	public void PushButtonSlider_2() {
		ChangeButtonSlider (1);
	}
	public void PushButtonSlider_3() {
		ChangeButtonSlider (2);
	}
	public void PushButtonSlider_4() {
		ChangeButtonSlider (3);
	}
	public void PushButtonSlider_5() {
		ChangeButtonSlider (4);
	}

	/// <summary>
	/// Toggles one slider between states 0 and 1; button n shows buttonSliderPicture[2n] in state 0
	/// and [2n + 1] in state 1, e.g. button 3 switches between 6 and 7. The lock is not taken on a
	/// plain toggle, so taps can follow each other freely.
	/// </summary>
	void ChangeButtonSlider (int buttonNo) {
		if (touch_bool == false)
			return;
		if (sound_bool == true)	AS.PlayOneShot(E);
		if (buttonNo == 0) {
			if (sliderColor [0] == 0) {
				sliderColor [0] = 1;
				buttonSlider [buttonNo].GetComponent<UnityEngine.UI.Image>().sprite = buttonSliderPicture [1];
			} else {
				sliderColor [0] = 0;
				buttonSlider [buttonNo].GetComponent<UnityEngine.UI.Image>().sprite = buttonSliderPicture [0];
			}
		} else if (buttonNo == 1) {
			if (sliderColor [1] == 0) {
				sliderColor [1] = 1;
				buttonSlider [buttonNo].GetComponent<UnityEngine.UI.Image>().sprite = buttonSliderPicture [3];
			} else {
				sliderColor [1] = 0;
				buttonSlider [buttonNo].GetComponent<UnityEngine.UI.Image>().sprite = buttonSliderPicture [2];
			}
		} else if (buttonNo == 2) {
			if (sliderColor [2] == 0) {
				sliderColor [2] = 1;
				buttonSlider [buttonNo].GetComponent<UnityEngine.UI.Image>().sprite = buttonSliderPicture [5];
			} else {
				sliderColor [2] = 0;
				buttonSlider [buttonNo].GetComponent<UnityEngine.UI.Image>().sprite = buttonSliderPicture [4];
			}
		} else if (buttonNo == 3) {
			if (sliderColor [3] == 0) {
				sliderColor [3] = 1;
				buttonSlider [buttonNo].GetComponent<UnityEngine.UI.Image>().sprite = buttonSliderPicture [7];
			} else {
				sliderColor [3] = 0;
				buttonSlider [buttonNo].GetComponent<UnityEngine.UI.Image>().sprite = buttonSliderPicture [6];
			}
		} else if (buttonNo == 4) {
			if (sliderColor [4] == 0) {
				sliderColor [4] = 1;
				buttonSlider [buttonNo].GetComponent<UnityEngine.UI.Image>().sprite = buttonSliderPicture [9];
			} else {
				sliderColor [4] = 0;
				buttonSlider [buttonNo].GetComponent<UnityEngine.UI.Image>().sprite = buttonSliderPicture [8];
			}
		}
		// The solved pattern is 0, 1, 1, 0, 1; from the reset state of all 1, toggling buttons 0
		// and 3 once each reaches it. The lock is taken here and ChangeButtonColor_0 runs 0.5
		// seconds later.
		if(sliderColor[0] == 0 && sliderColor[1] == 1 && sliderColor[2] == 1 && sliderColor[3] == 0 && sliderColor[4] == 1){
		if(touch_bool == false) return;
		touch_bool = false;
		Invoke("ChangeButtonColor_0", 0.5f);
		}
	}

	/// <summary>
	/// Runs when the slider puzzle is solved. It sets every state to 1 and shows the state-1
	/// sprites, as PushButtonBack does. Saves bird_open_int so the solved state is kept between
	/// sessions.
	/// </summary>
	void ChangeButtonColor_0(){
		// Releases the lock that ChangeButtonSlider took on solving.
		touch_bool = true;
		sliderColor [0] = 1;
		sliderColor [1] = 1;
		sliderColor [2] = 1;
		sliderColor [3] = 1;
		sliderColor [4] = 1;
		buttonSlider [0].GetComponent<UnityEngine.UI.Image>().sprite = buttonSliderPicture [1];
		buttonSlider [1].GetComponent<UnityEngine.UI.Image>().sprite = buttonSliderPicture [3];
		buttonSlider [2].GetComponent<UnityEngine.UI.Image>().sprite = buttonSliderPicture [5];
		buttonSlider [3].GetComponent<UnityEngine.UI.Image>().sprite = buttonSliderPicture [7];
		buttonSlider [4].GetComponent<UnityEngine.UI.Image>().sprite = buttonSliderPicture [9];
		if (sound_bool == true)	AS.PlayOneShot(answer);
			// Reveals the cat-open button.
			button_cat_open.SetActive (true);
		bird_open_int = 1;
		PlayerPrefs.SetInt("bird_open_int", bird_open_int);
	}

	/// <summary>
	/// Each lamp button passes its index 0 to 5 to ChangeButtonColor.
	/// </summary>
	public void PushButtonLamp_1() {
		ChangeButtonColor (0);
	}
	public void PushButtonLamp_2() {
		ChangeButtonColor (1);
	}
	public void PushButtonLamp_3() {
		ChangeButtonColor (2);
	}
	public void PushButtonLamp_4() {
		ChangeButtonColor (3);
	}
	public void PushButtonLamp_5() {
		ChangeButtonColor (4);
	}
	public void PushButtonLamp_6() {
		ChangeButtonColor (5);
	}

	/// <summary>
	/// Advances one lamp's colour by one and wraps past COLOR_BLUE back to COLOR_WHITE; the colour
	/// value is also the index into buttonPicture. Solved when the six lamps read yellow, red,
	/// blue, yellow, red, blue.
	/// </summary>
	void ChangeButtonColor (int buttonNo) {
		if (touch_bool == false)
			return;
		if (sound_bool == true)	AS.PlayOneShot(pi);
		buttonColor[buttonNo] ++;
		if(buttonColor[buttonNo] > COLOR_BLUE){
			buttonColor[buttonNo] = COLOR_WHITE;
		}
		buttonLamp[buttonNo].GetComponent<UnityEngine.UI.Image>().sprite = buttonPicture[buttonColor[buttonNo]];
		if(buttonColor[0] == COLOR_YELLOW && buttonColor[1] ==COLOR_RED && buttonColor[2] ==COLOR_BLUE && buttonColor[3] ==COLOR_YELLOW && buttonColor[4] ==COLOR_RED && buttonColor[5] ==COLOR_BLUE){
			// touch_bool is set false in the same call, so no tap reaches the lamps during the 0.5
			// seconds before color_hikidasi.
			Invoke ("color_hikidasi", 0.5f);
			touch_bool = false;
		}
	}

	/// <summary>
	/// Finishes the lamp puzzle: plays the answer clip, returns all six lamps to white, releases
	/// input after 0.3 seconds, reveals the cat-open button and saves cat_open_int as 1.
	/// </summary>
	void color_hikidasi(){
		if (sound_bool == true)	AS.PlayOneShot(answer);
		for(int i = 0;i < 6;i++){
			buttonColor[i] = COLOR_WHITE;
		}
		buttonLamp[0].GetComponent<UnityEngine.UI.Image>().sprite = buttonPicture[buttonColor[0]];
		buttonLamp[1].GetComponent<UnityEngine.UI.Image>().sprite = buttonPicture[buttonColor[1]];
		buttonLamp[2].GetComponent<UnityEngine.UI.Image>().sprite = buttonPicture[buttonColor[2]];
		buttonLamp[3].GetComponent<UnityEngine.UI.Image>().sprite = buttonPicture[buttonColor[3]];
		buttonLamp[4].GetComponent<UnityEngine.UI.Image>().sprite = buttonPicture[buttonColor[4]];
		buttonLamp[5].GetComponent<UnityEngine.UI.Image>().sprite = buttonPicture[buttonColor[5]];
		Invoke ("touchBool_on", 0.3f);
		button_cat_open.SetActive (true);
		cat_open_int = 1;
		PlayerPrefs.SetInt("cat_open_int", cat_open_int);
	}

	/// <summary>
	/// Each right-side button passes its index 0 to 2 to ChangeButtonRight.
	/// </summary>
	public void PushButtonRight_1() {
		ChangeButtonRight (0);
	}
	public void PushButtonRight_2() {
		ChangeButtonRight (1);
	}
	public void PushButtonRight_3() {
		ChangeButtonRight (2);
	}

	/// <summary>
	/// Checks a press order with nezumi_btn_int as progress: buttons 0, 0, 1, 2, 1, 2 step it from
	/// 0 up to 6, and any press that is not the next step resets it to 0. E.g. pressing button 0
	/// three times gives 1, 2, then 0, since button 0 only advances from 0 or 1.
	/// </summary>
	void ChangeButtonRight (int buttonNo) {
		if (touch_bool == false) return;
		if (sound_bool == true) AS.PlayOneShot(E);
		if (buttonNo == 0) {
			if (nezumi_btn_int == 0) {
				nezumi_btn_int = 1;
			} else if (nezumi_btn_int == 1) {
				nezumi_btn_int = 2;
			} else
				nezumi_btn_int = 0;
		} else if (buttonNo == 1) {
			if (nezumi_btn_int == 2) {
				nezumi_btn_int = 3;
			} else if (nezumi_btn_int == 4) {
				nezumi_btn_int = 5;
			} else
				nezumi_btn_int = 0;
		} else if (buttonNo == 2) {
			if (nezumi_btn_int == 3) {
				nezumi_btn_int = 4;
			} else if (nezumi_btn_int == 5) {
				// On the last step input is locked, the three buttons are hidden and nezumi_open
				// runs 0.5 seconds later; the step count itself is not saved.
				nezumi_btn_int = 6;
				if (touch_bool == false)
					return;
				touch_bool = false;
				Invoke ("nezumi_open", 0.5f);
				for (int i = 0; i < 3; i++) {
					buttonRight_ura[i].SetActive(false);
				}
			} else
				nezumi_btn_int = 0;
		}
	}

	/// <summary>
	/// Finishes the three-button puzzle: releases the lock taken in ChangeButtonRight, plays the
	/// answer clip, reveals the cat-open button and saves nezumi_open_int as 1.
	/// </summary>
	void nezumi_open(){
		touch_bool = true;
		if (sound_bool == true)	AS.PlayOneShot(answer);
			button_cat_open.SetActive (true);
		nezumi_open_int = 1;
		PlayerPrefs.SetInt("nezumi_open_int", nezumi_open_int);
	}

	/// <summary>
	/// Each seed dial passes its index 0 to 3 to ChangeButtonTane.
	/// </summary>
	public void PushButtonTane_1() {
		ChangeButtonTane (0);
	}
	public void PushButtonTane_2() {
		ChangeButtonTane (1);
	}
	public void PushButtonTane_3() {
		ChangeButtonTane (2);
	}
	public void PushButtonTane_4() {
		ChangeButtonTane (3);
	}

	/// <summary>
	/// Each dial counts 0 to 9 and wraps to 0, taking its sprite from buttonRight_tanePicture by
	/// that count; e.g. from 0, the second dial needs six presses to reach 6. When the dials read
	/// 1, 6, 3, 2, touchBool_on is scheduled and the cat-open button is revealed.
	/// </summary>
	void ChangeButtonTane (int buttonNo) {
		if (touch_bool == false)
			return;
		if (sound_bool == true)	AS.PlayOneShot(E);
		taneNumber[buttonNo] ++;
		if (taneNumber[buttonNo] > 9) {
			taneNumber[buttonNo]= 0;
		}
		Button_tane_P[buttonNo].GetComponent<UnityEngine.UI.Image>().sprite = buttonRight_tanePicture[taneNumber[buttonNo]];
		if (taneNumber [0] == 1 && taneNumber [1] == 6 && taneNumber [2] == 3 && taneNumber [3] == 2) {
			Invoke("touchBool_on", 0.3f);
			if (sound_bool == true)	AS.PlayOneShot(answer);
			button_cat_open.SetActive (true);
		}
	}

	/// <summary>
	/// Each upper door button passes its index 0 to 2 to ChangeButtonDoorUp.
	/// </summary>
	public void PushButtonDoor_up01() {
		ChangeButtonDoorUp (0);
	}
	public void PushButtonDoor_up02() {
		ChangeButtonDoorUp (1);
	}
	public void PushButtonDoor_up03() {
		ChangeButtonDoorUp (2);
	}

	/// <summary>
	/// Cycles one upper door button. Presses are ignored once the door is open, while locked, while
	/// door_battery_int is 0 or while charger_int is not 3. The door opens when the upper buttons
	/// read 0, 3, 4 and the lower ones 2, 5, 0, so the full combination is checked on presses of
	/// either row.
	/// </summary>
	void ChangeButtonDoorUp (int buttonNo) {
		if (button_door_open_int == 1)
			return;
		if (touch_bool == false) return;
		if (door_battery_int == 0)
			return;
		if (charger_int != 3)
			return;
		if (sound_bool == true)	AS.PlayOneShot(E);
		btn_ue_Number[buttonNo] ++;
		// A button at 5 goes to 6 and wraps to 0, so each upper button has six states.
		if(btn_ue_Number[buttonNo] > 5){
			btn_ue_Number[buttonNo] = 0;
		}
		btn_door_color_ue[buttonNo].GetComponent<UnityEngine.UI.Image>().sprite = button_door_ue[btn_ue_Number[buttonNo]];
		if(btn_ue_Number[0] ==0 && btn_ue_Number[1] ==3 && btn_ue_Number[2] ==4 && btn_sita_Number[0] ==2 && btn_sita_Number[1] ==5 && btn_sita_Number[2] ==0){
			// Saved so the door stays open, and the first guard then blocks further presses; input
			// is locked for 1.5 seconds, the lower buttons are hidden and the upper ones all get
			// the same sprite.
			button_door_open_int = 1;
			PlayerPrefs.SetInt ("button_door_open_int", button_door_open_int);
			touch_bool = false;
			Invoke("touchBool_on", 1.5f);
			if (sound_bool == true)	AS.PlayOneShot(answer);
				button_door_open.SetActive (true);
			btn_door_color[0].SetActive(false);
			btn_door_color[1].SetActive(false);
			btn_door_color[2].SetActive(false);
			btn_door_color_ue[0].GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/r1_door_btn_01", typeof(Sprite)) as Sprite;
			btn_door_color_ue[1].GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/r1_door_btn_01", typeof(Sprite)) as Sprite;
			btn_door_color_ue[2].GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/r1_door_btn_01", typeof(Sprite)) as Sprite;
			img_door_battery_open.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/image_door_0", typeof(Sprite)) as Sprite;
		}
	}

	/// <summary>
	/// Each lower door button passes its index 0 to 2 to ChangeButtonDoorSita.
	/// </summary>
	public void PushButtonDoor_sita01() {
		ChangeButtonDoorSita (0);
	}
	public void PushButtonDoor_sita02() {
		ChangeButtonDoorSita (1);
	}
	public void PushButtonDoor_sita03() {
		ChangeButtonDoorSita (2);
	}

	/// <summary>
	/// Cycles one lower door button through eight states, 0 to 7; its guards are the open flag, the
	/// lock and door_battery_int.
	/// </summary>
	void ChangeButtonDoorSita (int buttonNo) {
		if (button_door_open_int == 1)
			return;
		if (touch_bool == false)
			return;
		if (door_battery_int == 0)
			return;
		if (sound_bool == true)	AS.PlayOneShot(E);
		btn_sita_Number[buttonNo] ++;
		if(btn_sita_Number[buttonNo] > 7){
			btn_sita_Number[buttonNo] = 0;
		}
		btn_door_color[buttonNo].GetComponent<UnityEngine.UI.Image>().sprite = button_door_sita[btn_sita_Number[buttonNo]];
		// The same combination check as the upper row, so the last press of either row can open
		// the door.
		if(btn_ue_Number[0] ==0 && btn_ue_Number[1] ==3 && btn_ue_Number[2] ==4 && btn_sita_Number[0] ==2 && btn_sita_Number[1] ==5 && btn_sita_Number[2] ==0){
			button_door_open_int = 1;
			PlayerPrefs.SetInt ("button_door_open_int", button_door_open_int);
			touch_bool = false;
			Invoke("touchBool_on", 1.5f);
			if (sound_bool == true)	AS.PlayOneShot(answer);
			button_door_open.SetActive (true);
			btn_door_color[0].SetActive(false);
			btn_door_color[1].SetActive(false);
			btn_door_color[2].SetActive(false);
			btn_door_color_ue[0].GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/r1_door_btn_01", typeof(Sprite)) as Sprite;
			btn_door_color_ue[1].GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/r1_door_btn_01", typeof(Sprite)) as Sprite;
			btn_door_color_ue[2].GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/r1_door_btn_01", typeof(Sprite)) as Sprite;
			img_door_battery_open.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("Images/image_door_0", typeof(Sprite)) as Sprite;
		}
	}

}
