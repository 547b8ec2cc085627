// Stand-in for the Unity engine's Behaviour: a component that can be enabled, and gets the engine's
// messages (Awake, OnEnable, Start, Update, OnDisable, OnDestroy) through EngineHost.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		private bool isEnabled = true;
		internal bool awoken;
		internal bool started;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (value == isEnabled)
					return;
				isEnabled = value;
				if (awoken && gameObject.activeInHierarchy)
					EngineHost.SendMessage(this, value ? "OnEnable" : "OnDisable");
			}
		}

		public bool isActiveAndEnabled
		{
			get { return isEnabled && !destroyed && gameObject.activeInHierarchy; }
		}

		internal void Wake()
		{
			if (!awoken)
			{
				awoken = true;
				EngineHost.SendMessage(this, "Awake");
			}
			if (isEnabled && !destroyed)
				EngineHost.SendMessage(this, "OnEnable");
		}

		internal void Teardown()
		{
			if (!awoken)
				return;
			if (isActiveAndEnabled)
				EngineHost.SendMessage(this, "OnDisable");
			EngineHost.SendMessage(this, "OnDestroy");
		}
	}
}
