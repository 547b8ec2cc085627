using Dalrovik.Guts;

namespace Joe
{
	/// <summary>
	/// The player's cards.
	/// </summary>
	public class CardController : MessageBehaviour
	{
		public class Card
		{
		}
	}
}
