// Stand-in for the Unity engine's Component: what is attached to a GameObject.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; private set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		internal void Attach(GameObject owner)
		{
			gameObject = owner;
			owner.components.Add(this);
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return gameObject.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return gameObject.GetComponentsInChildren<T>();
		}

		internal override void DestroyNow()
		{
			if (destroyed)
				return;
			if (this is Behaviour)
				((Behaviour)this).Teardown();
			base.DestroyNow();
			// The Transform stays first in the list: the GameObject reaches its parent through it.
			if (!(this is Transform))
				gameObject.components.Remove(this);
		}
	}
}
