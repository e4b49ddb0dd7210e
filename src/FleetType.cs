// Which vessels a mission lets the player bring.
public enum FleetType { None, Any, Ship, Submarine }
