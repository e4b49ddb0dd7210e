// The menu's vessels: class parameters, what the player has bought, the buy screen's lists, the fleet picked for a mission and its holders, repair costs.
using UnityEngine;
using System.Collections.Generic;

public partial class MainMenuControl : MonoBehaviour
{
	#region vessel parameters
	VesselParameters GetParamForThisVessel(VesselClass c) { return GetVesselParameterForVesselClass(c); }
	VesselParameters GetVessel(VesselClass c) { return GetVesselParameterForVesselClass(c); }
	VesselParameters getActualClassDetail(VesselClass c) { return GetVesselParameterForVesselClass(c); }
	bool IsThisVesselParamsASubmarine(VesselClass c) { return IsSubmarine(c); }

	// A vessel of this class is repaired back to its class's full health.
	float GetOriginalHealth(VesselClass vesselClass)
	{
		return GetVesselParameterForVesselClass(vesselClass).health;
	}
	float FindMaxVesselHealth(VesselClass c) { return GetOriginalHealth(c); }

	// The class's repair price for one point of health.
	float GetRepairCostPerHealth(VesselClass vesselClass)
	{
		return GetRepairCost(vesselClass);
	}
	float GetRepairCoefficient(VesselClass c) { return GetRepairCostPerHealth(c); }
	int GetRepairCost(float health, float originalHealth, float costPerHealth) { return CalculateRepairCost(health, originalHealth, costPerHealth); }

	// The price of the missing health: (full - current) health at the class's price per point.
	int CalculateRepairCost(float health, float originalHealth, float costPerHealth)
	{
		return Mathf.RoundToInt(Mathf.Max(0f, originalHealth - health) * costPerHealth);
	}
	#endregion

	#region bought vessels
	bool IsVesselPlayerHasbought(VesselClass vesselClass)
	{
		for (int i = 0; i < playerData.vesselsPlayerHasBought.Count; i++)
		{
			if (playerData.vesselsPlayerHasBought[i].vesselClass == vesselClass)
			{
				return true;
			}
		}
		return false;
	}
	List<PlayerVesselsOfCertainClass> GetBoughtVesselsByClass() { return GetPlayerVesselsByClass(); }
	List<PlayerVesselsOfCertainClass> GetCountofPlayerOwnedVessels() { return GetPlayerVesselsByClass(); }

	// The classes of the list that hold at least one vessel.
	List<PlayerVesselsOfCertainClass> FilterVesselClassesWithVessels(List<PlayerVesselsOfCertainClass> list)
	{
		List<PlayerVesselsOfCertainClass> result = new List<PlayerVesselsOfCertainClass>();
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i].count > 0 && list[i].listvesselDatas != null && list[i].listvesselDatas.Count > 0)
			{
				result.Add(list[i]);
			}
		}
		return result;
	}

	// The classes of the list that hold at least one vessel still afloat (health above zero).
	List<PlayerVesselsOfCertainClass> FilterVesselClassesReadyForBattle(List<PlayerVesselsOfCertainClass> list)
	{
		List<PlayerVesselsOfCertainClass> result = new List<PlayerVesselsOfCertainClass>();
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i].listvesselDatas == null)
			{
				continue;
			}
			for (int j = 0; j < list[i].listvesselDatas.Count; j++)
			{
				if (list[i].listvesselDatas[j].vesselHealth > 0f)
				{
					result.Add(list[i]);
					break;
				}
			}
		}
		return result;
	}

	// The surface-ship classes of the list.
	List<PlayerVesselsOfCertainClass> FindAllOwnedShipVeselClasses(List<PlayerVesselsOfCertainClass> pvcl)
	{
		List<PlayerVesselsOfCertainClass> tempList = new List<PlayerVesselsOfCertainClass>();
		for (int i = 0; i < pvcl.Count; i++)
		{
			if (!IsSubmarine(pvcl[i].vesselClass))
			{
				tempList.Add(pvcl[i]);
			}
		}
		return tempList;
	}
	List<PlayerVesselsOfCertainClass> IOIBOJIPBJP(List<PlayerVesselsOfCertainClass> l) { return FindAllOwnedShipVeselClasses(l); }
	List<PlayerVesselsOfCertainClass> getShipsVesselList(List<PlayerVesselsOfCertainClass> l) { return FindAllOwnedShipVeselClasses(l); }

	// The vessels the player keeps in base, by class: the bought ones not in the fleet for the level.
	List<PlayerVesselsOfCertainClass> RetrivePlayerVesselsBasedOnBase() { return GetPlayerVesselsByClass(); }

	// The base classes with a vessel fit to fight (health above zero).
	List<PlayerVesselsOfCertainClass> RetrivePlayerForReserInAggressiveMode(List<PlayerVesselsOfCertainClass> l) { return FilterVesselClassesReadyForBattle(l); }

	// The base classes whose vessels the player can afford to repair with the dollars he has.
	List<PlayerVesselsOfCertainClass> RetrivePlayerForReserInAccumCostMode(List<PlayerVesselsOfCertainClass> list)
	{
		List<PlayerVesselsOfCertainClass> result = new List<PlayerVesselsOfCertainClass>();
		for (int i = 0; i < list.Count; i++)
		{
			float fullHealth = GetOriginalHealth(list[i].vesselClass);
			float costPerHealth = GetRepairCostPerHealth(list[i].vesselClass);
			for (int j = 0; j < list[i].listvesselDatas.Count; j++)
			{
				if (CalculateRepairCost(list[i].listvesselDatas[j].vesselHealth, fullHealth, costPerHealth) <= playerData.dollars)
				{
					result.Add(list[i]);
					break;
				}
			}
		}
		return result;
	}

	// The fleet picked for the level, grouped by class in the order of vesselParameters.
	List<PlayerVesselsOfCertainClass> getTotalVesselInCurrentFleet()
	{
		List<PlayerVesselsOfCertainClass> list = new List<PlayerVesselsOfCertainClass>();
		for (int i = 0; i < vesselParameters.Length; i++)
		{
			List<VesselData> ofClass = new List<VesselData>();
			for (int j = 0; j < playerData.playerFleetForLevel.Count; j++)
			{
				if (playerData.playerFleetForLevel[j].vesselClass == vesselParameters[i].vesselClass)
				{
					ofClass.Add(playerData.playerFleetForLevel[j]);
				}
			}
			if (ofClass.Count > 0)
			{
				PlayerVesselsOfCertainClass p = new PlayerVesselsOfCertainClass();
				p.vesselClass = vesselParameters[i].vesselClass;
				p.count = ofClass.Count;
				p.listvesselDatas = ofClass;
				list.Add(p);
			}
		}
		return list;
	}
	#endregion

	#region the fleet for a mission
	// The kind of vessels the level being prepared takes.
	FleetType PNDMLGKCGCI()
	{
		LevelParameters level = GetLevelParameter(playerData.currentlyPlayingLevel.stratLocId, playerData.currentlyPlayingLevel.levelType);
		return level != null ? level.fleetType : FleetType.Any;
	}
	FleetType PKGDOPAGNCK() { return PNDMLGKCGCI(); }

	// The placeholder class the vessel section recommends: VesselA all vessels, VesselB submarines, Ship surface ships.
	VesselClass getRecommendedVesselClass()
	{
		FleetType fleetType = PNDMLGKCGCI();
		if (fleetType == FleetType.Submarine)
		{
			return VesselClass.VesselB;
		}
		if (fleetType == FleetType.Ship)
		{
			return VesselClass.Ship;
		}
		return VesselClass.VesselA;
	}
	VesselClass getRecommendedVesselClassForSelection() { return getRecommendedVesselClass(); }

	// Whether the vessel the player lacks for this level is a ship (else a submarine).
	bool IsVesselShip()
	{
		return PNDMLGKCGCI() == FleetType.Ship;
	}

	int GetActiveVesseltCount() { return GetNumberOfSelectableVessels(); }
	int GetNoOfVesselHolders() { return GetNoOfVesselsForCurrentLevel(); }

	// The healthiest vessel of the class still in base (bought and not yet in the fleet), or null when none is left.
	VesselData GetVesselToAssign(PlayerVesselsOfCertainClass vesselsOfClass)
	{
		VesselData best = null;
		for (int i = 0; i < vesselsOfClass.listvesselDatas.Count; i++)
		{
			VesselData v = vesselsOfClass.listvesselDatas[i];
			if (playerData.vesselsPlayerHasBought.Contains(v) && (best == null || v.vesselHealth > best.vesselHealth))
			{
				best = v;
			}
		}
		return best;
	}
	VesselData FindVesselData(PlayerVesselsOfCertainClass v) { return GetVesselToAssign(v); }

	void UpDateRepairItem() { UpdateActiveVesselHolders(); }

	// Leaving the vessel section: the vessels picked for the level go back to base and the section is reset.
	void CloseVesselSectionScreen()
	{
		ReturnLevelFleetToBoughtVessels();
		DefaultVesselSectionGUI();
	}

	// The vessel section's state when nothing is picked: popups closed and every holder empty.
	public void DefaultVesselSectionGUI()
	{
		PopUpVesselInfo.SetActive(false);
		PopUpDontHaveEnoughVessel.SetActive(false);
		PopUpMissonBriefing.SetActive(false);
		for (int i = 0; i < VesselHolder.Count; i++)
		{
			VesselHolder[i].CloseButton.SetActive(false);
			VesselHolder[i].RepairButton.SetActive(false);
			VesselHolder[i].icon.spriteName = "empty_slot";
			VesselHolder[i].playerVesselsOfcertainClass.vesselClass = VesselClass.None;
			VesselHolder[i].playerVesselsOfcertainClass.count = 0;
			VesselHolder[i].playerVesselsOfcertainClass.listvesselDatas.Clear();
		}
		UpdateActiveVesselHolders();
	}

	// Opens the vessel section for the briefed mission: its empty holders and the vessels that may go.
	void PlayButtonAction()
	{
		ShowAllPossibleHolders();
		OpenVesselSection(Vector3.one);
	}

	// In the vessel section the tutorial keeps the player on the fleet: at progress 15 the buy button stays hidden.
	void setVesselSectionBackButton(bool show)
	{
		buyShipButton.SetActive(show && playerData.playerProgress != 15);
	}
	void HHENPCHGCNJ(bool show) { setVesselSectionBackButton(show); }
	#endregion

	#region the vessel section's icons
	// A new icon for a class, made from the VesselIcon prefab under the vessel grid.
	VesselIconButtonScript NPDIFAMGHAJ(PlayerVesselsOfCertainClass vesselsOfClass, int slotNumber, Vector3 position, int indexNumber)
	{
		GameObject icon = Instantiate(VesselIcon, Vector3.zero, Quaternion.identity);
		icon.transform.parent = VesselUIGrid.transform;
		icon.transform.localScale = Vector3.one;
		VesselIconButtonScript script = icon.GetComponent<VesselIconButtonScript>();
		script.vesselIconGameObject = icon;
		return SetupVesselIconButton(vesselsOfClass, slotNumber, script, position, indexNumber);
	}
	VesselIconButtonScript createObject(PlayerVesselsOfCertainClass v, int slot, Vector3 pos, int i) { return NPDIFAMGHAJ(v, slot, pos, i); }

	// Hides every vessel icon and empties the scroll list before it is filled again.
	void RefreshBoughtVesselList()
	{
		for (int i = 0; i < listOfVesselIcon.Count; i++)
		{
			listOfVesselIcon[i].vesselIconGameObject.SetActive(false);
		}
		VesselsScrollHolder.ScrollHolderContainer.Clear();
	}
	void RefreshVesselIcons() { RefreshBoughtVesselList(); }

	// Fills the vessel section's icons again from the vessels in base.
	void SpawnBoughtVesselIcons(Vector3 position) { OpenVesselSection(position); }
	void PopulateVesselIcons(Vector3 position) { SpawnBoughtVesselIcons(position); }

	// The icons shown in the list.
	int CountVesselIcons(List<VesselIconButtonScript> icons)
	{
		int count = 0;
		for (int i = 0; i < icons.Count; i++)
		{
			if (icons[i].vesselIconGameObject.activeSelf)
			{
				count++;
			}
		}
		return count;
	}
	#endregion

	#region the buy screen
	// The screen the buy screen was opened from, where its back button returns.
	MenuScreen ButtonOpen;
	MenuScreen vesselBuyPreviousScreen { get => ButtonOpen; set => ButtonOpen = value; }

	void SetVesselBuyScreenState(bool open)
	{
		vesselBuyScreen.SetActive(open);
		// The buy screen takes the map's place; its back button brings the map back.
		mapGO.SetActive(!open);
		mapGoUI.SetActive(!open);
		mapAndCloud.SetActive(open);
	}

	// The buy screen opens with no vessel picked and its bought list at the start.
	void ResetVesselBuyScreen()
	{
		PopUpAreYouSureBuyVessel.SetActive(false);
		CurrentBuyShipButtonPressed = null;
		VesselsScrollViewHasBoughtContainer.localPosition = Vector3.zero;
	}

	void PopulateVesselCanBuyButtons(Vector3 mapPosition, VesselData chosenVessel) { SetAvailableListofVesselsPlayerCanBuy(mapPosition); }
	void PopulateVesselHasBoughtIcons(Vector3 mapPosition) { SetOwnedVessel(mapPosition); }
	void AddBoughtVesselIcon(Vector3 mapPosition, VesselData boughtVessel) { SetOwnedVessel(mapPosition, boughtVessel); }
	void CreateVesselHolder(Vector3 mapPosition, VesselData boughtVessel) { SetOwnedVessel(mapPosition, boughtVessel); }

	public void VesselHasBoughtActiveTrue(VesselClass vesselClass, VesselButtonType buttonType, int index) { OpenVesselInfoPopup(vesselClass, buttonType, index); }
	public void VesselHasBoughtActiveTrue(VesselClass vesselClass, float health, VesselButtonType buttonType, int index) { OpenVesselInfoPopup(vesselClass, health, buttonType, index); }
	public void OpenVesselInfoPopup(VesselClass vesselClass, VesselButtonType buttonType, int index) { ShowVesselInfoFromClass(vesselClass, buttonType, index); }
	#endregion

	#region repair for a video ad
	// The holder whose vessel the player could not pay to repair, and the dollars the repair costs; a watched video pays them.
	VesselHolderScript selectedVesselHolder;
	VesselHolderScript vesselToRepair { get => selectedVesselHolder; set => selectedVesselHolder = value; }
	int requiredMoneyForVideoAd;
	int repairCostForVideo { get => requiredMoneyForVideoAd; set => requiredMoneyForVideoAd = value; }
	#endregion

	void RefreshInfoButtons() { UpdateVesselNavigationButtons(); }

	// Back in the vessel section from the buy screen: its icons show the vessels now in base.
	void SetPlayerCurrentVessel()
	{
		RefreshBoughtVesselList();
		SpawnBoughtVesselIcons(Vector3.one);
	}

	// The last mission button the tutorial spawned.
	ButtonScript isAnySpawnedButtonScript;

	// The variant a new mission of this type at this location gets.
	int nextVariaentAssign(int stratLocId, LevelType levelType) { return GetNextVariantForMission(stratLocId, levelType); }
}
