/*
 * Store and economy messages: purchases, card upgrades and sales with their Currency amounts, and
 * how the no-energy view closed. They also cover in-app purchase results, daily rewards, and
 * notices for the store being shown, dismissed or filtered. Every payload is fixed at
 * construction, and the two enums list the closing ways and the purchase outcomes the messages can
 * report.
 */
using UnityEngine;
using Dalrovik.Guts;
using Dalrovik.Guts.Messages;

namespace Joe
{
	public class BoughtSomethingMessage : Message
	{
		public BoughtSomethingMessage(string description, Currency cost)
		{
			this.Description = description;
			this.Cost = cost;
		}

		public string Description { get; private set; }
		public Currency Cost { get; private set; }
	}

	public class BoughtCardMessage : Message
	{
		public BoughtCardMessage(CardController.Card card, Currency cost)
		{
			this.Card = card;
			this.Cost = cost;
		}

		public CardController.Card Card { get; private set; }
		public Currency Cost { get; private set; }
	}

	public class UpgradeCardMessage : Message
	{
		public UpgradeCardMessage(CardController.Card card, Currency cost)
		{
			this.Card = card;
			this.Cost = cost;
		}

		public CardController.Card Card { get; private set; }
		public Currency Cost { get; private set; }
	}

	public class SellCardMessage : Message
	{
		/// <summary>
		/// Unlike the buy and upgrade messages, the amount here is named SalePrice.
		/// </summary>
		public SellCardMessage(CardController.Card card, Currency salePrice)
		{
			this.Card = card;
			this.SalePrice = salePrice;
		}

		public CardController.Card Card { get; private set; }
		public Currency SalePrice { get; private set; }
	}

	public class NoEnergyViewClosedMessage : Message
	{
		/// <summary>
		/// How records which of the four HowType values applied. VideoAvailable is passed in
		/// separately and doesn't follow from How.
		/// </summary>
		public NoEnergyViewClosedMessage(HowType how, bool videoAvailable)
		{
			this.How = how;
			this.VideoAvailable = videoAvailable;
		}

		public HowType How { get; private set; }
		public bool VideoAvailable { get; private set; }

		public enum HowType { Video, SpentMedals, PurchasedInfiniteEnergy, Closed }
	}

	public class IAPMessage : Message
	{
		/// <summary>
		/// The price arrives as a string, not a number, and is passed on as given.
		/// </summary>
		public IAPMessage(ResultType result, string productName, string usd)
		{
			this.Result = result;
			this.ProductName = productName;
			this.USD = usd;
		}

		public ResultType Result { get; private set; }
		public string ProductName { get; private set; }
		public string USD { get; private set; }

		public enum ResultType { Success, Cancel, Failed }
	}

	public class DailyRewardMessage : Message
	{
		/// <summary>
		/// The day counts and MissedADay are independent arguments, and nothing here checks that
		/// they agree.
		/// </summary>
		public DailyRewardMessage(int currentDay, int totalConsecutive, bool missedADay, Currency reward)
		{
			this.CurrentDay = currentDay;
			this.TotalConsecutive = totalConsecutive;
			this.MissedADay = missedADay;
			this.Reward = reward;
		}

		public int CurrentDay { get; private set; }
		public int TotalConsecutive { get; private set; }
		public bool MissedADay { get; private set; }
		public Currency Reward { get; private set; }
	}

	public class StoreShownMessage : Message
	{
		public StoreShownMessage()
		{
		}
	}

	public class StoreDismissedMessage : Message
	{
		public StoreDismissedMessage()
		{
		}
	}

	public class StoreFilterMessage : Message
	{
		public StoreFilterMessage(string filterName)
		{
			this.FilterName = filterName;
		}

		public string FilterName { get; private set; }
	}
}
