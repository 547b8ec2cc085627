namespace Joe
{
	/// <summary>
	/// The game's clock, asked for with GetJoeTimeMessage.
	/// </summary>
	public class JoeTime
	{
	}
}
