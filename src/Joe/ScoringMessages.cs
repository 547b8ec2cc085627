/*
 * Scoring messages: a payload-free change notice and two query messages whose state objects are
 * created in the constructor and are never null. ApplyScorePacketMessage carries a ScoreMessenger
 * packet read-only.
 */
using UnityEngine;
using Dalrovik.Guts;
using Dalrovik.Guts.Messages;

namespace Joe
{
	public class ScoringChangedMessage : Message
	{
		public ScoringChangedMessage()
		{
		}
	}

	public class GetScoreStateMessage : Message
	{
		public GetScoreStateMessage()
		{
			this.State = new ScoreController.ScoreState();
		}

		public ScoreController.ScoreState State { get; private set; }
	}

	public class GetBattleCompleteScoreStateMessage : Message
	{
		public GetBattleCompleteScoreStateMessage()
		{
			this.State = new ScoreController.BattleCompleteScoreState();
		}
		
		public ScoreController.BattleCompleteScoreState State { get; private set; }
	}

	public class ApplyScorePacketMessage : Message
	{
		public ApplyScorePacketMessage(ScoreMessenger.ScorePacket packet)
		{
			this.Packet = packet;
		}

		public ScoreMessenger.ScorePacket Packet { get; private set; }
	}
}
