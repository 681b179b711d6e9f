/*
 * Handles a tap on one of four perch buttons by moving a bird between the ten-slot item bar and
 * that perch, and saves both sides to PlayerPrefs. Each perch keeps a code in tomarigiNumber: 0
 * for empty, 1 to 3 for the yellow, red and blue birds, and 4 for the state entered from a
 * selected item_nappa slot. Placing a bird takes the first selected matching slot, clears it and
 * runs tomarigi_answer. Removing a bird puts it into the first empty slot. touch_bool locks taps:
 * it is cleared on entry and set back at once when a valid perch finds no slot to act on; after a
 * move it stays false while follow-up work is scheduled with Invoke or StartCoroutine.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Entry point for a perch tap. buttonNo picks perch 0 to 3, which maps to
    /// Button_tomarigi[buttonNo], the overlays tomarigi_bird_1 to tomarigi_bird_4 and the
    /// PlayerPrefs keys tomarigiNumber_1 to tomarigiNumber_4. The four perch branches match except
    /// for these names and the position of tomarigi_answer on perch 3. Within a perch, the current
    /// tomarigiNumber code decides between placing (code 0) and removing (codes 1 to 4). Every
    /// branch scans itemButtonPic slots 0 to 9 in order and, through break, acts on at most one
    /// slot.
    /// </summary>
    private void ChangeButtonTomarigi(int buttonNo)
    {
        // A tap that arrives while touch_bool is false, such as one within 0.5 s of a previous
        // move, is dropped with no change and no sound.
        if (!touch_bool)
        {
            return;
        }
        // The lock is cleared before any branch runs, so further taps are rejected while the
        // delayed calls below are pending. Each perch path that finds nothing to do sets the lock
        // back itself.
        touch_bool = false;
        // Only buttonNo values 0, 1, 2 and 3 have branches. Any other value skips them all and
        // leaves touch_bool false, as it was set just above.
        if (buttonNo == 0)
        {
            // Code 0 means perch 0 is empty, so the tap tries to place a selected bird from the
            // item bar onto it.
            if (tomarigiNumber[0] == 0)
            {
                // Slots are scanned from 0 upward and the first qualifying slot wins. Example: if
                // slot 2 holds a selected red bird and slot 5 holds a selected yellow one, slot 2
                // is used and perch 0 gets code 2.
                for (int i = 0; i < 10; i++)
                {
                    // The item is identified by sprite identity, so the slot must hold the exact
                    // item_bird_yellow asset. If a yellow slot is not selected, the inner block is
                    // skipped and the scan moves to the next slot.
                    if (itemButtonPic[i].GetComponent<Image>().sprite == item_bird_yellow)
                    {
                        if (itemBtnSelected[i])
                        {
                            // The perch button switches to the yellow perch image, which is loaded
                            // from Resources under Images at each placement.
                            Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_yellow", typeof(Sprite)) as Sprite;
                            // The slot now shows btnEmptyPicture, and its saved entry
                            // itemButtonPic_i becomes 0, so an empty slot is stored as 0 in every
                            // write in this method.
                            itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;
                            PlayerPrefs.SetInt("itemButtonPic_" + i, 0);
                            PlayerPrefs.Save();
                            // The slot frame returns to item_btn_sprite_1 and its selection flag
                            // is cleared, so the emptied slot cannot feed a second perch on a
                            // later tap.
                            itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;
                            itemBtnSelected[i] = false;
                            // Code 1 records a yellow bird on this perch. The key suffix is the
                            // perch index plus one, so perch 0 saves under tomarigiNumber_1.
                            tomarigiNumber[0] = 1;
                            PlayerPrefs.SetInt("tomarigiNumber_1", 1);
                            // Invoke finds touchBool_on by its string name 0.5 s later, so
                            // renaming that method without changing these strings stops the call.
                            // Until then, touch_bool stays false from the lock above.
                            base.Invoke("touchBool_on", 0.5f);
                            // tomarigi_answer is called only after tomarigiNumber[0] holds the new
                            // code. On this perch it runs before tomarigi_bird_1 is given its
                            // sprite and shown.
                            tomarigi_answer();
                            // tomarigi_bird_1 is a separate overlay for perch 0. It gets the same
                            // yellow image as the button and is then made visible.
                            tomarigi_bird_1.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_yellow", typeof(Sprite)) as Sprite;
                            tomarigi_bird_1.SetActive(true);
                            // The one-shot with D is played only when sound_bool is true; the move
                            // itself happens either way.
                            if (sound_bool)
                            {
                                AS.PlayOneShot(D);
                            }
                            // break ends the scan, so only one bird is moved even when several
                            // slots hold selected birds.
                            break;
                        }
                    }
                    else if (itemButtonPic[i].GetComponent<Image>().sprite == item_bird_red)
                    {
                        // The red branch takes the same steps as the yellow one with the red
                        // sprites. A red slot that is not selected is skipped.
                        if (itemBtnSelected[i])
                        {
                            Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_red", typeof(Sprite)) as Sprite;
                            itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;
                            PlayerPrefs.SetInt("itemButtonPic_" + i, 0);
                            PlayerPrefs.Save();
                            itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;
                            itemBtnSelected[i] = false;
                            // Code 2 records a red bird. The removal branch for code 2 later
                            // writes item_bird_red back into the bar.
                            tomarigiNumber[0] = 2;
                            PlayerPrefs.SetInt("tomarigiNumber_1", 2);
                            base.Invoke("touchBool_on", 0.5f);
                            tomarigi_answer();
                            tomarigi_bird_1.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_red", typeof(Sprite)) as Sprite;
                            tomarigi_bird_1.SetActive(true);
                            if (sound_bool)
                            {
                                AS.PlayOneShot(D);
                            }
                            break;
                        }
                    }
                    else if (itemButtonPic[i].GetComponent<Image>().sprite == item_bird_blue)
                    {
                        // The blue branch has the same shape as yellow and red, keyed on
                        // item_bird_blue.
                        if (itemBtnSelected[i])
                        {
                            Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_blue", typeof(Sprite)) as Sprite;
                            itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;
                            PlayerPrefs.SetInt("itemButtonPic_" + i, 0);
                            PlayerPrefs.Save();
                            itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;
                            itemBtnSelected[i] = false;
                            // Code 3 records a blue bird on perch 0.
                            tomarigiNumber[0] = 3;
                            PlayerPrefs.SetInt("tomarigiNumber_1", 3);
                            base.Invoke("touchBool_on", 0.5f);
                            tomarigi_answer();
                            tomarigi_bird_1.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_blue", typeof(Sprite)) as Sprite;
                            tomarigi_bird_1.SetActive(true);
                            if (sound_bool)
                            {
                                AS.PlayOneShot(D);
                            }
                            break;
                        }
                    }
                    else if (itemButtonPic[i].GetComponent<Image>().sprite == item_nappa && itemBtnSelected[i] && r1_int != 0)
                    {
                        // This branch needs three things together: the item_nappa sprite in the
                        // slot, the slot selected, and r1_int not 0. With r1_int equal to 0, a
                        // selected item_nappa slot is passed over like any slot that does not
                        // match. tomarigi_habataki receives the perch index before the slot is
                        // cleared.
                        tomarigi_habataki(buttonNo);
                        if (sound_bool)
                        {
                            AS.PlayOneShot(habataki);
                        }
                        // This branch does not set a sprite on Button_tomarigi[0] itself. The slot
                        // is cleared and saved as 0 in the same way as for the birds.
                        itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;
                        PlayerPrefs.SetInt("itemButtonPic_" + i, 0);
                        PlayerPrefs.Save();
                        itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemBtnSelected[i] = false;
                        // Code 4 marks perch 0 as holding what came from item_nappa. The overlay
                        // shows it with the Images/tomarigi_bird sprite.
                        tomarigiNumber[0] = 4;
                        PlayerPrefs.SetInt("tomarigiNumber_1", 4);
                        // Both follow-ups are delayed here: tomarigi_answer runs at 0.6 s and
                        // touchBool_on at 0.7 s, so the answer step comes 0.1 s before that unlock
                        // call.
                        base.Invoke("touchBool_on", 0.7f);
                        base.Invoke("tomarigi_answer", 0.6f);
                        // The overlay appears at once with the tomarigi_bird image, while the
                        // answer step waits 0.6 s.
                        tomarigi_bird_1.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_bird", typeof(Sprite)) as Sprite;
                        tomarigi_bird_1.SetActive(true);
                        break;
                    }
                    // This test is reached with i == 9 only when slot 9 did not break out, which
                    // means no slot qualified; the lock is then released at once. A match in slot
                    // 9 breaks before this point, so touch_bool stays false for the delayed call.
                    if (i == 9)
                    {
                        touch_bool = true;
                    }
                }
            }
            else if (tomarigiNumber[0] == 1)
            {
                // Code 1 means the perch holds a yellow bird, so the tap returns it to the first
                // empty slot. Example: if slots 0 to 3 are filled and slot 4 shows
                // btnEmptyPicture, slot 4 gets the bird.
                for (int i = 0; i < 10; i++)
                {
                    if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                    {
                        // The perch button reverts to the Images/t_d1c sprite, which is the
                        // empty-perch look used by every removal branch.
                        Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
                        itemButtonPic[i].GetComponent<Image>().sprite = item_bird_yellow;
                        // The saved slot value for a yellow bird is 4, while the perch code for
                        // yellow is 1. The two schemes differ, so a value from one key cannot be
                        // copied into the other.
                        PlayerPrefs.SetInt("itemButtonPic_" + i, 4);
                        PlayerPrefs.Save();
                        // ItemKakudai receives the sprite just written into the slot, and
                        // bool_itemEnlargement[i] is then set for that same slot index.
                        ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
                        bool_itemEnlargement[i] = true;
                        base.Invoke("touchBool_on", 0.5f);
                        // Resetting the code to 0 and saving tomarigiNumber_1 sends the next tap
                        // on this perch down the placement path again.
                        tomarigiNumber[0] = 0;
                        PlayerPrefs.SetInt("tomarigiNumber_1", 0);
                        // Removal plays the C one-shot, while placement of a bird plays D; both
                        // depend on sound_bool.
                        if (sound_bool)
                        {
                            AS.PlayOneShot(C);
                        }
                        // The overlay is hidden but keeps its last sprite. Every placement branch
                        // assigns a fresh sprite before showing it again.
                        tomarigi_bird_1.SetActive(false);
                        break;
                    }
                    // This is reached only when all ten slots are occupied. The bird stays on the
                    // perch, nothing is saved, and the lock is released immediately.
                    if (i == 9)
                    {
                        touch_bool = true;
                    }
                }
            }
            else if (tomarigiNumber[0] == 2)
            {
                // Code 2 follows the same removal steps as code 1, but the bird written back is
                // item_bird_red.
                for (int i = 0; i < 10; i++)
                {
                    if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                    {
                        Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
                        itemButtonPic[i].GetComponent<Image>().sprite = item_bird_red;
                        // A red bird is saved as slot value 3.
                        PlayerPrefs.SetInt("itemButtonPic_" + i, 3);
                        PlayerPrefs.Save();
                        ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
                        bool_itemEnlargement[i] = true;
                        base.Invoke("touchBool_on", 0.5f);
                        tomarigiNumber[0] = 0;
                        PlayerPrefs.SetInt("tomarigiNumber_1", 0);
                        if (sound_bool)
                        {
                            AS.PlayOneShot(C);
                        }
                        tomarigi_bird_1.SetActive(false);
                        break;
                    }
                    if (i == 9)
                    {
                        touch_bool = true;
                    }
                }
            }
            else if (tomarigiNumber[0] == 3)
            {
                // Code 3 returns the blue bird to the first empty slot.
                for (int i = 0; i < 10; i++)
                {
                    if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                    {
                        Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
                        itemButtonPic[i].GetComponent<Image>().sprite = item_bird_blue;
                        // A blue bird is saved as slot value 2. Together with yellow (4) and red
                        // (3), the saved slot value for a bird is 5 minus its perch code, for
                        // example 5 − 3 = 2 for blue.
                        PlayerPrefs.SetInt("itemButtonPic_" + i, 2);
                        PlayerPrefs.Save();
                        ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
                        bool_itemEnlargement[i] = true;
                        base.Invoke("touchBool_on", 0.5f);
                        tomarigiNumber[0] = 0;
                        PlayerPrefs.SetInt("tomarigiNumber_1", 0);
                        if (sound_bool)
                        {
                            AS.PlayOneShot(C);
                        }
                        tomarigi_bird_1.SetActive(false);
                        break;
                    }
                    if (i == 9)
                    {
                        touch_bool = true;
                    }
                }
            }
            else if (tomarigiNumber[0] == 4)
            {
                // For code 4 the empty-slot search is the same, but this method writes no sprite
                // into the slot, saves no slot value and leaves the perch code unchanged.
                for (int i = 0; i < 10; i++)
                {
                    if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                    {
                        // The perch button still reverts to t_d1c at once, before the delayed work
                        // begins.
                        Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
                        if (sound_bool)
                        {
                            // The habataki one-shot is played again here, as when code 4 was set.
                            AS.PlayOneShot(habataki);
                        }
                        // This branch schedules no touchBool_on and leaves tomarigiNumber[0] at 4.
                        // The chosen slot i and perch index 0 go to DelayMethod, which starts
                        // after 1 second. Until then the slot stays empty, and touch_bool stays
                        // false as far as this method is concerned.
                        base.StartCoroutine(DelayMethod(1f, i, 0));
                        // The overlay is hidden right away, although the slot itself waits a
                        // second for DelayMethod.
                        tomarigi_bird_1.SetActive(false);
                        break;
                    }
                    // If no slot is empty, nothing is started, and the perch keeps code 4 with its
                    // overlay visible.
                    if (i == 9)
                    {
                        touch_bool = true;
                    }
                }
            }
            else
            {
                // A tomarigiNumber[0] value outside 0 to 4 matches no branch, so the tap only
                // releases the lock.
                touch_bool = true;
            }
        }
        else if (buttonNo == 1)
        {
            // Perch 1 repeats the perch 0 logic, with tomarigi_bird_2 as its overlay and
            // tomarigiNumber_2 as its saved key.
            if (tomarigiNumber[1] == 0)
            {
                for (int i = 0; i < 10; i++)
                {
                    // As on perch 0, a slot counts as a yellow bird only by sprite identity, and
                    // the selection flag then decides whether it is moved.
                    if (itemButtonPic[i].GetComponent<Image>().sprite == item_bird_yellow)
                    {
                        if (itemBtnSelected[i])
                        {
                            Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_yellow", typeof(Sprite)) as Sprite;
                            itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;
                            PlayerPrefs.SetInt("itemButtonPic_" + i, 0);
                            PlayerPrefs.Save();
                            itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;
                            itemBtnSelected[i] = false;
                            // Perch index 1 saves under tomarigiNumber_2, following the
                            // index-plus-one rule for perch keys.
                            tomarigiNumber[1] = 1;
                            PlayerPrefs.SetInt("tomarigiNumber_2", 1);
                            base.Invoke("touchBool_on", 0.5f);
                            // tomarigi_answer runs after tomarigiNumber[1] is updated and before
                            // the overlay is changed, as on perch 0.
                            tomarigi_answer();
                            tomarigi_bird_2.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_yellow", typeof(Sprite)) as Sprite;
                            tomarigi_bird_2.SetActive(true);
                            if (sound_bool)
                            {
                                AS.PlayOneShot(D);
                            }
                            break;
                        }
                    }
                    else if (itemButtonPic[i].GetComponent<Image>().sprite == item_bird_red)
                    {
                        if (itemBtnSelected[i])
                        {
                            Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_red", typeof(Sprite)) as Sprite;
                            itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;
                            PlayerPrefs.SetInt("itemButtonPic_" + i, 0);
                            PlayerPrefs.Save();
                            itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;
                            itemBtnSelected[i] = false;
                            // A red bird on perch 1 is code 2.
                            tomarigiNumber[1] = 2;
                            PlayerPrefs.SetInt("tomarigiNumber_2", 2);
                            base.Invoke("touchBool_on", 0.5f);
                            tomarigi_answer();
                            tomarigi_bird_2.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_red", typeof(Sprite)) as Sprite;
                            tomarigi_bird_2.SetActive(true);
                            if (sound_bool)
                            {
                                AS.PlayOneShot(D);
                            }
                            break;
                        }
                    }
                    else if (itemButtonPic[i].GetComponent<Image>().sprite == item_bird_blue)
                    {
                        if (itemBtnSelected[i])
                        {
                            Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_blue", typeof(Sprite)) as Sprite;
                            itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;
                            PlayerPrefs.SetInt("itemButtonPic_" + i, 0);
                            PlayerPrefs.Save();
                            itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;
                            itemBtnSelected[i] = false;
                            // A blue bird on perch 1 is code 3.
                            tomarigiNumber[1] = 3;
                            PlayerPrefs.SetInt("tomarigiNumber_2", 3);
                            base.Invoke("touchBool_on", 0.5f);
                            tomarigi_answer();
                            tomarigi_bird_2.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_blue", typeof(Sprite)) as Sprite;
                            tomarigi_bird_2.SetActive(true);
                            if (sound_bool)
                            {
                                AS.PlayOneShot(D);
                            }
                            break;
                        }
                    }
                    else if (itemButtonPic[i].GetComponent<Image>().sprite == item_nappa && itemBtnSelected[i] && r1_int != 0)
                    {
                        // tomarigi_habataki receives index 1. As on perch 0, r1_int must be
                        // non-zero before item_nappa is used.
                        tomarigi_habataki(buttonNo);
                        if (sound_bool)
                        {
                            AS.PlayOneShot(habataki);
                        }
                        itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;
                        PlayerPrefs.SetInt("itemButtonPic_" + i, 0);
                        PlayerPrefs.Save();
                        itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemBtnSelected[i] = false;
                        tomarigiNumber[1] = 4;
                        PlayerPrefs.SetInt("tomarigiNumber_2", 4);
                        // The 0.7 s unlock and the 0.6 s answer delay are the same as on perch 0.
                        base.Invoke("touchBool_on", 0.7f);
                        base.Invoke("tomarigi_answer", 0.6f);
                        tomarigi_bird_2.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_bird", typeof(Sprite)) as Sprite;
                        tomarigi_bird_2.SetActive(true);
                        break;
                    }
                    // No qualifying slot among 0 to 9, so the lock is released now.
                    if (i == 9)
                    {
                        touch_bool = true;
                    }
                }
            }
            else if (tomarigiNumber[1] == 1)
            {
                // The yellow bird goes back to the first empty slot with saved value 4.
                for (int i = 0; i < 10; i++)
                {
                    if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                    {
                        Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
                        itemButtonPic[i].GetComponent<Image>().sprite = item_bird_yellow;
                        PlayerPrefs.SetInt("itemButtonPic_" + i, 4);
                        PlayerPrefs.Save();
                        ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
                        bool_itemEnlargement[i] = true;
                        base.Invoke("touchBool_on", 0.5f);
                        // Perch 1 returns to empty, saved as 0 under tomarigiNumber_2.
                        tomarigiNumber[1] = 0;
                        PlayerPrefs.SetInt("tomarigiNumber_2", 0);
                        if (sound_bool)
                        {
                            AS.PlayOneShot(C);
                        }
                        tomarigi_bird_2.SetActive(false);
                        break;
                    }
                    // When the bar is full, perch 1 keeps its yellow bird.
                    if (i == 9)
                    {
                        touch_bool = true;
                    }
                }
            }
            else if (tomarigiNumber[1] == 2)
            {
                // The red bird goes back with saved value 3.
                for (int i = 0; i < 10; i++)
                {
                    if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                    {
                        Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
                        itemButtonPic[i].GetComponent<Image>().sprite = item_bird_red;
                        PlayerPrefs.SetInt("itemButtonPic_" + i, 3);
                        PlayerPrefs.Save();
                        ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
                        bool_itemEnlargement[i] = true;
                        base.Invoke("touchBool_on", 0.5f);
                        tomarigiNumber[1] = 0;
                        PlayerPrefs.SetInt("tomarigiNumber_2", 0);
                        if (sound_bool)
                        {
                            AS.PlayOneShot(C);
                        }
                        tomarigi_bird_2.SetActive(false);
                        break;
                    }
                    if (i == 9)
                    {
                        touch_bool = true;
                    }
                }
            }
            else if (tomarigiNumber[1] == 3)
            {
                // The blue bird goes back with saved value 2.
                for (int i = 0; i < 10; i++)
                {
                    if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                    {
                        Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
                        itemButtonPic[i].GetComponent<Image>().sprite = item_bird_blue;
                        PlayerPrefs.SetInt("itemButtonPic_" + i, 2);
                        PlayerPrefs.Save();
                        ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
                        bool_itemEnlargement[i] = true;
                        base.Invoke("touchBool_on", 0.5f);
                        tomarigiNumber[1] = 0;
                        PlayerPrefs.SetInt("tomarigiNumber_2", 0);
                        if (sound_bool)
                        {
                            AS.PlayOneShot(C);
                        }
                        tomarigi_bird_2.SetActive(false);
                        break;
                    }
                    if (i == 9)
                    {
                        touch_bool = true;
                    }
                }
            }
            else if (tomarigiNumber[1] == 4)
            {
                // Code 4 on perch 1: the index of the first empty slot goes to DelayMethod with
                // perch index 1, and tomarigiNumber[1] is not changed here.
                for (int i = 0; i < 10; i++)
                {
                    if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                    {
                        Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
                        if (sound_bool)
                        {
                            AS.PlayOneShot(habataki);
                        }
                        base.StartCoroutine(DelayMethod(1f, i, 1));
                        // The perch 1 overlay is hidden immediately.
                        tomarigi_bird_2.SetActive(false);
                        break;
                    }
                    if (i == 9)
                    {
                        touch_bool = true;
                    }
                }
            }
            else
            {
                // An unknown code on perch 1 only releases the lock.
                touch_bool = true;
            }
        }
        else if (buttonNo == 2)
        {
            // Perch 2 uses tomarigi_bird_3 and tomarigiNumber_3. Its state codes and saved slot
            // values are the same as for the other perches.
            if (tomarigiNumber[2] == 0)
            {
                for (int i = 0; i < 10; i++)
                {
                    // Scan order and first-match rule are as on perch 0.
                    if (itemButtonPic[i].GetComponent<Image>().sprite == item_bird_yellow)
                    {
                        if (itemBtnSelected[i])
                        {
                            Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_yellow", typeof(Sprite)) as Sprite;
                            itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;
                            PlayerPrefs.SetInt("itemButtonPic_" + i, 0);
                            PlayerPrefs.Save();
                            itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;
                            itemBtnSelected[i] = false;
                            // A yellow bird on perch 2 is code 1, saved as tomarigiNumber_3.
                            tomarigiNumber[2] = 1;
                            PlayerPrefs.SetInt("tomarigiNumber_3", 1);
                            base.Invoke("touchBool_on", 0.5f);
                            // Here tomarigi_answer still comes before the overlay update, as on
                            // perches 0 and 1.
                            tomarigi_answer();
                            tomarigi_bird_3.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_yellow", typeof(Sprite)) as Sprite;
                            tomarigi_bird_3.SetActive(true);
                            if (sound_bool)
                            {
                                AS.PlayOneShot(D);
                            }
                            break;
                        }
                    }
                    else if (itemButtonPic[i].GetComponent<Image>().sprite == item_bird_red)
                    {
                        if (itemBtnSelected[i])
                        {
                            Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_red", typeof(Sprite)) as Sprite;
                            itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;
                            PlayerPrefs.SetInt("itemButtonPic_" + i, 0);
                            PlayerPrefs.Save();
                            itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;
                            itemBtnSelected[i] = false;
                            // A red bird on perch 2 is code 2.
                            tomarigiNumber[2] = 2;
                            PlayerPrefs.SetInt("tomarigiNumber_3", 2);
                            base.Invoke("touchBool_on", 0.5f);
                            tomarigi_answer();
                            tomarigi_bird_3.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_red", typeof(Sprite)) as Sprite;
                            tomarigi_bird_3.SetActive(true);
                            if (sound_bool)
                            {
                                AS.PlayOneShot(D);
                            }
                            break;
                        }
                    }
                    else if (itemButtonPic[i].GetComponent<Image>().sprite == item_bird_blue)
                    {
                        if (itemBtnSelected[i])
                        {
                            Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_blue", typeof(Sprite)) as Sprite;
                            itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;
                            PlayerPrefs.SetInt("itemButtonPic_" + i, 0);
                            PlayerPrefs.Save();
                            itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;
                            itemBtnSelected[i] = false;
                            // A blue bird on perch 2 is code 3.
                            tomarigiNumber[2] = 3;
                            PlayerPrefs.SetInt("tomarigiNumber_3", 3);
                            base.Invoke("touchBool_on", 0.5f);
                            tomarigi_answer();
                            tomarigi_bird_3.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_blue", typeof(Sprite)) as Sprite;
                            tomarigi_bird_3.SetActive(true);
                            if (sound_bool)
                            {
                                AS.PlayOneShot(D);
                            }
                            break;
                        }
                    }
                    else if (itemButtonPic[i].GetComponent<Image>().sprite == item_nappa && itemBtnSelected[i] && r1_int != 0)
                    {
                        // Perch 2 passes index 2 to tomarigi_habataki before clearing the
                        // item_nappa slot.
                        tomarigi_habataki(buttonNo);
                        if (sound_bool)
                        {
                            AS.PlayOneShot(habataki);
                        }
                        itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;
                        PlayerPrefs.SetInt("itemButtonPic_" + i, 0);
                        PlayerPrefs.Save();
                        itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemBtnSelected[i] = false;
                        tomarigiNumber[2] = 4;
                        PlayerPrefs.SetInt("tomarigiNumber_3", 4);
                        base.Invoke("touchBool_on", 0.7f);
                        // Both delayed calls are looked up by string name, like the others in this
                        // method.
                        base.Invoke("tomarigi_answer", 0.6f);
                        tomarigi_bird_3.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_bird", typeof(Sprite)) as Sprite;
                        tomarigi_bird_3.SetActive(true);
                        break;
                    }
                    // No qualifying slot was found on perch 2, so the lock is released.
                    if (i == 9)
                    {
                        touch_bool = true;
                    }
                }
            }
            else if (tomarigiNumber[2] == 1)
            {
                // Removal on perch 2 puts the yellow bird into the first empty slot.
                for (int i = 0; i < 10; i++)
                {
                    if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                    {
                        Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
                        itemButtonPic[i].GetComponent<Image>().sprite = item_bird_yellow;
                        PlayerPrefs.SetInt("itemButtonPic_" + i, 4);
                        PlayerPrefs.Save();
                        ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
                        bool_itemEnlargement[i] = true;
                        base.Invoke("touchBool_on", 0.5f);
                        // Perch 2 returns to code 0, saved under tomarigiNumber_3.
                        tomarigiNumber[2] = 0;
                        PlayerPrefs.SetInt("tomarigiNumber_3", 0);
                        if (sound_bool)
                        {
                            AS.PlayOneShot(C);
                        }
                        tomarigi_bird_3.SetActive(false);
                        break;
                    }
                    // When the bar is full, perch 2 keeps its bird and the lock is released.
                    if (i == 9)
                    {
                        touch_bool = true;
                    }
                }
            }
            else if (tomarigiNumber[2] == 2)
            {
                // The red bird returns with saved value 3.
                for (int i = 0; i < 10; i++)
                {
                    if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                    {
                        Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
                        itemButtonPic[i].GetComponent<Image>().sprite = item_bird_red;
                        PlayerPrefs.SetInt("itemButtonPic_" + i, 3);
                        PlayerPrefs.Save();
                        ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
                        bool_itemEnlargement[i] = true;
                        base.Invoke("touchBool_on", 0.5f);
                        tomarigiNumber[2] = 0;
                        PlayerPrefs.SetInt("tomarigiNumber_3", 0);
                        if (sound_bool)
                        {
                            AS.PlayOneShot(C);
                        }
                        tomarigi_bird_3.SetActive(false);
                        break;
                    }
                    if (i == 9)
                    {
                        touch_bool = true;
                    }
                }
            }
            else if (tomarigiNumber[2] == 3)
            {
                // The blue bird returns with saved value 2.
                for (int i = 0; i < 10; i++)
                {
                    if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                    {
                        Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
                        itemButtonPic[i].GetComponent<Image>().sprite = item_bird_blue;
                        PlayerPrefs.SetInt("itemButtonPic_" + i, 2);
                        PlayerPrefs.Save();
                        ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
                        bool_itemEnlargement[i] = true;
                        base.Invoke("touchBool_on", 0.5f);
                        tomarigiNumber[2] = 0;
                        PlayerPrefs.SetInt("tomarigiNumber_3", 0);
                        if (sound_bool)
                        {
                            AS.PlayOneShot(C);
                        }
                        tomarigi_bird_3.SetActive(false);
                        break;
                    }
                    if (i == 9)
                    {
                        touch_bool = true;
                    }
                }
            }
            else if (tomarigiNumber[2] == 4)
            {
                // Code 4 on perch 2: DelayMethod receives the first empty slot and perch index 2.
                for (int i = 0; i < 10; i++)
                {
                    if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                    {
                        Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
                        if (sound_bool)
                        {
                            AS.PlayOneShot(habataki);
                        }
                        base.StartCoroutine(DelayMethod(1f, i, 2));
                        tomarigi_bird_3.SetActive(false);
                        break;
                    }
                    if (i == 9)
                    {
                        touch_bool = true;
                    }
                }
            }
            else
            {
                // An unknown code on perch 2 only releases the lock.
                touch_bool = true;
            }
        }
        else if (buttonNo == 3)
        {
            // Perch 3 uses tomarigi_bird_4 and tomarigiNumber_4.
            if (tomarigiNumber[3] == 0)
            {
                for (int i = 0; i < 10; i++)
                {
                    // The yellow, red and blue placement steps here match the other perches apart
                    // from where tomarigi_answer is called.
                    if (itemButtonPic[i].GetComponent<Image>().sprite == item_bird_yellow)
                    {
                        if (itemBtnSelected[i])
                        {
                            Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_yellow", typeof(Sprite)) as Sprite;
                            itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;
                            PlayerPrefs.SetInt("itemButtonPic_" + i, 0);
                            PlayerPrefs.Save();
                            itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;
                            itemBtnSelected[i] = false;
                            tomarigiNumber[3] = 1;
                            PlayerPrefs.SetInt("tomarigiNumber_4", 1);
                            base.Invoke("touchBool_on", 0.5f);
                            tomarigi_bird_4.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_yellow", typeof(Sprite)) as Sprite;
                            tomarigi_bird_4.SetActive(true);
                            if (sound_bool)
                            {
                                AS.PlayOneShot(D);
                            }
                            // On perch 3, tomarigi_answer is called after the overlay is shown and
                            // after the one-shot, the reverse of perches 0 to 2. In both orders,
                            // the perch code is already set when it runs.
                            tomarigi_answer();
                            break;
                        }
                    }
                    else if (itemButtonPic[i].GetComponent<Image>().sprite == item_bird_red)
                    {
                        if (itemBtnSelected[i])
                        {
                            Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_red", typeof(Sprite)) as Sprite;
                            itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;
                            PlayerPrefs.SetInt("itemButtonPic_" + i, 0);
                            PlayerPrefs.Save();
                            itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;
                            itemBtnSelected[i] = false;
                            tomarigiNumber[3] = 2;
                            PlayerPrefs.SetInt("tomarigiNumber_4", 2);
                            base.Invoke("touchBool_on", 0.5f);
                            tomarigi_bird_4.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_red", typeof(Sprite)) as Sprite;
                            tomarigi_bird_4.SetActive(true);
                            if (sound_bool)
                            {
                                AS.PlayOneShot(D);
                            }
                            // The same late position of tomarigi_answer applies to the red bird.
                            tomarigi_answer();
                            break;
                        }
                    }
                    else if (itemButtonPic[i].GetComponent<Image>().sprite == item_bird_blue)
                    {
                        if (itemBtnSelected[i])
                        {
                            Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_blue", typeof(Sprite)) as Sprite;
                            itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;
                            PlayerPrefs.SetInt("itemButtonPic_" + i, 0);
                            PlayerPrefs.Save();
                            itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;
                            itemBtnSelected[i] = false;
                            tomarigiNumber[3] = 3;
                            PlayerPrefs.SetInt("tomarigiNumber_4", 3);
                            base.Invoke("touchBool_on", 0.5f);
                            tomarigi_bird_4.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_blue", typeof(Sprite)) as Sprite;
                            tomarigi_bird_4.SetActive(true);
                            if (sound_bool)
                            {
                                AS.PlayOneShot(D);
                            }
                            // And again for the blue bird on perch 3.
                            tomarigi_answer();
                            break;
                        }
                    }
                    else if (itemButtonPic[i].GetComponent<Image>().sprite == item_nappa && itemBtnSelected[i] && r1_int != 0)
                    {
                        // Perch 3 passes index 3 to tomarigi_habataki. Here the answer call is
                        // delayed rather than moved.
                        tomarigi_habataki(buttonNo);
                        if (sound_bool)
                        {
                            AS.PlayOneShot(habataki);
                        }
                        itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;
                        PlayerPrefs.SetInt("itemButtonPic_" + i, 0);
                        PlayerPrefs.Save();
                        itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemBtnSelected[i] = false;
                        tomarigiNumber[3] = 4;
                        PlayerPrefs.SetInt("tomarigiNumber_4", 4);
                        // The timings of 0.7 s unlock and 0.6 s answer are the same as on the
                        // other perches.
                        base.Invoke("touchBool_on", 0.7f);
                        base.Invoke("tomarigi_answer", 0.6f);
                        tomarigi_bird_4.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_bird", typeof(Sprite)) as Sprite;
                        tomarigi_bird_4.SetActive(true);
                        break;
                    }
                    // No qualifying slot on perch 3, so the lock is released at once.
                    if (i == 9)
                    {
                        touch_bool = true;
                    }
                }
            }
            else if (tomarigiNumber[3] == 1)
            {
                for (int i = 0; i < 10; i++)
                {
                    if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                    {
                        Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
                        itemButtonPic[i].GetComponent<Image>().sprite = item_bird_yellow;
                        // Yellow is saved as slot value 4, as on every perch.
                        PlayerPrefs.SetInt("itemButtonPic_" + i, 4);
                        PlayerPrefs.Save();
                        ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
                        bool_itemEnlargement[i] = true;
                        base.Invoke("touchBool_on", 0.5f);
                        // Perch 3 returns to code 0 under tomarigiNumber_4.
                        tomarigiNumber[3] = 0;
                        PlayerPrefs.SetInt("tomarigiNumber_4", 0);
                        if (sound_bool)
                        {
                            AS.PlayOneShot(C);
                        }
                        tomarigi_bird_4.SetActive(false);
                        break;
                    }
                    // When the bar is full, perch 3 keeps its bird.
                    if (i == 9)
                    {
                        touch_bool = true;
                    }
                }
            }
            else if (tomarigiNumber[3] == 2)
            {
                // The red bird returns with saved value 3.
                for (int i = 0; i < 10; i++)
                {
                    if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                    {
                        Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
                        itemButtonPic[i].GetComponent<Image>().sprite = item_bird_red;
                        PlayerPrefs.SetInt("itemButtonPic_" + i, 3);
                        PlayerPrefs.Save();
                        ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
                        bool_itemEnlargement[i] = true;
                        base.Invoke("touchBool_on", 0.5f);
                        tomarigiNumber[3] = 0;
                        PlayerPrefs.SetInt("tomarigiNumber_4", 0);
                        if (sound_bool)
                        {
                            AS.PlayOneShot(C);
                        }
                        tomarigi_bird_4.SetActive(false);
                        break;
                    }
                    if (i == 9)
                    {
                        touch_bool = true;
                    }
                }
            }
            else if (tomarigiNumber[3] == 3)
            {
                // The blue bird returns with saved value 2.
                for (int i = 0; i < 10; i++)
                {
                    if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                    {
                        Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
                        itemButtonPic[i].GetComponent<Image>().sprite = item_bird_blue;
                        PlayerPrefs.SetInt("itemButtonPic_" + i, 2);
                        PlayerPrefs.Save();
                        ItemKakudai(itemButtonPic[i].GetComponent<Image>().sprite);
                        bool_itemEnlargement[i] = true;
                        base.Invoke("touchBool_on", 0.5f);
                        tomarigiNumber[3] = 0;
                        PlayerPrefs.SetInt("tomarigiNumber_4", 0);
                        if (sound_bool)
                        {
                            AS.PlayOneShot(C);
                        }
                        tomarigi_bird_4.SetActive(false);
                        break;
                    }
                    if (i == 9)
                    {
                        touch_bool = true;
                    }
                }
            }
            else if (tomarigiNumber[3] == 4)
            {
                // Code 4 on perch 3: DelayMethod receives the first empty slot and perch index 3,
                // and the perch code stays 4 here.
                for (int i = 0; i < 10; i++)
                {
                    if (itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture)
                    {
                        Button_tomarigi[buttonNo].GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
                        if (sound_bool)
                        {
                            AS.PlayOneShot(habataki);
                        }
                        base.StartCoroutine(DelayMethod(1f, i, 3));
                        tomarigi_bird_4.SetActive(false);
                        break;
                    }
                    if (i == 9)
                    {
                        // No empty slot, so nothing is started and the lock is released.
                        touch_bool = true;
                    }
                }
            }
            else
            {
                // The last fallback: an unknown code on perch 3 only releases the lock.
                touch_bool = true;
            }
        }
    }
}
