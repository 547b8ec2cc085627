/*
 * A query message whose JoeTime stays null until set, and a payload-free ForceIntoGameplayMessage.
 */
using UnityEngine;
using Dalrovik.Guts;
using Dalrovik.Guts.Messages;

namespace Joe
{
	public class GetJoeTimeMessage : Message
	{
		public GetJoeTimeMessage()
		{
		}

		public JoeTime JoeTime { get; set; }
	}

	public class ForceIntoGameplayMessage : Message
	{
		public ForceIntoGameplayMessage()
		{
		}
	}
}
