// Stand-in for the Unity engine: AudioSource, which plays nothing and records each sound that
// starts, and Animator, which keeps its parameters and state.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		/// <summary>Every clip started or played once, in order, for the player to print.</summary>
		public static readonly List<AudioClip> played = new List<AudioClip>();

		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
			if (isPlaying)
			{
				played.Add(clip);
			}
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			if (clip != null)
			{
				played.Add(clip);
			}
		}
	}

	public struct AnimatorStateInfo
	{
		public int nameHash;
	}

	public class Animator : Behaviour
	{
		private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		private AnimatorStateInfo state;

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return state;
		}

		public void Play(int stateNameHash, int layer, float normalizedTime)
		{
			state.nameHash = stateNameHash;
		}
	}
}
