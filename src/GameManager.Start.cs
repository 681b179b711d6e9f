/*
 * Start chooses between a fresh game and a resumed one by reading the "continue" key from
 * PlayerPrefs. In both cases it wires up the three audio sources, resets view state such as the
 * current wall, button colours and slider values, and ends by starting the fade and wait
 * coroutines. A fresh game wipes every stored key, writes back only the sound setting, the
 * continue flag and the four perch values, and sets each puzzle field to its starting number in
 * memory. A resumed game reads the puzzle fields back from PlayerPrefs and turns the stored
 * integer codes into scene state by enabling objects and swapping sprites loaded from Resources. A
 * stored value outside the codes tested here usually leaves the related object as it already is in
 * the scene, so changing what a code means requires changing it wherever the same key is written.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // The stored "sound" flag is inverted: 0, which is also what GetInt returns for a missing
        // key, means sound on, so a first launch starts with sound enabled, and any nonzero value
        // turns it off.
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            sound_bool = true;
        }
        else
        {
            sound_bool = false;
        }
        // sound_int is reset on every start, in both branches, and is never read from PlayerPrefs.
        sound_int = 0;

        //音操作----------------------------------------------------------------------------------------

        if (PlayerPrefs.GetInt("continue") == 0)
        {
            // DeleteAll erases every key, including "sound", which is why sound_bool is captured
            // before this call and written back just below. For example, a stored 1 gives
            // sound_bool false and is written back as 1 after the wipe. Because only a few keys
            // are written afterwards, every later GetInt in the resume path returns 0 for values
            // never saved, which matches the zero starting values set here.
            PlayerPrefs.DeleteAll();
            // Hints start from zero in a fresh game, while the resume path loads hint_number_int
            // from storage.
            hint_number_int = 0;
            // The flag is written back with the same inverted encoding used when reading it: sound
            // on is stored as 0, sound off as 1.
            if (sound_bool != true)
            {
                PlayerPrefs.SetInt("sound", 1);
            }
            else
            {
                PlayerPrefs.SetInt("sound", 0);
            }
            // Setting continue to 1 sends the next Start down the resume branch, where any nonzero
            // value counts as continuing.
            PlayerPrefs.SetInt("continue", 1);

            //スタート時、音を宣言
            AS = GetComponent<AudioSource>();
            // AS comes from this object, while AS_2 and AS_3 come from the sound_as_2 and
            // sound_as_3 objects. Each of these objects must carry an AudioSource, because AS_2
            // and AS_3 are configured at the end of this branch.
            AS_2 = sound_as_2.GetComponent<AudioSource>();
            AS_3 = sound_as_3.GetComponent<AudioSource>();

            // Every start, fresh or resumed, begins on the front wall, because the current wall is
            // not saved.
            wallNo = WALL_FRONT;
            // The enlarged item view is hidden in both branches, and kakudai_number_int is reset
            // to 0 in both.
            ImageEnlargement.GetComponent<Image>().enabled = false;

            // All six button colour slots start white in both branches, so this colour state is
            // never restored from storage.
            buttonColor[0] = COLOR_WHITE;
            buttonColor[1] = COLOR_WHITE;
            buttonColor[2] = COLOR_WHITE;
            buttonColor[3] = COLOR_WHITE;
            buttonColor[4] = COLOR_WHITE;
            buttonColor[5] = COLOR_WHITE;

            //かごの鍵は最初は開いていない
            cat_open_int = 0;
            // Cage and can states begin at zero here; the resume path reads the same fields from
            // keys with matching names.
            bird_open_int = 0;

            cat_kan_bool = false;

            //なっぱは最初は落ちていない
            nappa_bool = false;

            //植木鉢は最初は0。
            uekibachi_int = 0;
            // The plant pot state and its separate clock value both start at 0. On resume they are
            // read back, and uekibachi_int then chooses the leaf image.
            uekibachi_int_clock = 0;

            //注射器はスタートで手に入っていない
            scop_bool = false;

            //ネズミはモーターの先にある
            nezumi_open_int = 0;

            //ドライバーは最初は巣の中にある
            driver_open_int = 0;

            //黄色い鳥は最初はカゴの外
            bird_yellow_bool = false;

            //お皿は最初は袋の中にある
            plate_int = 0;

            //r1オブジェクトスタート時に初期化(暗証ボタンが開閉)
            button_door_open_int = 0;
            // Both window overlay images get alpha 0, so they stay enabled but fully transparent.
            // The resume path does the same, so Start leaves both overlays transparent in either
            // branch.
            Image_window.GetComponent<UnityEngine.UI.Image>().color = new Color(255, 255, 255, 0);
            Image_window2.GetComponent<UnityEngine.UI.Image>().color = new Color(255, 255, 255, 0);

            //スライダー
            sliderColor[0] = 1;
            // All five slider slots start at 1 in both branches; like the button colours, they are
            // not restored from storage.
            sliderColor[1] = 1;
            sliderColor[2] = 1;
            sliderColor[3] = 1;
            sliderColor[4] = 1;

            //ボタンの裏
            uraNumber[0] = 0;
            // The three button-back values are reset in both branches as well.
            uraNumber[1] = 0;
            uraNumber[2] = 0;

            //ネズミ用のボタン
            nezumi_btn_int = 0;

            //ネズミの位置番号取得用の初期化
            nezumi_int = 0;

            //拡大画像の番号保存用
            kakudai_number_int = 0;

            //アイテムボタンの画像と配列の初期化
            for (int i1 = 0; i1 < 10; i1++)
            {
                // Each of the ten item slots shows the empty button sprite and has its enlargement
                // flag cleared. The bound of 10 requires itemButtonPic and bool_itemEnlargement to
                // hold at least ten entries, otherwise indexing throws.
                itemButtonPic[i1].GetComponent<Image>().sprite = btnEmptyPicture;
                bool_itemEnlargement[i1] = false;
            }

            //ダイヤルの数取得用
            dial_int = 0;

            //レバーの開閉開確認に使う
            lever_int = 0;

            //r4の部屋で使う変数の初期化
            r4_r_int = 0;
            // The r4 room values start at zero. On resume, r4_r_int and r4_c_p_int are loaded,
            // while r4_tane_int is reset to 0 in both branches.
            r4_c_p_int = 0;
            r4_tane_int = 0;

            // These four constants, 1, 2, 2 and 4, are written identically in both branches and
            // never read from PlayerPrefs, so they are the same on every start.
            Btn_under_cp_int[0] = 1;
            Btn_under_cp_int[1] = 2;
            Btn_under_cp_int[2] = 2;
            Btn_under_cp_int[3] = 4;
            // The battery button starts at 0. On resume, 0 gives the t_d1c sprite and 1 gives the
            // battery sprite.
            Btn_r4_cp_battery_int = 0;

            //r3で使う窓の位置把握用変数を初期化。
            windows_int = 0;

            //r1で使う電池を取った直後か把握するために初期化
            door_battery_int = 0;

            //とまり木の番号取得用を初期化(スタート時に手に入る炎の番)
            PlayerPrefs.SetInt("tomarigiNumber_1", 0);
            // Each perch value is written both to PlayerPrefs and to the array, because the resume
            // branch rebuilds the perches only from the keys tomarigiNumber_1 to tomarigiNumber_4.
            // These keys map to array indices 0 to 3.
            tomarigiNumber[0] = 0;
            PlayerPrefs.SetInt("tomarigiNumber_2", 0);
            tomarigiNumber[1] = 0;
            // Only the third perch starts at 3, which the resume code shows with the tomarigi_blue
            // sprites. It must be stored explicitly, because after DeleteAll a missing key reads
            // back as 0, which means an empty perch.
            PlayerPrefs.SetInt("tomarigiNumber_3", 3);
            tomarigiNumber[2] = 3;
            PlayerPrefs.SetInt("tomarigiNumber_4", 0);
            tomarigiNumber[3] = 0;

            //充電器の状態を保存するint型変数(初期化)
            charger_int = 0;

            light_int = 0;

            cat_int = 0;

            // light_int, cat_int and r1_int begin at 0. For r1_int, a 0 on resume means the open
            // cage image stays hidden.
            r1_int = 0;

            // clear_bool starts false; on resume, any nonzero stored clear_bool sets it true.
            clear_bool = false;

            //スクロール制限の取得用
            touch_bool = false;
            // touch_homeBtn starts true and window_back_bool false in both branches, while
            // touch_bool is cleared earlier in the resume path.
            touch_homeBtn = true;
            window_back_bool = false;
            // The background loop plays only when sound is on: AS_2 gets the twitter clip on loop
            // at volume 0.2. With sound off, nothing is assigned to AS_2 here.
            if (sound_bool == true)
            {
                AS_2.volume = 0.2f;
                AS_2.clip = twitter;
                AS_2.loop = true;
                AS_2.Play();
            }
            // AS_3 is given the tv_se clip on loop at 0.4 but is not played in a fresh game. The
            // resume path plays it only when tv_outlet_int is 1 and sound is on.
            AS_3.volume = 0.4f;
            AS_3.clip = tv_se;
            AS_3.loop = true;
            //色のalphaの上書き
            fadeAlpha = Panel_Fade.GetComponent<Image>().color.a;
            //フェードの呼び出し。
            StartCoroutine(StageFadeOut());
            // Both coroutines start only after fadeAlpha has been read from the fade panel. The
            // fade therefore begins from the panel's current alpha.
            StartCoroutine(startWaitCoroutine());
        }
        else
        {

            //スタート時、音を宣言
            AS = GetComponent<AudioSource>();
            // The resume branch repeats the audio and view setup of a fresh game, then replaces
            // the zero defaults with values read from PlayerPrefs.
            AS_2 = sound_as_2.GetComponent<AudioSource>();
            AS_3 = sound_as_3.GetComponent<AudioSource>();

            wallNo = WALL_FRONT;
            ImageEnlargement.GetComponent<Image>().enabled = false;
            kakudai_number_int = 0;
            Image_window.GetComponent<UnityEngine.UI.Image>().color = new Color(255, 255, 255, 0);
            Image_window2.GetComponent<UnityEngine.UI.Image>().color = new Color(255, 255, 255, 0);
            // touch_bool is reset here, while touch_homeBtn and window_back_bool are set near the
            // end of this branch.
            touch_bool = false;

            buttonColor[0] = COLOR_WHITE;
            buttonColor[1] = COLOR_WHITE;
            buttonColor[2] = COLOR_WHITE;
            buttonColor[3] = COLOR_WHITE;
            buttonColor[4] = COLOR_WHITE;
            buttonColor[5] = COLOR_WHITE;

            //スライダー
            sliderColor[0] = 1;
            sliderColor[1] = 1;
            sliderColor[2] = 1;
            sliderColor[3] = 1;
            sliderColor[4] = 1;

            //ボタンの裏
            uraNumber[0] = 0;
            uraNumber[1] = 0;
            uraNumber[2] = 0;

            //hintrryによるカードの移動
            hint_number_int = PlayerPrefs.GetInt("hint_number_int");

            //鳥の籠の鍵に位置の番号取得。if文で開閉を分岐。
            cat_open_int = PlayerPrefs.GetInt("cat_open_int");

            //ネコ缶に位置の番号取得。if文で開閉を分岐。
            bird_open_int = PlayerPrefs.GetInt("bird_open_int");

            //ネコ缶の確認
            if (PlayerPrefs.GetInt("cat_kan_bool") == 0)
            {
                // Booleans are stored as ints: 0 or a missing key means false, and any other value
                // means true. The same pattern restores nappa_bool, scop_bool, bird_yellow_bool,
                // clear_bool and both gaku flags.
                cat_kan_bool = false;
            }
            else
            {
                cat_kan_bool = true;
            }

            //なっぱに位置の番号取得。if文で開閉を分岐。
            if (PlayerPrefs.GetInt("nappa_bool") == 0)
            {
                nappa_bool = false;
            }
            else
            {
                // When nappa_bool is true, the leaf image is hidden. The plant pot check runs
                // afterwards and re-enables the image for uekibachi_int 5 or 6, so the later check
                // wins.
                nappa_bool = true;

                //なっぱが落ちる
                image_nappa.SetActive(false);
            }

            //植木鉢に位置の番号取得。if文で開閉を分岐。
            uekibachi_int_clock = PlayerPrefs.GetInt("uekibachi_int_clock");
            // For uekibachi_int, codes 1 to 4 hide the leaf image, 5 shows it with image_naapa_2,
            // and 6 shows it with image_naapa_3. A 0 or any other value leaves image_nappa as it
            // was.
            uekibachi_int = PlayerPrefs.GetInt("uekibachi_int");
            //葉っぱがない場合はなっぱを非表示。
            if (uekibachi_int == 1 || uekibachi_int == 2 || uekibachi_int == 3 || uekibachi_int == 4)
            {
                image_nappa.SetActive(false);
            }
            //葉っぱの入手可の時は拡大画像に置き換え。
            else if (uekibachi_int == 5)
            {
                image_nappa.SetActive(true);
                // Resources.Load looks the path up under a Resources folder. If nothing is found,
                // or the asset is not a Sprite, the as-cast yields null and the Image gets no
                // sprite.
                image_nappa.GetComponent<Image>().sprite = Resources.Load("Images/image_naapa_2", typeof(Sprite)) as Sprite;
            }
            //葉っぱが存在しない時の画像に置き換え。
            else if (uekibachi_int == 6)
            {
                image_nappa.SetActive(true);
                image_nappa.GetComponent<Image>().sprite = Resources.Load("Images/image_naapa_3", typeof(Sprite)) as Sprite;
            }

            //ネズミの確認
            if (PlayerPrefs.GetInt("scop_bool") == 0)
            {
                scop_bool = false;
            }
            else
            {
                scop_bool = true;
            }

            //ネズミ位置番号取得
            nezumi_open_int = PlayerPrefs.GetInt("nezumi_open_int");

            //ドライバー位置番号取得
            driver_open_int = PlayerPrefs.GetInt("driver_open_int");
            //ドライバー取ったら手のアイコン非表示
            if (driver_open_int == 2)
            {
                // image_totte_non is shown only when driver_open_int is 2; every other value,
                // including 0 from a missing key, hides it.
                image_totte_non.SetActive(true);
            }
            else
            {
                image_totte_non.SetActive(false);
            }

            //ネコ缶を取った後の画像が表示前に変わらないように変更
            if (PlayerPrefs.GetInt("bird_yellow_bool") == 0)
            {
                bird_yellow_bool = false;
            }
            else
            {
                bird_yellow_bool = true;
            }

            //ネコの位置番号取得
            cat_int = PlayerPrefs.GetInt("cat_int");

            //お皿の位置番号取得
            plate_int = PlayerPrefs.GetInt("plate_int");
            //お皿が袋の中から出てる時、画像を表示。
            if (plate_int == 2)
            {
                // plate_int 2 shows the food image with the image_esa sprite, then cat_int picks
                // the cat scene. A cat_int of 1 shows mouse_suteru together with the eating
                // animation, 2 shows only the animation, and both hide the static cat_image. With
                // cat_int 0, only the food image changes.
                image_esa.GetComponent<Image>().sprite = Resources.Load("Images/image_esa", typeof(Sprite)) as Sprite;
                image_esa.SetActive(true);
                if (plate_int == 2 && cat_int == 1)
                {
                    //表示
                    mouse_suteru.SetActive(true);
                    //餌入りに
                    anime_cat_eat.SetActive(true);
                    cat_image.SetActive(false);
                }
                else if (plate_int == 2 && cat_int == 2)
                {
                    //餌入りの皿に切り替え
                    anime_cat_eat.SetActive(true);
                    cat_image.SetActive(false);
                }
            }

            else if (plate_int == 3)
            {
                image_esa.SetActive(true);
                // plate_int 3 shows the food image without reloading its sprite and sets cat_int
                // to 0 in memory only; the stored cat_int key is left unchanged.
                cat_int = 0;
            }


            //ボタンの扉位置番号取得
            button_door_open_int = PlayerPrefs.GetInt("button_door_open_int");

            // An open button door shows button_door_open and the door battery image with
            // image_door_0. The door_battery_int check further down runs later and either replaces
            // that sprite or hides the image again, so its result is what remains.
            if (button_door_open_int == 1)
            {
                button_door_open.SetActive(true);
                img_door_battery_open.GetComponent<Image>().sprite = Resources.Load("Images/image_door_0", typeof(Sprite)) as Sprite;
                img_door_battery_open.SetActive(true);
            }

            //ネズミ用のボタンを初期化
            nezumi_btn_int = 0;

            //ネズミの位置番号取得用の初期化
            nezumi_int = PlayerPrefs.GetInt("nezumi_int");

            //ダイヤルの数取得用
            dial_int = 0;

            //レバーの開閉開確認に使う
            lever_int = PlayerPrefs.GetInt("lever_int");

            //レバーが開いている場合が確認
            if (lever_int == 1)
            {
                //レバが開いた画像に
                open_ori.SetActive(true);
                // lever_int 1 enables the open image plus the seed and scale buttons; any other
                // value leaves all three as they are in the scene.
                Button_tane.SetActive(true);
                Button_keiryouki.SetActive(true);
            }

            // r4_tane_int is reset on every start, unlike the other r4 values that follow.
            r4_tane_int = 0;

            //r4の部屋の壁右の窓の開閉を処理
            r4_r_int = PlayerPrefs.GetInt("r4_r_int");
            // r4_r_int 1 shows the bird panel with a bird, and 2 shows it with the empty-window
            // sprite. A 0 or any other value leaves image_panel_bird untouched.
            if (r4_r_int == 1)//窓が閉まってる
            {
                image_panel_bird.SetActive(true);
                image_panel_bird.GetComponent<Image>().sprite = Resources.Load("Images/room_04_panel_bird", typeof(Sprite)) as Sprite;
            }
            else if (r4_r_int == 2)//窓が開けっ放し(中に鳥なし)
            {
                image_panel_bird.SetActive(true);
                image_panel_bird.GetComponent<Image>().sprite = Resources.Load("Images/room_04_panel_nonbird", typeof(Sprite)) as Sprite;
            }

            //r4の部屋の猫絵の開閉を処理
            r4_c_p_int = PlayerPrefs.GetInt("r4_c_p_int");
            // Any nonzero r4_c_p_int switches the cat image to the sleeping sprite, and then 1 and
            // 2 each pick a different under-panel sprite. For example, a stored 2 gives both the
            // sleeping cat and image_under_panel_2.
            if (r4_c_p_int != 0)//起きていた場合
            {
                cat_image.GetComponent<Image>().sprite = Resources.Load("Images/cat_panel_sleep", typeof(Sprite)) as Sprite;
            }

            if (r4_c_p_int == 1)//電池が入った場合
            {
                image_panel_under.SetActive(true);
                image_panel_under.GetComponent<Image>().sprite = Resources.Load("Images/image_under_panel_1", typeof(Sprite)) as Sprite;
            }
            else if (r4_c_p_int == 2)//電池が取られた場合
            {
                image_panel_under.SetActive(true);
                image_panel_under.GetComponent<Image>().sprite = Resources.Load("Images/image_under_panel_2", typeof(Sprite)) as Sprite;
            }

            // These are the same fixed constants as in a fresh game; only the battery button value
            // below is loaded.
            Btn_under_cp_int[0] = 1;
            Btn_under_cp_int[1] = 2;
            Btn_under_cp_int[2] = 2;
            Btn_under_cp_int[3] = 4;
            Btn_r4_cp_battery_int = PlayerPrefs.GetInt("Btn_r4_cp_battery_int");

            // Codes other than 0 and 1 leave the battery button sprite unchanged.
            if (Btn_r4_cp_battery_int == 1)
            {
                Btn_r4_cp_battery.GetComponent<Image>().sprite = Resources.Load("Images/button_under_battery", typeof(Sprite)) as Sprite;
            }
            else if (Btn_r4_cp_battery_int == 0)
            {
                Btn_r4_cp_battery.GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
            }

            //r3で使うスタートで開いている窓の物の初期化
            windows_int = 0;

            //充電器の電池の状態を保存
            charger_int = PlayerPrefs.GetInt("charger_int");

            //r1に置いてある防犯ブザーの電池を取得したら、防犯ブザーの電池を開けるボタンを表示
            door_battery_int = PlayerPrefs.GetInt("door_battery_int");

            // The door battery image depends on two keys. door_battery_int 1 with charger_int 3
            // shows image_door_1, door_battery_int 1 with any other charger_int shows
            // image_door_0, and any other door_battery_int hides the image. charger_int must
            // therefore be loaded before this check.
            if (door_battery_int == 1)
            {
                //電池を手に入れたら仮保存し、再入室時、充電器を開けていたら、ピカピカの電池に変え、開けていなかったら、入っているようにする。
                if (charger_int == 3)
                {
                    img_door_battery_open.GetComponent<Image>().sprite = Resources.Load("Images/image_door_1", typeof(Sprite)) as Sprite;
                }
                else
                {
                    img_door_battery_open.GetComponent<Image>().sprite = Resources.Load("Images/image_door_0", typeof(Sprite)) as Sprite;
                }
                img_door_battery_open.SetActive(true);
            }
            else
            {
                img_door_battery_open.SetActive(false);
            }

            //ランプの点灯 OR 消灯を保存
            light_int = PlayerPrefs.GetInt("light_int");

            //r1のネコオブジェクトスタート時に初期化
            r1_int = PlayerPrefs.GetInt("r1_int ");

            //r1部屋にある鳥籠の扉位置、何の扉か確認
            if (r1_int == 0)
            {
                // r1_int 0 hides the open cage image; any other stored value shows it.
                torikago_open_image.SetActive(false);
            }
            else
            {
                torikago_open_image.SetActive(true);
            }
            if (PlayerPrefs.GetInt("clear_bool") == 0)
            {
                clear_bool = false;
            }
            else
            {
                clear_bool = true;
            }

            //スクロール制限の取得用
            touch_homeBtn = true;
            window_back_bool = false;
            // The background loop uses the same setup as a fresh game, while AS_3 is handled with
            // the TV outlet state further down.
            if (sound_bool == true)
            {
                AS_2.volume = 0.2f;
                AS_2.clip = twitter;
                AS_2.loop = true;
                AS_2.Play();
            }

            //アイテムボタン画直後とアイテム番号の読込。 
            for (int i2 = 0; i2 < 10; i2++)
            {
                // Each slot i2 reads the key itemButtonPic_ followed by the slot number, and codes
                // 0 to 17 map to sprites, with 0 meaning the empty button. For example, a stored
                // 12 under itemButtonPic_3 puts item_nezumi on the fourth button. Every matched
                // code clears the slot's enlargement flag, while a code above 17 leaves both the
                // sprite and the flag as they were.
                if (PlayerPrefs.GetInt("itemButtonPic_" + i2) == 0)
                {
                    itemButtonPic[i2].GetComponent<Image>().sprite = btnEmptyPicture;
                    bool_itemEnlargement[i2] = false;
                }
                else if (PlayerPrefs.GetInt("itemButtonPic_" + i2) == 1)
                {
                    itemButtonPic[i2].GetComponent<Image>().sprite = item_battery;
                    bool_itemEnlargement[i2] = false;

                }
                else if (PlayerPrefs.GetInt("itemButtonPic_" + i2) == 2)
                {
                    itemButtonPic[i2].GetComponent<Image>().sprite = item_bird_blue;
                    bool_itemEnlargement[i2] = false;

                }
                else if (PlayerPrefs.GetInt("itemButtonPic_" + i2) == 3)
                {
                    itemButtonPic[i2].GetComponent<Image>().sprite = item_bird_red;
                    bool_itemEnlargement[i2] = false;

                }
                else if (PlayerPrefs.GetInt("itemButtonPic_" + i2) == 4)
                {
                    itemButtonPic[i2].GetComponent<Image>().sprite = item_bird_yellow;
                    bool_itemEnlargement[i2] = false;

                }
                else if (PlayerPrefs.GetInt("itemButtonPic_" + i2) == 5)
                {
                    itemButtonPic[i2].GetComponent<Image>().sprite = item_charger;
                    bool_itemEnlargement[i2] = false;

                }
                else if (PlayerPrefs.GetInt("itemButtonPic_" + i2) == 6)
                {
                    itemButtonPic[i2].GetComponent<Image>().sprite = item_charger_2;
                    bool_itemEnlargement[i2] = false;

                }
                else if (PlayerPrefs.GetInt("itemButtonPic_" + i2) == 7)
                {
                    itemButtonPic[i2].GetComponent<Image>().sprite = item_driver;
                    bool_itemEnlargement[i2] = false;

                }
                else if (PlayerPrefs.GetInt("itemButtonPic_" + i2) == 8)
                {
                    itemButtonPic[i2].GetComponent<Image>().sprite = item_light;
                    bool_itemEnlargement[i2] = false;

                }
                else if (PlayerPrefs.GetInt("itemButtonPic_" + i2) == 9)
                {
                    itemButtonPic[i2].GetComponent<Image>().sprite = item_light_2;
                    bool_itemEnlargement[i2] = false;

                }
                else if (PlayerPrefs.GetInt("itemButtonPic_" + i2) == 10)
                {
                    itemButtonPic[i2].GetComponent<Image>().sprite = item_nappa;
                    bool_itemEnlargement[i2] = false;

                }
                else if (PlayerPrefs.GetInt("itemButtonPic_" + i2) == 11)
                {
                    itemButtonPic[i2].GetComponent<Image>().sprite = item_nekokan;
                    bool_itemEnlargement[i2] = false;

                }
                else if (PlayerPrefs.GetInt("itemButtonPic_" + i2) == 12)
                {
                    itemButtonPic[i2].GetComponent<Image>().sprite = item_nezumi;
                    bool_itemEnlargement[i2] = false;

                }
                else if (PlayerPrefs.GetInt("itemButtonPic_" + i2) == 13)
                {
                    itemButtonPic[i2].GetComponent<Image>().sprite = item_scop;
                    bool_itemEnlargement[i2] = false;

                }
                else if (PlayerPrefs.GetInt("itemButtonPic_" + i2) == 14)
                {
                    itemButtonPic[i2].GetComponent<Image>().sprite = item_scop_2;
                    bool_itemEnlargement[i2] = false;

                }
                else if (PlayerPrefs.GetInt("itemButtonPic_" + i2) == 15)
                {
                    itemButtonPic[i2].GetComponent<Image>().sprite = item_seed;
                    bool_itemEnlargement[i2] = false;

                }
                else if (PlayerPrefs.GetInt("itemButtonPic_" + i2) == 16)
                {
                    itemButtonPic[i2].GetComponent<Image>().sprite = item_totte;
                    bool_itemEnlargement[i2] = false;

                }
                else if (PlayerPrefs.GetInt("itemButtonPic_" + i2) == 17)
                {
                    itemButtonPic[i2].GetComponent<Image>().sprite = keyPicture;
                    bool_itemEnlargement[i2] = false;

                }
            }
            //とまり木で開く炎番号取得
            tomarigiNumber[0] = PlayerPrefs.GetInt("tomarigiNumber_1");
            // Each perch value maps to sprites as follows: 0 hides the bird and gives its button
            // the t_d1c sprite, 1 is yellow, 2 red, 3 blue, and 4 uses tomarigi_bird. The chosen
            // sprite goes to both the perch bird and its button, and values above 4 change
            // nothing.
            if (tomarigiNumber[0] == 0)
            {
                tomarigi_bird_1.SetActive(false);
                Button_tomarigi[0].GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
            }
            else if (tomarigiNumber[0] == 1)
            {
                tomarigi_bird_1.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_yellow", typeof(Sprite)) as Sprite;
                tomarigi_bird_1.SetActive(true);
                Button_tomarigi[0].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_yellow", typeof(Sprite)) as Sprite;
            }
            else if (tomarigiNumber[0] == 2)
            {
                tomarigi_bird_1.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_red", typeof(Sprite)) as Sprite;
                tomarigi_bird_1.SetActive(true);
                Button_tomarigi[0].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_red", typeof(Sprite)) as Sprite;
            }
            else if (tomarigiNumber[0] == 3)
            {
                tomarigi_bird_1.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_blue", typeof(Sprite)) as Sprite;
                tomarigi_bird_1.SetActive(true);
                Button_tomarigi[0].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_blue", typeof(Sprite)) as Sprite;
            }
            else if (tomarigiNumber[0] == 4)
            {
                tomarigi_bird_1.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_bird", typeof(Sprite)) as Sprite;
                tomarigi_bird_1.SetActive(true);
                Button_tomarigi[0].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_bird", typeof(Sprite)) as Sprite;
            }

            // The three blocks from here repeat that mapping for keys tomarigiNumber_2 to
            // tomarigiNumber_4 and indices 1 to 3, each with its own perch bird object. A change
            // to one code has to be copied into all four blocks.
            tomarigiNumber[1] = PlayerPrefs.GetInt("tomarigiNumber_2");
            if (tomarigiNumber[1] == 0)
            {
                tomarigi_bird_2.SetActive(false);
                Button_tomarigi[1].GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
            }
            else if (tomarigiNumber[1] == 1)
            {
                tomarigi_bird_2.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_yellow", typeof(Sprite)) as Sprite;
                tomarigi_bird_2.SetActive(true);
                Button_tomarigi[1].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_yellow", typeof(Sprite)) as Sprite;
            }
            else if (tomarigiNumber[1] == 2)
            {
                tomarigi_bird_2.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_red", typeof(Sprite)) as Sprite;
                tomarigi_bird_2.SetActive(true);
                Button_tomarigi[1].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_red", typeof(Sprite)) as Sprite;
            }
            else if (tomarigiNumber[1] == 3)
            {
                tomarigi_bird_2.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_blue", typeof(Sprite)) as Sprite;
                tomarigi_bird_2.SetActive(true);
                Button_tomarigi[1].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_blue", typeof(Sprite)) as Sprite;
            }
            else if (tomarigiNumber[1] == 4)
            {
                tomarigi_bird_2.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_bird", typeof(Sprite)) as Sprite;
                tomarigi_bird_2.SetActive(true);
                Button_tomarigi[1].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_bird", typeof(Sprite)) as Sprite;
            }

            tomarigiNumber[2] = PlayerPrefs.GetInt("tomarigiNumber_3");
            if (tomarigiNumber[2] == 0)
            {
                tomarigi_bird_3.SetActive(false);
                Button_tomarigi[2].GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
            }
            else if (tomarigiNumber[2] == 1)
            {
                tomarigi_bird_3.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_yellow", typeof(Sprite)) as Sprite;
                tomarigi_bird_3.SetActive(true);
                Button_tomarigi[2].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_yellow", typeof(Sprite)) as Sprite;
            }
            else if (tomarigiNumber[2] == 2)
            {
                tomarigi_bird_3.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_red", typeof(Sprite)) as Sprite;
                tomarigi_bird_3.SetActive(true);
                Button_tomarigi[2].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_red", typeof(Sprite)) as Sprite;
            }
            else if (tomarigiNumber[2] == 3)
            {
                tomarigi_bird_3.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_blue", typeof(Sprite)) as Sprite;
                tomarigi_bird_3.SetActive(true);
                Button_tomarigi[2].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_blue", typeof(Sprite)) as Sprite;
            }
            else if (tomarigiNumber[2] == 4)
            {
                tomarigi_bird_3.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_bird", typeof(Sprite)) as Sprite;
                tomarigi_bird_3.SetActive(true);
                Button_tomarigi[2].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_bird", typeof(Sprite)) as Sprite;
            }

            tomarigiNumber[3] = PlayerPrefs.GetInt("tomarigiNumber_4");
            if (tomarigiNumber[3] == 0)
            {
                tomarigi_bird_4.SetActive(false);
                Button_tomarigi[3].GetComponent<Image>().sprite = Resources.Load("Images/t_d1c", typeof(Sprite)) as Sprite;
            }
            else if (tomarigiNumber[3] == 1)
            {
                tomarigi_bird_4.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_yellow", typeof(Sprite)) as Sprite;
                tomarigi_bird_4.SetActive(true);
                Button_tomarigi[3].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_yellow", typeof(Sprite)) as Sprite;
            }
            else if (tomarigiNumber[3] == 2)
            {
                tomarigi_bird_4.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_red", typeof(Sprite)) as Sprite;
                tomarigi_bird_4.SetActive(true);
                Button_tomarigi[3].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_red", typeof(Sprite)) as Sprite;
            }
            else if (tomarigiNumber[3] == 3)
            {
                tomarigi_bird_4.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_blue", typeof(Sprite)) as Sprite;
                tomarigi_bird_4.SetActive(true);
                Button_tomarigi[3].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_blue", typeof(Sprite)) as Sprite;
            }
            else if (tomarigiNumber[3] == 4)
            {
                tomarigi_bird_4.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_bird", typeof(Sprite)) as Sprite;
                tomarigi_bird_4.SetActive(true);
                Button_tomarigi[3].GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_bird", typeof(Sprite)) as Sprite;
            }

            //とまり木下の配置の仮保存(clock)
            tomarigi_int = PlayerPrefs.GetInt("tomarigi_int");

            //とまり木下に置く鳥を仮保存状態になっていたら、背景画像の一部を変更する。
            if (tomarigi_int == 2)
            {
                // Only code 2 changes the background under the perch; other tomarigi_int values
                // keep the scene's sprite.
                Image_tomarigi_sita.GetComponent<Image>().sprite = Resources.Load("Images/tomarigi_sita_kara", typeof(Sprite)) as Sprite;
                
            }

            //出力のカードリーダと鳥のディスプレイの位置変更処理

            //出力状態確認取得
            tv_outlet_int = PlayerPrefs.GetInt("tv_outlet_int");

            // tv_outlet_int 0 hides the display and outlet and resets the outlet to its first
            // sprite, and 1 shows both. A value of 2 shows the outlet with the second sprite only
            // while charger_int is 0. With 2 and a nonzero charger_int, or with any other code,
            // nothing here changes.
            if (tv_outlet_int == 0)
            {
                //テレビとカードリーダを非表示
                pic_display.SetActive(false);
                pic_outlet.GetComponent<Image>().sprite = Resources.Load("Images/room_02_tv_ooutlet_1", typeof(Sprite)) as Sprite;
                pic_outlet.SetActive(false);
            }
            else if (tv_outlet_int == 1)
            {
                //どちらも表示
                pic_display.SetActive(true);
                pic_outlet.SetActive(true);
            }
            else if (tv_outlet_int == 2 && charger_int == 0)
            {
                //カードリーダを別の画像で表示
                pic_outlet.GetComponent<Image>().sprite = Resources.Load("Images/room_02_tv_ooutlet_2", typeof(Sprite)) as Sprite;
                pic_outlet.SetActive(true);
            }
            // The looping TV sound resumes only when the outlet state is 1 and sound is on, using
            // the same 0.4 volume set in a fresh game.
            if (tv_outlet_int == 1)
            {
                //ストーブのSEを部屋変更後も鳴らす時用
                if (sound_bool == true)
                {
                    AS_3.volume = 0.4f;
                    AS_3.clip = tv_se;
                    AS_3.loop = true;
                    AS_3.Play();
                }
            }

            //学校の背景の取得用
            if (PlayerPrefs.GetInt("gaku_bool") == 0)
            {
                gaku_bool = false;
            }
            else
            {
                gaku_bool = true;
                // FindWithTag finds only an active object, so a wall tagged wall_2 must be active
                // when Start runs for this sprite swap. The button_oti_gaku object is then
                // enabled.
                GameObject Pic_kabe = GameObject.FindWithTag("wall_2");
                Pic_kabe.GetComponent<Image>().sprite = Resources.Load("Images/room_02a", typeof(Sprite)) as Sprite;
                button_oti_gaku.SetActive(true);
            }
            // gaku_bool_2 is only restored into the field; no scene object changes with it here.
            if (PlayerPrefs.GetInt("gaku_bool_2") == 0)
            {
                gaku_bool_2 = false;
            }
            else
            {
                gaku_bool_2 = true;
            }

            //計量器に入れた鳥の状態を取得。
            keiryouki_int = PlayerPrefs.GetInt("keiryouki_int");

            //鳥が置かれていない状態(non[keiryouki_int = 0]も省くと、色がNonで表示される。)
            if (keiryouki_int == 0)
            {
                // Scale codes 1 to 4 pick the yellow, red, blue or white bird sprite, and values
                // above 4 leave Image_keiryo_bird as it is in the scene.
                Image_keiryo_bird.SetActive(false);
            }
            else if (keiryouki_int == 1)
            {
                Image_keiryo_bird.GetComponent<Image>().sprite = Resources.Load("Images/keiryou_bird_yellow", typeof(Sprite)) as Sprite;
                Image_keiryo_bird.SetActive(true);
            }

            else if (keiryouki_int == 2)
            {
                Image_keiryo_bird.GetComponent<Image>().sprite = Resources.Load("Images/keiryou_bird_red", typeof(Sprite)) as Sprite;
                Image_keiryo_bird.SetActive(true);
            }

            else if (keiryouki_int == 3)
            {
                Image_keiryo_bird.GetComponent<Image>().sprite = Resources.Load("Images/keiryou_bird_blue", typeof(Sprite)) as Sprite;
                Image_keiryo_bird.SetActive(true);
            }

            else if (keiryouki_int == 4)
            {
                Image_keiryo_bird.GetComponent<Image>().sprite = Resources.Load("Images/keiryou_bird_white", typeof(Sprite)) as Sprite;
                Image_keiryo_bird.SetActive(true);
            }
            //色のalphaに上書き
            fadeAlpha = Panel_Fade.GetComponent<Image>().color.a;
            //フェードの呼び出し。
            StartCoroutine(StageFadeOut());
            // StartCoroutine returns once the coroutine first yields, so the fade and
            // startWaitCoroutine run side by side from here rather than one after the other.
            StartCoroutine(startWaitCoroutine());

        }
    }
}
