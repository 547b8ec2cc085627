/*
 * Notices for a wave starting and finishing. WaveStartedMessage's Zone is settable and stays null
 * until it is assigned.
 */
using UnityEngine;
using Dalrovik.Guts;
using Dalrovik.Guts.Messages;
using Joe.Battle;

namespace Joe
{
	public class WaveStartedMessage : Message
	{
		public WaveStartedMessage()
		{
		}

		public Zone Zone { get; set; }
	}

	public class WaveFinishedMessage : Message
	{
		public WaveFinishedMessage()
		{
		}
	}
}
