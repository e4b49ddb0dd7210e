// What the in-game map is doing.
public enum MapScreenState { None, ShowingVesselPath, VesselSelected, AssigningVesselPath }
