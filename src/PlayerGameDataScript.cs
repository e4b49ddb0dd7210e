/*
 * Serializable data classes for the saved player campaign state and multiplayer choices, plus the
 * parameter records for strategic locations, oil fields, vessels, levels and story missions.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The reward from the last mission, which CollectTribunes credits once as dollars or oil by
/// tribuneType; the map position is stored as three floats.
/// </summary>
[System.Serializable]
public class TribuneDataLastMission
{
	public float posOnMapx;
	public float posOnMapy;
	public float posOnMapz;
	public int tribuneAmout;
	public ODCKALHGLJL tribuneType;
}

/// <summary>
/// Saved campaign state; serializable fields are stored by name, so renaming or retyping one
/// affects data already saved in that form.
/// </summary>
[System.Serializable]
public class PlayerData
{
	public int oil;
	public int dollars;

	/// <summary>
	/// Compared against fixed values by the menu: 15 and 16 override the vessel group, 7 and 16 are
	/// the oil and dollar display limits, and values above 20 enable tutorial oil field income.
	/// </summary>
	public int playerProgress;
	public List<FDBHICGFKAP> vesselsPlayerCanBuy;
	public List<VesselData> vesselsPlayerHasBought;
	/// <summary>
	/// May be null; CollectTribunes then stops before crediting any oil field income.
	/// </summary>
	public List<StratLocData> playerStratLocs;
	public List<OilFieldData> playerOilFields;

	public List<GameLevelData> currentLevelsData;
	public List<GameLevelData> historicLevelsData;
	public GameLevelData currentlyPlayingLevel;

	public GameLevelData lastCompletedLevel;

	public List<VesselData> playerFleetForLevel;

	public int playCount;

	public int lastNotificationid;

	public int totalOilExchange;
	public int totalDollarEchange;
	public StratLocData tuteStratLoc;
	public OilFieldData tuteOilField;
	public bool tutedefendOilFiled;
	public bool tuteConvoyAmbush;
	public bool tuteConvoyEscort;
	public bool tuteTreasureHuntMission;
	public bool tuteBreakOutMission;
	public int lastTipNo;

	/// <summary>
	/// Set to null once credited, so a non-null value means a reward is still waiting.
	/// </summary>
	public TribuneDataLastMission lastMissionTribune;
	public long saveCounter;
	public double gameTime;
	public bool playerThanked;
	public long totalOilCollected;
	public long totalMoneyCollected;
	public long totalEnemyShipDestoryed;
	public int conquerStratLocCounter;
	public int defendStratLocCounter;
	public int conquerOilWellCounter;
	public int defendOilWellCounter;
	public int convoyEscortCounter;
	public int convoyAmbushCounter;
	public int breakOutCounter;
	public int treasureHuntCounter;
	public int NotificationClickCounter;
	public bool adsDisabled;
}

/// <summary>
/// Multiplayer choices; chosenGameArea is set by the island buttons.
/// </summary>
[System.Serializable]
public class PlayerDataMultiplayer
{
	//player nickname and first time check
	public bool playerNickNameAsked;
	public string playerNickName;
	public FDBHICGFKAP chosenShip;
	public FDBHICGFKAP chosenSubmarine;
	public HOODGFIFODE chosenGameArea;
	public int tierNo;
	public bool playerWarnedAboutCampaign;

	public bool kingRichardGifted;
	public int playerXP;
	public int prevPlayerXP;
}





/// <summary>
/// Static settings for one strategic location; owned locations are matched to it by stratLocId.
/// </summary>
[System.Serializable]
public class StratLocParameters
{
	public int stratLocId;
	public int dollarAmount;
	/// <summary>
	/// Seconds that must pass since a location's lastTribunetime before dollarAmount is added
	/// again.
	/// </summary>
	public int dollarDuration;
	public List<int> connectedStratLocs;
	public Vector2 stratLocLocationOnMap;
	public int tierNo;
	public List<LevelParameters> levelParameters;
}

[System.Serializable]
public class OilFieldParameters
{
	public int oilFieldId;
	public int oilAmount;
	/// <summary>
	/// Seconds that must pass since a field's lastTribunetime before oilAmount is added again.
	/// </summary>
	public int oilDuration;
	public int connectedStratLocId;
	public Vector2 oilFieldLocationOnMap;
}

[System.Serializable]
public class VesselParameters
{
	public float speed;
	public int buyCost;
	public int repairCost;
	public FDBHICGFKAP vesselClass;
	public float health;
	public float attack;
	public float defence;
	public int tierNo;
	public string name;
	public EDAMNNOMICF flags;
	public int oilCostForMultiplayer;
}

[System.Serializable]
public class LevelParameters
{
	public int oilRequired;
	public DOGPOKNAPBD levelType;
	public int noOfVariants;
	public Vector2 levelLocationOnMap;
	public int noOfVessels;
	/// <summary>
	/// Uses the same vessel group enum that the vessel section filters by.
	/// </summary>
	public ADIAGCHJBEM fleetType;
	public int tribuneAmount;
	public ODCKALHGLJL tribuneType;
	public int noOfEnemyShips;
	public int noOfSubmarines;
	public string missionHeading;
	public string missiontext;
}

[System.Serializable]
public class StoryMissionParameters
{
	public int storyMissionId;
	public int connectedStratLocId;
	public Vector2 storyMissionLoctionOnMap;
}
