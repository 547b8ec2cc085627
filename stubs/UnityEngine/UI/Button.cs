// Stand-in for Unity UI's Button: no pointer input; a click is onClick.Invoke(), as the host makes it.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour
	{
		private ButtonClickedEvent clicked;

		public class ButtonClickedEvent : UnityEvent
		{
		}

		/// <summary>
		/// Made on first use, so a button cloned by Instantiate from an unused one gets listeners
		/// of its own.
		/// </summary>
		public ButtonClickedEvent onClick
		{
			get { return clicked ?? (clicked = new ButtonClickedEvent()); }
			set { clicked = value; }
		}
	}
}
