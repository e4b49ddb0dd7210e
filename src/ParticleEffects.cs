/*
 * Static helpers that drive a caller's ParticleSystem: they toggle and clear it, read and write
 * its emission rate, and emit single particles or batches through EmitParams with randomised
 * position, rotation, lifetime and size. The trail emitters scale their particle count by the
 * segment length and GraphicsManager.settings.particleEffectsQuality. The ground emitters flatten
 * positions to the shared groundHeight. No per-call state is kept; only the static fields at the
 * end are shared.
 */
using UnityEngine;

public static partial class ParticleEffects 
{ 
	public static void SetPlaying(ParticleSystem particleSystem, bool play) 
	{ 
		if (play) 
		{ 
			particleSystem.Play();
		} 
		else 
		{ 
			particleSystem.Stop();
		} 
	} 
	/// <summary>
	/// Passing true also clears the particles of child systems.
	/// </summary>
	public static void Clear(ParticleSystem particleSystem) 
	{ 
		particleSystem.Clear(true); 
	} 
	/// <summary>
	/// Reads only constantMax, whatever curve mode the rate is in.
	/// </summary>
	public static float GetEmissionRate(ParticleSystem particleSystem) 
	{ 
		return particleSystem.emission.rate.constantMax; 
	} 
	/// <summary>
	/// The rate curve is a value copy, so it must be assigned back to take effect. Only constantMax
	/// is written; the mode and constantMin keep whatever they held.
	/// </summary>
	public static void SetEmissionRate(ParticleSystem particleSystem, float rate) 
	{ 
		var emission = particleSystem.emission;
		var curve = emission.rate; 
		curve.constantMax = rate; 
		emission.rate = curve; 
	} 
	public static void SetEmissionRate(ParticleSystem particleSystem, float minRate, float maxRate) 
	{ 
		var emission = particleSystem.emission;
		var curve = emission.rate; 
		// TwoConstants makes the system pick a rate between minRate and maxRate.
		curve.mode = ParticleSystemCurveMode.TwoConstants; 
		curve.constantMax = maxRate; 
		curve.constantMin = minRate; 
		emission.rate = curve; 
	} 
	/// <summary>
	/// The y of position is replaced by groundHeight. Lifetime and size are both multiplied by
	/// scale; for example, scale 2 gives sizes from 2 to 6.
	/// </summary>
	public static void EmitGroundParticle(ParticleSystem particleSystem, float minLifetime, float maxLifetime, Vector3 position, float scale) 
	{ 
		var emitParams = new ParticleSystem.EmitParams()
			{ 
				startColor = defaultColor 
			}; 
		emitParams.position = new Vector3(position.x, groundHeight, position.z); 
		emitParams.startLifetime = Random.Range(minLifetime, maxLifetime) * scale; 
		emitParams.startSize = Random.Range(1f, 3f) * scale; 
		particleSystem.Emit(emitParams, 1); 
	} 
	public static void EmitGroundParticleWithVelocity(ParticleSystem particleSystem, float minLifetime, float maxLifetime, Vector3 position, Vector3 direction, float speed, float scale) 
	{ 
		var emitParams = new ParticleSystem.EmitParams()
			{ 
				startColor = defaultColor 
			}; 
		emitParams.position = new Vector3(position.x, groundHeight, position.z); 
		emitParams.startLifetime = Random.Range(minLifetime, maxLifetime) * scale; 
		emitParams.startSize = Random.Range(1f, 3f) * scale; 
		// Speed is random between zero and speed times the length of direction.
		emitParams.velocity = direction * Random.Range(0f, 1f) * speed; 
		particleSystem.Emit(emitParams, 1); 
	} 
	public static void EmitMovingParticle(ParticleSystem particleSystem, float minLifetime, float maxLifetime, Vector3 position, Vector3 direction, float speed, float scale) 
	{ 
		var emitParams = new ParticleSystem.EmitParams()
			{ 
				startColor = defaultColor 
			}; 
		emitParams.position = new Vector3(position.x, groundHeight, position.z); 
		emitParams.startLifetime = Random.Range(minLifetime, maxLifetime) * scale; 
		emitParams.startSize = Random.Range(1f, 3f) * scale; 
		emitParams.velocity = direction * Random.Range(0f, 1f) * speed; 
		particleSystem.Emit(emitParams, 1); 
	} 
	/// <summary>
	/// Each of the count attempts emits with probability chance, so a chance of 1 or more emits
	/// count particles and a chance of 0 or less emits none. Each position lies within extent along
	/// ONHIHDEFEDL.FOHHJLDAPOI and ONHIHDEFEDL.HCBLEANPKHF, both turned by rotation.
	/// </summary>
	public static void EmitAreaParticles(ParticleSystem particleSystem, int count, float chance, Vector3 center, Quaternion rotation, float extent) 
	{ 
		var emitParams = new ParticleSystem.EmitParams()
			{ 
				startColor = defaultColor 
			}; 
		for (int i = 0; i < count; i++) 
		{ 
			if (Random.Range(0f, 1f) < chance) 
			{ 
				emitParams.ResetPosition(); 
				emitParams.position = center + Random.Range(-1f, 1f) * extent * (rotation * ONHIHDEFEDL.FOHHJLDAPOI) + Random.Range(-1f, 1f) * extent * (rotation * ONHIHDEFEDL.HCBLEANPKHF); 
				emitParams.rotation = Random.Range(0f, 360f); 
				emitParams.startLifetime = Random.Range(0.5f, 3f); 
				emitParams.startSize = Random.Range(0.25f, 1f); 
				particleSystem.Emit(emitParams, 1); 
			} 
		} 
	} 
	/// <summary>
	/// Unlike EmitAreaParticles, it emits every one of the count particles, uses dustColor and
	/// ONHIHDEFEDL.ADBPCJHECOH as its first axis, and gives them longer lives of 3 to 4.
	/// </summary>
	public static void EmitDustCloud(ParticleSystem particleSystem, int count, Vector3 center, Quaternion rotation, float extent) 
	{ 
		var emitParams = new ParticleSystem.EmitParams()
			{ 
				startColor = dustColor 
			}; 
		for (int i = 0; i < count; i++) 
		{ 
			emitParams.ResetPosition(); 
			emitParams.position = center + Random.Range(-1f, 1f) * extent * (rotation * ONHIHDEFEDL.ADBPCJHECOH) + Random.Range(-1f, 1f) * extent * (rotation * ONHIHDEFEDL.HCBLEANPKHF); 
			emitParams.rotation = Random.Range(0f, 360f); 
			emitParams.startLifetime = Random.Range(3f, 4f); 
			emitParams.startSize = Random.Range(0.5f, 2f); 
			particleSystem.Emit(emitParams, 1); 
		} 
	} 
	/// <summary>
	/// No startColor is set, so these particles keep the system's own start colour. The spread is a
	/// sphere of radius 0.1 around position.
	/// </summary>
	public static void EmitPuff(ParticleSystem particleSystem, Vector3 position) 
	{ 
		var emitParams = new ParticleSystem.EmitParams(); 
		emitParams.ResetPosition(); 
		emitParams.position = position + Random.insideUnitSphere * 0.1f; 
		emitParams.startLifetime = Random.Range(2f, 8f); 
		emitParams.startSize = Random.Range(0.5f, 1.5f); 
		particleSystem.Emit(emitParams, 1); 
	} 
	public static void EmitWidePuff(ParticleSystem particleSystem, Vector3 position) 
	{ 
		var emitParams = new ParticleSystem.EmitParams(); 
		emitParams.ResetPosition(); 
		emitParams.position = position + Random.insideUnitSphere * 1.5f; 
		emitParams.startLifetime = Random.Range(4f, 8f); 
		emitParams.startSize = Random.Range(0.5f, 1.5f); 
		particleSystem.Emit(emitParams, 1); 
	} 
	/// <summary>
	/// The count is the distance from SqrtHelper times a density that Mathf.Lerp maps from the
	/// quality setting (clamped to 0..1) onto 1..2. For example, a distance of 3 at quality 0.5
	/// gives 4.5, which Mathf.RoundToInt rounds to even, making 4 particles. A zero distance emits
	/// nothing.
	/// </summary>
	public static void EmitTrail(ParticleSystem particleSystem, Vector3 position, float radius, Vector3 from, Vector3 to) 
	{ 
		var distance = SqrtHelper.helper.GetSqrt(Vector3.SqrMagnitude(to - from)); 
		var density = Mathf.Lerp(1.0f, 2.0f, GraphicsManager.settings.particleEffectsQuality); 
		var particleCount = Mathf.RoundToInt(distance * density); 
		var emitParams = new ParticleSystem.EmitParams()
			{ 
				startColor = defaultColor 
			}; 
		for (int i = 0; i < particleCount; i++) 
		{ 
			emitParams.ResetPosition(); 
			// Points lie on a sphere shell of the given radius, shifted by a random fraction of
			// from − to. The batch therefore stretches from position back along the segment.
			emitParams.position = position + radius * Random.onUnitSphere + Random.Range(0.0f, 1.0f) * (from - to); 
			emitParams.rotation = Random.Range(0f, 360f); 
			emitParams.startLifetime = Random.Range(0.66f, 1.33f); 
			emitParams.startSize = Random.Range(0.5f, 1.5f); 
			particleSystem.Emit(emitParams, 1); 
		} 
	} 
	/// <summary>
	/// The offset is a horizontal square of half-width radius, and the density runs from 5 to 10,
	/// so this trail is far denser than EmitTrail.
	/// </summary>
	public static void EmitFlatTrail(ParticleSystem particleSystem, Vector3 position, float radius, Vector3 from, Vector3 to) 
	{ 
		var distance = SqrtHelper.helper.GetSqrt(Vector3.SqrMagnitude(to - from)); 
		var density = Mathf.Lerp(5.0f, 10.0f, GraphicsManager.settings.particleEffectsQuality); 
		var particleCount = Mathf.RoundToInt(distance * density); 
		var emitParams = new ParticleSystem.EmitParams()
			{ 
				startColor = defaultColor 
			}; 
		for (int i = 0; i < particleCount; i++) 
		{ 
			emitParams.ResetPosition(); 
			emitParams.position = position + new Vector3(Random.Range(-radius, radius), 0f, Random.Range(-radius, radius)) + Random.Range(0.0f, 1.0f) * (from - to); 
			emitParams.rotation = Random.Range(0f, 360f); 
			emitParams.startLifetime = Random.Range(2f, 5f); 
			emitParams.startSize = Random.Range(0.5f, 1.5f); 
			particleSystem.Emit(emitParams, 1); 
		} 
	} 
	/// <summary>
	/// Same as EmitTrail with density 1.5 to 3, but every particle gets the exact lifetime passed
	/// in.
	/// </summary>
	public static void EmitTrailWithLifetime(ParticleSystem particleSystem, float lifetime, Vector3 position, float radius, Vector3 from, Vector3 to) 
	{ 
		var distance = SqrtHelper.helper.GetSqrt(Vector3.SqrMagnitude(to - from)); 
		var density = Mathf.Lerp(1.5f, 3.0f, GraphicsManager.settings.particleEffectsQuality); 
		var particleCount = Mathf.RoundToInt(distance * density); 
		var emitParams = new ParticleSystem.EmitParams()
			{ 
				startColor = defaultColor 
			}; 
		for (int i = 0; i < particleCount; i++) 
		{ 
			emitParams.ResetPosition(); 
			emitParams.position = position + radius * Random.onUnitSphere + Random.Range(0.0f, 1.0f) * (from - to); 
			emitParams.rotation = Random.Range(0f, 360f); 
			emitParams.startLifetime = lifetime; 
			emitParams.startSize = Random.Range(0.5f, 1.5f); 
			particleSystem.Emit(emitParams, 1); 
		} 
	} 
	/// <summary>
	/// Both position and the from − to offset are flattened. Every particle sits 0.025 above
	/// groundHeight, whatever the heights of the inputs.
	/// </summary>
	public static void EmitGroundTrail(ParticleSystem particleSystem, Vector3 position, float radius, Vector3 from, Vector3 to) 
	{ 
		var distance = SqrtHelper.helper.GetSqrt(Vector3.SqrMagnitude(to - from)); 
		var density = Mathf.Lerp(1.0f, 2.0f, GraphicsManager.settings.particleEffectsQuality); 
		var particleCount = Mathf.RoundToInt(distance * density); 
		position = new Vector3(position.x, groundHeight, position.z); 
		var offset = from - to; 
		offset = new Vector3(offset.x, 0f, offset.z); 
		var emitParams = new ParticleSystem.EmitParams()
			; 
		position = new Vector3(position.x, groundHeight, position.z); 
		emitParams.startColor = defaultColor; 
		for (int i = 0; i < particleCount; i++) 
		{ 
			emitParams.ResetPosition(); 
			emitParams.position = position + new Vector3(Random.Range(-radius, radius), 0.025f, Random.Range(-radius, radius)) + Random.Range(0.0f, 1.0f) * offset; 
			emitParams.rotation = Random.Range(0f, 360f); 
			emitParams.startLifetime = Random.Range(4f, 8f); 
			emitParams.startSize = Random.Range(1f, 2f); 
			particleSystem.Emit(emitParams, 1); 
		} 
	} 
	public static void EmitSplashTrail(ParticleSystem particleSystem, Vector3 position, float radius, Vector3 from, Vector3 to, Vector3 direction) 
	{ 
		var distance = SqrtHelper.helper.GetSqrt(Vector3.SqrMagnitude(to - from)); 
		var density = Mathf.Lerp(2.0f, 4.0f, GraphicsManager.settings.particleEffectsQuality); 
		var particleCount = Mathf.RoundToInt(distance * density); 
		position = new Vector3(position.x, groundHeight, position.z); 
		var offset = from - to; 
		offset = new Vector3(offset.x, 0f, offset.z); 
		var emitParams = new ParticleSystem.EmitParams()
			{ 
				startColor = defaultColor 
			}; 
		// side is perpendicular to direction in the horizontal plane. If direction is vertical,
		// the cross product is zero and particles get no sideways push.
		var side = Vector3.Cross(direction, Vector3.up).normalized; 
		// gravityModifier is set on the system itself, so it stays at 2 for all of that system's
		// particles after this call, not only these.
		particleSystem.gravityModifier = 2f; 
		for (int i = 0; i < particleCount; i++) 
		{ 
			emitParams.ResetPosition(); 
			emitParams.position = position + new Vector3(Random.Range(-radius, radius), 0.025f, Random.Range(-radius, radius)) + Random.Range(0.0f, 1.0f) * offset; 
			emitParams.rotation = Random.Range(0f, 360f); 
			emitParams.startLifetime = Random.Range(0.5f, 1f); 
			emitParams.startSize = Random.Range(1f, 2f); 
			// The forward, upward and sideways mix is scaled by 6 to 12. With a unit direction,
			// the upward speed alone ranges from 3 to 18.
			emitParams.velocity = (direction * Random.Range(0.25f, 0.75f) + Vector3.up * Random.Range(0.5f, 1.5f) + side * Random.Range(-0.33f, 0.33f)) * Random.Range(6f, 12f); 
			particleSystem.Emit(emitParams, 1); 
		} 
		particleSystem.gravityModifier = 2f; 
	} 
	/// <summary>
	/// Public and mutable; changing it moves every ground-level emitter in this class at once.
	/// </summary>
	public static float groundHeight = 0.1f; 
	private static Color defaultColor = new Color(1f, 1f, 1f); 
	private static Color dustColor = new Color(0.7f, 0.7f, 0.7f); 
}
