using Dalrovik.Guts;

namespace Joe
{
	/// <summary>
	/// The score of the battle being played; its states are filled in for the query messages.
	/// </summary>
	public class ScoreController : MessageBehaviour
	{
		public class ScoreState
		{
		}

		public class BattleCompleteScoreState
		{
		}

		public class BattleRequirementsState
		{
		}
	}
}
