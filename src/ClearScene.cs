/*
 * Fades a full-screen panel out, unlocks the buttons, and on the start button fades the panel back
 * in and loads the title scene. panelAlpha mirrors the alpha of the panel's Image and is stepped
 * by two coroutines, while Update polls it together with the flags to decide when input unlocks
 * and when to leave the scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ClearScene : MonoBehaviour
{
    private float panelAlpha;
    public GameObject Button_guard;
    public GameObject AppButton;
    public GameObject StartButton;
    /// <summary>
    /// Gates both buttons, and stays false until Update sees the fade-in finish.
    /// </summary>
    private bool touch_bool;
    private bool startBtn_bool;
    private bool fadeIn_bool;
    private bool fadeOut_bool;
    public GameObject Panel;

    // Use this for initialization
    void Start()
    {
        this.fadeOut_bool = false;
        this.fadeIn_bool = true;
        this.touch_bool = false;
        this.startBtn_bool = false;
        this.panelAlpha = this.Panel.GetComponent<Image>().color.a;
        base.StartCoroutine(this.FadeIn());
    }

    // Update is called once per frame
    void Update()
    {
        // With 0.01 steps starting from about zero, the alpha passes 0.89 after about 90 frames,
        // so the scene loads before the fade-out coroutine reaches 1.
        if (this.panelAlpha > 0.89 && this.fadeOut_bool)
        {
            AudioManager.Instance.StopBGM();
            SceneManager.LoadScene("TitleScene");
        }
        // The 0.02 threshold sits above FadeIn's 0.01 stop, so a finished fade-in always unlocks
        // input, and clearing fadeIn_bool makes this block run once.
        if (this.panelAlpha < 0.02 && this.fadeIn_bool)
        {
            this.fadeIn_bool = false;
            this.touch_bool = true;
            this.startBtn_bool = true;
        }
    }

    public void PushGameStartButton()
    {
        if (!this.touch_bool) return;

        if (!this.startBtn_bool) return;

        // Cleared before the fade starts, so repeated taps cannot start a second fade-out.
        this.startBtn_bool = false;

        if (PlayerPrefs.GetInt("sound", 0) == 0)
        {
            AudioManager.Instance.PlaySE("click2");
        }

        base.StartCoroutine(this.NextStageFadeOut());
    }
    
    public void PushAppButton()
    {
        if (!this.touch_bool) return;
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
    }

    private IEnumerator FadeIn()
    {
        while (this.panelAlpha > 0.01)
        {
            this.Panel.GetComponent<Image>().color -= new Color(0f, 0f, 0f, 0.01f);
            this.panelAlpha -= 0.01f;
            yield return null;
        }
    }

    private IEnumerator NextStageFadeOut()
    {
        this.fadeOut_bool = true;
        this.Panel.GetComponent<Image>().color = new Color(0f, 0f, 0f, 0);

        while (this.panelAlpha < 1f)
        {
            this.Panel.GetComponent<Image>().color += new Color(0f, 0f, 0f, 0.01f);
            this.panelAlpha += 0.01f;
            yield return null;
        }
    }
}
