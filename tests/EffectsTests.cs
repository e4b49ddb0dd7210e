/*
 * Tests two effect scripts by building objects in code and advancing the engine clock, then
 * checking particle and audio state. The auto-stop test also checks that the stop is counted again
 * after the object is switched off and on.
 */
using UnityEngine;
using Xunit;

public class EffectsTests : Stage
{
	/// <summary>
	/// Reuses an existing ParticleSystem or adds one, then sets looping, lifetime and rate so
	/// particle counts are predictable.
	/// </summary>
	static ParticleSystem Looped(GameObject go, float rate, float lifetime)
	{
		ParticleSystem ps = go.GetComponent<ParticleSystem>() ?? go.AddComponent<ParticleSystem>();
		ParticleSystem.MainModule main = ps.main;
		main.loop = true; main.startLifetime = lifetime;
		ParticleSystem.EmissionModule emission = ps.emission;
		emission.rateOverTime = rate;
		return ps;
	}

	[Fact]
	public void AutoStopLoopedEffectStopsItsSystemAndChildrenAfterItsDurationEachTimeItComesAlive()
	{
		GameObject go = new GameObject("Fire");
		// Kept inactive until the child, mover and duration are all set, then activated once.
		go.SetActive(false);
		ParticleSystem ps = Looped(go, 10f, 0.5f);
		ParticleSystem sparks = Looped(new GameObject("Sparks"), 20f, 0.5f);
		sparks.transform.SetParent(go.transform);
		CFX_Demo_Translate mover = go.AddComponent<CFX_Demo_Translate>();
		CFX_AutoStopLoopedEffect stopper = go.AddComponent<CFX_AutoStopLoopedEffect>();
		stopper.effectDuration = 1f;
		go.SetActive(true);

		EngineHost.RunSeconds(0.9f);
		Assert.True(ps.isEmitting && sparks.isEmitting && mover.enabled);
		// At 10 per second with a 0.5 s lifetime, only the last 0.5 s of births are alive: 10 ×
		// 0.5 = 5.
		Assert.Equal(5, ps.particleCount);
		EngineHost.RunSeconds(0.2f);
		// Stopped: nothing new comes out, the particles already out live their lifetime.
		Assert.False(ps.isEmitting || sparks.isEmitting || mover.enabled);
		Assert.True(ps.isPlaying && sparks.isPlaying);
		// Past the 0.5 s lifetime after the stop, every remaining particle has died.
		EngineHost.RunSeconds(0.5f);
		Assert.False(ps.isPlaying || ps.IsAlive(true));
		Assert.Equal(0, sparks.particleCount);

		// A pooled effect comes back: it plays on awake and the script counts its duration again.
		go.SetActive(false);
		go.SetActive(true);
		EngineHost.RunSeconds(0.9f);
		Assert.True(ps.isEmitting && sparks.isPlaying);
		EngineHost.RunSeconds(0.2f);
		Assert.False(ps.isEmitting || sparks.isEmitting);
	}

	[Fact]
	public void SoundDelayPlaysItsClipAfterAHundredThousandSamples()
	{
		AudioSource source = Make<AudioSource>("Boom");
		source.playOnAwake = false;
		source.clip = new AudioClip { length = 1f };
		source.gameObject.AddComponent<sound_delay>();
		EngineHost.RunSeconds(3.1f);
		// Started 100200 samples (2.27 s) late, a one-second clip is still sounding at 3.1 s.
		Assert.True(source.isPlaying);
		EngineHost.RunSeconds(0.3f);
		Assert.False(source.isPlaying);
	}

}
