// The phases of a multiplayer battle: GamePlayManager's MultiplayerBattleState (JoinRoom is WaitingForMorePlayers) in its order, then the phases only other parts name.
public enum GameState { WaitingForMorePlayers, FirstVesselSelection, SecondVesselSelection, GameBegan, GameOver, Leave, GameStarting, SubmarineDeployed, Respawning, ConnectionLostToGame }
