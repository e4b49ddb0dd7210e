// GamePlayManager's mission flow: the level setup steps Awake calls, the single-player frame, the info messages, and the master's part of a multiplayer match.
using UnityEngine;

public partial class GamePlayManager : MonoBehaviour {

	#region Level setup
	/// <summary>
	/// Arms the start of the level. It runs on the first single-player frame, once every vessel has
	/// started, because the first player vessel takes the camera in its own Start.
	/// </summary>
	void Update_HUD_Layout_Target_Indicator()
	{
		levelStartPending = true;
	}
	#endregion

	#region Single player
	void UpdateSinglePlayerLevel()
	{
		if (levelStartPending)
		{
			levelStartPending = false;
			// The escorts and convoys are set up and the HUD points at the first checkpoint's target.
			AiActivationBeforeGameStart();
			UpdateCheckPointMarker();
		}
		// The story missions' tutorial stages and the failure checkpoint, then the fleet's loss.
		HandleTutorialsRelatedToStoryMissions();
		CheckPlayerDestroyed();
	}

	/// <summary>
	/// The first time an enemy goes after the player's fleet, the enemy-closing-in info is armed;
	/// its start time marks it as used for the rest of the level. IsPlayerBeingTargeted reads the
	/// player's first vessel: with none chosen there is nothing to target (as
	/// AiActivationBeforeGameStart checks).
	/// </summary>
	void CheckEnemyClosingIn()
	{
		if (infoEnemyClosingInStartTime > 0f || levelCompleted || mustExecuteLevelFailedTasks || playerVessels.Count == 0)
		{
			return;
		}
		if (IsPlayerBeingTargeted())
		{
			infoEnemyClosingInStartTime = Time.time;
			infoEnemyClosingIn.EnableCheckPoint(this);
		}
	}

	// The armed info is shown once its checkpoint has waited out its time.
	void UpdateInfoMessages()
	{
		if (infoEnemyClosingInStartTime > 0f && !infoEnemyClosingIn.isTriggered)
		{
			infoEnemyClosingIn.ValidateCheckPoint();
			if (infoEnemyClosingIn.isTriggered)
			{
				gameManager.ShowNotification(infoEnemyClosingIn);
			}
		}
	}
	#endregion

	#region Multiplayer master
	// The room is full and loaded: teams and spawn slots are dealt and sent to every player; each player's
	// own code then moves its match state (the deal to the vessel selection, its deployment to the game).
	void BeginVesselSelection() { AssignTeamsAndPositions(); }

	// The master judges the match for the room: the oil well control and the fleets.
	void MasterClientUpdate() { UpdateMultiplayerGameplay(); }
	#endregion
}
