/*
 * Handles taps on inventory slots with indices 5 to 9, the enlarged item view, combining a battery
 * with other items and taking it back out, and the hint dialog with its rewarded ad. Each
 * PushItemButton method moves its slot through select, enlarge and close on successive taps, using
 * itemBtnSelected, bool_itemEnlargement and the frame sprites in itemButton, while itemButtonPic
 * holds what each slot contains. item_gousei compares the enlarged sprite with a selected battery
 * slot, rewrites slot sprites, stores slot codes under "itemButtonPic_" plus the index in
 * PlayerPrefs, and uses timed Invoke chains for its animation frames. touch_bool gates almost
 * every handler and is cleared while an animation or dialog runs. The hint path goes
 * PushButtoHint, then Push_hint_yes, ShowRewardedAd and HandleShowResult.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour {

    /// <summary>
    /// Slot index 5 takes three taps in turn: the first selects it, the second enlarges it and the
    /// third closes the view. Taps do nothing while touch_bool is false or while the slot holds
    /// btnEmptyPicture. PushItemButton_7 to PushItemButton_10 repeat this body for indices 6 to 9,
    /// so a change to the cycle has to be made in all five methods.
    /// </summary>
    public void PushItemButton_6(){
        if(touch_bool){
            if(itemButtonPic[5].GetComponent<Image>().sprite != btnEmptyPicture){ //うしろのspriteが空ではない時
                if(itemBtnSelected[5] == false){//今このボタンが選択されていない場合
                    itemBtnSelected[5] = true;//今選択した
                    // Only one slot may be selected. When any other flag is set, all nine other
                    // flags and frames are reset, so selecting slot 5 after slot 2 leaves only
                    // slot 5 highlighted.
                    if(itemBtnSelected[0] == true || itemBtnSelected[1] == true || itemBtnSelected[2] == true || itemBtnSelected[3] == true
                       || itemBtnSelected[4] == true || itemBtnSelected[6] == true || itemBtnSelected[7] == true || itemBtnSelected[8] == true || itemBtnSelected[9] == true){//他のボタンが１つ以上が選択されている場合
                        itemBtnSelected[0] = false;
                        itemBtnSelected[1] = false;
                        itemBtnSelected[2] = false;
                        itemBtnSelected[3] = false;
                        itemBtnSelected[4] = false;
                        itemBtnSelected[6] = false;
                        itemBtnSelected[7] = false;
                        itemBtnSelected[8] = false;
                        itemBtnSelected[9] = false;

                        itemButton[0].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[1].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[2].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[3].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[4].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[6].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[7].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[8].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[9].GetComponent<Image>().sprite = item_btn_sprite_1;

                    }
                    // The highlight goes on the frame (itemButton), not the content image
                    // (itemButtonPic), so the item picture stays the same.
                    itemButton[5].GetComponent<Image>().sprite = item_btn_sprite_2;
                }else if(bool_itemEnlargement[5] == false){//ボタンがすでに選択されている、拡大される画面が開かれていない時このボタンを拡大する
                    // Reached on the second tap, when the slot is already selected. The other nine
                    // enlargement flags are cleared before ItemKakudai so that
                    // bool_itemEnlargement marks at most the one slot whose item is on show.
                    bool_itemEnlargement[5] = true;//開かせる

                    bool_itemEnlargement[0] = false;//他の開かれている奴を封印
                    bool_itemEnlargement[1] = false;
                    bool_itemEnlargement[2] = false;
                    bool_itemEnlargement[3] = false;
                    bool_itemEnlargement[4] = false;
                    bool_itemEnlargement[6] = false;
                    bool_itemEnlargement[7] = false;
                    bool_itemEnlargement[8] = false;
                    bool_itemEnlargement[9] = false;

                    ItemKakudai(itemButtonPic[5].GetComponent<Image>().sprite);//拡大する時の動き
                }else if(bool_itemEnlargement[5] == true){//すでにこのボタンが選択されていて、拡大画面あいている場合は、
                    // Third tap: PushItemBackButton hides the view and resets every selection
                    // flag, enlargement flag and frame, including this slot's.
                    PushItemBackButton();//拡大されてる奴を戻して、
                    itemBtnSelected[5] = false;//今選択したボタンを解除して
                }
            }
        }
    }
    /// <summary>
    /// Same select, enlarge and close cycle as PushItemButton_6, for slot index 6.
    /// </summary>
    public void PushItemButton_7(){
        if(touch_bool){
            if(itemButtonPic[6].GetComponent<Image>().sprite != btnEmptyPicture){ //うしろのspriteが空ではない時
                if(itemBtnSelected[6] == false){//今このボタンが選択されていない場合
                    itemBtnSelected[6] = true;//今選択した
                    if(itemBtnSelected[0] == true || itemBtnSelected[1] == true || itemBtnSelected[2] == true || itemBtnSelected[3] == true
                       || itemBtnSelected[4] == true || itemBtnSelected[5] == true || itemBtnSelected[7] == true || itemBtnSelected[8] == true || itemBtnSelected[9] == true){//他のボタンが１つ以上が選択されている場合
                        itemBtnSelected[0] = false;
                        itemBtnSelected[1] = false;
                        itemBtnSelected[2] = false;
                        itemBtnSelected[3] = false;
                        itemBtnSelected[4] = false;
                        itemBtnSelected[5] = false;
                        itemBtnSelected[7] = false;
                        itemBtnSelected[8] = false;
                        itemBtnSelected[9] = false;

                        itemButton[0].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[1].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[2].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[3].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[4].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[5].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[7].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[8].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[9].GetComponent<Image>().sprite = item_btn_sprite_1;

                    }
                    // The frame of the newly chosen slot changes only after the others have been
                    // reset, so the clearing never overwrites it.
                    itemButton[6].GetComponent<Image>().sprite = item_btn_sprite_2;
                }else if(bool_itemEnlargement[6] == false){//ボタンがすでに選択されている、拡大される画面が開かれていない時このボタンを拡大する
                    bool_itemEnlargement[6] = true;//開かせる

                    bool_itemEnlargement[0] = false;//他の開かれている奴を封印
                    bool_itemEnlargement[1] = false;
                    bool_itemEnlargement[2] = false;
                    bool_itemEnlargement[3] = false;
                    bool_itemEnlargement[4] = false;
                    bool_itemEnlargement[5] = false;
                    bool_itemEnlargement[7] = false;
                    bool_itemEnlargement[8] = false;
                    bool_itemEnlargement[9] = false;

                    // The sprite is read from the slot's content image when the tap happens, so
                    // the view shows whatever the slot holds at that point.
                    ItemKakudai(itemButtonPic[6].GetComponent<Image>().sprite);//拡大する時の動き
                }else if(bool_itemEnlargement[6] == true){//すでにこのボタンが選択されていて、拡大画面あいている場合は、
                    PushItemBackButton();//拡大されてる奴を戻して、
                    itemBtnSelected[6] = false;//今選択したボタンを解除して

                }
            }
        }
    }
    /// <summary>
    /// Same cycle for slot index 7.
    /// </summary>
    public void PushItemButton_8(){
        if(touch_bool){
            if(itemButtonPic[7].GetComponent<Image>().sprite != btnEmptyPicture){ //うしろのspriteが空ではない時
                if(itemBtnSelected[7] == false){//今このボタンが選択されていない場合
                    itemBtnSelected[7] = true;//今選択した
                    if(itemBtnSelected[0] == true || itemBtnSelected[1] == true || itemBtnSelected[2] == true || itemBtnSelected[3] == true
                       || itemBtnSelected[4] == true || itemBtnSelected[5] == true || itemBtnSelected[6] == true || itemBtnSelected[8] == true || itemBtnSelected[9] == true){//他のボタンが１つ以上が選択されている場合
                        itemBtnSelected[0] = false;
                        itemBtnSelected[1] = false;
                        itemBtnSelected[2] = false;
                        itemBtnSelected[3] = false;
                        itemBtnSelected[4] = false;
                        itemBtnSelected[5] = false;
                        itemBtnSelected[6] = false;
                        itemBtnSelected[8] = false;
                        itemBtnSelected[9] = false;

                        itemButton[0].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[1].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[2].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[3].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[4].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[5].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[6].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[8].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[9].GetComponent<Image>().sprite = item_btn_sprite_1;

                    }
                    itemButton[7].GetComponent<Image>().sprite = item_btn_sprite_2;
                }else if(bool_itemEnlargement[7] == false){//ボタンがすでに選択されている、拡大される画面が開かれていない時このボタンを拡大する
                    bool_itemEnlargement[7] = true;//開かせる

                    bool_itemEnlargement[0] = false;//他の開かれている奴を封印
                    bool_itemEnlargement[1] = false;
                    bool_itemEnlargement[2] = false;
                    bool_itemEnlargement[3] = false;
                    bool_itemEnlargement[4] = false;
                    bool_itemEnlargement[5] = false;
                    bool_itemEnlargement[6] = false;
                    bool_itemEnlargement[8] = false;
                    bool_itemEnlargement[9] = false;
                    // ItemKakudai takes only the sprite, so the view does not store which slot
                    // opened it; bool_itemEnlargement holds that.
                    ItemKakudai(itemButtonPic[7].GetComponent<Image>().sprite);//拡大する時の動き

                }else if(bool_itemEnlargement[7] == true){//すでにこのボタンが選択されていて、拡大画面あいている場合は、
                    PushItemBackButton();//拡大されてる奴を戻して、
                    itemBtnSelected[7] = false;//今選択したボタンを解除して

                }
            }
        }
    }
    /// <summary>
    /// Same cycle for slot index 8.
    /// </summary>
    public void PushItemButton_9(){
        if(touch_bool){
            if(itemButtonPic[8].GetComponent<Image>().sprite != btnEmptyPicture){ //うしろのspriteが空ではない時
                if(itemBtnSelected[8] == false){//今このボタンが選択されていない場合
                    itemBtnSelected[8] = true;//今選択した
                    if(itemBtnSelected[0] == true || itemBtnSelected[1] == true || itemBtnSelected[2] == true || itemBtnSelected[3] == true
                       || itemBtnSelected[4] == true || itemBtnSelected[5] == true || itemBtnSelected[6] == true || itemBtnSelected[7] == true || itemBtnSelected[9] == true){//他のボタンが１つ以上が選択されている場合
                        itemBtnSelected[0] = false;
                        itemBtnSelected[1] = false;
                        itemBtnSelected[2] = false;
                        itemBtnSelected[3] = false;
                        itemBtnSelected[4] = false;
                        itemBtnSelected[5] = false;
                        itemBtnSelected[6] = false;
                        itemBtnSelected[7] = false;
                        itemBtnSelected[9] = false;

                        itemButton[0].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[1].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[2].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[3].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[4].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[5].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[6].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[7].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[9].GetComponent<Image>().sprite = item_btn_sprite_1;

                    }
                    itemButton[8].GetComponent<Image>().sprite = item_btn_sprite_2;
                }else if(bool_itemEnlargement[8] == false){//ボタンがすでに選択されている、拡大される画面が開かれていない時このボタンを拡大する
                    bool_itemEnlargement[8] = true;//開かせる

                    bool_itemEnlargement[0] = false;//他の開かれている奴を封印
                    bool_itemEnlargement[1] = false;
                    bool_itemEnlargement[2] = false;
                    bool_itemEnlargement[3] = false;
                    bool_itemEnlargement[4] = false;
                    bool_itemEnlargement[5] = false;
                    bool_itemEnlargement[6] = false;
                    bool_itemEnlargement[7] = false;
                    bool_itemEnlargement[9] = false;
                    ItemKakudai(itemButtonPic[8].GetComponent<Image>().sprite);//拡大する時の動き

                }else if(bool_itemEnlargement[8] == true){//すでにこのボタンが選択されていて、拡大画面あいている場合は、
                    PushItemBackButton();//拡大されてる奴を戻して、
                    itemBtnSelected[8] = false;//今選択したボタンを解除して

                }
            }
        }
    }
    /// <summary>
    /// Same cycle for slot index 9, the last of the ten slots these arrays hold.
    /// </summary>
    public void PushItemButton_10(){
        if(touch_bool){
            if(itemButtonPic[9].GetComponent<Image>().sprite != btnEmptyPicture){ //うしろのspriteが空ではない時
                if(itemBtnSelected[9] == false){//今このボタンが選択されていない場合
                    itemBtnSelected[9] = true;//今選択した
                    if(itemBtnSelected[0] == true || itemBtnSelected[1] == true || itemBtnSelected[2] == true || itemBtnSelected[3] == true
                       || itemBtnSelected[4] == true || itemBtnSelected[5] == true || itemBtnSelected[6] == true || itemBtnSelected[7] == true || itemBtnSelected[8] == true){//他のボタンが１つ以上が選択されている場合
                        itemBtnSelected[0] = false;
                        itemBtnSelected[1] = false;
                        itemBtnSelected[2] = false;
                        itemBtnSelected[3] = false;
                        itemBtnSelected[4] = false;
                        itemBtnSelected[5] = false;
                        itemBtnSelected[6] = false;
                        itemBtnSelected[7] = false;
                        itemBtnSelected[8] = false;

                        itemButton[0].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[1].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[2].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[3].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[4].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[5].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[6].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[7].GetComponent<Image>().sprite = item_btn_sprite_1;
                        itemButton[8].GetComponent<Image>().sprite = item_btn_sprite_1;

                    }
                    itemButton[9].GetComponent<Image>().sprite = item_btn_sprite_2;
                }else if(bool_itemEnlargement[9] == false){//ボタンがすでに選択されている、拡大される画面が開かれていない時このボタンを拡大する
                    bool_itemEnlargement[9] = true;//開かせる

                    bool_itemEnlargement[0] = false;//他の開かれている奴を封印
                    bool_itemEnlargement[1] = false;
                    bool_itemEnlargement[2] = false;
                    bool_itemEnlargement[3] = false;
                    bool_itemEnlargement[4] = false;
                    bool_itemEnlargement[5] = false;
                    bool_itemEnlargement[6] = false;
                    bool_itemEnlargement[7] = false;
                    bool_itemEnlargement[8] = false;

                    ItemKakudai(itemButtonPic[9].GetComponent<Image>().sprite);//拡大する時の動き
                }else if(bool_itemEnlargement[9] == true){//すでにこのボタンが選択されていて、拡大画面あいている場合は、
                    PushItemBackButton();//拡大されてる奴を戻して、
                    itemBtnSelected[9] = false;//今選択したボタンを解除して

                }
            }
        }
    }


    /// <summary>
    /// The view is shown and hidden by position, not by SetActive: y 187 puts it on screen and
    /// PushItemBackButton moves it to y 1160. The left and right buttons are hidden while it is
    /// open.
    /// </summary>
    public void ItemKakudai(Sprite itemSprite){//拡大したらItemEnlargementを見える位置にもってきてspriteを引数から入れる

        ItemEnlargement.GetComponent<Image>().sprite = itemSprite;//Sprite入れる
        
        // The backing image ItemEnlargement_back is moved together with the picture so the two
        // stay lined up.
        ItemEnlargement.transform.localPosition = new Vector3(0,187f,0);
        ItemEnlargement_back.transform.localPosition = new Vector3(0,187f,0);

        ItemBackButton.SetActive(true);//表示

        buttonLeft.SetActive(false);//アイテム拡大してる時は左右ボタンだせないようにする
        buttonRight.SetActive(false);
    }

    /// <summary>
    /// Undoes ItemKakudai and clears every selection and enlargement for all ten slots, whichever
    /// slot opened the view. The PushItemButton handlers also call it for their third tap.
    /// </summary>
    public void PushItemBackButton(){//アイテム拡大している時にItemBackButton押して元に戻す

        ItemEnlargement.transform.localPosition = new Vector3(0,1160f,0);//見えなくする
        ItemEnlargement_back.transform.localPosition = new Vector3(0,1160f,0);

        ItemBackButton.SetActive(false);//ボタン消す

        // Clearing all ten indices makes the next tap on any slot start again at the select step.
        for(int i = 0;i < 10; i++){
            bool_itemEnlargement[i] = false;//拡大してると言う認識を消す
            itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;//アイテム選択してる、していないってのを消す
        }
        
        itemBtnSelected[0] = false;
        itemBtnSelected[1] = false;
        itemBtnSelected[2] = false;
        itemBtnSelected[3] = false;
        itemBtnSelected[4] = false;
        itemBtnSelected[5] = false;
        itemBtnSelected[6] = false;
        itemBtnSelected[7] = false;
        itemBtnSelected[8] = false;
        itemBtnSelected[9] = false;

        // The side buttons come back only while buttonBack is inactive in the hierarchy; otherwise
        // they stay hidden after the view closes.
        if(buttonBack.activeInHierarchy == false){//ゲームクリアしていないときだけ、左右ボタンだせるようにする
            buttonLeft.SetActive(true);
            buttonRight.SetActive(true);
        }
        // As in the other handlers, a sound plays only when sound_bool is true.
        if(sound_bool==true){
            AS.PlayOneShot (B);
        }
    }




    /// <summary>
    /// Runs three separate blocks, for nezumi, charger and light. Each is keyed by its state int
    /// and by the sprite ItemEnlargement currently shows. The blocks are not an else chain, so
    /// later blocks read whatever sprite an earlier block left. A combine needs a battery slot that
    /// is selected and the target item enlarged. Each step writes the slot codes to PlayerPrefs and
    /// sets touch_bool false until a delayed callback runs.
    /// </summary>
    public void item_gousei(){//アイテム合成するやつ
        if(touch_bool){
            if(nezumi_int==0){
                // Both nezumi sprites count, because a failed combine toggles the view between
                // them.
                if(ItemEnlargement.GetComponent<Image>().sprite == item_nezumi || ItemEnlargement.GetComponent<Image>().sprite == item_nezumi_2){
                    // Slots are scanned from 0 and the first selected battery is used; break stops
                    // the scan after one. With no selected battery the i==9 branch runs instead,
                    // for example flipping item_nezumi to item_nezumi_2, and input stays enabled.
                    // If slot 9 itself is the selected battery, the first branch takes it.
                    for(int i = 0;i < 10;i++){//全部のアイテムとの組み合わせを確認する
                        if(itemButtonPic[i].GetComponent<Image>().sprite == item_battery&&itemBtnSelected[i]){//処理したいアイテムと同じであり、かつ選択されているかの判定。
                            // Input stays blocked for one second until gousei_nezumi sets
                            // touch_bool back to true.
                            touch_bool = false;
                            Invoke("gousei_nezumi",1);
                            if(sound_bool==true){
                                AS.PlayOneShot (C);
                            }
                            // The used battery's slot is emptied and saved as code 0 straight
                            // away, before the animation ends.
                            itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;//使った乾電池を「空き」にする
                            PlayerPrefs.SetInt("itemButtonPic_"+i,0);
                            PlayerPrefs.Save();

                            itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;//アイテム選択してる、していないってのを消す
                            itemBtnSelected[i] = false;

                            // item_nezumi_1 shows until gousei_nezumi swaps the view to
                            // item_nezumi.
                            ItemEnlargement.GetComponent<Image>().sprite = item_nezumi_1;

                            // nezumi_int 1 records that the battery is inside. Storing it in
                            // PlayerPrefs lets that state be read back later.
                            nezumi_int = 1;
                            PlayerPrefs.SetInt("nezumi_int",1);
                            break;
                        }else if(i==9){
                            if(ItemEnlargement.GetComponent<Image>().sprite == item_nezumi_2){
                                ItemEnlargement.GetComponent<Image>().sprite = item_nezumi;
                            }else{
                                ItemEnlargement.GetComponent<Image>().sprite = item_nezumi_2;
                            }
                            touch_bool = true;
                        }
                    }
                }
            }else if(nezumi_int==1){
                // With the battery inside, tapping while item_nezumi_1 shows puts a battery back
                // into the first empty slot. If no slot is empty the loop ends and nothing
                // changes.
                if(ItemEnlargement.GetComponent<Image>().sprite == item_nezumi_1){
                    for(int i = 0;i < 10;i++){//空いている枠に乾電池を戻す
                        if(itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture){

                                if(sound_bool==true){
                                    AS.PlayOneShot (C);
                                }
                                Invoke("touchBool_on",0.5f);
                                // The slot gets item_battery and code 1, the same code used
                                // wherever a battery returns in this file.
                                itemButtonPic[i].GetComponent<Image>().sprite = item_battery;
                                PlayerPrefs.SetInt("itemButtonPic_"+i,1);
                                PlayerPrefs.Save();

                                ItemEnlargement.GetComponent<Image>().sprite = item_battery;
                                // The enlarged view now shows this slot's battery, so the slot is
                                // marked as the enlarged one.
                                bool_itemEnlargement[i] = true;

                                nezumi_int = 0;
                                PlayerPrefs.SetInt("nezumi_int",0);
                            // When plate_int and cat_int are both 2, a nezumi that is also
                            // selected is taken out of the inventory here, and its slot saved as 0.
                            if(plate_int==2&&cat_int==2){
                                // All ten slots are scanned; only one that shows item_nezumi and
                                // is also selected is emptied.
                                for(int a=0;a<10;a++){
                                    if(itemButtonPic[a].GetComponent<Image>().sprite == item_nezumi&&itemBtnSelected[a]){
                                        itemButtonPic[a].GetComponent<Image>().sprite = btnEmptyPicture;
                                        PlayerPrefs.SetInt("itemButtonPic_"+a,0);
                                        PlayerPrefs.Save();
                                        itemButton[a].GetComponent<Image>().sprite = item_btn_sprite_1;
                                        itemBtnSelected[a] = false;
                                    }
                                }
                            }

                            break;
                        }
                    }
                }else if(ItemEnlargement.GetComponent<Image>().sprite == item_nezumi){
                    // When the view shows item_nezumi in this state, a tap only switches it to
                    // item_nezumi_1, so the following tap returns the battery.
                    ItemEnlargement.GetComponent<Image>().sprite = item_nezumi_1;
                }
            }


            if(charger_int==0){
                // The charger combine starts only from the plain item_charger sprite while
                // charger_int is 0.
                if(ItemEnlargement.GetComponent<Image>().sprite == item_charger){
                    for(int i = 0;i < 10;i++){//全部のアイテムとの組み合わせを確認する
                        // As with nezumi, the first selected battery slot is used, and no match
                        // leaves input enabled at i==9.
                        if(itemButtonPic[i].GetComponent<Image>().sprite == item_battery&&itemBtnSelected[i]){//処理したいアイテムと同じであり、かつ選択されているかの判定。
                            touch_bool = false;
                            // gousei_charger runs 0.1 s later and changes every charger slot and
                            // the view to item_charger_2.
                            Invoke("gousei_charger",0.1f);
                            
                            if(sound_bool==true){
                                AS.PlayOneShot (E);
                            }

                            itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;//使った乾電池を「空き」にする
                            PlayerPrefs.SetInt("itemButtonPic_"+i,0);
                            PlayerPrefs.Save();

                            itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;//アイテム選択してる、していないってのを消す
                            itemBtnSelected[i] = false;

                            // charger_int 1 marks the charger as loaded, so the charger_int==1
                            // branch handles the next tap.
                            charger_int = 1;
                            PlayerPrefs.SetInt("charger_int",1);
                            break;
                        }else if(i==9){
                            touch_bool = true;
                        }
                    }
                }
            }else if(charger_int==1){
                if(ItemEnlargement.GetComponent<Image>().sprite == item_charger_2){
                    // Slots holding item_charger_2 go back to item_charger, saved as code 5.
                    for(int j=0;j<10;j++){//１度押されたってことを認識して読み込む画像を変える
                        if(itemButtonPic[j].GetComponent<Image>().sprite == item_charger_2){
                           itemButtonPic[j].GetComponent<Image>().sprite = item_charger;
                           PlayerPrefs.SetInt("itemButtonPic_"+j,5);
                        }
                    }

                    // After the charger slots are reverted, the battery goes into the first empty
                    // slot. If there is none, touch_bool is set true and charger_int stays 1.
                    for(int c=0;c<10;c++){//空いている枠に乾電池を戻す
                        if(itemButtonPic[c].GetComponent<Image>().sprite == btnEmptyPicture){
                            if(sound_bool==true){
                                AS.PlayOneShot (C);
                            }

                            // Input is blocked here and touchBool_on is scheduled after 0.5 s.
                            touch_bool = false;
                            Invoke("touchBool_on",0.5f);
                            itemButtonPic[c].GetComponent<Image>().sprite = item_battery;
                            PlayerPrefs.SetInt("itemButtonPic_"+c,1);
                            PlayerPrefs.Save();

                            ItemEnlargement.GetComponent<Image>().sprite = item_battery;
                            // As in the nezumi branch, the slot now holding the returned battery
                            // is marked as the one shown enlarged.
                            bool_itemEnlargement[c] = true;

                            charger_int = 0;
                            PlayerPrefs.SetInt("charger_int",0);
                            break;
                        }else if(c==9){
                            touch_bool = true;
                        }
                    }
                }
            }

            if(light_int==0){
                // item_light_1 is accepted because a failed combine toggles the view between
                // item_light and item_light_1.
                if(ItemEnlargement.GetComponent<Image>().sprite == item_light || ItemEnlargement.GetComponent<Image>().sprite == item_light_1){
                    for(int i = 0;i < 10;i++){//全部のアイテムとの組み合わせを確認する
                        if(itemButtonPic[i].GetComponent<Image>().sprite == item_battery&&itemBtnSelected[i]){//処理したいアイテムと同じであり、かつ選択されているかの判定。
                            touch_bool = false;
                            // Starts the chain gousei_light_1, _2 and _3, one second apart. With
                            // the 0.5 s start the last step runs 2.5 s after the tap, and
                            // touchBool_on follows 0.5 s after that.
                            Invoke("gousei_light_1",0.5f);
                            itemButtonPic[i].GetComponent<Image>().sprite = btnEmptyPicture;//使った乾電池を「空き」にする
                            PlayerPrefs.SetInt("itemButtonPic_"+i,0);
                            PlayerPrefs.Save();

                            itemButton[i].GetComponent<Image>().sprite = item_btn_sprite_1;//アイテム選択してる、していないってのを消す
                            itemBtnSelected[i] = false;

                            // The view is set to item_light at once, and the chain then replaces
                            // it frame by frame.
                            ItemEnlargement.GetComponent<Image>().sprite = item_light;

                            // light_int becomes 1 as soon as the combine starts, not when the
                            // chain ends.
                            light_int = 1;
                            PlayerPrefs.SetInt("light_int",1);
                            break;
                        }else if(i==9){
                            if(ItemEnlargement.GetComponent<Image>().sprite == item_light){
                                ItemEnlargement.GetComponent<Image>().sprite = item_light_1;
                            }else{
                                ItemEnlargement.GetComponent<Image>().sprite = item_light;
                            }
                            touch_bool = true;
                        }
                    }
                }
            }else if(light_int==1){
                // Removing the battery needs no selected slot. Tapping item_light or item_light_2
                // is enough, and the bunri chain does the rest.
                if(ItemEnlargement.GetComponent<Image>().sprite == item_light || ItemEnlargement.GetComponent<Image>().sprite == item_light_2){
                    //照明から乾電池を外す処理
                    touch_bool = false;
                    Invoke("bunri_light_1",0.5f);
                }
            }
        }
    }
        /// <summary>
        /// Ends the one-second nezumi combine delay: input comes back and the view shows
        /// item_nezumi, which the nezumi_int==1 branch turns into item_nezumi_1 on the next tap.
        /// </summary>
        private void gousei_nezumi(){
            touch_bool = true;
            ItemEnlargement.GetComponent<Image>().sprite = item_nezumi;
        }
        /// <summary>
        /// Every slot showing item_charger, not only one, becomes item_charger_2 and is saved as
        /// code 6. The view follows, and touchBool_on is scheduled after 0.7 s.
        /// </summary>
        private void gousei_charger(){
            
            Invoke("touchBool_on",0.7f);

            for(int i = 0;i < 10;i++){//充電器の画像を充電完了後のものにする
                if(itemButtonPic[i].GetComponent<Image>().sprite == item_charger){
                    itemButtonPic[i].GetComponent<Image>().sprite = item_charger_2;
                    PlayerPrefs.SetInt("itemButtonPic_"+i,6);
                    PlayerPrefs.Save();
                }
            }
            ItemEnlargement.GetComponent<Image>().sprite = item_charger_2;
        }
        /// <summary>
        /// First frame of the light combine, loaded from Resources/Images/item/light_1 each time it
        /// runs.
        /// </summary>
        private void gousei_light_1(){//照明くっつけて」
            Invoke("gousei_light_2",1f);
            ItemEnlargement.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/item/light_1");
        }
        /// <summary>
        /// Second frame, from Images/item/light_2, then gousei_light_3 one second later.
        /// </summary>
        private void gousei_light_2(){
            Invoke("gousei_light_3",1f);
            ItemEnlargement.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/item/light_2");
        }
        /// <summary>
        /// Ends the light combine. Only when charger_int is 3 do the light slots and the view
        /// change to item_light_2, saved as code 9. Otherwise the view goes back to item_light and
        /// the slots keep their sprites, while light_int stays 1.
        /// </summary>
        private void gousei_light_3(){//くっつけ終わった」

            Invoke("touchBool_on",0.5f);

            if(sound_bool==true){
                AS.PlayOneShot (C);
            }

            if(charger_int==3){
                ItemEnlargement.GetComponent<Image>().sprite = item_light_2;

                for(int i=0;i<10;i++){
                    if(itemButtonPic[i].GetComponent<Image>().sprite == item_light){
                        itemButtonPic[i].GetComponent<Image>().sprite = item_light_2;

                        PlayerPrefs.SetInt("itemButtonPic_"+i,9);
                        PlayerPrefs.Save();
                    }
                }
            }else{
                ItemEnlargement.GetComponent<Image>().sprite = item_light;
            }
        }
        /// <summary>
        /// Starts removing the battery, showing the combine frames in reverse order (light_2 and
        /// then light_1), one second apart.
        /// </summary>
        private void bunri_light_1(){//照明外す」の。。。
            Invoke("bunri_light_2",1f);
            ItemEnlargement.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/item/light_2");
        }
        private void bunri_light_2(){
            Invoke("bunri_light_3",1f);
            ItemEnlargement.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/item/light_1");
        }
        /// <summary>
        /// Puts the removed battery into the first empty slot and clears light_int. If no slot is
        /// empty, light_int stays 1 and only touch_bool is set true. In either case the view and
        /// every item_light_2 slot go back to item_light, saved as code 8.
        /// </summary>
        private void bunri_light_3(){//。。。外し終わった」

            Invoke("touchBool_on",0.5f);

            if(sound_bool==true){
                AS.PlayOneShot (C);
            }

            for(int i = 0;i < 10;i++){//空いている枠を探す
                if(itemButtonPic[i].GetComponent<Image>().sprite == btnEmptyPicture){
                    itemButtonPic[i].GetComponent<Image>().sprite = item_battery;//外した乾電池を空いている枠に入れる
                    PlayerPrefs.SetInt("itemButtonPic_"+i,1);
                    PlayerPrefs.Save();

                    // The returned battery's slot is marked as enlarged, as in the other return
                    // paths.
                    bool_itemEnlargement[i] = true;

                    light_int = 0;
                    PlayerPrefs.SetInt("light_int",0);
                    break;
                }else if(i==9){
                    touch_bool = true;
                }
                
            }
            ItemEnlargement.GetComponent<Image>().sprite = item_light;

            // This loop runs whether or not a free slot was found.
            for(int i=0;i<10;i++){
                if(itemButtonPic[i].GetComponent<Image>().sprite == item_light_2){
                    itemButtonPic[i].GetComponent<Image>().sprite = item_light;

                    PlayerPrefs.SetInt("itemButtonPic_"+i,8);
                    PlayerPrefs.Save();
                }
            }
        }



    /// <summary>
    /// Waits 0.3 s and then calls PushButtonNext. Being an IEnumerator, it runs only when started
    /// with StartCoroutine.
    /// </summary>
    IEnumerator waitCoroutine() {

        yield return new WaitForSeconds( 0.3f ) ;//ストーリースタート
        PushButtonNext();
    }



//ヒント関係ーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーー

    public void PushButtoHint(){//ヒントボタン押されたらこの処理

        // Blocks game input and the home button before the confirmation panel opens. Push_hint_no,
        // Push_hint_text_close or the Skipped result restore both.
        if(touch_bool){
            touch_bool = false;
            touch_homeBtn = false;//触れないようにして

            Hint_panel.SetActive(true);//UI有効化して

            if(sound_bool==true){
                AS.PlayOneShot (B);
            }
        }
    }
    public void Push_hint_yes(){//ヒント出すかの確認押されたらここ

        // The confirmation panel stays open here; HandleShowResult closes it. If no ad is ready
        // nothing else happens, and the player can still press no to leave.
        ShowRewardedAd();//広告動画出す

        if(sound_bool==true){
            AS.PlayOneShot (B);
        }
    }
    /// <summary>
    /// Closes the hint text and restores both input flags, which stay cleared from PushButtoHint
    /// until this point on the Finished and Failed paths.
    /// </summary>
    public void Push_hint_text_close(){//ヒントのテキスト表示しているUI押された時

        Hint_Text_panel.SetActive(false);//終了

        if(sound_bool==true){
            AS.PlayOneShot (B);
        }

        touch_bool = true;//操作できるようになり

        touch_homeBtn = true;
    }
    /// <summary>
    /// Declining closes the panel and restores input without showing an ad.
    /// </summary>
    public void Push_hint_no(){//ヒント出すかの確認押されたらここ

        Hint_panel.SetActive(false);//終了

        if(sound_bool==true){
            AS.PlayOneShot (B);
        }

        touch_bool = true;//操作できるようになり
        touch_homeBtn = true;
    }










    //広告関係

    public void ShowRewardedAd()//広告出すやつ
    {
        // Shows the "rewardedVideo" placement only when it reports ready. HandleShowResult gets
        // the outcome as a callback after the ad ends.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions {resultCallback = HandleShowResult};
            Advertisement.Show("rewardedVideo", options);
        }
    }
    
    private void HandleShowResult(ShowResult result)//結果
    {
        // Each of the three outcomes closes the confirmation panel, but only Finished calls
        // hint_text.
        switch (result)
        {
            // The player watched the whole ad, so the hint panel opens and hint_text fills it.
            // Input stays blocked until Push_hint_text_close.
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");

                Hint_panel.SetActive(false);//終了
                Hint_Text_panel.SetActive(true);//あたらしくUI出す
                
                hint_text();

                break;
            // Skipping gives no hint and restores both input flags right away.
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");

                Hint_panel.SetActive(false);//終了
                Hint_Text_panel.SetActive(false);//UI消して
                touch_bool = true;//操作できるようになり

                touch_homeBtn = true;
                break;
            // The text panel also opens on failure, but hint_text is not called. Input comes back
            // only through Push_hint_text_close.
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                                
                Hint_panel.SetActive(false);//終了
                Hint_Text_panel.SetActive(true);//あたらしくUI出す

                break;
        }
    }

}
