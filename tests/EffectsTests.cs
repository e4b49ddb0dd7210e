using UnityEngine;
using Xunit;

public class EffectsTests : Stage
{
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
		Assert.Equal(5, ps.particleCount);
		EngineHost.RunSeconds(0.2f);
		// Stopped: nothing new comes out, the particles already out live their lifetime.
		Assert.False(ps.isEmitting || sparks.isEmitting || mover.enabled);
		Assert.True(ps.isPlaying && sparks.isPlaying);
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

	// Engine rules: a system plays for its duration plus its particles' lifetime; Emit bursts live their own lifetime; StopEmittingAndClear ends it at once.
	[Fact]
	public void ParticleSystemPlaysForDurationThenLifetimeAndCountsRateAndBursts()
	{
		GameObject go = new GameObject("Splash");
		go.SetActive(false);
		ParticleSystem ps = go.AddComponent<ParticleSystem>();
		ParticleSystem.MainModule main = ps.main;
		main.loop = false; main.duration = 1f; main.startLifetime = new ParticleSystem.MinMaxCurve(0.5f, 1.5f);
		go.SetActive(true);
		EngineHost.RunSeconds(0.5f);
		Assert.Equal(5, ps.particleCount);
		ps.Emit(new ParticleSystem.EmitParams { startLifetime = 3f }, 4);
		EngineHost.RunSeconds(1f);
		Assert.Equal(9, ps.particleCount);
		Assert.False(ps.isEmitting);
		EngineHost.RunSeconds(1.1f);
		Assert.True(ps.isPlaying);
		Assert.Equal(4, ps.particleCount);
		EngineHost.RunSeconds(1f);
		Assert.False(ps.isPlaying);
		Assert.True(ps.isStopped);

		ps.Play();
		Assert.True(ps.isEmitting);
		EngineHost.RunSeconds(0.5f);
		ps.Stop(true, ParticleSystemStopBehavior.StopEmittingAndClear);
		Assert.False(ps.isPlaying || ps.IsAlive());
		Assert.Equal(0, ps.particleCount);
	}

	// Engine rule: AnimationCurve is a cubic Hermite spline through its keys, clamped outside them.
	[Fact]
	public void AnimationCurveEvaluatesHermiteSegmentsBetweenKeys()
	{
		AnimationCurve flat = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f), new Keyframe(2f, 0.5f));
		Assert.Equal(0.15625f, flat.Evaluate(0.25f), 5);
		Assert.Equal(0.75f, flat.Evaluate(1.5f), 5);
		Assert.Equal(0.5f, flat.Evaluate(9f), 5);
		AnimationCurve sloped = new AnimationCurve(new Keyframe(0f, 0f, 0f, 2f), new Keyframe(1f, 1f, 0f, 0f));
		// h = (s^3 - 2s^2 + s) * 2 + (3s^2 - 2s^3) at s = 0.5
		Assert.Equal(0.75f, sloped.Evaluate(0.5f), 5);
		Assert.Equal(0.25f, AnimationCurve.Linear(0f, 0f, 2f, 1f).Evaluate(0.5f), 5);
	}

	// Engine rule: an Animator state's normalized time runs over its clip's length (one second without one); a legacy Once clip stops at its end.
	[Fact]
	public void AnimatorAndAnimationStatesAdvanceWithTime()
	{
		Animator animator = Make<Animator>("Hand");
		animator.runtimeAnimatorController = new RuntimeAnimatorController { animationClips = new[] { new AnimationClip { name = "Point", length = 2f } } };
		animator.Play("Point");
		animator.Play("Wave", 0, 0.5f);
		EngineHost.RunSeconds(0.2f);
		Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("Wave"));
		Assert.Equal(0.7f, animator.GetCurrentAnimatorStateInfo(0).normalizedTime, 3);
		animator.Play(Animator.StringToHash("Point"), 0, 0f);
		EngineHost.RunSeconds(1f);
		Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.Point"));
		Assert.Equal(0.5f, animator.GetCurrentAnimatorStateInfo(0).normalizedTime, 3);

		Animation anim = Make<Animation>("Door");
		anim.AddClip(new AnimationClip { name = "open", length = 0.5f }, "open");
		anim.AddClip(new AnimationClip { name = "idle", length = 1f, wrapMode = WrapMode.Loop }, "idle");
		anim["open"].layer = 1;
		anim.Play("idle");
		anim.Play("open");
		EngineHost.RunSeconds(0.4f);
		Assert.True(anim.IsPlaying("open") && anim.IsPlaying("idle"));
		EngineHost.RunSeconds(0.2f);
		Assert.False(anim.IsPlaying("open"));
		Assert.Equal(0f, anim["open"].time);
		Assert.True(anim["idle"].time > 0.5f && anim.isPlaying);
	}
}
