/*
 * Plays a pooled explosion effect in three timed steps, driven by Update once ConfigureExplosion
 * has armed it. On the first frame after arming, it spawns particle objects from pools chosen by
 * aboveWater and isPostExplosionSurfaceEffect. After explosionDuration, it places them relative to
 * the vessel's transform and plays them with randomized audio. After soundDuration, it returns
 * them to the same pools and disables itself. The spawn, play and despawn branches test the same
 * two flags, so the pool names in each branch must stay in step.
 */
using UnityEngine;
using PathologicalGames;
public partial class ExplosionEffect : MonoBehaviour
{
    float startTime;
    float explosionDuration;
    float soundDuration;
    bool isEffectActive = false;
    bool isExplosionehaviourActive;
    bool isUnderWatherExplosionOnSurface;
    bool isPostExplosionSurfaceEffect;
    bool aboveWater;
    Transform mainExplosionTransform;
    ParticleSystem mainExplosionParticleSystem;
    Transform postExposionTransform;
    ParticleSystem postExplosionPaticleSystem;

    NavalVesselControl controlScript;
    Vector3 position;

    private void Update()
    {
        if (isEffectActive)
        {
            // Clearing isEffectActive makes the spawn run only once per ConfigureExplosion call,
            // and isExplosionehaviourActive arms the play step.
            isEffectActive = false; //switch case sign
            isExplosionehaviourActive = true; //switch case sign
            // Both the play delay and the despawn delay are measured from this moment.
            startTime = Time.time;
            
            if (aboveWater)
            {
                if (isPostExplosionSurfaceEffect)
                {
                    mainExplosionTransform = PoolManager.Pools["VesselExplolsionEffect"].Spawn(controlScript.aboveWaterExplosionPrefab);
                    mainExplosionParticleSystem = mainExplosionTransform.GetComponent<ParticleSystem>();

                    postExposionTransform = PoolManager.Pools["PostExplosionSurfaceEffect"].Spawn(controlScript.PostExplosionSurfacePrefab);
                    postExplosionPaticleSystem = postExposionTransform.GetComponent<ParticleSystem>();
                }
                else
                {
                    mainExplosionTransform = PoolManager.Pools["UnderWaterExplosionOnSurfaceEffect"].Spawn(controlScript.underWaterExplosionOnSurfacePrefab);
                    mainExplosionParticleSystem = mainExplosionTransform.GetComponent<ParticleSystem>();
                }
            }
            else
            {
                mainExplosionTransform = PoolManager.Pools["UnderWaterExplosionEffect"].Spawn(controlScript.underWaterExplosionPrefab);
                mainExplosionParticleSystem = mainExplosionTransform.GetComponent<ParticleSystem>();
            }
        }
        else
        {
            // With explosionDuration 0.5, for example, the play step runs on the first frame more
            // than 0.5 seconds after the spawn frame.
            if ((Time.time - startTime) > explosionDuration && isExplosionehaviourActive) {
                isExplosionehaviourActive = false;
                // This flag arms the despawn step in every water case, not only the
                // underwater-on-surface one.
                isUnderWatherExplosionOnSurface = true;
                if (aboveWater)
                {
                    if (isPostExplosionSurfaceEffect)
                    {
                        // position is in the vessel's local space, so the world spot is worked out
                        // only now, when the effect plays, and it follows any movement of the
                        // vessel during the delay.
                        mainExplosionTransform.position = controlScript.thisTransform.TransformPoint(position);
                        mainExplosionTransform.rotation = Quaternion.Euler(-90, Random.Range(0.0f, 360.0f), 0);

                        // The surface effect is set at the wave height under the explosion point,
                        // raised slightly along upDirection.
                        postExposionTransform.position = WaterSurface.GetWaveHeightAtPosition(controlScript.thisTransform.TransformPoint(position)) + WaterSurface.upDirection * 0.01f;
                        postExposionTransform.rotation = Quaternion.identity;
                        postExplosionPaticleSystem.Play();
                    }
                    else
                    {
                        mainExplosionTransform.position = WaterSurface.GetWaveHeightAtPosition(controlScript.thisTransform.TransformPoint(position)) + WaterSurface.upDirection * 0.025f;
                        mainExplosionTransform.rotation = Quaternion.Euler(-90, 0, 0);

                    }
                }
                else
                {
                    mainExplosionTransform.position = controlScript.thisTransform.TransformPoint(position);
                    mainExplosionTransform.rotation = Quaternion.Euler(-90, Random.Range(0.0f, 360.0f), 0f);
                }
                // Passing true also plays any child particle systems.
                mainExplosionParticleSystem.Play(true);
                AudioSource audio = mainExplosionTransform.GetComponent<AudioSource>();
                   
                if (audio != null)
                {
                    
                   // Volume is randomized between 0.8 and 1 and pitch between 0.5 and 1, so
                   // repeated explosions sound different.
                   audio.clip = CameraControl.control.GetAppropriateExplosionAudioClip();
                   audio.volume = Random.Range(0.8f, 1);
                   audio.pitch = Random.Range(0.5f, 1);
                   audio.Play();
                    
                }
            }
            else if ((Time.time - startTime) > soundDuration && isUnderWatherExplosionOnSurface)
            {
                isUnderWatherExplosionOnSurface = false;
                if (aboveWater)
                {
                    if (isPostExplosionSurfaceEffect)
                    {
                        PoolManager.Pools["VesselExplolsionEffect"].Despawn(mainExplosionTransform);
                        PoolManager.Pools["PostExplosionSurfaceEffect"].Despawn(postExposionTransform);
                    }
                    else
                    {
                        PoolManager.Pools["UnderWaterExplosionOnSurfaceEffect"].Despawn(mainExplosionTransform);
                    }
                }
                else
                {
                    PoolManager.Pools["UnderWaterExplosionEffect"].Despawn(mainExplosionTransform);
                }

                // Disabling stops Update until ConfigureExplosion enables the component again.
                enabled = false;

            }

        }

    }

    /// <summary>
    /// Only stores settings and arms the state flags; nothing is spawned until the next Update.
    /// </summary>
    public void ConfigureExplosion(NavalVesselControl controlScript, Vector3 position, bool isPostExplosionSurfaceEffect, bool aboveWater, float exlosionDuration, float soundDuration)
    {
        enabled = true;
        isEffectActive = true;
          
        this.controlScript = controlScript;
        this.position = position;
        this.isPostExplosionSurfaceEffect = isPostExplosionSurfaceEffect;
        this.aboveWater = aboveWater;
        this.explosionDuration = exlosionDuration;
        this.soundDuration = soundDuration;//ussually related to sound duration of explsion SFX


    }
    /// <summary>
    /// Forwards its arguments unchanged, in the same order.
    /// </summary>
    public void InitializeCrashExplosion(NavalVesselControl c, Vector3 p, bool s, bool a, float e, float d) { ConfigureExplosion(c, p, s, a, e, d); }
}
