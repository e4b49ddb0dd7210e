// GameManager: the HUD's controls (sliders, joystick, weapon, scope, camera and map buttons) and switching vessels.
using UnityEngine;

public partial class GameManager
{
	public void GetYawAndPitchInput(out float yawInput, out float pitchInput)
	{
		yawAndPitchJoystick.GetValueXY(out yawInput, out pitchInput);
	}

	// The joystick springs back to the centre when let go, so any deflection means a finger is on it.
	public bool AreYawAndPitchControlsTouched()
	{
		float yawInput, pitchInput;
		GetYawAndPitchInput(out yawInput, out pitchInput);
		return yawInput != 0f || pitchInput != 0f;
	}

	// Whether a UI hit is on one of the steering controls.
	public bool IsTouchingInputColliders(Collider uiCollider)
	{
		if (uiCollider == null)
			return false;
		return uiCollider == enginePowerSlider.foreGroundCollider || uiCollider == enginePowerSlider.backGroundCollider
			|| uiCollider == ballastTanksSlider.foreGroundCollider || uiCollider == ballastTanksSlider.backGroundCollider
			|| uiCollider == yawAndPitchJoystick.foreGroundCollider || uiCollider == yawAndPitchJoystick.backGroundCollider;
	}

	public bool CameraIgnoreCollider(Collider uiCollider)
	{
		return uiCollider != null && System.Array.IndexOf(cameraIgnoreColliders, uiCollider) >= 0;
	}

	// The silent-running button by the throttle turns the current vessel's silent running on and off.
	public void SilentRunningButtonClicked()
	{
		NavalVesselControl.currentNavalVessel.EngageSilentRunning(!NavalVesselControl.currentNavalVessel.silentRunOn);
	}

	public void FireDeckGunButtonClicked()
	{
		NavalVesselControl.currentNavalVessel.FireDeckGuns(1f, null, true);
	}

	public void LaunchDepthChargeButtonClicked()
	{
		NavalVesselControl.currentNavalVessel.LaunchDepthCharges();
	}

	// With no target the torpedo runs along the camera's heading.
	public void FireTorpedoButtonClicked()
	{
		NavalVesselControl.currentNavalVessel.FireTorpedo(null, 1f, true);
	}

	// What the camera aims at, within the reach of the controlled vessel's guns: the first other hull on its line of sight, else where
	// that line meets the sea; looking above the horizon or past the guns' reach, the sea at their reach on the camera's bearing. With
	// target snapping on (a gameplay setting), an enemy seen within its length of that bearing and within reach is the target.
	public Vector3 GetDeckGunPathTarget()
	{
		NavalVesselControl vessel = NavalVesselControl.currentNavalVessel;
		Ray sight = new Ray(CameraControl.control.cameraTransform.position, CameraControl.control.cameraTransform.forward);
		float distance;
		if (!new Plane(Vector3.up, Vector3.zero).Raycast(sight, out distance))
			distance = CameraControl.control.thisCamera.farClipPlane;
		foreach (RaycastHit hit in Physics.RaycastAll(sight, distance, GameData.vesselLayerMask))
		{
			if (hit.distance < distance && hit.collider.GetComponentInParent<NavalVesselControl>() != vessel)
				distance = hit.distance;
		}
		float minRange, maxRange;
		vessel.CalculateDeckGunMinMaxRanges(Mathf.Abs(vessel.bowDeckGunParticles.position.y), GameData.deckGunShellSpeed, GameData.deckGunShellGravity, out minRange, out maxRange);
		Vector3 origin = NavalVesselControl.GetHorizontalVector(vessel.thisTransform.position);
		Vector3 target = origin + Vector3.ClampMagnitude(NavalVesselControl.GetHorizontalVector(sight.GetPoint(distance)) - origin, maxRange);
		if (gamePlaySettings.deckGunTargetSnapping)
		{
			Vector3 bearing = (target - origin).normalized;
			float nearest = float.PositiveInfinity;
			foreach (NavalVesselControl other in allNavalVessels)
			{
				Vector3 toOther = NavalVesselControl.GetHorizontalVector(other.thisTransform.position) - origin;
				float along = Vector3.Dot(toOther, bearing);
				float across = (toOther - bearing * along).magnitude;
				if (!other.destroyed && other.surfaceVisibility > 0f && NavalVesselControl.AllegianceCheckAttack(vessel, other) && along > 0f && along <= maxRange && across < other.vesselLength && across < nearest)
				{
					nearest = across;
					target = origin + toOther;
				}
			}
		}
		return target;
	}

	public void ScopeButtonClicked()
	{
		bool scopeOn = !CameraControl.control.scopeOn;
		CameraControl.control.ToggleScopeState(scopeOn);
		NGUITools.SetActive(scopingPanelGO, scopeOn);
	}

	// The periscope works only near the surface: the button shows then, and the scope closes below.
	public void UpdatePeriscopeButton(bool periscopeAvailable)
	{
		if (periscopeButtonGO.activeSelf != periscopeAvailable)
			NGUITools.SetActive(periscopeButtonGO, periscopeAvailable);
		if (!periscopeAvailable && CameraControl.control.scopeOn)
			ScopeButtonClicked();
	}

	public void CameraResetButtonClicked()
	{
		CameraControl.control.ResetCamera();
	}

	// Opening the map pauses the game (MapManager.AssignDefaultValues) and resets its path view.
	public void MapButtonClicked()
	{
		if (CameraControl.control.scopeOn)
			ScopeButtonClicked();
		NGUITools.SetActive(mapScreenGO, true);
		mapManager.AssignDefaultValues();
		mapManager.MapScreenOpened();
	}

	public void MapBackButtonClicked()
	{
		NGUITools.SetActive(mapScreenGO, false);
		Time.timeScale = 1f;
	}

	// Takes control of one of the player's living vessels.
	public void SwitchNavalVessel(NavalVesselControl navalVessel)
	{
		if (navalVessel == null || navalVessel.destroyed || navalVessel == NavalVesselControl.currentNavalVessel)
			return;
		if (CameraControl.control.scopeOn)
			ScopeButtonClicked();
		NavalVesselControl.currentNavalVessel = navalVessel;
		navalVessel.LinkWithCamera();
	}

	// As a switch; on the open map, the map also centres on the vessel.
	public void SelectNavalVessel(NavalVesselControl navalVessel)
	{
		SwitchNavalVessel(navalVessel);
		if (mapScreenGO.activeInHierarchy)
			mapManager.CenterMapToVessel(navalVessel.thisTransform.position, false);
	}

	// The HUD shows the weapons and controls of the vessel the camera follows.
	public void UpdateUIElementsAsPerVessel(NavalVesselControl navalVessel)
	{
		bool isSubmarine = navalVessel.vesselType == VesselType.Submarine;
		for (int i = 0; i < shipOnlyHudObjects.Length; i++)
			NGUITools.SetActive(shipOnlyHudObjects[i], !isSubmarine);
		for (int i = 0; i < submarineOnlyHudObjects.Length; i++)
			NGUITools.SetActive(submarineOnlyHudObjects[i], isSubmarine);
		RefreshNavalVesselButtons();
		RefreshNavalVesselReticleAndBlipColors();
	}

	// In single player control passes to the player's next living vessel; in multiplayer GamePlayManager deploys the other one.
	public void PlayerCurrentVesselDestoryed()
	{
		if (CameraControl.control.scopeOn)
			ScopeButtonClicked();
		if (isMultiplayerGame)
			return;
		for (int i = 0; i < navalVesselButtons.Count; i++)
		{
			NavalVesselControl vessel = navalVesselButtons[i].linkedNavalVessel;
			if (vessel != NavalVesselControl.currentNavalVessel && !vessel.destroyed)
			{
				SwitchNavalVessel(vessel);
				return;
			}
		}
	}
}
