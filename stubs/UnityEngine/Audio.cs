// Stand-in for the Unity engine (UnityEngine): sound and animation, as timing the host can read.
// Nothing is heard or drawn. Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length;

		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		bool playing;
		float startedAt, position;

		public new bool enabled
		{
			get { return base.enabled; }
			set
			{
				if (!value && playing) Stop();
				base.enabled = value;
			}
		}

		/// <summary>
		/// Unlike Unity, whose playback position wraps within the clip on a loop, this time keeps
		/// growing past the clip's length.
		/// </summary>
		public float time
		{
			get { return playing ? position + Time.time - startedAt : position; }
		}

		public bool isPlaying
		{
			get { return playing && clip != null && (loop || time < clip.length); }
		}

		public void Play()
		{
			if (!enabled || !gameObject.activeInHierarchy || clip == null) return;
			if (!isPlaying) position = 0;
			playing = true;
			startedAt = Time.time;
			Engine.Record("sound", clip.name + (loop ? " (loop)" : "") + " on " + gameObject.name);
		}

		public void Pause()
		{
			position = time;
			playing = false;
			Engine.Record("sound", "paused on " + gameObject.name);
		}

		public void Stop()
		{
			playing = false;
			position = 0;
		}

		public void PlayOneShot(AudioClip clip)
		{
			if (enabled && gameObject.activeInHierarchy && clip != null) Engine.Record("sound", clip.name + " on " + gameObject.name);
		}
	}

	public class AnimationClip : Object
	{
		public float length;

		public AnimationClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class Animation : Behaviour
	{
		public Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		public string playing;
		float startedAt;

		public void AddClip(AnimationClip clip, string newName)
		{
			clips[newName] = clip;
		}

		/// <summary>
		/// Ignores wrap mode: a clip counts as finished once its length has passed, where a looping
		/// Unity animation stays playing.
		/// </summary>
		public bool isPlaying
		{
			get { return playing != null && Time.time - startedAt < clips[playing].length; }
		}

		public bool Play(string animation)
		{
			if (!clips.ContainsKey(animation)) return false;
			playing = animation;
			startedAt = Time.time;
			return true;
		}

		public void Rewind(string animation)
		{
			if (playing == animation) startedAt = Time.time;
		}
	}
}
