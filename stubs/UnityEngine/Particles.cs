// Engine stand-in: particle systems keep their settings and count their particles from emission rate, lifetime and bursts over time (nothing is drawn).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ParticleSystemCurveMode { Constant = 0, Curve = 1, TwoCurves = 2, TwoConstants = 3 }
	public enum ParticleSystemGradientMode { Color = 0, Gradient = 1, TwoColors = 2, TwoGradients = 3, RandomColor = 4 }
	public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }

	public sealed partial class ParticleSystem : Component
	{
		[Serializable]
		public struct MinMaxCurve
		{
			public ParticleSystemCurveMode mode;
			public float constantMin, constantMax, curveMultiplier;
			public AnimationCurve curveMin, curveMax;
			public MinMaxCurve(float constant) : this() { mode = ParticleSystemCurveMode.Constant; constantMin = constantMax = constant; curveMultiplier = 1f; }
			public float constant { get { return constantMax; } set { constantMax = value; } }
			public float Evaluate(float time, float lerpFactor)
			{
				switch (mode)
				{
					case ParticleSystemCurveMode.Constant: return constantMax;
					case ParticleSystemCurveMode.TwoConstants: return Mathf.Lerp(constantMin, constantMax, lerpFactor);
					case ParticleSystemCurveMode.Curve: return curveMax == null ? 0f : curveMax.Evaluate(time) * curveMultiplier;
					default: return Mathf.Lerp(curveMin == null ? 0f : curveMin.Evaluate(time), curveMax == null ? 0f : curveMax.Evaluate(time), lerpFactor) * curveMultiplier;
				}
			}
			// The largest value over the system's run (for lifetimes and rates).
			internal float Max
			{
				get
				{
					if (mode == ParticleSystemCurveMode.Constant || mode == ParticleSystemCurveMode.TwoConstants) return Mathf.Max(constantMin, constantMax);
					float m = 0f;
					foreach (AnimationCurve c in new[] { curveMin, curveMax }) if (c != null) foreach (Keyframe k in c.keys) m = Mathf.Max(m, k.value);
					return m * curveMultiplier;
				}
			}
			// The mean value (for counting).
			internal float Mean { get { return mode == ParticleSystemCurveMode.TwoConstants ? (constantMin + constantMax) * 0.5f : mode == ParticleSystemCurveMode.Constant ? constantMax : Evaluate(0.5f, 0.5f); } }
			public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
		}

		[Serializable]
		public struct MinMaxGradient
		{
			public ParticleSystemGradientMode mode;
			public Color colorMin, colorMax;
			public MinMaxGradient(Color color) : this() { mode = ParticleSystemGradientMode.Color; colorMin = colorMax = color; }
			public Color color { get { return colorMax; } set { colorMax = value; } }
			public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
		}

		// Modules are views on their system, as in Unity: setting a member of a copy changes the system.
		public struct MainModule
		{
			readonly ParticleSystem ps;
			internal MainModule(ParticleSystem ps) { this.ps = ps; }
			public bool loop { get { return ps.loopValue; } set { ps.loopValue = value; } }
			public MinMaxCurve startLifetime { get { return ps.lifetimeCurve; } set { ps.lifetimeCurve = value; } }
		}

		public struct EmissionModule
		{
			readonly ParticleSystem ps;
			internal EmissionModule(ParticleSystem ps) { this.ps = ps; }
			public MinMaxCurve rateOverTime { get { return ps.rateCurve; } set { ps.SetEmission(ps.emissionEnabled, value); } }
			public MinMaxCurve rate { get { return rateOverTime; } set { rateOverTime = value; } }
		}

		// Only the lifetime changes what the system counts; the rest is kept as set.
		public struct EmitParams
		{
			internal bool hasLifetime;
			float life;
			public Vector3 position { get; set; }
			public Vector3 velocity { get; set; }
			public float startSize { get; set; }
			public Color32 startColor { get; set; }
			public float rotation { get; set; }
			public float startLifetime { get { return life; } set { life = value; hasLifetime = true; } }
			public void ResetPosition() { position = Vector3.zero; }
		}

		// Rate emission is kept as windows of steady rate; Emit calls as bursts.
		struct Span { public float from, to, rate, life; }

		// Inspector settings (copied by Instantiate).
		float durationValue = 5f, speedValue = 1f;
		bool loopValue = true, playOnAwakeValue = true, emissionEnabled = true;
		MinMaxCurve lifetimeCurve = 5f, sizeCurve = 1f, gravityCurve = 0f, rateCurve = 10f;
		MinMaxGradient colorGradient = Color.white;
		int maxParticlesValue = 1000;

		// Run state, all in the system's own clock (Time.time scaled by simulation speed, held while paused).
		[NonSerialized] float clockBase, clockAnchor, playStart, stopAt = float.PositiveInfinity, clearAt = float.NegativeInfinity;
		[NonSerialized] bool playing, paused, clockSet;
		[NonSerialized] List<Span> spans;
		// Emitted bursts by the time they die, and how many particles the live ones hold: the clock only runs forward, so each burst is counted in once and out once.
		[NonSerialized] PriorityQueue<int, float> bursts;
		[NonSerialized] int burstParticles;

		float Clock { get { return !clockSet ? 0f : paused ? clockBase : clockBase + (Time.time - clockAnchor) * speedValue; } }
		void Rebase(float clock) { clockBase = clock; clockAnchor = Time.time; clockSet = true; }
		float EmitEnd { get { return loopValue ? stopAt : Mathf.Min(stopAt, playStart + durationValue); } }

		// A rate change closes the running window and opens a new one from now.
		void SetEmission(bool on, MinMaxCurve rate)
		{
			emissionEnabled = on; rateCurve = rate;
			if (!playing) return;
			float now = Clock;
			CloseSpan(now);
			if (now < EmitEnd) OpenSpan(now);
		}
		void OpenSpan(float from)
		{
			if (!emissionEnabled) return;
			if (spans == null) spans = new List<Span>();
			spans.Add(new Span { from = from, to = float.PositiveInfinity, rate = rateCurve.Mean, life = lifetimeCurve.Mean });
		}
		void CloseSpan(float at)
		{
			if (spans == null || spans.Count == 0) return;
			Span s = spans[spans.Count - 1];
			if (float.IsPositiveInfinity(s.to)) { s.to = Mathf.Min(at, EmitEnd); spans[spans.Count - 1] = s; }
		}

		int CountAt(float now)
		{
			float n = 0f;
			if (spans != null)
			{
				float end = EmitEnd;
				foreach (Span s in spans)
				{
					float from = Mathf.Max(Mathf.Max(s.from, clearAt), now - s.life), to = Mathf.Min(Mathf.Min(s.to, end), now);
					if (to > from) n += s.rate * (to - from);
				}
			}
			int count = Mathf.FloorToInt(n + 0.0001f);
			PruneBursts(now);
			count += burstParticles;
			return Mathf.Min(count, maxParticlesValue);
		}

		bool Emitting { get { return playing && !paused && Clock < EmitEnd; } }
		// Playing lasts while emitting and then for one start lifetime, unless cleared; bursts live their own lifetime.
		bool Alive
		{
			get
			{
				float now = Clock, end = EmitEnd;
				if (playing && (now < end || (emissionEnabled && end > clearAt && now < end + lifetimeCurve.Max))) return true;
				return CountAt(now) > 0;
			}
		}

		public MainModule main { get { return new MainModule(this); } }
		public EmissionModule emission { get { return new EmissionModule(this); } }

		public float startSize { get { return sizeCurve.constant; } set { sizeCurve = value; } }
		public Color startColor { get { return colorGradient.color; } set { colorGradient = value; } }
		public float gravityModifier { get { return gravityCurve.constant; } set { gravityCurve = value; } }

		public bool isPlaying { get { return playing && !paused && Alive; } }
		public bool isEmitting { get { return Emitting; } }
		public int particleCount { get { return CountAt(Clock); } }

		internal override void EngineAwake() { if (playOnAwakeValue) { paused = false; Rebase(Clock); Restart(); } }

		// Systems the call reaches: this one and, with children, every system below it.
		IEnumerable<ParticleSystem> Family(bool withChildren)
		{
			if (!withChildren) { yield return this; yield break; }
			foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>()) yield return ps;
		}

		void Restart()
		{
			float now = Clock;
			spans?.Clear(); ClearBursts();
			clearAt = float.NegativeInfinity;
			playing = true; playStart = now; stopAt = float.PositiveInfinity;
			OpenSpan(now);
		}

		public void Play() { Play(true); }
		public void Play(bool withChildren) { foreach (ParticleSystem ps in Family(withChildren)) ps.PlayOne(); }
		void PlayOne()
		{
			if (paused) { Rebase(Clock); paused = false; if (playing) return; }
			if (Emitting) return;
			Rebase(Clock);
			if (!playing || !Alive) { Restart(); return; }
			// Stopped but particles still out: emission starts again beside them.
			float now = Clock;
			CloseSpan(now);
			playStart = now; stopAt = float.PositiveInfinity;
			OpenSpan(now);
		}

		public void Stop() { Stop(true, ParticleSystemStopBehavior.StopEmitting); }
		public void Stop(bool withChildren) { Stop(withChildren, ParticleSystemStopBehavior.StopEmitting); }
		public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior)
		{
			foreach (ParticleSystem ps in Family(withChildren))
			{
				if (!ps.playing) continue;
				float now = ps.Clock;
				ps.CloseSpan(now);
				ps.stopAt = Mathf.Min(ps.stopAt, now);
				ps.Rebase(now); ps.paused = false;
				if (stopBehavior == ParticleSystemStopBehavior.StopEmittingAndClear) { ps.ClearOne(); ps.playing = false; }
			}
		}

		public void Clear(bool withChildren) { foreach (ParticleSystem ps in Family(withChildren)) ps.ClearOne(); }
		void ClearOne() { clearAt = Clock; ClearBursts(); }

		public bool IsAlive() { return IsAlive(true); }
		public bool IsAlive(bool withChildren) { foreach (ParticleSystem ps in Family(withChildren)) if (ps.Alive) return true; return false; }

		// Runs the system t seconds ahead at once and leaves it paused.
		public void Simulate(float t, bool withChildren, bool restart) { Simulate(t, withChildren, restart, true); }
		public void Simulate(float t, bool withChildren, bool restart, bool fixedTimeStep)
		{
			foreach (ParticleSystem ps in Family(withChildren))
			{
				ps.Rebase(ps.Clock);
				if (restart || !ps.playing) ps.Restart();
				ps.clockBase += t;
				ps.paused = true;
			}
		}

		public void Emit(EmitParams emitParams, int count) { EmitBurst(emitParams.hasLifetime ? emitParams.startLifetime : lifetimeCurve.Mean, count); }
		void EmitBurst(float life, int count)
		{
			if (count <= 0 || life <= 0f) return;
			if (!clockSet) Rebase(0f);
			float now = Clock;
			if (bursts == null) bursts = new PriorityQueue<int, float>();
			PruneBursts(now);
			bursts.Enqueue(count, now + life);
			burstParticles += count;
		}
		void PruneBursts(float now)
		{
			if (bursts == null) return;
			while (bursts.TryPeek(out int count, out float end) && end <= now) { bursts.Dequeue(); burstParticles -= count; }
		}
		void ClearBursts() { bursts?.Clear(); burstParticles = 0; }
	}
}
