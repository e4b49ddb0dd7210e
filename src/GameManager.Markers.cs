// GameManager: each vessel's reticle, map blip, list button and multiplayer distance indicator, and the torpedo warnings.
using System.Collections.Generic;
using UnityEngine;

public partial class GameManager
{
	// Map distance within which a tap picks a vessel's blip.
	public float blipSelectRadius = 40f;

	List<NavalVesselReticle> navalVesselReticles = new List<NavalVesselReticle>();
	List<NavalVesselBlip> navalVesselBlips = new List<NavalVesselBlip>();
	List<NavalVesselButton> navalVesselButtons = new List<NavalVesselButton>();
	List<NavalVesselMPDistIndicator> navalVesselMPDistIndicators = new List<NavalVesselMPDistIndicator>();
	List<TorpedoWarning> torpedoWarnings = new List<TorpedoWarning>();

	public void CreateNavalVesselReticle(NavalVesselControl navalVessel)
	{
		NavalVesselReticle reticle = NGUITools.AddChild(reticleHolder.gameObject, navalVesselReticlePrefab).GetComponent<NavalVesselReticle>();
		reticle.linkedNavalVessel = navalVessel;
		navalVessel.navalVesselReticle = reticle;
		navalVesselReticles.Add(reticle);
	}

	// Blips sit on the map holder, where the map reads their local positions.
	public void CreateNavalVesselBlip(NavalVesselControl navalVessel)
	{
		NavalVesselBlip blip = NGUITools.AddChild(mapManager.mapHolder.gameObject, navalVesselBlipPrefab).GetComponent<NavalVesselBlip>();
		blip.linkedNavalVessel = navalVessel;
		navalVessel.navalVesselBlip = blip;
		navalVesselBlips.Add(blip);
	}

	// The list holds the player's own vessels only: a tap on an entry takes control of that vessel.
	public void CreateNavalVesselButton(NavalVesselControl navalVessel)
	{
		if (navalVessel.allegiance != VesselAllegiance.PlayerAllegiance)
			return;
		NavalVesselButton button = NGUITools.AddChild(buttonHolder.gameObject, navalVesselButtonPrefab).GetComponent<NavalVesselButton>();
		button.linkedNavalVessel = navalVessel;
		navalVessel.navalVesselButton = button;
		navalVesselButtons.Add(button);
		RefreshNavalVesselButtons();
		// In multiplayer the own vessel is deployed: the ship-or-sub choice is made.
		if (isMultiplayerGame)
			NGUITools.SetActive(selectShipOrSubPopupGO, false);
	}

	public void CreateNavalVesselMPDistIndicator(NavalVesselControl navalVessel)
	{
		NavalVesselMPDistIndicator indicator = NGUITools.AddChild(mpDistIndicatorHolder.gameObject, navalVesselMPDistIndicatorPrefab).GetComponent<NavalVesselMPDistIndicator>();
		indicator.ConfigureIndicator(navalVessel);
		navalVessel.navalVesselMPDistIndicator = indicator;
		navalVesselMPDistIndicators.Add(indicator);
	}

	public void CreateTorpedoWarningReticle(Torpedo torpedo)
	{
		TorpedoWarning warning = PathologicalGames.PoolManager.Pools["TorpedoReticlePool"].Spawn(torpedoWarningPrefab).GetComponent<TorpedoWarning>();
		warning.transform.SetParent(torpedoWarningHolder, false);
		warning.linkedTorpedo = torpedo;
		torpedo.torpedoWarningReticle = warning;
		torpedoWarnings.Add(warning);
	}

	// A vessel without the marker (no button for an enemy, no blip in multiplayer) passes null.
	public void RemoveNavalVesselReticle(NavalVesselReticle reticle)
	{
		if (reticle == null)
			return;
		navalVesselReticles.Remove(reticle);
		Destroy(reticle.gameObject);
	}

	public void RemoveNavalVesselBlip(NavalVesselBlip blip)
	{
		if (blip == null)
			return;
		navalVesselBlips.Remove(blip);
		Destroy(blip.gameObject);
	}

	public void RemoveNavalVesselButton(NavalVesselButton button)
	{
		if (button == null)
			return;
		navalVesselButtons.Remove(button);
		Destroy(button.gameObject);
		RefreshNavalVesselButtons();
	}

	public void RemoveNavalVesselMPDistIndicator(NavalVesselMPDistIndicator indicator)
	{
		if (indicator == null)
			return;
		navalVesselMPDistIndicators.Remove(indicator);
		Destroy(indicator.gameObject);
	}

	public void LBGAPALCJFJ(NavalVesselReticle reticle) { RemoveNavalVesselReticle(reticle); }
	public void BJLIOJPHKIC(NavalVesselBlip blip) { RemoveNavalVesselBlip(blip); }
	public void NGBFEPKEDMF(NavalVesselButton button) { RemoveNavalVesselButton(button); }
	public void AAMJDLFFFJE(NavalVesselMPDistIndicator indicator) { RemoveNavalVesselMPDistIndicator(indicator); }

	// Colours follow the allegiance check against the current vessel, which changes with it.
	public void RefreshNavalVesselReticleAndBlipColors()
	{
		for (int i = 0; i < navalVesselReticles.Count; i++)
			navalVesselReticles[i].RefreshColour();
		for (int i = 0; i < navalVesselBlips.Count; i++)
			navalVesselBlips[i].RefreshColour();
		for (int i = 0; i < navalVesselMPDistIndicators.Count; i++)
			navalVesselMPDistIndicators[i].RefreshColour();
	}

	// Entries stack in list order; the current vessel's entry has the focus.
	void RefreshNavalVesselButtons()
	{
		for (int i = 0; i < navalVesselButtons.Count; i++)
			navalVesselButtons[i].UpdateButton(i, navalVesselButtons[i].linkedNavalVessel == NavalVesselControl.currentNavalVessel);
	}

	// The player's own living vessel whose blip is nearest the tapped map point, if within blipSelectRadius.
	public NavalVesselBlip GetClosestVesselBlip(Vector3 tapMapPosition)
	{
		NavalVesselBlip closestBlip = null;
		float closestDistance = blipSelectRadius * blipSelectRadius;
		for (int i = 0; i < navalVesselBlips.Count; i++)
		{
			NavalVesselControl vessel = navalVesselBlips[i].linkedNavalVessel;
			if (vessel.destroyed || vessel.allegiance != VesselAllegiance.PlayerAllegiance || navalVesselBlips[i] == ignoredNavalVesselBlip)
				continue;
			Vector3 offset = navalVesselBlips[i].thisTransform.localPosition - tapMapPosition;
			float distance = offset.x * offset.x + offset.y * offset.y;
			if (distance < closestDistance)
			{
				closestDistance = distance;
				closestBlip = navalVesselBlips[i];
			}
		}
		return closestBlip;
	}

	// A screen point as a local position in the given HUD transform's space.
	Vector3 ScreenToHudPosition(Vector3 screenPoint, Transform space)
	{
		Vector3 localPosition = space.InverseTransformPoint(uiCamera.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, 0f)));
		return new Vector3(localPosition.x, localPosition.y, 0f);
	}

	// A vessel the player may attack shows only while the two see one another.
	bool IsShownToPlayer(NavalVesselControl vessel, NavalVesselControl playerVessel)
	{
		return !vessel.destroyed && (!NavalVesselControl.AllegianceCheckAttack(playerVessel, vessel) || NavalVesselControl.AreVesselsVisibleToOneAnother(playerVessel, vessel));
	}

	void UpdateNavalVesselReticles()
	{
		NavalVesselControl playerVessel = NavalVesselControl.currentNavalVessel;
		Camera gameCamera = CameraControl.control.thisCamera;
		for (int i = 0; i < navalVesselReticles.Count; i++)
		{
			NavalVesselReticle reticle = navalVesselReticles[i];
			NavalVesselControl vessel = reticle.linkedNavalVessel;
			Vector3 screenPoint = gameCamera.WorldToScreenPoint(vessel.thisTransform.position + Vector3.up * vessel.vesselHeight);
			ReticleIndicatorType indicatorType = ReticleIndicatorType.Disabled;
			SonarTargetState sonarState = SonarTargetState.Disabled;
			if (vessel != playerVessel && screenPoint.z > 0f && IsShownToPlayer(vessel, playerVessel))
			{
				indicatorType = playerVessel.IsTargetingVessel(vessel) ? ReticleIndicatorType.VesselTargeting : ReticleIndicatorType.JustHealth;
				// A hostile vessel shows how its sonar is after the player.
				if (NavalVesselControl.AllegianceCheckAttack(playerVessel, vessel))
				{
					if (vessel.IsThisShipAttackingTargetVessel(playerVessel))
						sonarState = SonarTargetState.Hunting;
					else if (vessel.IsThisShipSuspectingTargetVessel(playerVessel))
						sonarState = SonarTargetState.Alert;
					else
						sonarState = SonarTargetState.Searching;
				}
			}
			reticle.UpdateReticle(indicatorType, ScreenToHudPosition(screenPoint, reticle.thisTransform), sonarState);
			reticle.UpdateHealth();
			reticle.RefreshColour();
		}
	}

	// The blip takes the map position, with the heading in y (see NavalVesselBlip.UpdatePositionAndRotation).
	void UpdateNavalVesselBlips()
	{
		NavalVesselControl playerVessel = NavalVesselControl.currentNavalVessel;
		for (int i = 0; i < navalVesselBlips.Count; i++)
		{
			NavalVesselControl vessel = navalVesselBlips[i].linkedNavalVessel;
			Vector3 mapPosition = mapManager.WorldPositionToMapLocalPosition(vessel.thisTransform.position);
			navalVesselBlips[i].UpdatePositionAndRotation(new Vector3(mapPosition.x, vessel.thisTransform.eulerAngles.y, mapPosition.y), IsShownToPlayer(vessel, playerVessel) ? 1f : 0f);
		}
	}

	void UpdateMPDistIndicators()
	{
		for (int i = 0; i < navalVesselMPDistIndicators.Count; i++)
			navalVesselMPDistIndicators[i].RefreshPositionOnHUD();
	}

	// Warnings follow the hostile torpedoes on screen; the pool takes a warning back when its torpedo is gone.
	void UpdateTorpedoWarnings()
	{
		NavalVesselControl playerVessel = NavalVesselControl.currentNavalVessel;
		Camera gameCamera = CameraControl.control.thisCamera;
		for (int i = torpedoWarnings.Count - 1; i >= 0; i--)
		{
			TorpedoWarning warning = torpedoWarnings[i];
			if (warning == null || !warning.gameObject.activeInHierarchy || warning.linkedTorpedo == null || warning.linkedTorpedo.torpedoWarningReticle != warning)
			{
				torpedoWarnings.RemoveAt(i);
				continue;
			}
			Torpedo torpedo = warning.linkedTorpedo;
			Vector3 screenPoint = gameCamera.WorldToScreenPoint(torpedo.transform.position);
			if (screenPoint.z <= 0f || torpedo.motherVessel == null || !NavalVesselControl.AllegianceCheckAttack(torpedo.motherVessel, playerVessel))
			{
				warning.SwitchWarning(false);
				continue;
			}
			warning.ResetReticleColour(torpedo.targetVessel == playerVessel);
			warning.SetWarningPosition(ScreenToHudPosition(screenPoint, warning.transform));
		}
	}
}
