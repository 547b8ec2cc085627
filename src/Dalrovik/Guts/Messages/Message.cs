namespace Dalrovik.Guts.Messages
{
	/// <summary>
	/// Base of the messages that behaviours send through their context.
	/// </summary>
	public abstract class Message
	{
	}
}
