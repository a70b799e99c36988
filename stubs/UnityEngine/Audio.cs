// Stand-in for the Unity engine: audio sources and particle systems keep their play state; no sound or particles.
namespace UnityEngine
{
	public class AudioClip : Object { }
	public class AudioListener : Behaviour { }

	public class AudioSource : Behaviour
	{
		internal AudioClip lastOneShot;
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float pitch { get; set; } = 1f;
		public float volume { get; set; } = 1f;
		public float spatialBlend { get; set; }
		internal bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		/// <summary>
		/// This only records the clip. Unity plays it.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale = 1f) { lastOneShot = clip; }
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission { get; set; } = true;
		public bool isPlaying { get; private set; }

		void Set(bool withChildren, bool playing)
		{
			foreach (ParticleSystem p in withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this }) p.isPlaying = playing;
		}
		public void Play(bool withChildren = true) { Set(withChildren, true); }
		public void Stop(bool withChildren = true) { Set(withChildren, false); }
	}
}
