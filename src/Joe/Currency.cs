namespace Joe
{
	/// <summary>
	/// An amount of the game's currencies: a cost, a price or a reward.
	/// </summary>
	public class Currency
	{
	}
}
