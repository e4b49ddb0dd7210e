// The phases of a multiplayer battle.
public enum GameState { GameStarting, WaitingForMorePlayers, FirstVesselSelection, GameBegan, SubmarineDeployed, Respawning, GameOver, ConnectionLostToGame }
