// The multiplayer battle areas (room property "a").
public enum GameArea { None, FishingVillage, BaseCharlie, PortRoland }
