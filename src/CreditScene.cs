/*
 * Runs the same fade pattern for the credits screen with larger steps. The panel fades out by 0.08
 * per frame and the single button unlocks. Pressing it fades the panel back in by 0.04 per frame
 * before returning to the title scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CreditScene : MonoBehaviour {
    private float panelAlpha;
    public GameObject StartButton;
    public GameObject Panel;
    private bool fadeIn_bool;
    private bool fadeOut_bool;
    private bool touch_bool;
    private bool startBtn_bool;
    private int stageSelect_int;

    // Use this for initialization
    private void Start()
    {
        this.stageSelect_int = 0;
        this.startBtn_bool = true;
        this.fadeIn_bool = true;
        this.fadeOut_bool = false;
        this.touch_bool = false;
        this.panelAlpha = this.Panel.GetComponent<Image>().color.a;
        base.StartCoroutine(this.FadeIn());
    }

    // Update is called once per frame
    private void Update()
    {
        // The stageSelect_int check means only the title button's fade-out triggers the load.
        // Starting from about -0.04, the alpha crosses 0.89 after about 24 frames.
        if (this.panelAlpha > 0.89 && this.fadeOut_bool && (this.stageSelect_int == 1))
        {
            SceneManager.LoadScene("TitleScene");
        }
        // Starting from alpha 1, FadeIn runs 13 frames and leaves panelAlpha near -0.04, which is
        // below the 0.01 threshold, so input unlocks.
        if (this.panelAlpha < 0.01 && this.fadeIn_bool)
        {
            this.fadeIn_bool = false;
            this.touch_bool = true;
        }
    }

    public void PushTitleScene()
    {
        if (!this.touch_bool) return;

        if (!this.startBtn_bool) return;

        // Blocks repeated presses from starting another fade-out.
        this.startBtn_bool = false;
        base.StartCoroutine(this.NextStageFadeOut());
        this.stageSelect_int = 1;
    }

    private IEnumerator FadeIn()
    {
        while (this.panelAlpha > 0.01)
        {
            this.Panel.GetComponent<Image>().color -= new Color(0f, 0f, 0f, 0.08f);
            this.panelAlpha -= 0.08f;
            yield return null;
        }
    }

    private IEnumerator NextStageFadeOut()
    {
        this.fadeOut_bool = true;
        while (this.panelAlpha < 1f)
        {
            this.Panel.GetComponent<Image>().color += new Color(0f, 0f, 0f, 0.04f);
            this.panelAlpha += 0.04f;
            yield return null;
        }
    }
}
