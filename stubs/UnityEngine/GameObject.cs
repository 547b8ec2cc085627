// Stand-in for the Unity engine's GameObject: a node of the scene holding components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		private readonly Transform ownTransform;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.activeSelf = true;
			ownTransform = new Transform();
			ownTransform.Attach(this);
			if (inScene)
				AddToScene();
		}

		public Transform transform { get { return ownTransform; } }

		public int layer { get; set; }

		public bool activeSelf { get; internal set; }

		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || !activeSelf)
					return false;
				var parent = transform.parent;
				return parent == null || parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (value == activeSelf)
				return;
			// Collected while still active: the behaviours that were enabled get OnDisable.
			var enabled = EngineHost.BehavioursUnder(this, false);
			activeSelf = value;
			if (value)
				Activate();
			else
				foreach (var b in enabled)
					EngineHost.SendMessage(b, "OnDisable");
		}

		internal void AddToScene()
		{
			if (transform.parent == null)
				EngineHost.roots.Add(this);
		}

		/// <summary>
		/// Awake (once) and OnEnable for the behaviours that have just become active.
		/// </summary>
		internal void Activate()
		{
			if (!activeInHierarchy)
				return;
			foreach (var b in EngineHost.BehavioursUnder(this, true))
				b.Wake();
		}

		/// <summary>
		/// The first active object of the name, nearest the top of the scene first; null if none.
		/// </summary>
		public static GameObject Find(string name)
		{
			var level = new List<GameObject>(EngineHost.roots);
			while (level.Count > 0)
			{
				var next = new List<GameObject>();
				foreach (var go in level)
				{
					if (!go.activeInHierarchy)
						continue;
					if (go.name == name)
						return go;
					foreach (var child in go.transform.children)
						next.Add(child.gameObject);
				}
				level = next;
			}
			return null;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(require.m_Type0) == null)
					AddComponent(require.m_Type0);
			var component = (Component)Activator.CreateInstance(type);
			component.Attach(this);
			if (activeInHierarchy && component is Behaviour)
				((Behaviour)component).Wake();
			return component;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (var c in components)
				if (!c.destroyed && type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public T GetComponentInChildren<T>()
		{
			var all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : default(T);
		}

		/// <summary>
		/// Unlike Unity, whose GetComponentInChildren and GetComponentsInChildren skip inactive
		/// objects unless told to include them, these also collect from inactive objects and from
		/// this object itself.
		/// </summary>
		public T[] GetComponentsInChildren<T>()
		{
			var found = new List<T>();
			Collect(this, found);
			return found.ToArray();
		}

		private static void Collect<T>(GameObject go, List<T> found)
		{
			foreach (var c in go.components)
				if (!c.destroyed && c is T)
					found.Add((T)(object)c);
			foreach (var child in go.transform.children)
				Collect(child.gameObject, found);
		}

		internal override void DestroyNow()
		{
			if (destroyed)
				return;
			foreach (var child in transform.children.ToArray())
				child.gameObject.DestroyNow();
			foreach (var c in components.ToArray())
				c.DestroyNow();
			base.DestroyNow();
			if (transform.parent != null)
				transform.parent.children.Remove(transform);
			EngineHost.roots.Remove(this);
		}
	}
}
