// How an AI vessel behaves towards its enemies.
public enum VesselStance { Aggressive, AggressiveLimitedArea, Defensive, DefensiveStandGround, Cowardly, CowardlyDumb, IgnoreAll }
