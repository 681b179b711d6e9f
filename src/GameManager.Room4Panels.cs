/*
 * Room 4 puzzle handlers for the game's single manager: a perch-order check, the reward pickups it
 * unlocks, feeding the cat, a battery socket with four weighted toggle buttons, a dial-and-lever
 * combination and several close-up views. `touch_bool` is the shared input lock. Most handlers
 * return while it is false, clear it, and later restore it through `Invoke("touchBool_on")` or by
 * setting it directly. Inventory is ten slots. A slot's held item is recognised by comparing its
 * `itemButtonPic` sprite with item sprites, and its content is saved to PlayerPrefs as an integer
 * code. Puzzle progress lives in integer fields that are also written to PlayerPrefs, so each
 * handler branches on values earlier handlers have set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Checks the four perch values against the order 2, 3, 4, 1. It succeeds only while
    /// `tomarigi_int` is still 0, so the reward under the perch is revealed once.
    /// </summary>
    void tomarigi_answer()
    {
        if (tomarigiNumber[0] == 2 && tomarigiNumber[1] == 3
            && tomarigiNumber[2] == 4 && tomarigiNumber[3] == 1
            && tomarigi_int == 0)
        {
            Image_tomarigi_sita.SetActive(true);
            Button_tomarigi_sita.SetActive(true);
            // Moving `tomarigi_int` to 1 is what lets `tomarigi_sita_Get` hand out its item. It is
            // also saved, so the revealed state survives a restart.
            tomarigi_int = 1;
            PlayerPrefs.SetInt("tomarigi_int", tomarigi_int);
            if (sound_bool)
                AS.PlayOneShot(answer);
        }
        else {
            // A wrong order only hands input back. The perch values are left as they are for the
            // player to keep changing.
            touch_bool = true;
        }
    }

    /// <summary>
    /// Coroutine that gives the leaf item to inventory slot `i` after `waitTime` seconds and clears
    /// perch `j`. `i` must be a slot index 0–9 and `j` a perch index 0–3.
    /// </summary>
    IEnumerator DelayMethod(float waitTime, int i, int j)
    {
        yield return new WaitForSeconds(waitTime);
        itemButtonPic[i].GetComponent<Image>().sprite = item_nappa;
        // Slot contents are saved as codes, and 10 is the code written for this item. The sprite
        // set above and this code must agree for the slot to reload correctly.
        PlayerPrefs.SetInt("itemButtonPic_" + i, 10);
        PlayerPrefs.Save();
        // `ItemKakudai` receives the sprite just placed, and the slot is flagged in
        // `bool_itemEnlargement`, so the new item is shown enlarged.
        ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);

        bool_itemEnlargement[i] = true;
        Invoke("touchBool_on", 0.5f);
        tomarigiNumber[j] = 0;
        // The saved key is 1-based while the array is 0-based: clearing `tomarigiNumber[0]` writes
        // "tomarigiNumber_1".
        PlayerPrefs.SetInt("tomarigiNumber_" + (j + 1), 0);
        if (sound_bool)
            AS.PlayOneShot(C);
    }

    /// <summary>
    /// Schedules the bird sprite for perch button 0–3 half a second after the press. Any other
    /// number does nothing.
    /// </summary>
    public void tomarigi_habataki(int buttonNo)
    {
        if (buttonNo == 0)
        {
            // `Invoke` finds its target by method-name string, so renaming any
            // `tomarigi_habataki_N` method would silently stop its perch from updating.
            Invoke("tomarigi_habataki_1", 0.5f);
        }
        else if (buttonNo == 1)
        {
            Invoke("tomarigi_habataki_2", 0.5f);
        }
        else if (buttonNo == 2)
        {
            Invoke("tomarigi_habataki_3", 0.5f);
        }
        else if (buttonNo == 3)
        {
            Invoke("tomarigi_habataki_4", 0.5f);
        }

    }

    /// <summary>
    /// Each of these four methods loads the same bird sprite from Resources and puts it on its own
    /// perch button, index 0 to 3.
    /// </summary>
    public void tomarigi_habataki_1()
    {
        Button_tomarigi[0].GetComponent<Image>().sprite =
            Resources.Load("Images/tomarigi_bird", typeof(Sprite)) as Sprite;
    }

    public void tomarigi_habataki_2()
    {
        Button_tomarigi[1].GetComponent<Image>().sprite =
            Resources.Load("Images/tomarigi_bird", typeof(Sprite)) as Sprite;
    }

    public void tomarigi_habataki_3()
    {
        Button_tomarigi[2].GetComponent<Image>().sprite =
            Resources.Load("Images/tomarigi_bird", typeof(Sprite)) as Sprite;
    }

    public void tomarigi_habataki_4()
    {
        Button_tomarigi[3].GetComponent<Image>().sprite =
            Resources.Load("Images/tomarigi_bird", typeof(Sprite)) as Sprite;
    }

    // とまり木下用の画像指定
 
    public void tomarigi_sita_Get()
    {
        // Only acts in the state set by a correct perch order, and state 2 afterwards makes the
        // pickup happen once. In states 0 or 2 the method changes nothing, including the input
        // lock.
        if (tomarigi_int == 1)
        {
            for (int i = 0; i < 10; i++)
            {
                // Looks for the first empty slot, recognised by the empty-slot sprite, in order 0
                // to 9.
                if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                {
                    Image_tomarigi_sita.GetComponent<Image>().sprite =
                                Resources.Load("Images/tomarigi_sita_kara", typeof(Sprite)) as Sprite;
                    itemButtonPic[i].GetComponent<Image>().sprite = item_charger;

                    // 5 is the saved slot code written together with the charger sprite.
                    PlayerPrefs.SetInt("itemButtonPic_" + i, 5);
                    PlayerPrefs.Save();
                    ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);

                    bool_itemEnlargement[i] = true;
                    Invoke("touchBool_on", 0.5f);
                    if (sound_bool)
                        AS.PlayOneShot(C);
                    tomarigi_int = 2;
                    PlayerPrefs.SetInt("tomarigi_int", tomarigi_int);
                    // `break` stops at the first empty slot. Because of it, the `i == 9` check
                    // below is reached only when slot 9 was also full.
                    break;
                }
                if (i == 9)
                {
                    // Every slot is full. No item is given and `tomarigi_int` stays 1, so the
                    // player can come back after freeing a slot.
                    touch_bool = true;
                }
            }
        }

    }

    /// <summary>
    /// Tapping the cat. Before feeding, it looks for a selected mouse item. After feeding, it opens
    /// a close-up chosen by `r4_c_p_int`.
    /// </summary>
    public void PushButton_R4_C_P()
    {
        if (!touch_bool) { return; }
        touch_bool = false;

        if (cat_int == 0)
        {
            for (int i = 0; i < 10; i++)
            {
                // Three things must all be true: the slot holds the mouse sprite, `nezumi_int` is
                // 1 and `charger_int` is 3. An unselected mouse does not count, and the loop keeps
                // scanning.
                if ((itemButtonPic[i].GetComponent<Image>().sprite == item_nezumi) && nezumi_int == 1
                    && (charger_int == 3))
                {
                    if (itemBtnSelected[i])
                    {
                        // アイテムを消す                    
                        itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;
                        PlayerPrefs.SetInt("itemButtonPic_" + i, 0);
                        PlayerPrefs.Save();

                        // アイテムボタンを戻して選択を解除する
                        itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemBtnSelected[i] = false;
                        // Input stays locked for 3 seconds so the fade sequence can play out: out
                        // now, in at 0.5 s, second fade-out at 1.5 s.
                        Invoke("touchBool_on", 3f);
                        FadeOut_Cat();
                        Invoke("FadeIn_Cat", 0.5f);
                        Invoke("FadeOut_Cat2", 1.5f);
                        if (sound_bool)
                            AS.PlayOneShot(Cat);
                        cat_int = 1;

                        PlayerPrefs.SetInt("cat_int", cat_int);

                        // `plate_int` 2 starts the eating animation straight away. Any other value
                        // is moved to 3 and saved.
                        if (plate_int == 2)
                        {
                            PlayerPrefs.SetInt("plate_int", 2);
                            anime_cat_eat.SetActive(true);
                        }
                        else
                        {
                            plate_int = 3;
                            PlayerPrefs.SetInt("plate_int", 3);
                        }

                        // ネズミを動かす
                        image_mouse_move.SetActive(true);
                        // The mouse image slides to x = -4.5 over 2 seconds, starting 0.3 seconds
                        // after activation.
                        iTween.MoveTo(image_mouse_move,
                            iTween.Hash("x", -4.5f, "time", 2, "delay", 0.3f));


                        break;
                    }
                }
                // Reached only when no selected mouse was found. A match at slot 9 breaks out
                // first. Input comes back after 0.5 s and a different cat sound plays.
                if (i == 9)
                {
                    Invoke("touchBool_on", 0.5f);
                    if (sound_bool)
                        AS.PlayOneShot(Cat_3);
                }
            }

        }
        else
        {
            // 猫に餌付け後のときは、猫の奥が押せるように画像を変更
            Invoke("touchBool_on", 0.5f);
            // State 0 shows one picture plus the open button. State 1 shows another picture plus
            // the light pickup. Every other value shows the same picture as 1 plus the battery
            // socket.
            if (r4_c_p_int == 0)
            {
                ImageEnlargement.GetComponent<Image>().sprite =
                    Resources.Load("Images/room_04_c_p0", typeof(Sprite)) as Sprite;
                ImageEnlargement.GetComponent<Image>().enabled = true;
                button_cat_open.SetActive(true);
            }
            else if (r4_c_p_int == 1)
            {
                ImageEnlargement.GetComponent<Image>().sprite =
                    Resources.Load("Images/room_04_c_p2", typeof(Sprite)) as Sprite;
                ImageEnlargement.GetComponent<Image>().enabled = true;
                Button_light_get.SetActive(true);
            }
            else
            {
                ImageEnlargement.GetComponent<Image>().sprite =
                            Resources.Load("Images/room_04_c_p2", typeof(Sprite)) as Sprite;
                ImageEnlargement.GetComponent<Image>().enabled = true;
                Invoke("touchBool_on", 0.5f);
                // The under-buttons and their image appear only when the battery is inserted and
                // the charger state is 3. Otherwise only the socket button is shown.
                if (Btn_r4_cp_battery_int == 1 && (charger_int == 3))
                {
                    Btn_r4_cp_battery.SetActive(true);
                    r4_cp_Image.SetActive(true);
                    Btn_under_cp[0].SetActive(true);
                    Btn_under_cp[1].SetActive(true);
                    Btn_under_cp[2].SetActive(true);
                    Btn_under_cp[3].SetActive(true);

                }
                else
                {
                    Btn_r4_cp_battery.SetActive(true);
                }
            }
            // Every close-up sets its own `kakudai_number_int` and shows Back, hiding Left and
            // Right. This view uses 10.
            kakudai_number_int = 10;
            buttonBack.SetActive(true);
            buttonLeft.SetActive(false);
            buttonRight.SetActive(false);
            // ボタンを押下したときに画像を変更
        }
    }

    /// <summary>
    /// Toggles the battery socket. An empty socket takes a selected battery from inventory. A
    /// filled socket gives the battery back and resets the four under-buttons.
    /// </summary>
    public void PushUnderBattery()
    {
        // Unlike the other handlers, this one does not clear `touch_bool` first. Input is only
        // restored again, after 0.5 s, or directly when nothing is found.
        if (!touch_bool) { return; }

        if (Btn_r4_cp_battery_int == 0)
        {
            for (int i = 0; i < 10; i++)
            {
                if ((itemButtonPic[i].GetComponent<Image>().sprite == item_battery))
                {
                    if (itemBtnSelected[i])
                    {
                        Invoke("touchBool_on", 0.5f);
                        if (sound_bool)
                            AS.PlayOneShot(E);
                        // The saved 1 is what `ChangeButtonUnder` and `PushButton_R4_C_P` check to
                        // know the battery is in.
                        Btn_r4_cp_battery_int = 1;
                        PlayerPrefs.SetInt("Btn_r4_cp_battery_int", Btn_r4_cp_battery_int);
                        Btn_r4_cp_battery.GetComponent<Image>().sprite =
                     Resources.Load("Images/button_under_battery", typeof(Sprite)) as Sprite;

                        // アイテムを消す                    
                        itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;
                        PlayerPrefs.SetInt("itemButtonPic_" + i, 0);
                        PlayerPrefs.Save();

                        // アイテムボタンを戻して選択を解除する
                        itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemBtnSelected[i] = false;
                        image_panel_under.GetComponent<Image>().sprite =
                              Resources.Load("Images/image_under_panel_3", typeof(Sprite)) as Sprite;
                        // The under-buttons appear on insertion only if the charger state is
                        // already 3. Otherwise they wait for `PushButton_R4_C_P` to show them
                        // later.
                        if (charger_int == 3)
                        {
                            r4_cp_Image.SetActive(true);
                            Btn_under_cp[0].SetActive(true);
                            Btn_under_cp[1].SetActive(true);
                            Btn_under_cp[2].SetActive(true);
                            Btn_under_cp[3].SetActive(true);
                        }
                        break;
                    }
                }
                if (i == 9)
                {
                    // No selected battery was found in any slot. The socket is unchanged and input
                    // is restored.
                    touch_bool = true;
                }
            }
        }
        else
        {
            // Removing the battery needs an empty slot. If every slot is full, the battery stays
            // inserted.
            for (int i = 0; i < 10; i++)
            {
                // アイテムボタンを戻して選択を解除する
                if ((itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture))
                {
                    Btn_r4_cp_battery.GetComponent<Image>().sprite =
                                 Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
                    itemButtonPic[i].GetComponent<Image>().sprite = item_battery;
                    // Slot code 1 pairs with the battery sprite.
                    PlayerPrefs.SetInt("itemButtonPic_" + i, 1);
                    PlayerPrefs.Save();
                    ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);

                    bool_itemEnlargement[i] = true;

                    Invoke("touchBool_on", 0.5f);
                    if (sound_bool)
                        AS.PlayOneShot(C);

                    Btn_r4_cp_battery_int = 0;
                    PlayerPrefs.SetInt("Btn_r4_cp_battery_int", Btn_r4_cp_battery_int);
                    image_panel_under.GetComponent<Image>().sprite =
                              Resources.Load("Images/image_under_panel_2", typeof(Sprite)) as Sprite;

                    r4_cp_Image.SetActive(false);
                    Btn_under_cp[0].SetActive(false);
                    Btn_under_cp[1].SetActive(false);
                    Btn_under_cp[2].SetActive(false);
                    Btn_under_cp[3].SetActive(false);

                    // The four toggles go back to their "on" values 1, 2, 2 and 4. These add up to
                    // 9, which is why the image is set to the ninth picture below, the same one
                    // `ChangeButtonUnder` picks for a sum of 9.
                    Btn_under_cp_int[0] = 1;
                    Btn_under_cp[0].GetComponent<Image>().sprite =
                        Resources.Load("Images/r4_under_btn_1",
                        typeof(Sprite)) as Sprite;
                    Btn_under_cp_int[1] = 2;
                    Btn_under_cp[1].GetComponent<Image>().sprite =
                        Resources.Load("Images/r4_under_btn_2",
                        typeof(Sprite)) as Sprite;
                    Btn_under_cp_int[2] = 2;
                    Btn_under_cp[2].GetComponent<Image>().sprite =
                        Resources.Load("Images/r4_under_btn_2",
                        typeof(Sprite)) as Sprite;
                    Btn_under_cp_int[3] = 4;
                    Btn_under_cp[3].GetComponent<Image>().sprite =
                        Resources.Load("Images/r4_under_btn_3",
                        typeof(Sprite)) as Sprite;

                    r4_cp_Image.GetComponent<Image>().sprite =
                                 Resources.Load("Images/under_image_9",
                                 typeof(Sprite)) as Sprite;
                    break;
                }

                if (i == 9)
                {
                    touch_bool = true;
                }
            }
        }
    }
    /// <summary>
    /// These four entry points map buttons 1–4 to indexes 0–3 of `Btn_under_cp` and
    /// `Btn_under_cp_int`.
    /// </summary>
    public void PushButtonUnder_1()
    {
        ChangeButtonUnder(0);
    }

    public void PushButtonUnder_2()
    {
        ChangeButtonUnder(1);
    }

    public void PushButtonUnder_3()
    {
        ChangeButtonUnder(2);
    }
    public void PushButtonUnder_4()
    {
        ChangeButtonUnder(3);
    }
    /// <summary>
    /// Each button toggles between 0 and its own weight, which is 1, 2, 2 or 4. The total of all
    /// four picks the picture. The method does nothing without the battery and does not take the
    /// input lock.
    /// </summary>
    void ChangeButtonUnder(int buttonNo)
    {
        if (!touch_bool) { return; }
        if (Btn_r4_cp_battery_int == 0) {return;}
        if (sound_bool)
            AS.PlayOneShot(E);

        if (buttonNo == 0)
        {
            // Any nonzero value counts as "on", so it switches off to 0 and shows the off sprite.
            if (Btn_under_cp_int[0] == 0)
            {
                Btn_under_cp_int[0] = 1;
                Btn_under_cp[buttonNo].GetComponent<Image>().sprite =
                    Resources.Load("Images/r4_under_btn_1",
                    typeof(Sprite)) as Sprite;
            }
            else
            {
                Btn_under_cp_int[0] = 0;
                Btn_under_cp[buttonNo].GetComponent<Image>().sprite =
                    Resources.Load("Images/t_d1c",
                    typeof(Sprite)) as Sprite;
            }
        }
        else if (buttonNo == 1)
        {
            if (Btn_under_cp_int[1] == 0)
            {
                Btn_under_cp_int[1] = 2;
                Btn_under_cp[buttonNo].GetComponent<Image>().sprite =
                    Resources.Load("Images/r4_under_btn_2",
                    typeof(Sprite)) as Sprite;
            }
            else
            {
                Btn_under_cp_int[1] = 0;
                Btn_under_cp[buttonNo].GetComponent<Image>().sprite =
                    Resources.Load("Images/t_d1c",
                    typeof(Sprite)) as Sprite;
            }
        }
        else if (buttonNo == 2)
        {
            if (Btn_under_cp_int[2] == 0)
            {
                Btn_under_cp_int[2] = 2;
                Btn_under_cp[buttonNo].GetComponent<Image>().sprite =
                    Resources.Load("Images/r4_under_btn_2",
                    typeof(Sprite)) as Sprite;
            }
            else
            {
                Btn_under_cp_int[2] = 0;
                Btn_under_cp[buttonNo].GetComponent<Image>().sprite =
                   Resources.Load("Images/t_d1c",
                    typeof(Sprite)) as Sprite;
            }
        }
        else if (buttonNo == 3)
        {
            if (Btn_under_cp_int[3] == 0)
            {
                Btn_under_cp_int[3] = 4;
                Btn_under_cp[buttonNo].GetComponent<Image>().sprite =
                    Resources.Load("Images/r4_under_btn_3",
                    typeof(Sprite)) as Sprite;
            }
            else
            {
                Btn_under_cp_int[3] = 0;
                Btn_under_cp[buttonNo].GetComponent<Image>().sprite =
                    Resources.Load("Images/t_d1c",
                    typeof(Sprite)) as Sprite;
            }
        }

        // Sums run from 0 to 9. For example, buttons 1 and 4 on give 1 + 4 = 5, so the fifth
        // picture is shown. Buttons 2 and 3 share weight 2, so either one alone gives the same
        // picture. A sum of 0, all off, falls to the default tenth picture.
        switch (Btn_under_cp_int[0] + Btn_under_cp_int[1] + Btn_under_cp_int[2] + Btn_under_cp_int[3])
        {
            case 1:
                r4_cp_Image.GetComponent<Image>().sprite =
                Resources.Load("Images/under_image_1",
                typeof(Sprite)) as Sprite;
                break;
            case 2:
                r4_cp_Image.GetComponent<Image>().sprite =
                Resources.Load("Images/under_image_2",
                typeof(Sprite)) as Sprite;
                break;
            case 3:
                r4_cp_Image.GetComponent<Image>().sprite =
                Resources.Load("Images/under_image_3",
                typeof(Sprite)) as Sprite;
                break;
            case 4:
                r4_cp_Image.GetComponent<Image>().sprite =
                Resources.Load("Images/under_image_4",
                typeof(Sprite)) as Sprite;
                break;
            case 5:
                r4_cp_Image.GetComponent<Image>().sprite =
                Resources.Load("Images/under_image_5",
                typeof(Sprite)) as Sprite;
                break;
            case 6:
                r4_cp_Image.GetComponent<Image>().sprite =
                Resources.Load("Images/under_image_6",
                typeof(Sprite)) as Sprite;
                break;
            case 7:
                r4_cp_Image.GetComponent<Image>().sprite =
                Resources.Load("Images/under_image_7",
                typeof(Sprite)) as Sprite;
                break;
            case 8:
                r4_cp_Image.GetComponent<Image>().sprite =
                Resources.Load("Images/under_image_8",
                typeof(Sprite)) as Sprite;
                break;
            case 9:
                r4_cp_Image.GetComponent<Image>().sprite =
                Resources.Load("Images/under_image_9",
                typeof(Sprite)) as Sprite;                
                break;
            default:
                r4_cp_Image.GetComponent<Image>().sprite =
                Resources.Load("Images/under_image_10",
                typeof(Sprite)) as Sprite;
                break;
        }
    }

    /// <summary>
    /// Opens the dial-and-lever close-up, view number 8. Once `lever_int` is 1, after the
    /// combination opened, this view and its dial and lever stop responding.
    /// </summary>
    public void PushButton_R4_L_P()
    {
        if (!touch_bool) { return; }
        if (lever_int == 1) { return; }

        touch_bool = false;
        Invoke("touchBool_on", 0.3f);
        kakudai_number_int = 8;
        ImageEnlargement.GetComponent<Image>().sprite =
            Resources.Load("Images/room_04_up_L_P", typeof(Sprite)) as Sprite;
        ImageEnlargement.GetComponent<Image>().enabled = true;
        btn_p_dial.SetActive(true);
        btn_p_lever.SetActive(true);
        img_p_dial.SetActive(true);
        img_p_lever.SetActive(true);
        buttonBack.SetActive(true);
        buttonLeft.SetActive(false);
        buttonRight.SetActive(false);
        // ボタンを押下したときに画像を変更
    }
    /// <summary>
    /// Opens close-up 9. `r4_r_int` 0 shows four screw buttons. 1 and every higher value show the
    /// open button, with pictures that differ between 1 and the rest.
    /// </summary>
    public void PushButton_R4_R_P()
    {
        if (!touch_bool) { return; }

        touch_bool = false;
        Invoke("touchBool_on", 0.3f);
        kakudai_number_int = 9;
        if (r4_r_int == 0)
        {
            ImageEnlargement.GetComponent<Image>().sprite =
               Resources.Load("Images/room_04_up_R_P", typeof(Sprite)) as Sprite;
            neji_open_1.SetActive(true);
            neji_open_2.SetActive(true);
            neji_open_3.SetActive(true);
            neji_open_4.SetActive(true);
        }
        else if (r4_r_int == 1)
        {
            ImageEnlargement.GetComponent<Image>().sprite =
               Resources.Load("Images/room_04_up_R_P_1", typeof(Sprite)) as Sprite;
            button_cat_open.SetActive(true);
        }
        else
        {
            ImageEnlargement.GetComponent<Image>().sprite =
               Resources.Load("Images/room_04_up_R_P_2", typeof(Sprite)) as Sprite;
            button_cat_open.SetActive(true);
        }
        ImageEnlargement.GetComponent<Image>().enabled = true;
        buttonBack.SetActive(true);
        buttonLeft.SetActive(false);
        buttonRight.SetActive(false);
        // ボタンを押下したときに画像を変更
    }

    /// <summary>
    /// Turns the dial one step through positions 0, 1, 2, 3 and back to 0, then shows the matching
    /// picture. The position is kept only in memory.
    /// </summary>
    public void PushButton_R4_Dial()
    {
        if (!touch_bool) { return; }
        if (lever_int == 1) { return; }

        touch_bool = false;

        Invoke("touchBool_on", 0.3f);
        // Wrap-around: from 3 the increment gives 4, which is reset to 0.
        dial_int++;
        if (dial_int > 3)
        {
            dial_int = 0;
        }
        if (sound_bool)
            AS.PlayOneShot(Dial);
        if (dial_int == 0)
        {
            img_p_dial.GetComponent<Image>().sprite =
                Resources.Load("Images/room_04_dial_1", typeof(Sprite)) as Sprite;
        }
        else if (dial_int == 1)
        {
            img_p_dial.GetComponent<Image>().sprite =
                 Resources.Load("Images/room_04_dial_2", typeof(Sprite)) as Sprite;
        }
        else if (dial_int == 2)
        {
            img_p_dial.GetComponent<Image>().sprite =
                 Resources.Load("Images/room_04_dial_3", typeof(Sprite)) as Sprite;
        }
        else if (dial_int == 3)
        {
            img_p_dial.GetComponent<Image>().sprite =
                 Resources.Load("Images/room_04_dial_4", typeof(Sprite)) as Sprite;
        }
        buttonBack.SetActive(true);
        buttonLeft.SetActive(false);
        buttonRight.SetActive(false);
    }

    /// <summary>
    /// Pulls the lever. It shows the pulled picture, then checks the combination half a second
    /// later in `PushButton_R4_Lever_1`. `touch_bool` stays false in between, so the dial can't
    /// move during the pull.
    /// </summary>
    public void PushButton_R4_Lever()
    {
        if (!touch_bool) { return; }
        if (lever_int == 1) { return; }

        touch_bool = false;

            if (sound_bool)
                AS.PlayOneShot(E);
            img_p_lever.GetComponent<Image>().sprite =
                 Resources.Load("Images/room_04_lever_2", typeof(Sprite)) as Sprite;

            Invoke("PushButton_R4_Lever_1", 0.5f);
            buttonBack.SetActive(true);
            buttonLeft.SetActive(false);
            buttonRight.SetActive(false);
    }

    /// <summary>
    /// `dial_int_kazoe` counts how much of the combination has been entered. Pulling with the dial
    /// at 0, 2, 3, 1, 0 in that order moves it 0→1→2→3→4→5, and step 5 opens the mechanism. A pull
    /// at the wrong position resets it to 0.
    /// </summary>
    void PushButton_R4_Lever_1()
    {
            img_p_lever.GetComponent<Image>().sprite =
                 Resources.Load("Images/room_04_lever_1", typeof(Sprite)) as Sprite;
            if (dial_int == 0)
            {
                // Position 0 is both the first and last step. At progress 4 it completes the
                // combination, and at any other progress it restarts the sequence at 1 instead of
                // 0.
                if (dial_int_kazoe == 0)
                {
                    dial_int_kazoe = 1;
                }
                else if (dial_int_kazoe == 4)
                {
                    dial_int_kazoe = 5;
                    Invoke("dial_open", 0.3f);
                    // `open_ori` is shown immediately. The sound, the saved state and the revealed
                    // buttons follow 0.3 s later in `dial_open`.
                    open_ori.SetActive(true);
                }
                else
                {
                    dial_int_kazoe = 1;
                }
            }

            else if (dial_int == 1)
            {
                if (dial_int_kazoe == 3)
                {
                    dial_int_kazoe = 4;
                }
                else
                {
                    dial_int_kazoe = 0;
                }
            }

            else if (dial_int == 2)
            {
                if (dial_int_kazoe == 1)
                {
                    dial_int_kazoe = 2;
                }
                else
                {
                    dial_int_kazoe = 0;
                }
            }

            else if (dial_int == 3)
            {
                if (dial_int_kazoe == 2)
                {
                    dial_int_kazoe = 3;
                }
                else
                {
                    dial_int_kazoe = 0;
                }
            }

            // Input comes back here rather than via `touchBool_on`, because `PushButton_R4_Lever`
            // left it locked.
            touch_bool = true;

    }

    /// <summary>
    /// Completes the dial puzzle. `lever_int` 1 is saved, which makes the close-up, dial and lever
    /// handlers return early from now on, and the two newly revealed buttons lead to the next
    /// steps.
    /// </summary>
    void dial_open()
    {
        Invoke("touchBool_on", 0.5f);
        if (sound_bool)
            AS.PlayOneShot(shatter);
        if (sound_bool)
            AS.PlayOneShot(answer);
        lever_int = 1;
        PlayerPrefs.SetInt("lever_int", lever_int);
        Button_tane.SetActive(true);
        Button_keiryouki.SetActive(true);
    }

    /// <summary>
    /// Shows the close-up for the `keiryouki` object. `keiryouki_int` 0–4 picks one of five
    /// pictures. Any other value leaves whatever sprite `ImageEnlargement` already had, but the
    /// view is still enabled.
    /// </summary>
    public void keiryouki()
    {
        if (!touch_bool)
        {
            return;
        }
        else
        {
            touch_bool = false;
            Invoke("touchBool_on", 0.3f);
            if (keiryouki_int == 0)
            {
                ImageEnlargement.GetComponent<Image>().sprite =
                     Resources.Load("Images/room_04_up_K_P_0", typeof(Sprite)) as Sprite;
            }
            else if (keiryouki_int == 1)
            {
                ImageEnlargement.GetComponent<Image>().sprite =
                     Resources.Load("Images/room_04_up_K_P_1", typeof(Sprite)) as Sprite;
            }
            else if (keiryouki_int == 2)
            {
                ImageEnlargement.GetComponent<Image>().sprite =
                     Resources.Load("Images/room_04_up_K_P_2", typeof(Sprite)) as Sprite;
            }
            else if (keiryouki_int == 3)
            {
                ImageEnlargement.GetComponent<Image>().sprite =
                     Resources.Load("Images/room_04_up_K_P_3", typeof(Sprite)) as Sprite;
            }
            else if (keiryouki_int == 4)
            {
                ImageEnlargement.GetComponent<Image>().sprite =
                     Resources.Load("Images/room_04_up_K_P_4", typeof(Sprite)) as Sprite;
            }
            ImageEnlargement.GetComponent<Image>().enabled = true;
            // The extra button is shown on every version of this close-up, whichever picture was
            // chosen.
            Button_keiryouki_up.SetActive(true);
            buttonBack.SetActive(true);
            buttonLeft.SetActive(false);
            buttonRight.SetActive(false);
        }
    }
}
