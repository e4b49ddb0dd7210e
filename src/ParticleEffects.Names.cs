// The particle emit helpers under the names the variant files call them by (NGPLMEKJKLH, ParticleManager, ParticleEmitHelper, ...), each one the ParticleEffects job it stands for.
using UnityEngine;

public static partial class ParticleEffects
{
	// CameraControl moves the ground height to the water surface seen from above or below.
	public static float LECOALOGJPH { get => groundHeight; set => groundHeight = value; }
	public static void CHLLONKEMMH(ParticleSystem ps, bool play) => SetPlaying(ps, play);
	public static void HJLEKKHGHEE(ParticleSystem ps) => Clear(ps);
	// trails through the air or water: shells' smoke, depth charges' bubbles
	public static void GLLLEBNNMFD(ParticleSystem ps, Vector3 position, float radius, Vector3 from, Vector3 to) => EmitTrail(ps, position, radius, from, to);
	public static void KMDGHBFILCE(ParticleSystem ps, Vector3 position, float radius, Vector3 from, Vector3 to) => EmitTrail(ps, position, radius, from, to);
	public static void Emit(ParticleSystem ps, Vector3 position, float radius, Vector3 from, Vector3 to) => EmitTrail(ps, position, radius, from, to);
	public static void EmitAlongPath(ParticleSystem ps, Vector3 position, float radius, Vector3 from, Vector3 to) => EmitTrail(ps, position, radius, from, to);
	// trails on the water surface: torpedoes' foam
	public static void DGOPOJBFJFL(ParticleSystem ps, Vector3 position, float radius, Vector3 from, Vector3 to) => EmitGroundTrail(ps, position, radius, from, to);
	// trails whose particles all live the given time: torpedoes' bubbles
	public static void FBKBOCODLNI(ParticleSystem ps, float lifetime, Vector3 position, float radius, Vector3 from, Vector3 to) => EmitTrailWithLifetime(ps, lifetime, position, radius, from, to);
	public static void EmitTrail(ParticleSystem ps, float lifetime, Vector3 position, float radius, Vector3 from, Vector3 to) => EmitTrailWithLifetime(ps, lifetime, position, radius, from, to);
	// splashes thrown along a direction: torpedoes' bow splash
	public static void FBLKFEHIHIG(ParticleSystem ps, Vector3 position, float radius, Vector3 from, Vector3 to, Vector3 direction) => EmitSplashTrail(ps, position, radius, from, to, direction);
	public static void EmitSplash(ParticleSystem ps, Vector3 position, float radius, Vector3 from, Vector3 to, Vector3 direction) => EmitSplashTrail(ps, position, radius, from, to, direction);
	// vessels' wake, wash and smoke
	public static void EmitSplash(ParticleSystem ps, float minLifetime, float maxLifetime, Vector3 position, float scale) => EmitGroundParticle(ps, minLifetime, maxLifetime, position, scale);
	public static void EmitSideSplash(ParticleSystem ps, float minLifetime, float maxLifetime, Vector3 position, Vector3 direction, float speed, float scale) => EmitGroundParticleWithVelocity(ps, minLifetime, maxLifetime, position, direction, speed, scale);
	public static void EmitDirectedSplash(ParticleSystem ps, float minLifetime, float maxLifetime, Vector3 position, Vector3 direction, float speed, float scale) => EmitMovingParticle(ps, minLifetime, maxLifetime, position, direction, speed, scale);
	public static void EmitPropellerWash(ParticleSystem ps, int count, float chance, Vector3 center, Quaternion rotation, float extent) => EmitAreaParticles(ps, count, chance, center, rotation, extent);
	public static void EmitChimneySmoke(ParticleSystem ps, int count, Vector3 center, Quaternion rotation, float extent) => EmitDustCloud(ps, count, center, rotation, extent);
	public static void EmitHullBubble(ParticleSystem ps, Vector3 position) => EmitPuff(ps, position);
	public static void EmitCrashDebris(ParticleSystem ps, Vector3 position) => EmitWidePuff(ps, position);
}
