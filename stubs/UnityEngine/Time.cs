// Engine stand-in: Time with a fixed 1/30 s frame step, so that runs repeat exactly.
namespace UnityEngine
{
	public static partial class Time
	{
		public const float frameStep = 1f / 30f;
		internal static bool inFixedStep;
		internal static float levelLoadTime;
		static float scale = 1f;

		public static float time { get; internal set; }
		public static float unscaledTime { get; internal set; }
		public static float fixedTime { get; internal set; }
		/// <summary>
		/// A fixed step scaled by timeScale, not the measured frame time Unity gives.
		/// </summary>
		public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : frameStep * scale; } }
		public static float unscaledDeltaTime { get { return frameStep; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeSinceLevelLoad { get { return time - levelLoadTime; } }
		public static int frameCount { get; internal set; }
		public static float timeScale { get { return scale; } set { scale = value < 0f ? 0f : value; } }

		internal static void Reset() { time = unscaledTime = fixedTime = levelLoadTime = 0f; frameCount = 0; scale = 1f; fixedDeltaTime = 0.02f; inFixedStep = false; }
	}
}
