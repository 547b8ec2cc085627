namespace Joe
{
	/// <summary>
	/// The data of a card.
	/// </summary>
	public class CardData
	{
		public enum EffectType
		{
		}
	}
}
