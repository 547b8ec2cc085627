using UnityEngine;
using Dalrovik.Guts;

namespace Joe
{
	/// <summary>
	/// Where the UI's event objects go: each is sent as a UIEventMessage to the handlers of this
	/// manager's context.
	/// </summary>
	public class UIEventManager : MessageBehaviour
	{
		public void SendUIEventData(GameObject eventObject)
		{
			this.SendMessage(new UIEventMessage(eventObject));
		}
	}
}
