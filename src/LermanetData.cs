/*
 * Plain serializable records for location, level, vessel and settings state, carrying public
 * fields and no logic. GameData.graphicsSettings and GameData.gameplaySettings hold instances of
 * the two settings classes.
 */
using System;
using DarkTonic.MasterAudio;

#region LerManet CLASSES

[Serializable]
public class StratLocData {
    public int stratLocId;
    /// <summary>
    /// DateTime is a value type, so a new record holds DateTime.MinValue here until assigned.
    /// </summary>
    public DateTime lastTribunetime;
}

[Serializable]
public class OilFieldData {
    public int oilFieldId;
    public DateTime lastTribunetime;
}

[Serializable]
public class GameLevelData {
    public int stratLocId;
    public GameModeType levelType;
    public int variant;
    public bool isFresh;

}

[Serializable]
public class VesselData {
    public VesselClass vesselClass;
    public float vesselHealth;
    /// <summary>
    /// The empty constructor leaves vesselClass at its default and vesselHealth at 0 for code that
    /// fills fields afterward.
    /// </summary>
    public VesselData() { }
    public VesselData(VesselClass newVesselClass, float newVesselHealth)
    {
        vesselClass = newVesselClass;
        vesselHealth = newVesselHealth;
    }

}

[Serializable]
public class GraphicsSettings {
    public WaterSetting waterSetting;
    public bool hqNavalVessels;
    public bool imageEffects;
    public bool fishOn;
    public bool underWaterPlantsOn;
    public bool shadowsOn;
    public bool chimneySmokeOn;
    public float terrainQuality;
    public float particleEffectsQuality;
    public float antiAliasingQuality;
    public bool powerVRCard = false;
    /// <summary>
    /// Starts at -1 rather than the int default of 0 until something assigns a score.
    /// </summary>
    public int threeDMarkIceStormGPUScore = -1;
    public int systemMemorySize;
    public bool isTouchDevice;
    public string graphicsCardName;
    public int graphicsMemory;
    public bool isMaliGPU;

}

[Serializable]
public class GameplaySettings {
    public bool deckGunTargetSnapping;
    public bool deckGunFiringRecoil;
    public bool directSubmarineControl;
    public bool targetLeadingSubmarines;
    public bool friendlyFire;
    public bool audioOn;
}
#endregion 
