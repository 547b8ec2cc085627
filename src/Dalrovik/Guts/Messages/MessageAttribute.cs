using System;

namespace Dalrovik.Guts.Messages
{
	/// <summary>
	/// Marks a method of a MessageBehaviour, taking one message, as a handler of that message type.
	/// Handlers of a higher priority are called first; the default is 0.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class MessageAttribute : Attribute
	{
		private int priority;

		public MessageAttribute() : this(0)
		{
		}

		public MessageAttribute(int priority)
		{
			this.priority = priority;
		}

		public int Priority { get { return this.priority; } }
	}
}
