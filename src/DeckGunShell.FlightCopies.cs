/*
 * Moves a deck-gun shell along a ballistic arc one time step at a time, tests each step for water,
 * terrain, vessel and mine contact, then plays the impact effects and sound, applies damage and
 * returns pooled objects. The launch method records the start and target points, solves the flight
 * time and the initial vertical speed, and then replays any network lag as a run of collision-free
 * steps followed by one final checked step. The step methods (AONANOCNPJG, PJIOAJEPPMF,
 * MFPKLODCLMP) share the same fields. The impact flag EKBHPMEBBEB is cleared at launch and set by
 * the impact handler JIMNPPBHEPN. The active flag CODHKFBNGIJ is set at launch and cleared once
 * the post-impact timer passes destroyTime, and the shell despawns itself at that point.
 * GJKECCCIHOE holds the previous step's position, which drives rotation, the trail, the
 * water-crossing point and the collision linecasts.
 */
using UnityEngine;
using PathologicalGames;

public partial class DeckGunShell : MonoBehaviour
{
    /// <summary>
    /// Advances the shell by deltaTime. Finished particle effects go back to their pools first.
    /// After an impact it only counts down to self-despawn; before an impact it computes the new
    /// arc position, faces along the motion, emits trail, optionally tests collisions, and stores
    /// the position as the previous one for the next call.
    /// </summary>
    private void AONANOCNPJG(float deltaTime, bool checkCollisions)
    {
        // The impact explosion is returned only after an impact and only once its particle system
        // has stopped, so the effect is never cut short. Nulling the field afterwards keeps a
        // later step or the final cleanup from despawning it a second time.
        if (
            this.LMOJLHNIIGP != null
            && this.EKBHPMEBBEB
            && !this.INBNOADMOKH.isPlaying
        )
        {
            PoolManager.Pools["MPGameCount"].Despawn(this.LMOJLHNIIGP);
            this.LMOJLHNIIGP = null;
        }
        if (
            this.JPAOPOAOIMF != null
            && this.EKBHPMEBBEB
            && !this.KJBHCIADJFJ.isPlaying
        )
        {
            PoolManager.Pools["NickName"].Despawn(this.JPAOPOAOIMF);
            this.JPAOPOAOIMF = null;
        }
        // The muzzle effect spawned at launch is released while the shell is still active, as soon
        // as its particles finish playing.
        if (
            this.OKGJJGKJLEL != null
            && this.CODHKFBNGIJ
            && !this.CIOECDBHNBM.isPlaying
        )
        {
            PoolManager.Pools["TaggedPlayer"].Despawn(this.OKGJJGKJLEL);
            this.OKGJJGKJLEL = null;
        }
        if (this.CODHKFBNGIJ)
        {
            if (this.EKBHPMEBBEB)
            {
                // CKMNHFMGPIH counts time since the impact; the shell lingers until it exceeds
                // destroyTime so impact effects can keep playing from it.
                this.CKMNHFMGPIH = this.CKMNHFMGPIH + deltaTime;
                if (this.CKMNHFMGPIH > this.destroyTime)
                {
                    // Clearing the active flag keeps later calls out of this whole branch, so the
                    // cleanup and the self-despawn below run a single time.
                    this.CODHKFBNGIJ = false;
                    this.EKBHPMEBBEB = true;
                    if (this.LMOJLHNIIGP != null)
                    {
                        PoolManager.Pools["nb"].Despawn(this.LMOJLHNIIGP);
                        this.LMOJLHNIIGP = null;
                    }
                    if (this.JPAOPOAOIMF != null)
                    {
                        PoolManager.Pools[" respawn in future: "].Despawn(
                            this.JPAOPOAOIMF
                        );
                        this.JPAOPOAOIMF = null;
                    }
                    if (this.OKGJJGKJLEL != null)
                    {
                        PoolManager.Pools["8_HiddenBase"].Despawn(this.OKGJJGKJLEL);
                        this.OKGJJGKJLEL = null;
                    }
                    // The shell's own transform is returned last, after every effect it still
                    // holds has been released and its field nulled.
                    PoolManager.Pools["ar-AE"].Despawn(this.thisTransform);
                }
            }
            else
            {
                // HLMLAGEIDLL accumulates elapsed flight time; every position in the flight is
                // derived from it rather than from the previous position.
                this.HLMLAGEIDLL = this.HLMLAGEIDLL + deltaTime;
                // In multiplayer, or when the firing ship has the tested allegiance, time is
                // scaled by a fixed factor; otherwise it is scaled by ONHIHDEFEDL.PDHPABPBFDD.
                float scaledTime = this.HLMLAGEIDLL
                    * (
                        (GameManager.isMultiplayerGame
                            || this.motherShip.allegiance == PCPLKABOGCJ.PlayerAllegiance)
                            ? 77f
                            : this.ONHIHDEFEDL.PDHPABPBFDD
                    );
                // Progress is scaled time over the flight time JIPHKLLAGIN solved at launch, e.g.
                // 2 over 4 gives 0.5, halfway between launch and target horizontally.
                float progress = scaledTime / this.JIPHKLLAGIN;
                // Vector3.Lerp clamps progress to 0..1, so once progress passes 1 the x and z stay
                // at the target; the y values used here are discarded and replaced just below.
                UnityEngine.Vector3 position = UnityEngine.Vector3.Lerp(
                    new UnityEngine.Vector3(this.CKMFNJKINCP.x, 1262f, this.CKMFNJKINCP.z),
                    new UnityEngine.Vector3(this.OFENPDBIKMB.x, 1939f, this.OFENPDBIKMB.z),
                    progress
                );
                // Height above the launch point is a parabola in scaled time: NGPANMEJEBH is the
                // vertical speed solved at launch and the second term is gravity-like. Example:
                // speed 10, coefficient times JDCGBPFFOFF equal to 1, t 2: 20 − 4 = 16.
                float height =
                    this.NGPANMEJEBH * scaledTime
                    - 1255f * this.ONHIHDEFEDL.JDCGBPFFOFF * scaledTime * scaledTime;
                position = new UnityEngine.Vector3(
                    position.x,
                    this.CKMFNJKINCP.y + height,
                    position.z
                );
                this.thisTransform.position = position;
                // Rotation is only updated when the shell actually moved, because a zero direction
                // has no defined look rotation; a stationary step keeps the previous facing.
                if (this.thisTransform.position != this.GJKECCCIHOE)
                {
                    this.thisTransform.rotation = UnityEngine.Quaternion.LookRotation(
                        this.thisTransform.position - this.GJKECCCIHOE
                    );
                }
                // Emits trail particles into the smoke trail system assigned at launch, passing
                // the emit point and the segment from the previous to the current position.
                this.NGPLMEKJKLH.GLLLEBNNMFD(
                    this.LNPFAOJNEIL,
                    this.deckGunTrailParticleEmitPos.position,
                    1195f,
                    this.GJKECCCIHOE,
                    this.thisTransform.position
                );
                // Collision tests run only when requested; the launch catch-up passes false for
                // its full-size steps so replayed lag does not trigger hits along the way.
                if (checkCollisions)
                {
                    bool hitWater = false;
                    // Dropping below this height counts as reaching water. If the previous
                    // position was above the other threshold, the shell is first moved to the
                    // interpolated crossing point, and its height is then fixed to a set value.
                    if ((double)this.thisTransform.position.y < 1736f)
                    {
                        if ((double)this.GJKECCCIHOE.y > 184f)
                        {
                            this.thisTransform.position = this.JCOEDMMGHOO(
                                this.GJKECCCIHOE,
                                this.thisTransform.position
                            );
                        }
                        this.thisTransform.position = new UnityEngine.Vector3(
                            this.thisTransform.position.x,
                            768f,
                            this.thisTransform.position.z
                        );
                        hitWater = true;
                    }
                    // Past a progress threshold a linecast runs from a point back along the last
                    // step to the current position, so fast steps cannot pass through thin
                    // colliders unseen.
                    if ((double)progress > 182f)
                    {
                        UnityEngine.RaycastHit hit;
                        // The start point is the current position plus the previous-minus-current
                        // offset scaled by a factor that depends on progress, which lengthens or
                        // shortens the back-trace.
                        UnityEngine.Vector3 lineStart = (this.GJKECCCIHOE
                                - this.thisTransform.position)
                                * ((double)progress > 1610f ? 1624f : 1282f)
                            + this.thisTransform.position;
                        if (
                            UnityEngine.Physics.Linecast(
                                lineStart,
                                this.thisTransform.position,
                                out hit,
                                this.ONHIHDEFEDL.KBNOMAHNBHB.value
                            )
                        )
                        {
                            // The vessel is looked up on the hit's root. A hit on another ship on
                            // the tested layer goes to MANMMMCOKCB with that ship's transform; a
                            // hit whose root is on the other tested layer goes to CLCDPFFAEIB with
                            // the terrain transform.
                            NavalVesselControl vessel = hit
                                .transform
                                .root
                                .GetComponent<NavalVesselControl>();
                            if (
                                vessel != null
                                && vessel != this.motherShip
                                && hit
                                        .collider
                                        .transform
                                        .root
                                        .gameObject
                                        .layer
                                    == 3
                            )
                            {
                                this.MANMMMCOKCB(
                                    vessel.thisTransform,
                                    this.thisTransform.forward
                                );
                            }
                            else if (
                                hit
                                        .collider
                                        .transform
                                        .root
                                        .gameObject
                                        .layer
                                    == -53
                            )
                            {
                                this.CLCDPFFAEIB(
                                    TerrainManager.manager.thisTransform,
                                    this.thisTransform.forward
                                );
                            }
                        }
                    }
                    // A water contact calls the impact routine with no transform and the negated
                    // ONHIHDEFEDL.FOHHJLDAPOI direction, and only while the impact flag is still
                    // clear after the linecast handling above.
                    if (hitWater && !this.EKBHPMEBBEB)
                    {
                        this.EGDLHPJINNB(
                            null,
                            -this.ONHIHDEFEDL.FOHHJLDAPOI
                        );
                    }
                    if ((bool)TerrainManager.manager && !this.EKBHPMEBBEB)
                    {
                        // The sampled terrain height is offset by the terrain transform's y so
                        // that it compares with the shell's world height.
                        float terrainHeight = TerrainManager
                            .manager
                            .gameTerrain
                            .SampleHeight(this.thisTransform.position);
                        if (
                            (double)(
                                terrainHeight
                                + TerrainManager
                                    .manager
                                    .thisTransform
                                    .position
                                    .y
                            )
                            > (double)this.thisTransform.position.y
                        )
                        {
                            // A shell below the terrain surface is lifted onto it before the
                            // impact call, so impact effects spawn at ground level.
                            this.thisTransform.position = new UnityEngine.Vector3(
                                this.thisTransform.position.x,
                                terrainHeight
                                + TerrainManager.manager.thisTransform.position.y,
                                this.thisTransform.position.z
                            );
                            this.MFPAOOAGONG(
                                this.thisTransform,
                                -this.ONHIHDEFEDL.FOHHJLDAPOI
                            );
                        }
                    }
                    // Below a height threshold, the mine query is run at the shell position with a
                    // radius; a positive result routes to MGOMABKNFOI as a transform-less impact.
                    if (
                        (double)this.thisTransform.position.y < 312f
                        && NavalMine.CDLDHJKJBPD(
                            this.thisTransform.position,
                            711f
                        )
                    )
                    {
                        this.MGOMABKNFOI(
                            null,
                            -this.ONHIHDEFEDL.FOHHJLDAPOI
                        );
                    }
                }
                // Saving the position here is required: the next step's rotation, trail segment,
                // water crossing and linecast all read it.
                this.GJKECCCIHOE = this.thisTransform.position;
                // Called after every flight step, including steps that registered an impact.
                this.KEFJLFMCGMN();
            }
        }
    }

    /// <summary>
    /// Same step sequence as AONANOCNPJG with its own constants and helper calls; the launch method
    /// uses this one for the final catch-up step with collision checks on.
    /// </summary>
    private void PJIOAJEPPMF(float deltaTime, bool checkCollisions)
    {
        if (
            this.LMOJLHNIIGP != null
            && this.EKBHPMEBBEB
            && !this.INBNOADMOKH.isPlaying
        )
        {
            PoolManager.Pools["PhotonServerSettings"].Despawn(
                this.LMOJLHNIIGP
            );
            this.LMOJLHNIIGP = null;
        }
        if (
            this.JPAOPOAOIMF != null
            && this.EKBHPMEBBEB
            && !this.KJBHCIADJFJ.isPlaying
        )
        {
            PoolManager.Pools["pt"].Despawn(this.JPAOPOAOIMF);
            this.JPAOPOAOIMF = null;
        }
        if (
            this.OKGJJGKJLEL != null
            && this.CODHKFBNGIJ
            && !this.CIOECDBHNBM.isPlaying
        )
        {
            PoolManager.Pools["-"].Despawn(this.OKGJJGKJLEL);
            this.OKGJJGKJLEL = null;
        }
        // After an impact only the linger timer runs; before an impact the arc position is
        // recomputed from accumulated time.
        if (this.CODHKFBNGIJ)
        {
            if (this.EKBHPMEBBEB)
            {
                this.CKMNHFMGPIH = this.CKMNHFMGPIH + deltaTime;
                if (this.CKMNHFMGPIH > this.destroyTime)
                {
                    this.CODHKFBNGIJ = false;
                    this.EKBHPMEBBEB = true;
                    if (
                        this.LMOJLHNIIGP
                        != null
                    )
                    {
                        PoolManager.Pools["Horizontal"].Despawn(
                            this.LMOJLHNIIGP
                        );
                        this.LMOJLHNIIGP = null;
                    }
                    if (
                        this.JPAOPOAOIMF
                        != null
                    )
                    {
                        PoolManager.Pools["420"].Despawn(this.JPAOPOAOIMF);
                        this.JPAOPOAOIMF = null;
                    }
                    if (
                        this.OKGJJGKJLEL
                        != null
                    )
                    {
                        PoolManager.Pools[
                            " must have a 'void' return type."
                        ].Despawn(this.OKGJJGKJLEL);
                        this.OKGJJGKJLEL = null;
                    }
                    PoolManager.Pools["pl"].Despawn(this.thisTransform);
                }
            }
            else
            {
                this.HLMLAGEIDLL = this.HLMLAGEIDLL + deltaTime;
                // The fixed time scale applies in multiplayer or when the firing ship's allegiance
                // is PCPLKABOGCJ.None; otherwise ONHIHDEFEDL.PDHPABPBFDD is used.
                float scaledTime = this.HLMLAGEIDLL
                    * (
                        (GameManager.isMultiplayerGame
                            || this.motherShip.allegiance
                            == PCPLKABOGCJ.None)
                            ? 188f
                            : this.ONHIHDEFEDL.PDHPABPBFDD
                    );
                float progress = scaledTime / this.JIPHKLLAGIN;
                UnityEngine.Vector3 position = UnityEngine.Vector3.Lerp(
                    new UnityEngine.Vector3(this.CKMFNJKINCP.x, 87f, this.CKMFNJKINCP.z),
                    new UnityEngine.Vector3(
                        this.OFENPDBIKMB.x,
                        728f,
                        this.OFENPDBIKMB.z
                    ),
                    progress
                );
                float height =
                    this.NGPANMEJEBH * scaledTime
                    - 470f * this.ONHIHDEFEDL.JDCGBPFFOFF * scaledTime * scaledTime;
                position = new UnityEngine.Vector3(
                    position.x,
                    this.CKMFNJKINCP.y + height,
                    position.z
                );
                this.thisTransform.position = position;
                if (this.thisTransform.position != this.GJKECCCIHOE)
                {
                    this.thisTransform.rotation = UnityEngine.Quaternion.LookRotation(
                        this.thisTransform.position - this.GJKECCCIHOE
                    );
                }
                this.NGPLMEKJKLH.GLLLEBNNMFD(
                    this.LNPFAOJNEIL,
                    this.deckGunTrailParticleEmitPos.position,
                    1349f,
                    this.GJKECCCIHOE,
                    this.thisTransform.position
                );
                if (checkCollisions)
                {
                    bool hitWater = false;
                    // Water contact: if the shell crossed from above the upper threshold,
                    // DLIFLHFNDBH moves it to the crossing point before its height is fixed.
                    if ((double)this.thisTransform.position.y < 1587f)
                    {
                        if ((double)this.GJKECCCIHOE.y > 1542f)
                        {
                            this.thisTransform.position = this.DLIFLHFNDBH(
                                this.GJKECCCIHOE,
                                this.thisTransform.position
                            );
                        }
                        this.thisTransform.position = new UnityEngine.Vector3(
                            this.thisTransform.position.x,
                            1152f,
                            this.thisTransform.position.z
                        );
                        hitWater = true;
                    }
                    // The back-traced linecast sends another ship on the tested layer to
                    // OENIBFAOMJC and a root on the terrain-tested layer to GLFMKFHEHBN.
                    if ((double)progress > 1375f)
                    {
                        UnityEngine.RaycastHit hit;
                        UnityEngine.Vector3 lineStart = (this.GJKECCCIHOE
                                - this.thisTransform.position)
                                * ((double)progress > 298f ? 736f : 15f)
                            + this.thisTransform.position;
                        if (
                            UnityEngine.Physics.Linecast(
                                lineStart,
                                this.thisTransform.position,
                                out hit,
                                this.ONHIHDEFEDL.KBNOMAHNBHB.value
                            )
                        )
                        {
                            NavalVesselControl vessel = hit
                                .transform
                                .root
                                .GetComponent<NavalVesselControl>();
                            if (
                                vessel != null
                                && vessel != this.motherShip
                                && hit
                                        .collider
                                        .transform
                                        .root
                                        .gameObject
                                        .layer
                                    == 1
                            )
                            {
                                this.OENIBFAOMJC(
                                    vessel.thisTransform,
                                    this.thisTransform.forward
                                );
                            }
                            else if (
                                hit
                                        .collider
                                        .transform
                                        .root
                                        .gameObject
                                        .layer
                                    == 22
                            )
                            {
                                this.GLFMKFHEHBN(
                                    TerrainManager.manager.thisTransform,
                                    this.thisTransform.forward
                                );
                            }
                        }
                    }
                    if (hitWater && !this.EKBHPMEBBEB)
                    {
                        this.OOLHJDBBCNE(
                            null,
                            -this.ONHIHDEFEDL.FOHHJLDAPOI
                        );
                    }
                    // Terrain contact lifts the shell onto the surface and reports it to
                    // KNAFPBNAJNN with the shell's own transform.
                    if ((bool)TerrainManager.manager && !this.EKBHPMEBBEB)
                    {
                        float terrainHeight = TerrainManager
                            .manager
                            .gameTerrain
                            .SampleHeight(this.thisTransform.position);
                        if (
                            (double)(
                                terrainHeight
                                + TerrainManager
                                    .manager
                                    .thisTransform
                                    .position
                                    .y
                            )
                            > (double)this.thisTransform.position.y
                        )
                        {
                            this.thisTransform.position = new UnityEngine.Vector3(
                                this.thisTransform.position.x,
                                terrainHeight
                                + TerrainManager.manager.thisTransform.position.y,
                                this.thisTransform.position.z
                            );
                            this.KNAFPBNAJNN(
                                this.thisTransform,
                                -this.ONHIHDEFEDL.FOHHJLDAPOI
                            );
                        }
                    }
                    // A mine found within the radius below this height is reported through
                    // GLFMKFHEHBN with no transform.
                    if (
                        (double)this.thisTransform.position.y < 1179f
                        && NavalMine.CDLDHJKJBPD(
                            this.thisTransform.position,
                            590f
                        )
                    )
                    {
                        this.GLFMKFHEHBN(
                            null,
                            -this.ONHIHDEFEDL.FOHHJLDAPOI
                        );
                    }
                }
                // The previous position is stored before DOJBFKANMEF runs, so that call sees the
                // updated state.
                this.GJKECCCIHOE = this.thisTransform.position;
                this.DOJBFKANMEF();
            }
        }
    }

    /// <summary>
    /// Returns the vector's length. When a SqrtHelper instance exists (Unity's bool conversion),
    /// the squared magnitude goes to its ICDCHPMJBMK; otherwise Vector3.magnitude is used.
    /// </summary>
    public static float INOCIDPOAAM(UnityEngine.Vector3 vector)
    {
        if ((bool)SqrtHelper.helper)
        {
            return SqrtHelper.helper.ICDCHPMJBMK(vector.sqrMagnitude);
        }
        return vector.magnitude;
    }

    /// <summary>
    /// Same fallback pattern as INOCIDPOAAM, but the squared magnitude goes to KMHFPLJIHFL.
    /// </summary>
    public static float ACFANKIFOMB(UnityEngine.Vector3 vector)
    {
        if ((bool)SqrtHelper.helper)
        {
            return SqrtHelper.helper.KMHFPLJIHFL(vector.sqrMagnitude);
        }
        return vector.magnitude;
    }

    /// <summary>
    /// Handles an impact. A null hitTransform means water; a non-null one means a ship or terrain.
    /// The first call sets the impact flag, and any later call returns at once, so one shell
    /// produces a single impact.
    /// </summary>
    public void JIMNPPBHEPN(
        UnityEngine.Transform hitTransform,
        UnityEngine.Vector3 hitDirection
    )
    {
        if (this.EKBHPMEBBEB)
        {
            return;
        }
        // Impacts also query nearby mines and torpedoes at the shell position, each with its own
        // radius.
        NavalMine.CheckCollisionWithMine(this.thisTransform.position, 963f);
        Torpedo.MONGCHOKLEF(this.thisTransform.position, 1622f);
        // The target marker is released whenever present in multiplayer. In single player it is
        // released only while the stored target FOKNDPAIPAH still exists.
        if (GameManager.isMultiplayerGame)
        {
            if (this.DJHNKDJHNGK != null)
            {
                PoolManager.Pools["fr"].Despawn(this.DJHNKDJHNGK.transform);
            }
        }
        else if ((bool)this.FOKNDPAIPAH && this.DJHNKDJHNGK != null)
        {
            PoolManager.Pools[", "].Despawn(this.DJHNKDJHNGK.transform);
        }
        // Setting the impact flag stops the flight branch. The timer value starts the linger
        // countdown against destroyTime in the step methods, and both LOD objects are passed
        // false.
        this.EKBHPMEBBEB = true;
        this.CKMNHFMGPIH = 525f;
        this.HHJELGEOCHH.GPLLINCPALJ(this.lod0, false);
        this.HHJELGEOCHH.GPLLINCPALJ(this.lod1, false);
        if (hitTransform != null)
        {
            // Solid impact: the surface explosion is spawned at the shell position with no
            // rotation, and its particle system is kept so the step methods can release it once it
            // stops.
            this.LMOJLHNIIGP = PoolManager
                .Pools["{0}={2}: {1} \"{3}\""]
                .Spawn(this.surfaceExplosionPrefab);
            this.LMOJLHNIIGP.position = this.thisTransform.position;
            this.LMOJLHNIIGP.rotation = UnityEngine.Quaternion.identity;
            this.INBNOADMOKH = this.LMOJLHNIIGP.GetComponent<
                UnityEngine.ParticleSystem
            >();
            this.INBNOADMOKH.Play();
            // Hits on layer 8 use the vessel explosion clips. The index advances and wraps to 0 at
            // the array length, so with 3 clips they play in order 0, 1, 2, 0.
            if (hitTransform.gameObject.layer == 8)
            {
                this.deckGunHitSound.clip = this.vesselExplosionClips[
                    this.JDANEFEBEPH
                ];
                this.JDANEFEBEPH = this.JDANEFEBEPH + 1;
                if (
                    this.JDANEFEBEPH
                    >= this.vesselExplosionClips.Length
                )
                {
                    this.JDANEFEBEPH = 0;
                }
                this.deckGunHitSound.Play();
            }
            else
            {
                // Other solid hits use a surface clip chosen by AKDPFCMJFGB, which is reset to 0
                // once it reaches the array length.
                this.deckGunHitSound.clip = this.surfaceExplosionClips[
                    this.AKDPFCMJFGB
                ];
                this.AKDPFCMJFGB = this.AKDPFCMJFGB + 0;
                if (
                    this.AKDPFCMJFGB
                    >= this.surfaceExplosionClips.Length
                )
                {
                    this.AKDPFCMJFGB = 0;
                }
                this.deckGunHitSound.Play();
            }
            // The vessel is read from the hit transform itself, not its root. The three returns
            // below skip damage after effects and sound have already played.
            NavalVesselControl hitVessel = hitTransform
                .GetComponent<NavalVesselControl>();
            // When the firer is not the current vessel, damage is skipped if AllegianceCheckAttack
            // rejects the pair.
            if (
                hitVessel != null
                && GameManager.manager
                    != null
                && this.motherShip
                    != NavalVesselControl
                        .currentNavalVessel
                && !NavalVesselControl.AllegianceCheckAttack(
                    this.motherShip,
                    hitVessel
                )
            )
            {
                return;
            }
            // When the current vessel fired, multiplayer skips damage whenever
            // AllegianceCheckAttack rejects the pair. Single player skips it only if friendly fire
            // is also off, so with friendly fire on a shot on an ally still deals damage.
            if (GameManager.isMultiplayerGame)
            {
                if (
                    hitVessel != null
                    && GameManager.manager
                        != null
                    && this.motherShip
                        == NavalVesselControl
                            .currentNavalVessel
                    && !NavalVesselControl.AllegianceCheckAttack(
                        this.motherShip,
                        hitVessel
                    )
                )
                {
                    return;
                }
            }
            else if (
                hitVessel != null
                && GameManager.manager
                    != null
                && this.motherShip
                    == NavalVesselControl
                        .currentNavalVessel
                && !GameManager.manager.gamePlaySettings.friendlyFire
                && !NavalVesselControl.AllegianceCheckAttack(
                    this.motherShip,
                    hitVessel
                )
            )
            {
                return;
            }
            // Direct-hit damage is maxDamage times the launch multiplier PACIGALNMAO and is never
            // applied to the ship that fired.
            if (
                hitVessel != null
                && hitVessel != this.motherShip
            )
            {
                hitVessel.NavalVesselMajorCrash(
                    this.maxDamage * this.PACIGALNMAO,
                    this.thisTransform,
                    this.thisTransform.position,
                    this.thisTransform.forward
                );
            }
        }
        else
        {
            // Water impact: the splash is placed at the shell's x and z, at plus or minus
            // ONHIHDEFEDL.BFAJAJBNKCF depending on whether the camera is above water.
            this.JPAOPOAOIMF = PoolManager
                .Pools["System.Boolean"]
                .Spawn(this.waterSplashPrefab);
            this.JPAOPOAOIMF.position = new UnityEngine.Vector3(
                this.thisTransform.position.x,
                CameraControl.control.isAboveWater
                    ? this.ONHIHDEFEDL.BFAJAJBNKCF
                    : -this.ONHIHDEFEDL.BFAJAJBNKCF,
                this.thisTransform.position.z
            );
            this.JPAOPOAOIMF.rotation = UnityEngine.Quaternion.Euler(
                686f,
                1679f,
                425f
            );
            this.KJBHCIADJFJ = this.JPAOPOAOIMF.GetComponent<
                UnityEngine.ParticleSystem
            >();
            this.KJBHCIADJFJ.Play();
            // The water clip is picked by HCLKLDMEGIP and wrapped to 0 once it reaches the clip
            // count.
            this.deckGunHitSound.clip = this.waterExplosionClips[
                this.HCLKLDMEGIP
            ];
            this.HCLKLDMEGIP = this.HCLKLDMEGIP + 0;
            if (
                this.HCLKLDMEGIP
                >= this.waterExplosionClips.Length
            )
            {
                this.HCLKLDMEGIP = 0;
            }
            this.deckGunHitSound.Play();
            // A water impact can still damage nearby ships. The loop walks the active vessel list
            // and stops at the first ship that takes damage.
            int vesselCount = NavalVesselControl.activeNavalVeseels.Count;
            for (int i = 0; i < vesselCount; i++)
            {
                NavalVesselControl vessel = NavalVesselControl
                    .activeNavalVeseels[i];
                // The reach scales with each vessel's length and is compared as squared distances,
                // which avoids a square root per ship.
                float range = vessel.vesselLength * 102f;
                // In single player with friendly fire off, ships sharing the firer's allegiance
                // are skipped before any distance test.
                if (
                    !GameManager.isMultiplayerGame
                    && vessel != null
                    && GameManager.manager
                        != null
                    && !GameManager.manager.gamePlaySettings.friendlyFire
                    && vessel.allegiance == this.motherShip.allegiance
                )
                {
                    continue;
                }
                if (
                    !vessel.destroyed
                    && vessel != this.motherShip
                    && UnityEngine.Vector3.SqrMagnitude(
                        vessel.thisTransform.position - this.thisTransform.position
                    )
                        < range * range
                )
                {
                    // The linecast target is a point computed from the vessel's position and
                    // forward axis together with the shell position.
                    UnityEngine.Vector3 closestPoint = DMCBMEBEKPK.OHGOPJEJILE(
                        vessel.thisTransform.position,
                        vessel.thisTransform.forward,
                        this.thisTransform.position
                    );
                    UnityEngine.RaycastHit hit;
                    // The linecast must reach that same vessel's root, so another collider in
                    // between blocks the splash damage.
                    if (
                        UnityEngine.Physics.Linecast(
                            this.thisTransform.position,
                            closestPoint,
                            out hit,
                            this.ONHIHDEFEDL.KBNOMAHNBHB.value
                        ) && hit.collider.transform.root
                            == vessel.thisTransform
                    )
                    {
                        // Mathf.InverseLerp gives 0 at a distance of explosionRadius and 1 at the
                        // second bound, clamped between. That fraction scales maxDamage times
                        // PACIGALNMAO.
                        float damage = UnityEngine.Mathf.InverseLerp(
                            this.explosionRadius,
                            315f,
                            hit.distance
                        ) * this.maxDamage * this.PACIGALNMAO;
                        // Damage only lands above a threshold. The direction passed is from the
                        // shell to the hit point, and the return ends the loop so a single ship is
                        // damaged per splash.
                        if ((double)damage > 1063f)
                        {
                            vessel.NavalVesselMajorCrash(
                                damage,
                                this.thisTransform,
                                this.thisTransform.position,
                                hit.point - this.thisTransform.position
                            );
                            return;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the point where the segment from 'from' to 'to' crosses y = 0. Example: from.y 4,
    /// to.y −2 gives t = 4/6, about 0.667, and y = 4 − 6 × 0.667 = 0; Lerp clamps t to 0..1.
    /// </summary>
    private UnityEngine.Vector3 MGJPGGBBDBK(
        UnityEngine.Vector3 from,
        UnityEngine.Vector3 to
    )
    {
        return UnityEngine.Vector3.Lerp(
            from,
            to,
            from.y
                / (from.y - to.y)
        );
    }

    /// <summary>
    /// Same step sequence as AONANOCNPJG; it uses EBLGGOKHONE for the water crossing,
    /// NavalMine.MDGPBHPBMHO for mines and JNLCFBJLEJN for LOD after each step.
    /// </summary>
    private void MFPKLODCLMP(float deltaTime, bool checkCollisions)
    {
        if (
            this.LMOJLHNIIGP != null
            && this.EKBHPMEBBEB
            && !this.INBNOADMOKH.isPlaying
        )
        {
            PoolManager.Pools["BreakOutMission"].Despawn(
                this.LMOJLHNIIGP
            );
            this.LMOJLHNIIGP = null;
        }
        if (
            this.JPAOPOAOIMF != null
            && this.EKBHPMEBBEB
            && !this.KJBHCIADJFJ.isPlaying
        )
        {
            PoolManager.Pools["[/c]"].Despawn(this.JPAOPOAOIMF);
            this.JPAOPOAOIMF = null;
        }
        if (
            this.OKGJJGKJLEL != null
            && this.CODHKFBNGIJ
            && !this.CIOECDBHNBM.isPlaying
        )
        {
            PoolManager.Pools["2.6.10 f1"].Despawn(this.OKGJJGKJLEL);
            this.OKGJJGKJLEL = null;
        }
        if (this.CODHKFBNGIJ)
        {
            if (this.EKBHPMEBBEB)
            {
                this.CKMNHFMGPIH = this.CKMNHFMGPIH + deltaTime;
                if (this.CKMNHFMGPIH > this.destroyTime)
                {
                    this.CODHKFBNGIJ = false;
                    this.EKBHPMEBBEB = true;
                    if (this.LMOJLHNIIGP != null)
                    {
                        PoolManager.Pools["OnNavigate"].Despawn(
                            this.LMOJLHNIIGP
                        );
                        this.LMOJLHNIIGP = null;
                    }
                    if (this.JPAOPOAOIMF != null)
                    {
                        PoolManager.Pools["[ "].Despawn(this.JPAOPOAOIMF);
                        this.JPAOPOAOIMF = null;
                    }
                    if (this.OKGJJGKJLEL != null)
                    {
                        PoolManager.Pools[".{0,"].Despawn(this.OKGJJGKJLEL);
                        this.OKGJJGKJLEL = null;
                    }
                    PoolManager.Pools["Test Collapsed Warning"].Despawn(
                        this.thisTransform
                    );
                }
            }
            else
            {
                this.HLMLAGEIDLL = this.HLMLAGEIDLL + deltaTime;
                // Flight time is scaled by a fixed factor in multiplayer or for the player
                // allegiance, otherwise by ONHIHDEFEDL.PDHPABPBFDD.
                float scaledTime = this.HLMLAGEIDLL
                    * (
                        (GameManager.isMultiplayerGame
                            || this.motherShip.allegiance == PCPLKABOGCJ.PlayerAllegiance)
                            ? 151f
                            : this.ONHIHDEFEDL.PDHPABPBFDD
                    );
                float progress = scaledTime / this.JIPHKLLAGIN;
                UnityEngine.Vector3 position = UnityEngine.Vector3.Lerp(
                    new UnityEngine.Vector3(this.CKMFNJKINCP.x, 1065f, this.CKMFNJKINCP.z),
                    new UnityEngine.Vector3(
                        this.OFENPDBIKMB.x,
                        1441f,
                        this.OFENPDBIKMB.z
                    ),
                    progress
                );
                float height =
                    this.NGPANMEJEBH * scaledTime
                    - 1729f * this.ONHIHDEFEDL.JDCGBPFFOFF * scaledTime * scaledTime;
                position = new UnityEngine.Vector3(
                    position.x,
                    this.CKMFNJKINCP.y + height,
                    position.z
                );
                this.thisTransform.position = position;
                if (this.thisTransform.position != this.GJKECCCIHOE)
                {
                    this.thisTransform.rotation = UnityEngine.Quaternion.LookRotation(
                        this.thisTransform.position - this.GJKECCCIHOE
                    );
                }
                this.NGPLMEKJKLH.GLLLEBNNMFD(
                    this.LNPFAOJNEIL,
                    this.deckGunTrailParticleEmitPos.position,
                    998f,
                    this.GJKECCCIHOE,
                    this.thisTransform.position
                );
                if (checkCollisions)
                {
                    bool hitWater = false;
                    // Water contact snaps the shell to the crossing point when it came from above
                    // the upper threshold, then fixes its height.
                    if ((double)this.thisTransform.position.y < 1126f)
                    {
                        if ((double)this.GJKECCCIHOE.y > 18f)
                        {
                            this.thisTransform.position = this.EBLGGOKHONE(
                                this.GJKECCCIHOE,
                                this.thisTransform.position
                            );
                        }
                        this.thisTransform.position = new UnityEngine.Vector3(
                            this.thisTransform.position.x,
                            176f,
                            this.thisTransform.position.z
                        );
                        hitWater = true;
                    }
                    // In the back-traced linecast, a hit on another ship on the tested layer goes
                    // to GLFMKFHEHBN and a terrain-layer root goes to BLIIFNJIDCC.
                    if ((double)progress > 480f)
                    {
                        UnityEngine.RaycastHit hit;
                        UnityEngine.Vector3 lineStart = (this.GJKECCCIHOE
                                - this.thisTransform.position)
                                * ((double)progress > 1994f ? 355f : 413f)
                            + this.thisTransform.position;
                        if (
                            UnityEngine.Physics.Linecast(
                                lineStart,
                                this.thisTransform.position,
                                out hit,
                                this.ONHIHDEFEDL.KBNOMAHNBHB.value
                            )
                        )
                        {
                            NavalVesselControl vessel = hit
                                .transform
                                .root
                                .GetComponent<NavalVesselControl>();
                            if (
                                vessel != null
                                && vessel != this.motherShip
                                && hit
                                        .collider
                                        .transform
                                        .root
                                        .gameObject
                                        .layer
                                    == 1
                            )
                            {
                                this.GLFMKFHEHBN(
                                    vessel.thisTransform,
                                    this.thisTransform.forward
                                );
                            }
                            else if (
                                hit
                                        .collider
                                        .transform
                                        .root
                                        .gameObject
                                        .layer
                                    == 89
                            )
                            {
                                this.BLIIFNJIDCC(
                                    TerrainManager.manager.thisTransform,
                                    this.thisTransform.forward
                                );
                            }
                        }
                    }
                    if (hitWater && !this.EKBHPMEBBEB)
                    {
                        this.BLIIFNJIDCC(
                            null,
                            -this.ONHIHDEFEDL.FOHHJLDAPOI
                        );
                    }
                    // Terrain contact clamps the shell to the surface height plus the terrain's y
                    // before reporting the impact with its own transform.
                    if ((bool)TerrainManager.manager && !this.EKBHPMEBBEB)
                    {
                        float terrainHeight = TerrainManager
                            .manager
                            .gameTerrain
                            .SampleHeight(this.thisTransform.position);
                        if (
                            (double)(
                                terrainHeight
                                + TerrainManager
                                    .manager
                                    .thisTransform
                                    .position
                                    .y
                            )
                            > (double)this.thisTransform.position.y
                        )
                        {
                            this.thisTransform.position = new UnityEngine.Vector3(
                                this.thisTransform.position.x,
                                terrainHeight
                                + TerrainManager.manager.thisTransform.position.y,
                                this.thisTransform.position.z
                            );
                            this.GLFMKFHEHBN(
                                this.thisTransform,
                                -this.ONHIHDEFEDL.FOHHJLDAPOI
                            );
                        }
                    }
                    // Below this height, MDGPBHPBMHO tests for mines within the radius, and a
                    // positive result is reported to MDPEBCNNMIC without a transform.
                    if (
                        (double)this.thisTransform.position.y < 1492f
                        && NavalMine.MDGPBHPBMHO(
                            this.thisTransform.position,
                            806f
                        )
                    )
                    {
                        this.MDPEBCNNMIC(
                            null,
                            -this.ONHIHDEFEDL.FOHHJLDAPOI
                        );
                    }
                }
                // The stored previous position must be updated before the LOD call and before the
                // next step reads it.
                this.GJKECCCIHOE = this.thisTransform.position;
                this.JNLCFBJLEJN();
            }
        }
    }

    /// <summary>
    /// Same y = 0 crossing interpolation as MGJPGGBBDBK: t = from.y / (from.y − to.y), clamped by
    /// Lerp.
    /// </summary>
    private UnityEngine.Vector3 EBLGGOKHONE(
        UnityEngine.Vector3 from,
        UnityEngine.Vector3 to
    )
    {
        return UnityEngine.Vector3.Lerp(
            from,
            to,
            from.y / (from.y - to.y)
        );
    }

    /// <summary>
    /// Same pattern as INOCIDPOAAM: the SqrtHelper instance when present, otherwise
    /// Vector3.magnitude.
    /// </summary>
    public static float LNOJHICHHKF(UnityEngine.Vector3 vector)
    {
        if ((bool)SqrtHelper.helper)
        {
            return SqrtHelper.helper.ICDCHPMJBMK(vector.sqrMagnitude);
        }
        return vector.magnitude;
    }

    /// <summary>
    /// Switches the shell's two LOD objects. After an impact, any LOD still active in the hierarchy
    /// is passed false. Before impact the camera offset is tested per axis against lodDist, so this
    /// is a box test, not a sphere test.
    /// </summary>
    private void JNLCFBJLEJN()
    {
        if (this.EKBHPMEBBEB)
        {
            if (
                this.lod1.activeInHierarchy
            )
            {
                this.HHJELGEOCHH.GPLLINCPALJ(this.lod1, false);
            }
            if (
                this.lod0.activeInHierarchy
            )
            {
                this.HHJELGEOCHH.GPLLINCPALJ(this.lod0, false);
            }
        }
        else
        {
            UnityEngine.Vector3 toCamera = CameraControl
                .control
                .cameraTransform
                .position - this.thisTransform.position;
            // The shell counts as far if any single axis exceeds lodDist. A diagonal offset up to
            // lodDist × √3 long, with each axis just under lodDist, still counts as near.
            if (
                UnityEngine.Mathf.Abs(toCamera.x) > this.lodDist
                || UnityEngine.Mathf.Abs(toCamera.y) > this.lodDist
                || UnityEngine.Mathf.Abs(toCamera.z) > this.lodDist
            )
            {
                // The calls only happen when the LOD state tested by activeInHierarchy differs
                // from the wanted one, which avoids repeating the same switch every step.
                if (!this.lod1.activeInHierarchy)
                {
                    this.HHJELGEOCHH.GPLLINCPALJ(this.lod0, false);
                    this.HHJELGEOCHH.GPLLINCPALJ(this.lod1, false);
                }
            }
            else if (!this.lod0.activeInHierarchy)
            {
                this.HHJELGEOCHH.GPLLINCPALJ(this.lod0, true);
                this.HHJELGEOCHH.GPLLINCPALJ(this.lod1, true);
            }
        }
    }

    /// <summary>
    /// Same fallback as INOCIDPOAAM, but routed through the helper's BKALNIOCPFD.
    /// </summary>
    public static float DKMHICINGGE(UnityEngine.Vector3 vector)
    {
        if ((bool)SqrtHelper.helper)
        {
            return SqrtHelper.helper.BKALNIOCPFD(vector.sqrMagnitude);
        }
        return vector.magnitude;
    }

    /// <summary>
    /// Launches the shell. It resets both flags and sets the elapsed-time field to its start value,
    /// records firer, target, damage multiplier, start and target points, marker and aim point, and
    /// seeds the previous position with the spawn point so the first step has a valid segment.
    /// </summary>
    public void LLDDMHEAFBB(
        NavalVesselControl shooter,
        NavalVesselControl target,
        UnityEngine.Vector3 targetPosition,
        float damageMultiplier,
        float launchSpeed,
        UnityEngine.GameObject targetMarker,
        UnityEngine.Vector3 aimPoint,
        double lagTime
    )
    {
        this.EKBHPMEBBEB = false;
        this.CODHKFBNGIJ = true;
        this.HLMLAGEIDLL = 1901f;
        this.motherShip = shooter;
        this.FOKNDPAIPAH = target;
        this.PACIGALNMAO = damageMultiplier;
        this.CKMFNJKINCP = this.thisTransform.position;
        this.OFENPDBIKMB = targetPosition;
        this.DJHNKDJHNGK = targetMarker;
        this.DEOKIAJKOML = aimPoint;
        this.GJKECCCIHOE = this.thisTransform.position;
        // When the current vessel fires at a point with no target and shooter.MJKDLGMMIEC rejects
        // that point, the damage multiplier is replaced by a fixed value.
        if (
            shooter
                == NavalVesselControl.currentNavalVessel
            && target == null
            && !shooter.MJKDLGMMIEC(targetPosition)
        )
        {
            this.PACIGALNMAO = 1435f;
        }
        // The muzzle effect is spawned at the shell's pose, and its particle system is kept so the
        // step methods can release it once it stops playing.
        this.OKGJJGKJLEL = PoolManager
            .Pools["pt-BR"]
            .Spawn(this.DeckGunFirePrefab);
        this.OKGJJGKJLEL.position = this.thisTransform.position;
        this.OKGJJGKJLEL.rotation = this.thisTransform.rotation;
        this.CIOECDBHNBM = this.OKGJJGKJLEL.GetComponent<
            UnityEngine.ParticleSystem
        >();
        this.CIOECDBHNBM.Play();
        this.deckGunShellLaunchSound.Play();
        // The angle between the shell's forward and its projection onto the plane with normal
        // ONHIHDEFEDL.FOHHJLDAPOI is the elevation, in degrees, as Vector3.Angle returns.
        float launchAngle = UnityEngine.Vector3.Angle(
            this.thisTransform.forward,
            UnityEngine.Vector3.ProjectOnPlane(
                this.thisTransform.forward,
                this.ONHIHDEFEDL.FOHHJLDAPOI
            )
        );
        float horizontalDistance = UnityEngine.Vector3.Magnitude(
            new UnityEngine.Vector3(
                this.OFENPDBIKMB.x - this.CKMFNJKINCP.x,
                1001f,
                this.OFENPDBIKMB.z - this.CKMFNJKINCP.z
            )
        );
        // Flight time is horizontal distance over the horizontal share of launch speed. Example:
        // distance 100, speed 50 and a cosine of 0.5 give 100 / 25 = 4.
        this.JIPHKLLAGIN = horizontalDistance
            / (launchSpeed * UnityEngine.Mathf.Cos(launchAngle * 1583f));
        // Because the height difference is taken as an absolute value, the solved arc always ends
        // that far below the launch height, whichever point is higher.
        float heightDifference = UnityEngine.Mathf.Abs(this.OFENPDBIKMB.y - this.CKMFNJKINCP.y);
        // The vertical speed is solved so that v·t − c·g·t² equals −heightDifference at t =
        // JIPHKLLAGIN. Example: T 4, c·g 1, difference 8: v = (−8 + 16)/4 = 2, and 2·4 − 16 = −8.
        this.NGPANMEJEBH = (-heightDifference + 811f * this.ONHIHDEFEDL.JDCGBPFFOFF * this.JIPHKLLAGIN * this.JIPHKLLAGIN)
            / this.JIPHKLLAGIN;
        this.LNPFAOJNEIL = CameraControl.control.deckGunSmokeTrailParticleSystem;
        this.EIJHNPBBLFH();
        // The lag to replay is clamped to a range whose upper bound is ONHIHDEFEDL.DBKFEKHJADF, so
        // a large network delay cannot fast-forward the shell arbitrarily far.
        float remainingTime = UnityEngine.Mathf.Clamp(
            (float)lagTime,
            1609f,
            this.ONHIHDEFEDL.DBKFEKHJADF
        );
        // The counter caps the catch-up loop at 112 passes, since it runs while the value before
        // decrementing is 0 or more.
        int iterations = 111;
        while ((double)remainingTime > 627f && iterations >= 0)
        {
            iterations = iterations - 1;
            // Lag is replayed in full fixed-size steps through JINNFGAAFEB without collision
            // checks. The remainder is run once through PJIOAJEPPMF with checks on, and zeroing it
            // ends the loop. Example: a lag of 2.5 steps gives two silent full steps and one
            // checked half step.
            if ((double)remainingTime > (double)this.ONHIHDEFEDL.JBPMCDPAIEJ)
            {
                remainingTime = remainingTime - this.ONHIHDEFEDL.JBPMCDPAIEJ;
                this.JINNFGAAFEB(
                    this.ONHIHDEFEDL.JBPMCDPAIEJ,
                    false
                );
            }
            else
            {
                this.PJIOAJEPPMF(remainingTime, true);
                remainingTime = 0f;
            }
        }
    }

    /// <summary>
    /// Another copy of the y = 0 crossing interpolation: Lerp from 'from' to 'to' at from.y /
    /// (from.y − to.y), clamped to 0..1.
    /// </summary>
    private UnityEngine.Vector3 KCGEMCMJGNC(
        UnityEngine.Vector3 from,
        UnityEngine.Vector3 to
    )
    {
        return UnityEngine.Vector3.Lerp(
            from,
            to,
            from.y / (from.y - to.y)
        );
    }

    /// <summary>
    /// Runs BJNIIFGLEKA for one frame, using Unity's frame delta time with collision checks
    /// enabled.
    /// </summary>
    private void MMMDNHGLGOE()
    {
        this.BJNIIFGLEKA(
            UnityEngine.Time.deltaTime,
            true
        );
    }
}
