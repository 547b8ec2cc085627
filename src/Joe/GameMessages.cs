/*
 * Start and end of a game. GameStartMessage names the battle. GameOverMessage bundles the level
 * state, score state, battle, whether it was completed before, continues used and hits taken by
 * the player.
 */
using UnityEngine;
using Dalrovik.Guts;
using Dalrovik.Guts.Messages;

namespace Joe
{
	public class GameStartMessage : Message
	{
		public GameStartMessage(BattleController.Battle battle)
		{
			this.Battle = battle;
		}
		
		public BattleController.Battle Battle { get; private set; }
	}

	public class GameOverMessage : Message
	{
		public GameOverMessage(GameController.LevelState levelState, ScoreController.BattleCompleteScoreState scoreState, BattleController.Battle battle, bool previouslyCompleted, int continuesUsed, int hitsToPlayer)
		{
			this.LevelState = levelState;
			this.ScoreState = scoreState;
			this.Battle = battle;
			this.PreviouslyCompleted = previouslyCompleted;
			this.ContinuesUsed = continuesUsed;
			this.HitsToPlayer = hitsToPlayer;
		}

		/// <summary>
		/// Worked out on each read: true only when LevelState equals Won, so every other state
		/// counts as not won.
		/// </summary>
		public bool Won { get { return this.LevelState == GameController.LevelState.Won; } }
		
		public ScoreController.BattleCompleteScoreState ScoreState { get; private set; }
		public BattleController.Battle Battle { get; private set; }
		public GameController.LevelState LevelState { get; private set; }
		public bool PreviouslyCompleted { get; private set; }
		public int ContinuesUsed { get; private set; }
		public int HitsToPlayer { get; private set; }
	}
}
