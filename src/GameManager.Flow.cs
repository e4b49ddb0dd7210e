// GameManager: the level's flow on the HUD (notifications, HUD slide, level end, restart and continue) and the multiplayer popups.
using System.Collections;
using System.Collections.Generic;
using I2.Loc;
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class GameManager
{
	// The HUD marker pointing at the current checkpoint's target, in the colour the checkpoint asks for.
	public class HudTargetIndicator : MonoBehaviour
	{
		public Transform thisTransform;
		public UISprite indicatorSprite;
		public Color assignedColor;
		public Color validTargetColor { get => assignedColor; set => assignedColor = value; }

		public void SetValidTargetColor(Color newColor)
		{
			assignedColor = newColor;
		}
	}

	// Screen margin the target indicator keeps when its target is off screen.
	static readonly float targetIndicatorMargin = 40f;

	float notificationHideTime;
	bool levelCompletedShown;
	bool levelFailedShown;
	NavalVesselControl spectatedVessel;
	Dictionary<int, int> destroyedVesselCounts = new Dictionary<int, int>();

	// A message id comes first; else the start message as a term, else its plain text (as ConversationHolder does).
	static string GetCheckPointMessage(CheckPoint checkPoint)
	{
		if (!string.IsNullOrEmpty(checkPoint.checkPointMessageId))
			return LocalizationManager.GetTermTranslation(checkPoint.checkPointMessageId);
		string translation = LocalizationManager.GetTermTranslation(checkPoint.checkPointStartMessage);
		return string.IsNullOrEmpty(translation) ? checkPoint.checkPointStartMessage : translation;
	}

	// Shows a checkpoint's message the way its message type asks: a conversation bubble, or a notification for a while. A checkpoint
	// that holds no message shows none (as EnableCheckPoint takes it).
	public void ShowNotification(CheckPoint checkPoint)
	{
		bool isConversation = checkPoint.messageType == CheckPointMessageType.ConversationMessage;
		NGUITools.SetActive(conversationHolder.gameObject, isConversation);
		if (isConversation)
		{
			tapToSkipConversationText.enabled = false;
			conversationHolder.UpdateConversation(checkPoint, 0);
		}
		else if (checkPoint.messageType != CheckPointMessageType.None && checkPoint.hasCheckPointMessage)
		{
			ShowNotificationText(GetCheckPointMessage(checkPoint));
		}
		// A checkpoint that its message triggers (the multiplayer results) starts its wait as the message shows.
		if (checkPoint.checkPointType == CheckPointType.MessageTriggered)
			checkPoint.TriggerCheckPoint();
	}

	void ShowNotificationText(string text)
	{
		notificationText.text = text;
		NGUITools.SetActive(notificationGO, true);
		notificationHideTime = Time.unscaledTime + notificationDuration;
	}

	void UpdateNotification()
	{
		if (notificationGO.activeSelf && Time.unscaledTime > notificationHideTime)
			NGUITools.SetActive(notificationGO, false);
	}

	// A level with a HUD slide-in checkpoint starts with the HUD hidden.
	public void SetupHUDForAnimatingIn()
	{
		hudPanel.alpha = 1f;
		if (isMultiplayerGame)
			return;
		CheckPoint[] checkPoints = GamePlayManager.manager.currentLevelData.checkPoints;
		for (int i = 0; i < checkPoints.Length; i++)
		{
			if (checkPoints[i].checkPointType == CheckPointType.HUDSlideInTriggered)
				hudPanel.alpha = 0f;
		}
	}

	public void AnimateHudIn(CheckPoint checkPoint)
	{
		StartCoroutine(AnimateHud(1f, checkPoint));
	}

	public void AnimateHudOut(CheckPoint checkPoint)
	{
		StartCoroutine(AnimateHud(0f, checkPoint));
	}

	// Fades the HUD over hudAnimationTime of unscaled time, then the checkpoint that asked for it triggers.
	IEnumerator AnimateHud(float targetAlpha, CheckPoint checkPoint)
	{
		float startAlpha = hudPanel.alpha;
		float startTime = Time.unscaledTime;
		while (Time.unscaledTime < startTime + hudAnimationTime)
		{
			hudPanel.alpha = Mathf.Lerp(startAlpha, targetAlpha, (Time.unscaledTime - startTime) / hudAnimationTime);
			yield return null;
		}
		hudPanel.alpha = targetAlpha;
		checkPoint.TriggerCheckPoint();
	}

	// Keeps the target indicator on the checkpoint's target, held at the screen's edge while the target is off screen.
	void UpdateHudTargetIndicator()
	{
		bool show = currentCheckPointTransform != null && !mapScreenGO.activeInHierarchy;
		if (hudTargetIndicator.indicatorSprite.enabled != show)
			hudTargetIndicator.indicatorSprite.enabled = show;
		if (!show)
			return;
		// Until a tutorial asks for the target itself, the indicator marks the sea surface above it.
		Vector3 targetPosition = currentCheckPointTransform.position;
		if (!targetIndicatorStaysUnderWater)
			targetPosition.y = Mathf.Max(targetPosition.y, 0f);
		Vector3 screenPoint = CameraControl.control.thisCamera.WorldToScreenPoint(targetPosition);
		// Behind the camera, the point mirrors to the bottom edge.
		if (screenPoint.z < 0f)
			screenPoint = new Vector3(Screen.width - screenPoint.x, 0f, 0f);
		screenPoint.x = Mathf.Clamp(screenPoint.x, targetIndicatorMargin, Screen.width - targetIndicatorMargin);
		screenPoint.y = Mathf.Clamp(screenPoint.y, targetIndicatorMargin, Screen.height - targetIndicatorMargin);
		hudTargetIndicator.thisTransform.position = uiCamera.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, 0f));
		hudTargetIndicator.indicatorSprite.color = hudTargetIndicator.assignedColor;
	}

	// Accepted unless the level has already failed; the first call records the completion and shows the screen.
	public bool LevelCompleted()
	{
		if (levelFailedShown)
			return false;
		if (!levelCompletedShown)
		{
			levelCompletedShown = true;
			GamePlayManager.manager.CommitLevelCompletion();
			// A won multiplayer match pays the winner back half as much again as its oil cost.
			if (isMultiplayerGame)
				PluginManager.manager.MPGameCompleteOilReward();
			NGUITools.SetActive(levelCompletedScreenGO, true);
		}
		return true;
	}

	public bool DHJKCNDKPHB() { return LevelCompleted(); }

	// Accepted unless the level is already completed; the first call shows the screen.
	public bool LevelFailed()
	{
		if (levelCompletedShown)
			return false;
		if (!levelFailedShown)
		{
			levelFailedShown = true;
			NGUITools.SetActive(levelFailedScreenGO, true);
		}
		return true;
	}

	// The loading scene loads the level playerData.currentlyPlayingLevel names (the next story part after a variant++);
	// a match can't be restarted alone, so a lost one goes back to the lobby as a won one does.
	public void RestartButtonClicked()
	{
		if (isMultiplayerGame)
		{
			ContinueButtonClicked();
			return;
		}
		Time.timeScale = 1f;
		SceneManager.LoadScene("loadingScene");
	}

	// Single player goes on through GamePlayManager.LoadNextScene; a multiplayer match returns to the menu's lobby.
	public void ContinueButtonClicked()
	{
		Time.timeScale = 1f;
		if (isMultiplayerGame)
		{
			MultiplayerManager.manager.LeaveRoom();
			StaticMenuData.returnToMultiplayerLobby = true;
			SceneManager.LoadScene("Menu");
			return;
		}
		GamePlayManager.manager.LoadNextScene();
	}

	public void ToggleTutorialObjects(int[] indices, bool state)
	{
		for (int i = 0; i < indices.Length; i++)
			NGUITools.SetActive(tutorialObjects[indices[i]], state);
	}

	public void ToggleTutorialObjects(int index, bool state) { ToggleTutorialObjects(new int[] { index }, state); }

	public void ToggleDisableAdsButtons(bool show)
	{
		for (int i = 0; i < disableAdsButtons.Length; i++)
			NGUITools.SetActive(disableAdsButtons[i], show);
	}

	// No popup is waiting for the player's answer and the level has not ended.
	public bool IsNoPopupInteractionRequired()
	{
		return !multiplayerJoinPopupGO.activeSelf && !disconnectedPopupGO.activeSelf && !levelCompletedShown && !levelFailedShown;
	}

	public bool CanShowMultiplayerPopup()
	{
		return IsNoPopupInteractionRequired() && !mapScreenGO.activeInHierarchy;
	}

	public void ShowMultiplayerJoinPopup(string message)
	{
		multiplayerJoinPopupText.text = message;
		NGUITools.SetActive(multiplayerJoinPopupGO, true);
	}

	public void EHGFCLBDEMI(string message) { ShowMultiplayerJoinPopup(message); }

	public void ShowMultiplayerWaitingScreen(int playerCount)
	{
		joinedPlayerCountText.text = playerCount.ToString();
		NGUITools.SetActive(multiplayerWaitingScreenGO, true);
	}

	// Names are rewritten when asked to or when someone joined or left.
	public void UpdatePlayerNamesWhoJoined(PhotonPlayer[] players, int maxPlayers, bool refresh)
	{
		string playerCount = players.Length + "/" + maxPlayers;
		if (!refresh && joinedPlayerCountText.text == playerCount)
			return;
		joinedPlayerCountText.text = playerCount;
		string names = "";
		for (int i = 0; i < players.Length; i++)
			names += (i > 0 ? "\n" : "") + players[i].NickName;
		joinedPlayerNamesText.text = names;
	}

	// A room of maxPlayers is a game of half of them a side, as the lobby names it (2: 1 vs 1, 4: 2 vs 2).
	public void UpdateMPGameType(int maxPlayers, int playerCount)
	{
		int perSide = maxPlayers / 2;
		mpGameTypeText.text = perSide + " VS " + perSide;
		joinedPlayerCountText.text = playerCount + "/" + maxPlayers;
	}

	// Teams are set: the waiting screen gives way to the choice of ship or submarine.
	public void PromptPlayerToSelectShipOrSub()
	{
		NGUITools.SetActive(multiplayerWaitingScreenGO, false);
		NGUITools.SetActive(selectShipOrSubPopupGO, true);
	}

	public void PlayerDisconnectedFromNetwork()
	{
		NGUITools.SetActive(disconnectedPopupGO, true);
	}

	// A player who left takes their vessels down with them.
	public void SinkAllVesselsOfThisPlayer(PhotonPlayer player)
	{
		for (int i = 0; i < allNavalVessels.Count; i++)
		{
			NavalVesselControl vessel = allNavalVessels[i];
			if (vessel != null && !vessel.destroyed && vessel.mpNavalVesselControl != null && vessel.mpNavalVesselControl.ownerID == player.ID)
				vessel.UpdateHealthFromMultiplayerVessel(-1f);
		}
	}

	// Kill event: byte 0 the killer's player id (255 unknown), byte 1 the victim's, byte 2 the weapon.
	public void MultiplayerKillEvent(byte[] killEventData)
	{
		int victimId = killEventData[1];
		destroyedVesselCounts[victimId] = GetDestroyedVesselCount(victimId) + 1;
		string victimName = GetPlayerName(victimId);
		if (killEventData[0] == 255)
			ShowNotificationText(victimName + " lost a vessel");
		else
			ShowNotificationText(GetPlayerName(killEventData[0]) + " sank " + victimName);
	}

	public void HBGKLBPFMNC(byte[] killEventData) { MultiplayerKillEvent(killEventData); }

	int GetDestroyedVesselCount(int playerId)
	{
		int count;
		destroyedVesselCounts.TryGetValue(playerId, out count);
		return count;
	}

	public int GetDestroyedVesselCountOfThisPlayer(PhotonPlayer player)
	{
		return GetDestroyedVesselCount(player.ID);
	}

	static string GetPlayerName(int playerId)
	{
		PhotonPlayer player = PhotonPlayer.Find(playerId);
		return player != null ? player.NickName : playerId.ToString();
	}

	// Once the player's vessels are gone, the camera follows a living allied vessel; the same one while it lives.
	public NavalVesselControl GetSpectatorModeVessel()
	{
		if (spectatedVessel != null && !spectatedVessel.destroyed)
			return spectatedVessel;
		for (int i = 0; i < allNavalVessels.Count; i++)
		{
			NavalVesselControl vessel = allNavalVessels[i];
			if (vessel != null && !vessel.destroyed && vessel.allegiance == VesselAllegiance.PlayerAllegiance)
			{
				spectatedVessel = vessel;
				return vessel;
			}
		}
		return NavalVesselControl.currentNavalVessel;
	}
}
