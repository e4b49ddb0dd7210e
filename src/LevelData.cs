/*
 * Holds a level's setup data: player and enemy fleet spawn transforms, per-enemy arrays indexed
 * alongside enemyFleetLocations, checkpoints and convoy settings. Spawn points are drawn as editor
 * gizmos, and CorrectDataIfWrong fills in default wait times and stances.
 */
using UnityEngine;

public partial class LevelData : MonoBehaviour
{
	private void OnDrawGizmos()
	{
		for (int i = 0; i < this.playerFleetLocations.Length; i++)
		{
			Gizmos.color = Color.green;
			Gizmos.DrawSphere(this.playerFleetLocations[i].position, 10f);
			// The line runs from 75 units back to 25 units forward along the rotated
			// ONHIHDEFEDL.ADBPCJHECOH direction, so the longer side marks which way is back.
			Gizmos.DrawLine(this.playerFleetLocations[i].position - this.playerFleetLocations[i].rotation * ONHIHDEFEDL.ADBPCJHECOH * 75f, this.playerFleetLocations[i].position + this.playerFleetLocations[i].rotation * ONHIHDEFEDL.ADBPCJHECOH * 25f);
		}
		for (int i = 0; i < this.enemyFleetLocations.Length; i++)
		{
			Gizmos.color = Color.red;
			Gizmos.DrawSphere(this.enemyFleetLocations[i].position, 10f);
			Gizmos.DrawLine(this.enemyFleetLocations[i].position - this.enemyFleetLocations[i].rotation * ONHIHDEFEDL.ADBPCJHECOH * 75f, this.enemyFleetLocations[i].position + this.enemyFleetLocations[i].rotation * ONHIHDEFEDL.ADBPCJHECOH * 25f);
		}
	}

	public void CorrectDataIfWrong()
	{
		if (!this.hasWaitTimes)
		{
			// The array is rebuilt at the enemy count so indexing by enemy slot stays in range;
			// for example, 3 enemies give three zero waits.
			this.waitBeforePatrolTimes = new float[this.enemyFleetLocations.Length];
			for (int i = 0; i < this.enemyFleetLocations.Length; i++)
			{
				this.waitBeforePatrolTimes[i] = 0f;
			}
		}
		if (!this.hasDifferentEnemyStances)
		{
			// With this flag false, every enemy slot gets Aggressive, replacing any earlier array.
			this.enemyVesselStances = new JIHFBPHDLCF[this.enemyFleetLocations.Length];
			for (int i = 0; i < this.enemyFleetLocations.Length; i++)
			{
				this.enemyVesselStances[i] = JIHFBPHDLCF.Aggressive;
			}
		}
	}

	public CheckPoint[] checkPoints;

	public float convoyHealth;

	public Transform convoyEscortLocation;

	public bool[] enemyVesselStartingStates;

	public JIHFBPHDLCF[] enemyVesselStances;

	public PCPLKABOGCJ[] enemyVesselAllegiances;

	public FDBHICGFKAP[] enemyFleetVesselClasses;

	public Transform[] enemyFleetLocations;

	public CheckPoint failureCheckPoint;

	public DOGPOKNAPBD levelType;

	public PatrolPath[] enemyVesselPatrolPaths;

	public Transform[] playerFleetLocations;

	public bool hasDifferentEnemyStances = true;

	public bool hasWaitTimes;

	public float[] waitBeforePatrolTimes;
}
