/*
 * Battle-flow messages: completion with its score state, a change of current battle, HUD element
 * requests with a duration, and tutorial triggers, all with payloads fixed at construction.
 * GetBattleRequirementsStateMessage instead creates its BattleRequirementsState in the
 * constructor, so a reader always gets a non-null object.
 */
using UnityEngine;
using Dalrovik.Guts;
using Dalrovik.Guts.Messages;
using Joe.Battle;

namespace Joe
{
	public class BattleCompletedMessage : Message
	{
		public BattleCompletedMessage(BattleController.Battle battle, ScoreController.BattleCompleteScoreState scoreState)
		{
			this.Battle = battle;
			this.ScoreState = scoreState;
		}

		public ScoreController.BattleCompleteScoreState ScoreState { get; private set;}
		public BattleController.Battle Battle { get; private set;}
	}

	public class CurrentBattleChangedMessage : Message
	{
		public CurrentBattleChangedMessage(BattleController.Battle battle)
		{
			this.Battle = battle;
		}

		public BattleController.Battle Battle { get; private set; }
	}

	/// <summary>
	/// This has the same base type as the other messages, written with its full global name.
	/// </summary>
	public class GetBattleRequirementsStateMessage : global::Dalrovik.Guts.Messages.Message
	{
		public GetBattleRequirementsStateMessage()
		{
			this.State = new ScoreController.BattleRequirementsState();
		}

		public ScoreController.BattleRequirementsState State { get; private set; }
	}	

	public class AddHudElementMessage : Message
	{
		public AddHudElementMessage(Joe.Battle.HudElementType hudElementType, float duration)
		{
			this.HudElementType = hudElementType;
			this.Duration = duration;
		}

		public Joe.Battle.HudElementType HudElementType { get; private set; }
		public float Duration { get; private set; }
	}

	public class TriggerTutorialMessage : Message
	{
		public TriggerTutorialMessage(TutorialData tutorial)
		{
			this.Tutorial = tutorial;
		}

		public TutorialData Tutorial { get; private set; }
	}
}
