/*
 * Notifications about a card's XP, level, equipping, unequipping and acquisition, each carrying
 * the CardController.Card read-only. CardRemovedMessage and CardLimitChangedMessage carry no data,
 * so they say only that a change happened.
 */
using UnityEngine;
using Dalrovik.Guts;
using Dalrovik.Guts.Messages;

namespace Joe
{
	public class CardXpChangedMessage : Message
	{
		public CardXpChangedMessage(CardController.Card card)
		{
			this.Card = card;
		}

		public CardController.Card Card { get; private set; }
	}

	public class CardLevelChangedMessage : Message
	{
		public CardLevelChangedMessage(CardController.Card card)
		{
			this.Card = card;
		}

		public CardController.Card Card { get; private set; }
	}

	public class CardEquippedMessage : Message
	{
		public CardEquippedMessage(CardController.Card card)
		{
			this.Card = card;
		}

		public CardController.Card Card { get; private set; }
	}

	public class CardUnequippedMessage : Message
	{
		public CardUnequippedMessage(CardController.Card card)
		{
			this.Card = card;
		}

		public CardController.Card Card { get; private set; }
	}

	public class CardAcquiredMessage : Message
	{
		public CardAcquiredMessage(CardController.Card card)
		{
			this.Card = card;
		}

		public CardController.Card Card { get; private set; }
	}

	public class CardRemovedMessage : Message
	{
		public CardRemovedMessage()
		{
		}
	}

	public class CardLimitChangedMessage : Message
	{
		public CardLimitChangedMessage()
		{
		}
	}
}
