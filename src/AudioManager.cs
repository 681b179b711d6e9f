using UnityEngine;

/// <summary>
/// Plays the music and the sound effects by clip name, from Resources/Audio/BGM and
/// Resources/Audio/SE. Only the first copy survives scene loads, so the music carries on.
/// </summary>
public class AudioManager : SingletonMonoBehaviour<AudioManager>
{
	private AudioSource bgmSource;
	private AudioSource seSource;

	private void Awake()
	{
		// Later copies, made when the title scene loads again, destroy themselves.
		if (this != Instance)
		{
			Destroy(gameObject);
			return;
		}
		DontDestroyOnLoad(gameObject);
		bgmSource = gameObject.AddComponent<AudioSource>();
		bgmSource.loop = true;
		seSource = gameObject.AddComponent<AudioSource>();
	}

	/// <summary>
	/// Replaces the music that is playing.
	/// </summary>
	public void PlayBGM(string name)
	{
		bgmSource.clip = Resources.Load("Audio/BGM/" + name, typeof(AudioClip)) as AudioClip;
		bgmSource.Play();
	}

	public void StopBGM()
	{
		bgmSource.Stop();
	}

	public void PlaySE(string name)
	{
		seSource.PlayOneShot(Resources.Load("Audio/SE/" + name, typeof(AudioClip)) as AudioClip);
	}
}
