/*
 * A query message whose RemainingTime stays null until something sets it.
 */
using UnityEngine;
using Dalrovik.Guts;
using Dalrovik.Guts.Messages;
using Joe.Battle;

namespace Joe
{
	public class GetTimeStateMessage : Message
	{
		public GetTimeStateMessage()
		{
		}

		public float? RemainingTime { get; set; }
	}
}
