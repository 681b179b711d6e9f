using UnityEngine;

/// <summary>
/// ゲームマネージャスクリプト。ゲーム内の動きを一通り書いている。
/// </summary>
public partial class GameManager : MonoBehaviour {
	//壁の向き
	public const int WALL_FRONT = 1;
	/// <summary>
	/// Wall numbers run 1 to 4 rather than 0 to 3, so 0 never names a wall. Any arithmetic that
	/// turns left or right has to wrap within 1..4.
	/// </summary>
	public const int WALL_RIGHT = 2;
	public const int WALL_BACK = 3;
	public const int WALL_LEFT = 4;

	//色
	public const int COLOR_WHITE = 0;
	/// <summary>
	/// COLOR_WHITE is 0, so a freshly allocated int array such as buttonColor or sliderColor starts
	/// with every entry white, with no setup needed.
	/// </summary>
	public const int COLOR_RED = 1;
	public const int COLOR_YELLOW = 2;
	public const int COLOR_BLUE = 3;

	public GameObject panelWalls;	//壁用画像を入れているパネル
	public GameObject ImageWall;	//各壁の画像
	//拡大した画像
	public GameObject ImageEnlargement;
	public GameObject ImageEnlargementMove;
	public GameObject ItemEnlargement;
	public GameObject ItemEnlargement_back;
	private UnityEngine.UI.Image xxxImage;
	public Sprite item_btn_sprite_1;
	public Sprite item_btn_sprite_2;

	//ボタンの画像
	public GameObject buttonLeft;		//左向いた画像への移動用ボタン
	public GameObject buttonRight;		//右向いた画像への移動用ボタン
	public GameObject buttonBackStage;	//戻るボタン（拡大から戻る用）
	public GameObject buttonBack;		//1つ後ろに戻る用
	public GameObject ItemBackButton;	//アイテムを出していて後ろに戻るボタンを限定解除するために必要なボタン
	public GameObject buttonMessage;
	public GameObject buttonMessageText;
	public Sprite keyPicture;			//アイテム「おおきなカギ」の画像
	public Sprite btnEmptyPicture;
	public Sprite btnPushedPicture;
	//拡大鏡
	int kakudai_number_int;

	//ヒントのパネル
	public GameObject Hint_panel;
	public GameObject hint_yes_btn;	//ヒントを見るを押す
	public GameObject hint_no_btn;      //ヒントを見るを押さない
					    //ヒントのテキストパネル
	public GameObject Hint_Text_panel;
	public GameObject Hint_Text_text_title;	//テキストのタイトル
	public GameObject Hint_Text_text;
	private int hint_number_int;
	public GameObject Hint_Text_close_btn;	//閉じるボタン戻る用

	//お皿
	public Sprite stagePic03_01_1;		//お皿開く
	public GameObject button_plate;	//お皿を開くボタン
	private int plate_int;			//お皿を開くボタンを押した数を数える

	//アイテム　リモコン
	private int r1_int;				//赤のボタンを押した数を数える
	public GameObject btn_torikago_key;		//アイテム リモコンのボタン

	//アイテム　中朗の乾電池
	public Sprite item_battery;		//乾電池

	//扉
	public GameObject button_door;	//扉への移動ボタン
	public GameObject Image_door;	//扉の画像
	private int door_battery_int;		//扉を開くボタンを押した数を数える
	public GameObject door_image_battery;	//扉の乾電池入れる画像
	public GameObject door_bottun_battery;	//扉の乾電池入れるボタン

	//猫
	public GameObject anime_cat_eat;	//猫のアニメ

	//ネズミ
	public GameObject mouse_suteru;	//ネズミを捨てる

	//鳥籠
	public GameObject torikago_open_image;	//鳥籠が空の時の画像
	//扉
	public GameObject img_door_battery_open;	//扉開ける
	public GameObject button_door_open;	//扉開ける
	private int button_door_open_int;		//扉を開くボタンを押した数を数える

	//お部屋　キッチン
	public GameObject image_esa;		//猫のえエサ

	//中央
	public Sprite stagePic02_01;	//鳥がいる部屋中央
	public Sprite stagePic02_01_1;	//屋のドライバー有の画像
	public Sprite stagePic02_01_2;	//屋のドライバー無の画像

	//ネズミ
	int nezumi_open_int;			//ネズミがいる所敵を数える
	bool mouse_bool;			//ネズミを取った 一回消える
	public Sprite item_nezumi;		//ネズミ いる
	public Sprite item_nezumi_1;	//ネズミ 空っぽ赤
	public Sprite item_nezumi_2;		//ネズミ 空っぽ黄
	int nezumi_btn_int;			//ネズミがいる箱を押す
	int nezumi_int;				//ネズミがいる所押す

	//窓
	public Sprite stagePic02_02;	//窓
	public Sprite stagePic02_02_1;	//窓のドライバー有の画像
	public Sprite stagePic02_02_2;	//窓のドライバー無の画像

	//ドライバー
	int driver_open_int;				//ドライバーがいる所押した数を数える
	bool driver_bool;				//ドライバーを取った 一回消える
	public Sprite item_driver;		//ドライバー なし
	public GameObject get_driver_btn;	//鳥籠のボタン

	//捨ててあったビン
	public GameObject get_totte_btn_1;	//ドライバーで開いたら出てくるビン
	public GameObject get_totte_btn_2;	//取らずに鳥籠に戻すと出てくるビン
	public GameObject image_totte_non;	//鳥籠が空の時の画像
	public Sprite item_totte;		//アイテムのとって

	//鉄の鍵
	public Sprite stagePic02_03_1;	//鉄の鍵
	public Sprite stagePic02_03_2;	//鉄の鍵からビンがなくなる画像

	//テレビ
	int tv_outlet_int;			//テレビ押した数を数える
	bool tv_bool;				//テレビ押した回数
	public GameObject button_outlet;	//右向いているパネルテレビへ行く用
	public GameObject pic_display;		//テレビ
	public GameObject pic_outlet;		//コンセント

	//楽譜
	public Sprite stagePic02_04_1;	//下の引き出しから鍵を取った後
	public Sprite stagePic02_04_2;	//プレーヤーが壊れた後の楽譜
	public Sprite stagePic02_04_3;	//リラの神殿譜面表示中
	public Sprite stagePic02_04_4;	//アノの楽譜表示中
	int gaku_int;				//アノの楽譜　曲を選ぶボタン押した数を数える
	int gaku_int_kazoe;			//リラの楽譜
	bool gaku_bool;				//プレーヤーに入って釣竿を持っていない時
	bool gaku_bool_2;				//プレーヤーに入って釣竿を持っている時
	public GameObject button_gaku_1;	//音楽プレーヤー再生
	public GameObject button_gaku_2;	//音楽プレーヤー大あたり拾う
	public GameObject button_gaku_3;	//音楽プレーヤー止まる
	public GameObject button_gaku_4;	//音楽プレーヤー楽譜
	public GameObject image_gaku;		//音楽プレーヤー楽譜
	public GameObject button_oti_gaku;	//楽譜のしたに落ちたパーツ

	bool bird_yellow_bool;		//黄色いトリが入っている時
	public Sprite item_bird_yellow;	//黄色い鳥
	public Sprite item_bird_blue;	//青い鳥
	public GameObject ura_gard;	//音楽プレーヤー金貨の下

	//テレビの横
	public Sprite stagePic01_01;	//テレビ画面
	public Sprite stagePic01_01_1;	//猫画面にする
	public Sprite stagePic01_01_2;	//猫画面にならない
	int cat_open_int;			//猫画面にする押した数を数える
	bool cat_kan_bool;			//猫監を取らない
	public Sprite item_nekokan;	//猫監 アイテム
	public GameObject button_cat_open;	//猫画面にする
	public GameObject button_cat_get;	//猫監を取る

	//鳥の神殿
	public Sprite stagePic01_02;	//鳥の神殿全体
	public Sprite stagePic01_02_1;	//鳥の神殿手前のを取った画像
	public Sprite stagePic01_02_2;	//鳥の神殿手前のを取らない画像
	int bird_open_int;			//鳥の神殿押した数を数える

	//ハネ
	public Sprite item_scop;			//ハネ アイテム
	bool scop_bool;			//ハネ 取得判定
	public Sprite item_scop_2;		//輝くハネ アイテム

	//リラの神殿
	public Sprite stagePic01_03;	//リラの神殿
	public Sprite stagePic01_03_1;	//左壁破壊
	public GameObject button_nappa_get;	//右壁破壊ボタン
	bool nappa_bool;			//右壁破壊取得判定
	public Sprite item_nappa;		//ナッパの種　アイテム
	int uekibachi_int;			//右の壁 の植木鉢の下を押した数を数える
	int uekibachi_int_clock;		//水時計
	public GameObject image_water_nappa;//水時計に取った種を適したら画像

	//窓
	public GameObject btn_window;	//窓の前に移動するボタン
	public GameObject btn_clock;	//左の画像にある時計ボタン
	int windows_int;		//窓に触った回数 windows_btn + windows_clock
	public GameObject Image_window;	//窓の横の画像
	public GameObject Image_window2;	//アニメ前
	public GameObject rain_anime;
	bool window_back_bool;		//窓の前で戻るボタンを押した
	//右壁
	public GameObject image_nappa;	//右壁の前の画像

	//リラの神殿天井
	public GameObject btn_p_lever;				//天井にある天の河のボタン
	public GameObject img_p_lever;				//感染
	public GameObject btn_p_dial;				//天井にある天の河を押す
	public GameObject img_p_dial;				//覆い隠す画像

	//下の画像
	public GameObject Button_keiryouki;			//計量器にある鳥籠のボタン
	public GameObject Button_keiryouki_up;		//鳥籠を上に
	public GameObject Button_tane;				//アイテム 玉を使った取手付きの受け皿
	public GameObject Btn_r4_cp_battery;		//乾電池入れるボタン
	public GameObject r4_cp_Image;				//乾電池入れる画像表示
	int Btn_r4_cp_battery_int;			//乾電池を入れるボタンを押した数
	public GameObject open_ori;					//調光器にある所開け
	public GameObject image_panel_bird;			//鳥籠+種入れてるアニメ
	int dial_int;				//ネジ回す
	int dial_int_kazoe;			//ネジ画面回す
	int keiryouki_int;			//計量器
	int lever_int;				//天の川回転
	public GameObject neji_open_1;	//ネジ回す
	public GameObject neji_open_2;	//ネジ回す2
	public GameObject neji_open_3;	//ネジ回す3
	public GameObject neji_open_4;	//ネジ回す4
	int r4_r_int;				//ネジ回した数
	int r4_tane_int;			//玉を入れた数

	//リラの神殿の下の画像
	public Sprite item_bird_red;	//赤い鳥 アイテム
	public Sprite item_seed;		//アイテム 種
	int cat_int;			//アイテム 猫監入れた数
	public GameObject cat_image;	//右ネコ近寄る画像
	int r4_c_p_int;			//リラの楽譜
	int tomarigi_int;		//右ネコ画像左選ぶ カギかかかってる
	public GameObject tomarigi_bird_1;	//選ぶ止まる1
	public GameObject tomarigi_bird_2;	//選ぶ止まる2
	public GameObject tomarigi_bird_3;	//選ぶ止まる3
	public GameObject tomarigi_bird_4;	//選ぶ止まる4
	public GameObject Image_keiryo_bird;	//計量器 画像
	public GameObject Image_tomarigi_sita;	//止まり木use
	public GameObject Button_tomarigi_sita;	//止まり木 下の画像
	public Sprite item_charger;		//アイテム 充電器
	public Sprite item_charger_2;		//アイテム 充電器 使用後
	int charger_int;		//充電器を取った判定
	public GameObject Button_light_get;	//鳥籠 充電器取るボタン
	public Sprite item_light;		//アイテム ライト
	public Sprite item_light_1;		//アイテム ライト使用
	public Sprite item_light_2;		//アイテム ライト 使用後
	int light_int;			//ライトを取ったか判定

	//ゲームクリア
	public GameObject image_panel_under;	//ゲームクリア ライトを取ったら
	bool clear_bool;		//クリア判定

	//荷物持って移動する
	public GameObject image_cat_move;	//猫
	public GameObject image_mouse_move;	//鼠

	//現在見ている画像番号
	int wallNo;

	//ヒントテキスト読んでいるとき
	bool touch_bool;

	//お困り時のヒント出現までの時間
	float fadeAlpha;
	/// <summary>
	/// Both fadeAlpha and clearFadeAlpha start at 0 because they are float fields with no
	/// initializer.
	/// </summary>
	float clearFadeAlpha;
	public GameObject Panel_Fade;

	//ホームボタン
	bool touch_homeBtn;

	//効果音
	public AudioSource AS;
	public AudioSource AS_2;
	public AudioSource AS_3;
	public GameObject sound_as_2;
	public GameObject sound_as_3;
	public AudioClip A;
	public AudioClip B;
	public AudioClip C;
	public AudioClip D;
	public AudioClip E;
	public AudioClip pi;
	public AudioClip Cat;
	public AudioClip Cat_2;
	public AudioClip Cat_3;
	public AudioClip Dial;
	public AudioClip key_1;
	public AudioClip can_open;
	public AudioClip neji;
	public AudioClip habataki;
	public AudioClip shatter;
	public AudioClip shovel;
	public AudioClip rain;
	public AudioClip twitter;
	public AudioClip water;
	public AudioClip water_drop_1;
	public AudioClip door_open;
	public AudioClip clock;
	public AudioClip tv_se;
	public AudioClip answer;
	/// <summary>
	/// This flag and sound_int start as false and 0, so anything gated on them begins in its off
	/// state.
	/// </summary>
	bool sound_bool;		//picture_7 効果音
	int sound_int;
	public GameObject clock_hari_anim;	//時計針

	//ボタン
	public GameObject[] itemButton = new GameObject[10];		//アイテムボタン
	/// <summary>
	/// Because this array is public, Unity serializes it, and the length set in the Inspector
	/// replaces the 10 given here. It has to stay in step with the private arrays of length 10.
	/// </summary>
	public GameObject[] itemButtonPic = new GameObject[10];	//アイテムボタン画像付与用
	bool[] itemBtnSelected = new bool[10];						//アイテム番号に入っている画像の有無判定用
																//ランプ消すボタン
	public GameObject[] buttonLamp = new GameObject[6];
	/// <summary>
	/// There are as many sprites as buttonLamp entries (6), so one index can pick both a lamp and
	/// its sprite.
	/// </summary>
	public Sprite[] buttonPicture = new Sprite[6];
	public GameObject[] btn_door_color_ue = new GameObject[3];				//くずかご色ボタン上
	//0:白　1:赤　2：黄　3：青　4：クリア（黄）　5：クリア（赤）
	public Sprite[] button_door_ue = new Sprite[6];						//くずかご色変更（クリアの上書き用）（上）
	/// <summary>
	/// This has length 6 while btn_door_color_ue has only 3 buttons, so an index into this array
	/// cannot be assumed to be valid for the button array.
	/// </summary>
	int[] btn_ue_Number = new int[6];							//スライダーのボタンを押した状態を格納する
	public GameObject[] btn_door_color = new GameObject[3];				//くずかご色ボタン下
	public Sprite[] button_door_sita = new Sprite[8];						//くずかご色変更（クリアの上書き用）（下）
	/// <summary>
	/// This has length 8 while btn_door_color holds 3 buttons. The length follows button_door_sita,
	/// not the number of buttons.
	/// </summary>
	int[] btn_sita_Number = new int[8];							//スライダーのボタンを押した状態を格納する

	/// <summary>
	/// This public array, like the others, is sized by the Inspector at runtime. The 3 here is only
	/// a default before Unity serializes it.
	/// </summary>
	public GameObject[] buttonRight_ura = new GameObject[3];					//右側見たときの裏にある画像用ボタン
	public Sprite[] buttonRight_uraPicture = new Sprite[10];					//各アイテムがあったときの画像（右見た時）
	/// <summary>
	/// There are 10 states for 3 buttons, matching the 10 sprites in buttonRight_uraPicture, so a
	/// state value can be used directly as a sprite index.
	/// </summary>
	int[] uraNumber = new int[10];							//画像の状態を格納する

	public GameObject[] button_gaku_p = new GameObject[9];				//楽譜ボタン
	/// <summary>
	/// This is parallel to button_gaku_p: index i holds the state of score button i.
	/// </summary>
	int[] gaku_p_int = new int[9];										//アノの楽譜

	/// <summary>
	/// This is parallel to buttonLamp, with 6 entries and each one holding a COLOR_ value.
	/// </summary>
	int[] buttonColor = new int[6];								//各ランプの状態を格納する

	public GameObject[] buttonSlider = new GameObject[5];					//スライダーのボタン
	public Sprite[] buttonSliderPicture = new Sprite[10];					//各スライダーの画像
	/// <summary>
	/// This is parallel to buttonSlider (5 entries). Its values index buttonSliderPicture, which
	/// has 10 sprites.
	/// </summary>
	int[] sliderColor = new int[5];							//スライダーのボタンを押した状態を格納する

	public GameObject[] Btn_under_cp = new GameObject[4];				//下の画像
	/// <summary>
	/// This is parallel to Btn_under_cp, with one press counter per button, and every counter
	/// starts at 0.
	/// </summary>
	int[] Btn_under_cp_int = new int[4];									//下の画像をボタン押した数を数える

	public GameObject[] Button_tane_P = new GameObject[4];			//玉のボタン
	public Sprite[] buttonRight_tanePicture = new Sprite[10];					//各スライダーの画像
	/// <summary>
	/// There are 10 states for the 4 Button_tane_P buttons, in step with the 10 sprites in
	/// buttonRight_tanePicture.
	/// </summary>
	int[] taneNumber = new int[10];							//画像の状態を格納する

	public GameObject[] Button_tomarigi = new GameObject[4];				//止まり木のボタン
	/// <summary>
	/// This is parallel to Button_tomarigi, with one state per perch button.
	/// </summary>
	int[] tomarigiNumber = new int[4];						//画像の状態を格納する

	/// <summary>
	///素材を拡大かつ移動したときにその素材をタップした時の判定
	///</summary>
	bool[] bool_itemEnlargement = new bool[10];
}
