namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// Base of the matchmakers a game creates (GameBase.CreateMatchmaker), bound to that game and its Beast.
	/// </summary>
	public class Matchmaker : BeastContainer
	{
		public GameBase Game { get; internal set; }
	}
}
