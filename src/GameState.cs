/// <summary>
/// The table's state, kept by ExampleGameSession and synced to every phone. It travels as an int,
/// so every build must keep this order. Its name is the status text shown while a game runs.
/// </summary>
public enum GameState
{
	Offline,
	Connecting,
	Lobby,
	Countdown,
	WaitingForRolls,
	GameOver
}
