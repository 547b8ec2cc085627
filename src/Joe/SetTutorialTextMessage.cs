/*
 * Carries only a tutorial's text, copied when the message is built.
 */
using UnityEngine;
using Dalrovik.Guts;
using Dalrovik.Guts.Messages;
using Joe.Battle;

namespace Joe
{
	public class SetTutorialTextMessage : Message
	{
		public SetTutorialTextMessage(Joe.Battle.TutorialData tutorial)
		{
			// A null tutorial gives null Text instead of throwing.
			this.Text = (tutorial != null) ? tutorial.Text : null;
		}

		public string Text { get; private set; }
	}
}
