/*
 * Instance finds and caches the first scene object of type T on first access. If there is none, it
 * logs an error, returns null and searches again on the next access.
 */
using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
	//オブジェクトのインスタンスを保存する変数
	private static T instance;

	//変数にアクセスするときはこっち
	public static T Instance {
		get {
			//まだインスタンスがなかったらシーン内からさがしてくる
			if (instance == null) {
				instance = (T)FindObjectOfType (typeof(T));

				//シーン内からみつからなかったらエラー
				if (instance == null) {
					Debug.LogError (typeof(T) + "is nothing");
				}
			}

			return instance;
		}
	}

}
