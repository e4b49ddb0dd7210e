// Stand-in for Unity's standard image effects (UnityStandardAssets.ImageEffects): the effects the game switches and tunes, holding their settings.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	/// <summary>
	/// Unlike Unity's BlurOptimized, CheckResources here only checks support and builds no material
	/// from a shader.
	/// </summary>
	public class BlurOptimized : PostEffectsBase
	{
		[Range(0f, 10f)] public float blurSize = 3f;
		public override bool CheckResources() { return Check(false); }
	}

	public class Bloom : PostEffectsBase
	{
		public float bloomIntensity = 0.5f;
		public override bool CheckResources() { return Check(false); }
	}

	public class GlobalFog : PostEffectsBase
	{
		public float startDistance = 0f;
		public override bool CheckResources() { return Check(true); }
	}

	public class SunShafts : PostEffectsBase
	{
		public override bool CheckResources() { return Check(true); }
	}

	public class NoiseAndGrain : PostEffectsBase
	{
		public override bool CheckResources() { return Check(false); }
	}

	public class VignetteAndChromaticAberration : PostEffectsBase
	{
		public float blur = 0f;
		public override bool CheckResources() { return Check(false); }
	}
}
