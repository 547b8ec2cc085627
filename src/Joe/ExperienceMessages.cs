/*
 * Four payload-free notices that stats, experience XP, level or rank changed. None of them carries
 * old or new values.
 */
using UnityEngine;
using Dalrovik.Guts;
using Dalrovik.Guts.Messages;

namespace Joe
{
	public class StatsChangedMessage : Message
	{
		public StatsChangedMessage()
		{
		}
	}

	public class ExperienceXpChangedMessage : Message
	{
		public ExperienceXpChangedMessage()
		{
		}
	}

	public class ExperienceLevelChangedMessage : Message
	{
		public ExperienceLevelChangedMessage()
		{
		}
	}

	public class ExperienceRankChangedMessage : Message
	{
		public ExperienceRankChangedMessage()
		{
		}
	}
}
