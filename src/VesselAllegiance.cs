// Which side a vessel fights for.
public enum VesselAllegiance { None, PlayerAllegiance, EnemyAllegiance, PlayerProtectionAllegiance }
