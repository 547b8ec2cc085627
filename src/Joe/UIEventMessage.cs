using UnityEngine;
using Dalrovik.Guts.Messages;

namespace Joe
{
	/// <summary>
	/// Carries the event object of a UI event (UIEventManager.SendUIEventData).
	/// </summary>
	public class UIEventMessage : Message
	{
		public UIEventMessage(GameObject eventObject)
		{
			this.EventObject = eventObject;
		}

		public GameObject EventObject { get; private set; }
	}
}
