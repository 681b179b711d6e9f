using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class TitleManager : MonoBehaviour
{
	//UI

	private float buttonAlpha;
	/// <summary>
	/// buttonAlpha and panelAlpha track the alpha of AppButton and Panel. The fades and Update read
	/// these copies, not the image colors.
	/// </summary>
	private float panelAlpha;

	public GameObject Button_guard;
	public GameObject AppButton;
	public GameObject CreditButton;
	public GameObject MenuButton;
	public GameObject StartButton;
	public GameObject Panel;
	public GameObject Panel_restart;
	public GameObject restart_yes;
	public GameObject restart_no;
	public GameObject soundBtn;

	private bool fadeIn_bool;
	private bool fadeOut_bool;
	private bool touch_bool;
	private bool startBtn_bool;
	private int stageSelect_int;

	//カウント
	public Text CountText;
	private int count;

	//広告
	[SerializeField] string iosGameId;
	[SerializeField] string androidGameId;
	[SerializeField] bool enableTestMode;
	private BannerView banner;

	// Use this for initialization
	private void Start ()
	{
		RequestBanner ();

		stageSelect_int = 0;
		startBtn_bool = true;

		fadeIn_bool = true;
		fadeOut_bool = false;
		touch_bool = false;

		buttonAlpha = AppButton.GetComponent<Image> ().color.a;
		panelAlpha = Panel.GetComponent<Image> ().color.a;

		StartCoroutine (FadeIn ());

		// When soundPlayBool is 1, the menu buttons are hidden and startBtn_bool stays false, so
		// the start, continue and credit taps return early.
		if (DataManager.instance.soundPlayBool == 1) {
			AppButton.SetActive (false);
			CreditButton.SetActive (false);
			MenuButton.SetActive (false);
			StartButton.SetActive (false);
			startBtn_bool = false;
			Button_guard.SetActive (false);
		}

		// A "sound" value of 0 means sound on, since clicks play only at 0. The button sprite
		// follows this value.
		if(PlayerPrefs.GetInt ("sound", 0) == 0){
			soundBtn.GetComponent<Image> ().sprite = Resources.Load ("Images/t_b5", typeof(Sprite)) as Sprite;
		}else{
			soundBtn.GetComponent<Image> ().sprite = Resources.Load ("Images/t_b11", typeof(Sprite)) as Sprite;
		}
	}

	// Update is called once per frame
	private void Update ()
	{
		// The scene loads once panelAlpha passes 0.89 after a fade-out has started. A
		// stageSelect_int of 1 loads GameScene and 2 loads CreditScene.
		if (panelAlpha > 0.89 && fadeOut_bool == true) {
			if (stageSelect_int == 1) {
				SceneManager.LoadScene ("GameScene");
			} else if (stageSelect_int == 2) {
				SceneManager.LoadScene ("CreditScene");
			}
		}

		// Input unlocks when FadeIn drives panelAlpha below 0.01. From alpha 1, at 0.08 per frame,
		// that takes 13 frames.
		if (panelAlpha < 0.01 && fadeIn_bool == true) {
			fadeIn_bool = false;
			touch_bool = true;
		}



	}

	public void PushGameStartButton(){//はじめから・つづきからをおすと

		if(touch_bool == false) return;

		if(startBtn_bool == false) return;

		startBtn_bool = false;
		Button_guard.SetActive (false);

		if(PlayerPrefs.GetInt ("sound", 0) == 0){
			AudioManager.Instance.PlaySE ("click2");
		}

		// Saved progress opens the restart panel instead of resetting. startBtn_bool stays false
		// while the panel is open, and reStart_no restores it.
		if (PlayerPrefs.GetInt ("continue") == 1) {
			ReStartPanel ();
		} else {
			//スコア初期化
			PlayerPrefs.SetInt ("continue", 0);
			PlayerPrefs.Save();
			
			StartCoroutine (NextStageFadeOut ());
			// Update reads stageSelect_int only on a later frame, so setting it after starting the
			// fade is still in time.
			stageSelect_int = 1;
		}
	}

	public void PushGameContinueButton(){//つづきから　タップしたちき
		if(touch_bool == false) return;

		if(startBtn_bool == false) return;

		startBtn_bool = false;
		Button_guard.SetActive (false);
		StartCoroutine (NextStageFadeOut ());
		stageSelect_int = 1;

		if (PlayerPrefs.GetInt ("sound", 0) == 0) {
			AudioManager.Instance.PlaySE ("click2");
		}

		// Marking "continue" as 1 makes the next start offer the restart panel.
		PlayerPrefs.SetInt ("continue", 1);
		PlayerPrefs.Save ();
	}

	private void ReStartPanel()
	{
		Panel_restart.SetActive(true);
	}

	/// <summary>
	/// This has no touch guard and is reached only through the restart panel. startBtn_bool stays
	/// false, so no second start can begin.
	/// </summary>
	public void reStart_yes()
	{
		if(PlayerPrefs.GetInt ("sound", 0) == 0){
			AudioManager.Instance.PlaySE ("click2");
		}

		//スコア初期化
		PlayerPrefs.SetInt ("continue", 0);
		PlayerPrefs.Save();

		StartCoroutine (NextStageFadeOut ());
		stageSelect_int = 1;

		Panel_restart.SetActive(false);
	}

	public void reStart_no()
	{
		if(PlayerPrefs.GetInt ("sound", 0) == 0){
			AudioManager.Instance.PlaySE ("click2");
		}

		Panel_restart.SetActive(false);
		startBtn_bool = true;
	}



	public void PushAppButton(){
		if(touch_bool == false) return;
		Application.OpenURL("https://play.google.com/store/apps/developer?id=sample+developer");
	}

	public void PushCreditButton(){
		if(touch_bool == false) return;
		if(startBtn_bool == false) return;

		startBtn_bool = false;
		Button_guard.SetActive (false);

		StartCoroutine (NextStageFadeOut ());
		stageSelect_int = 2;

		if(PlayerPrefs.GetInt ("sound", 0) == 0){
			AudioManager.Instance.PlaySE ("click2");
		}
	}

	public void PushSoundButton(){
	
		if(touch_bool == false) return;

		if(PlayerPrefs.GetInt ("sound", 0) == 0){
			PlayerPrefs.SetInt ("sound", 1);
			PlayerPrefs.Save ();
			soundBtn.GetComponent<Image> ().sprite = Resources.Load ("Images/t_b11", typeof(Sprite)) as Sprite;
		}else{
			PlayerPrefs.SetInt ("sound", 0);
			PlayerPrefs.Save ();
			soundBtn.GetComponent<Image> ().sprite = Resources.Load ("Images/t_b5", typeof(Sprite)) as Sprite;
		}

		// This check runs after the flip, so the click sounds only when sound is turned on.
		if (PlayerPrefs.GetInt ("sound") == 0) {
			AudioManager.Instance.PlaySE ("click2");
		}

	}

	/// <summary>
	/// Each frame lowers all four button alphas by 0.03. From 1 this takes about 33 frames.
	/// </summary>
	private IEnumerator FadeOut(){
		while(   buttonAlpha > 0.01 ){
			AppButton.GetComponent<Image> ().color -= new Color (0, 0, 0, 0.03F);

			CreditButton.GetComponent<Image> ().color -= new Color (0, 0, 0, 0.03F);

			MenuButton.GetComponent<Image> ().color -= new Color (0, 0, 0, 0.03F);

			StartButton.GetComponent<Image> ().color -= new Color (0, 0, 0, 0.03F);

			buttonAlpha -= 0.03F;
			yield return null;//無いと固まる
		}
	}

	private IEnumerator FadeIn(){
		while(   panelAlpha > 0.01 ){
			Panel.GetComponent<Image> ().color -= new Color (0, 0, 0, 0.08F);
				panelAlpha -= 0.08F;
			yield return null;//無いと固まる
		}
	}

	/// <summary>
	/// The scene loads once panelAlpha passes 0.89, before the panel is opaque. From 0 that happens
	/// on the 23rd frame, at panelAlpha ≈ 0.92.
	/// </summary>
	private IEnumerator NextStageFadeOut(){
		fadeOut_bool = true;
		while( panelAlpha < 1 ){
			Panel.GetComponent<Image> ().color += new Color (0, 0, 0, 0.04F);
			panelAlpha += 0.04F;
			yield return null;//無いと固まる
		}
	}

	/// <summary>
	/// Requests a standard-size banner anchored to the bottom edge. Listed test devices receive
	/// test ads. The banner goes when the title scene does.
	/// </summary>
	private void RequestBanner()
	{
		string adUnitId = "YOUR_AD_UNIT_ID";

		banner = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);

		AdRequest request = new AdRequest.Builder()
							.AddTestDevice("YOUR_TEST_DEVICE_ID_1")
							.AddTestDevice("YOUR_TEST_DEVICE_ID_2")
							.AddTestDevice("YOUR_TEST_DEVICE_ID_3")
							.AddTestDevice("YOUR_TEST_DEVICE_ID_4")
							.Build();
		// Load the banner with the request.
		banner.LoadAd(request);
	}

	private void OnDestroy()
	{
		banner.Destroy();
	}

}
