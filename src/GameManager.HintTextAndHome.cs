/*
 * Shows progress-based hints and handles the home button on the game screen. hint_text walks an
 * ordered chain of puzzle-progress fields and writes a title and message into two Text components
 * for the first step that is still unsolved. startWaitCoroutine and PushButtonHome share
 * touch_bool as an input lock: the coroutine opens it after a short delay, and the home handler
 * closes it before starting the stage fade. Both play sound only when sound_bool is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class GameManager : MonoBehaviour
{
	private void hint_text()
	{
		// Branch order matters: each hint is reached only when every earlier condition has been
		// met, so the first unmet step decides which hint shows.
		if (driver_open_int == 0)
		{
			Hint_Text_text_title.GetComponent<Text>().text = "Hint 1";
			Hint_Text_text.GetComponent<Text>().text = "まずはドライバーを探してみよう。どこかの引き出しに入っているよ。\nネジが外せそうなところはないかな";
		}
		else if (scop_bool == false)
		{
			Hint_Text_text_title.GetComponent<Text>().text = "Hint 2";
			Hint_Text_text.GetComponent<Text>().text = "窓の外をみてみよう。\n電線に止まっている鳥たちと同じように、引き出しの仕掛けを合わせてみよう。";
		}
		else if (uekibachi_int == 0)
		{
			Hint_Text_text_title.GetComponent<Text>().text = "Hint 3";
			Hint_Text_text.GetComponent<Text>().text = "スコップを使って植木鉢を掘ってみよう。見つかったかぎをどこかで使ってみよう。";
		}
		else if (gaku_bool == false)
		{
			Hint_Text_text_title.GetComponent<Text>().text = "Hint 4";
			Hint_Text_text.GetComponent<Text>().text = "小さい額縁の絵は、大きい額縁の仕掛けを解くためのヒントになっているよ。\nそのあと、おおきい額縁の鳥のあしあとの絵をヒントにしてパネルの色を揃えよう。";
		}
		else if (nezumi_open_int == 0)
		{
			Hint_Text_text_title.GetComponent<Text>().text = "Hint 5";
			Hint_Text_text.GetComponent<Text>().text = "お皿の裏を見てみよう。これはどこかのボタンを押す順番を教えているよ。";
		}

		else if (tomarigi_int == 0)
		{
			Hint_Text_text_title.GetComponent<Text>().text = "Hint 6";
			Hint_Text_text.GetComponent<Text>().text = "電池はそのままでは使えないよ。充電器が止まり木の下にあるからその謎を解いてみよう。\nテレビ画面がヒントになっているよ。";
		}

		else if (r4_c_p_int == 0)
		{
			Hint_Text_text_title.GetComponent<Text>().text = "Hint 7";
			Hint_Text_text.GetComponent<Text>().text = "猫はおもちゃのネズミを使うと追いかけて行くよ。その間に地面のパネルを開けてみよう。\n取っ手をつければ開けられそうだけど、どこかに使えそうな取っ手はなかったかな。";
		}

		else if (cat_kan_bool == false)
		{
			Hint_Text_text_title.GetComponent<Text>().text = "Hint 8";
			Hint_Text_text.GetComponent<Text>().text = "時計をタッチすると時間が変化するので、電池を入れた懐中電灯で、夜の窓の外を照らして見ると猫マークの引き出しのヒントを見つけられるよ。猫缶でネコを足止めをしよう。\n赤い鳥が入っていた穴の奥も照らして見るとダイヤルのヒントが見つかるよ。";
		}

		else if (r4_tane_int == 0)
		{
			Hint_Text_text_title.GetComponent<Text>().text = "Hint 9";
			Hint_Text_text.GetComponent<Text>().text = "シャッターの中の左の装置は、ドアを開けるための下のボタンのヒントになっているよ。鳥たちに反応して出てきた映像の色を覚えておこう。\nシャッターの右の箱は、床のパネルがヒントになっているよ。床のパネルに電池を入れて、出てくる数字と模様を確認しよう。";
		}

		else if (uekibachi_int == 2 || uekibachi_int == 3)
		{
			Hint_Text_text_title.GetComponent<Text>().text = "Hint 10";
			Hint_Text_text.GetComponent<Text>().text = "タネは植木鉢に埋めて、水をかけよう。雨の日にスコップをどこかで使うと水が手に入るよ。";
		}

		else if (uekibachi_int > 3)
		{
			Hint_Text_text_title.GetComponent<Text>().text = "Hint 11";
			Hint_Text_text.GetComponent<Text>().text = "タネは時間が経たないと成長しないよ。時計を・・・。\n花が咲いたら、その花びらがドアの上のボタンを開けるためのヒントになっているよ。";
		}
	}
	
	IEnumerator startWaitCoroutine()
	{
		// Taps stay blocked for half a second before touch_bool opens input again.
		yield return new WaitForSeconds(0.5f);
		touch_bool = true;
		if(sound_bool == true)
		{
			AudioManager.Instance.PlayBGM("matibura");
		}
	}

	public void PushButtonHome()
	{
		if(touch_bool == false) return;

		// Clearing touch_bool first means further taps return at the guard above until something
		// sets it to true again.
		touch_bool = false;
		touch_homeBtn = false;
		StartCoroutine(StageFadeIn());
		if(sound_bool == true)
		{
			AS.PlayOneShot(B);
		}
		// The BGM stops even when sound is off, since this call is outside the sound_bool check.
		AudioManager.Instance.StopBGM();
	}
}
