/*
 * Shared enums for player count, screen transition state, game mode and difficulty.
 */
namespace Ricochet
{
	public enum PlayerNum {

		onePlayer, twoPlayers

	}
    public enum ScreenState
    {
        TransitionOn,
        Active,
        TransitionOff,
        Hidden
    }
    public enum GameMode
    {
        Campaign,
        Survival,
        Tutorial
    }
    public enum Difficulty
    {
        FreePlay,
        Easy,
        Normal,
        Hard
    }

}
