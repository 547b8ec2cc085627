/*
 * Forwards clicks on the Button on this same GameObject to a UIEventManager, along with
 * eventObject.
 */
using UnityEngine;

using UnityEngine.UI;

namespace Joe
{
	public class UIEventBehaviour : MonoBehaviour
	{
		public UIEventManager eventManager;
		public GameObject eventObject;
		
		private Button button;
	
		void Awake()
		{
			button = GetComponent<Button>();
			button.onClick.AddListener(() => Click(true));
		}
		
		public void Click(bool ignoreEnabled = true)
		{

			// Button clicks pass true and always forward; Click(false) forwards only while this
			// component is active and enabled.
			if (ignoreEnabled || isActiveAndEnabled)
			{
				eventManager.SendUIEventData(eventObject);
			}
		}
	}
}
