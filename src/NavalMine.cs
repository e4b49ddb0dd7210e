/*
 * A floating mine that bobs on the water, explodes when a vessel-layer collider touches it or when
 * a caller reports a collision near it, spawns pooled particle effects, damages nearby vessels and
 * later returns those effects to their pools. Explode does the effect spawning and damage once;
 * Update drives the bobbing, proximity trigger, LOD switching and despawning. Start must run to
 * add a mine to the static list that CheckCollisionWithMine scans, and ClearAllNavalMines resets
 * that list and its count.
 */
using UnityEngine;


public partial class NavalMine : MonoBehaviour {

	public float maxDamage; // Damage done at its center.
	public float explosionRadius;
	/// <summary>
	/// Also used as the radius of the proximity trigger sphere and as the depth below y = 0 that
	/// selects underwater effects.
	/// </summary>
	public float objectRadius; // Damage is never less than this
	public float explosionEffectsTime;
    public Transform thisTransform;
	public AudioSource explosionSound;
	public float bouyantMaxMovement; // Automatic vertical offset from stationary position for water surface simulation.
	public float bouyantMovementSpeed;
	// Effects
	public float lodDist;
	public GameObject lod0;
	public GameObject lod1;
	public GameObject surfaceExplosionPrefab;
	public GameObject waterExplosionPrefab;
	
	private bool isLocalMine;
	
	private float explosionTimer;
	private Transform surfaceExplosionTransform;
	private ParticleSystem explosionParticles;
	private Transform waterExplosionTransform;
	private ParticleSystem waterExplosionParticles;
	
	/// <summary>
	/// Holds the full rest position, not only its height; bobbing adds a vertical offset to it.
	/// </summary>
	private Vector3 initialY;
	
	/// <summary>
	/// Shared by every mine; navalMineCount bounds the loop in CheckCollisionWithMine.
	/// </summary>
	private static System.Collections.Generic.List<NavalMine> navalMineList = null;
	private static int navalMineCount = 0;
	
	public void Explode()
	{
		
		// Makes Explode act once per mine, so later triggers from Update or CheckCollisionWithMine
		// do nothing.
		if(isExploded == true)
			return;
		
        // With objectRadius 2, a mine at y = -3 uses the underwater effect and one at y = -1 uses
        // the surface effect.
        if ((thisTransform.position.y < -objectRadius))
        {
            waterExplosionTransform = PathologicalGames.PoolManager.Pools["UnderWaterExplosionEffect"].Spawn(waterExplosionPrefab);
            waterExplosionTransform.position = thisTransform.position;
            waterExplosionTransform.rotation = Quaternion.identity;
            waterExplosionParticles = waterExplosionTransform.GetComponent<ParticleSystem>();
            waterExplosionParticles.Play();
        }
        else
        {
            surfaceExplosionTransform = PathologicalGames.PoolManager.Pools["AboveWaterExplosionEffect"].Spawn(surfaceExplosionPrefab);
            surfaceExplosionTransform.position = thisTransform.position;
            surfaceExplosionTransform.rotation = Quaternion.identity;
            explosionParticles = surfaceExplosionTransform.GetComponent<ParticleSystem>();
            explosionParticles.Play();
        }

		explosionSound.Play();
		isExploded = true;
		explosionTimer = Time.time;
		
		// isExploded is already set here, so this hides both LOD models.
		LODLocalMineCheck ();

		
		// Damage NavalVessels in specific radius
		int numberOfVesselsInWorld = NavalVesselControl.activeNavalVeseels.Count;
		// Stays true only if no linecast reached a vessel, which enables the fallback sphere
		// search below.
		bool playerVesselWithinMine = true;
		// Smarter a priori testing
		for (int i = 0; i < numberOfVesselsInWorld; i++) {
			NavalVesselControl tempNVC = NavalVesselControl.activeNavalVeseels[i];
			// A vessel of length 40 is considered only if its pivot lies within 30 units; squared
			// values are compared to avoid a square root.
			float vesselExplosionDistanceTweak = (tempNVC.vesselLength*0.75f);
			if(tempNVC.destroyed)
				continue;//skip if destroyed
			if(Vector3.SqrMagnitude(tempNVC.thisTransform.position-thisTransform.position) >= vesselExplosionDistanceTweak*vesselExplosionDistanceTweak)
				continue;//skip if too far away
			Vector3 hitpoint = VectorOps.Deviation(tempNVC.thisTransform.position, tempNVC.thisTransform.forward, this.thisTransform.position);
			RaycastHit mineRayHit = new RaycastHit();
			// The hit must belong to this vessel's root, so damage uses the distance to its own
			// collider surface.
			if(Physics.Linecast(thisTransform.position, hitpoint, out mineRayHit, Layers.vesselVisibilityLayers.value) 
			  && mineRayHit.collider.transform.root == tempNVC.thisTransform)
			{
				playerVesselWithinMine = false;
				float tempdamage;
				// Gives 0 at explosionRadius or beyond and full damage at objectRadius or closer;
				// with radii 10 and 2, a hit 6 units away deals half of maxDamage.
				tempdamage = Mathf.InverseLerp(explosionRadius, objectRadius, mineRayHit.distance) * maxDamage;
				if(tempdamage > 0)
				{
					tempNVC.NavalVesselMajorCrash(tempdamage, thisTransform, thisTransform.position, mineRayHit.point-thisTransform.position);
					// Re-centralize this loop because tempNVC may have become destroyed.
					int newNumberOfVesselsInWorld = NavalVesselControl.activeNavalVeseels.Count;
					// When the crash changed the list size, the index steps back one so the loop's
					// increment revisits the same slot, except at index 0.
					if(numberOfVesselsInWorld != newNumberOfVesselsInWorld)
					{
						numberOfVesselsInWorld = newNumberOfVesselsInWorld;
						if(i!=0)
							i = i-1;
					}
				}
			}
		}

		// If no vessel was hit directly, run a sloppier check for nearby vessels.
		if(playerVesselWithinMine)
		{
			// A vessel may own several colliders; damagedVessels keeps each root vessel from being
			// damaged more than once.
			Collider[] hitColliders = Physics.OverlapSphere (thisTransform.position, explosionRadius, Layers.vesselVisibilityLayers.value);
			System.Collections.Generic.List<NavalVesselControl> damagedVessels = new System.Collections.Generic.List<NavalVesselControl>();
			for (int i = 0; i < hitColliders.Length; i++) {
				NavalVesselControl tempNVC = hitColliders[i].transform.root.GetComponent<NavalVesselControl>();
				if(tempNVC != null && !tempNVC.destroyed && !damagedVessels.Contains(tempNVC))//If it is a vessel of some kind
				{
					damagedVessels.Add(tempNVC);
					Vector3 hitpoint = VectorOps.Deviation(tempNVC.thisTransform.position, tempNVC.thisTransform.forward, this.thisTransform.position);
					// Uses the distance to the derived point rather than to a surface, so this
					// damage is rougher than the linecast path.
					float tempdist = Vector3Distance(hitpoint, thisTransform.position);
					float tempdamage;
					tempdamage = Mathf.InverseLerp(explosionRadius, objectRadius, tempdist) * maxDamage;
					if(tempdamage > 0)
					{
						tempNVC.NavalVesselMajorCrash(tempdamage, thisTransform, thisTransform.position, hitpoint-thisTransform.position);
					}
				}
			}
		}

	}
	
	
	/// <summary>
	/// Registers the mine and records its rest position; Update does nothing once isLocalMine is
	/// false.
	/// </summary>
	void Start() {
		if(navalMineList == null)
			navalMineList = new System.Collections.Generic.List<NavalMine>();
		
		navalMineList.Add(this);
		isLocalMine = true; //hack?
		initialY = thisTransform.position;
		navalMineCount++;
	}
	
	void Update () {

		if(isLocalMine)
		{
			// Each effect is despawned as soon as its particles stop, and its reference is nulled
			// so it is not despawned again.
			if(surfaceExplosionTransform != null && isExploded && !explosionParticles.isPlaying)
			{
				PathologicalGames.PoolManager.Pools["AboveWaterExplosionEffect"].Despawn(surfaceExplosionTransform);
				surfaceExplosionTransform = null;
			}
			if(waterExplosionTransform != null && isExploded && !waterExplosionParticles.isPlaying)
			{
				PathologicalGames.PoolManager.Pools["UnderWaterExplosionEffect"].Despawn(waterExplosionTransform);
				waterExplosionTransform = null;
			}
			if(isExploded)
			{
				// After explosionEffectsTime seconds any effect still playing is despawned and
				// isLocalMine is cleared, so Update stops working on this mine.
				if(Time.time > explosionTimer + explosionEffectsTime)//if enough time has passed, destroy all effects and the local mine.
				{
					isLocalMine = false;
					if(surfaceExplosionTransform != null)
					{PathologicalGames.PoolManager.Pools["AboveWaterExplosionEffect"].Despawn(surfaceExplosionTransform);
						surfaceExplosionTransform = null;
					}
					if(waterExplosionTransform != null)
					{PathologicalGames.PoolManager.Pools["UnderWaterExplosionEffect"].Despawn(waterExplosionTransform);
						waterExplosionTransform = null;
					}
				}
			}
			else
			{//animate and check for vessel inside the mine
				// Offsets the rest position by up to bouyantMaxMovement above or below it.
				thisTransform.position = initialY+Vector3.up*Mathf.Sin(Time.time*bouyantMovementSpeed)*bouyantMaxMovement;
				if(Physics.CheckSphere(thisTransform.position, objectRadius, Layers.vesselVisibilityLayers.value))
				{
					Explode();
				}

				LODLocalMineCheck();
			}


		}
	}

	
	/// <summary>
	/// Only resets the shared list and count; mine objects themselves are left in the scene.
	/// </summary>
	static public void ClearAllNavalMines()
	{
		if(navalMineList == null)
			navalMineList = new System.Collections.Generic.List<NavalMine>();
		navalMineList.Clear();
		navalMineCount = 0;
	}
	
	private bool isExploded;
	
	
	void LODLocalMineCheck()
	{
		if(!isExploded)
		{	
			Vector3 cameraDifference = CameraControl.control.cameraTransform.position-thisTransform.position;
			// Compares each axis separately: with lodDist 50, a camera offset of (40, 0, 60)
			// selects lod1.
			if(Mathf.Abs(cameraDifference.x) > lodDist
			   || Mathf.Abs(cameraDifference.y) > lodDist
			   || Mathf.Abs(cameraDifference.z) > lodDist)
			{
				// Activation is changed only when the wanted model is inactive.
				if(lod1.activeInHierarchy == false)//if too far away for the closer lod
				{
					Toolbox.SetActivationState(lod0, false);
					Toolbox.SetActivationState(lod1, true);
				}
			}
			else if(lod0.activeInHierarchy == false)
			{
				Toolbox.SetActivationState(lod0, true);
				Toolbox.SetActivationState(lod1, false);
			}
		}
		else
		{//if exploded
			if(lod1.activeInHierarchy == true)
			{
				Toolbox.SetActivationState(lod1, false);
			}
			if(lod0.activeInHierarchy == true)
			{
				Toolbox.SetActivationState(lod0, false);
			}
		}
	}
	
	
	// Managed function simulates inline if function running.
	static public bool CheckCollisionWithMine(Vector3 collisionPoint, float collisionRadius)
	{
		// Sphere test using the squared sum of radii: objectRadius 2 and collisionRadius 1 trigger
		// below a squared distance of 9. Only the first matching mine explodes.
		for (int i = 0 ;	i < navalMineCount ;	i ++){
			if((collisionPoint - navalMineList[i].thisTransform.position).sqrMagnitude < (navalMineList[i].objectRadius + collisionRadius)*(navalMineList[i].objectRadius + collisionRadius) )
			{
				navalMineList[i].Explode();
				return true;
			}
		}
		return false;
	}

	static public float Vector3Distance(Vector3 a, Vector3 b)
	{
		// Uses SqrtHelper.helper when one exists and Unity's Vector3.Distance otherwise.
		if(SqrtHelper.helper)
			return SqrtHelper.helper.Vector3Distance(b, a);
		return Vector3.Distance(b, a);
	}

	static public float Vector3Magnitude(Vector3 vector)
	{
		// Takes the root of the squared magnitude through SqrtHelper.helper when present, else
		// Unity's magnitude.
		if(SqrtHelper.helper)
			return SqrtHelper.helper.GetSqrt(vector.sqrMagnitude);
		return vector.magnitude;
	}

}
