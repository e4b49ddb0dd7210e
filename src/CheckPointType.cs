// What fires a mission checkpoint.
public enum CheckPointType { CodeControlled, SpeedCrossTrigger, SpeedDropTrigger, AreaEnter, AreaEnterQuietly, AreaExit, TimeTrigger, NAmongMVesselsDead, HUDSlideInTriggered, HUDSlideOutTriggered, MessageTriggered }
