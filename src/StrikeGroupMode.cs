// Type of NavalVesselButton.mode; the code uses no value of it.
public enum StrikeGroupMode { None }
