// Engine stand-in: audio keeps the state the scripts set; a source plays for its clip's length.
namespace UnityEngine
{

	public sealed partial class AudioClip : Object
	{
		/// <summary>
		/// One second unless set, where Unity's AudioClip.length is read-only and taken from the
		/// loaded audio data.
		/// </summary>
		public float length { get; set; } = 1f;
	}

	public static partial class AudioListener
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}

	public sealed partial class AudioSource : Behaviour
	{
		float startTime = float.NegativeInfinity, pausedAt = -1f;
		bool playing;
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;

		float Length { get { return clip == null ? 0f : clip.length / (pitch == 0f ? 1f : Mathf.Abs(pitch)); } }
		public bool isPlaying { get { return playing && pausedAt < 0f && (loop || Time.time - startTime < Length); } }

		internal override void EngineAwake() { if (playOnAwake && enabled && clip != null && !playing) Play(); }
		public void Play() { playing = true; pausedAt = -1f; startTime = Time.time; }
		public void Play(ulong delay) { playing = true; pausedAt = -1f; startTime = Time.time + delay / 44100f; }
		public void Stop() { playing = false; pausedAt = -1f; }
	}
}
