// Stand-in for the Unity engine's player loop (the engine itself is not rebuilt). EngineHost.Frame
// is the HOST'S ENTRY: the example and the tests call it to run one frame, as the engine would.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		private static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly Dictionary<string, GameObject> scenes = new Dictionary<string, GameObject>();
		internal static readonly List<string> levelsToAdd = new List<string>();

		/// <summary>
		/// HOST'S ENTRY: registers the objects of a scene under its name, for
		/// Application.LoadLevelAdditive (the host builds them under an inactive object, as prefabs).
		/// </summary>
		public static void AddScene(string name, GameObject objects)
		{
			scenes[name] = objects;
		}

		/// <summary>
		/// Runs one frame: advances Time, adds the levels loaded since the last frame, calls Start on
		/// behaviours that have not started, then Update on every active and enabled behaviour, then
		/// destroys what Destroy queued.
		/// </summary>
		public static void Frame(float deltaTime = 1f / 60f)
		{
			Time.Advance(deltaTime);
			foreach (var name in levelsToAdd.ToArray())
				Object.Instantiate(scenes[name]).name = name;
			levelsToAdd.Clear();
			var behaviours = new List<Behaviour>();
			foreach (var root in roots.ToArray())
				behaviours.AddRange(BehavioursUnder(root, false));
			foreach (var b in behaviours)
			{
				if (!b.started && b.isActiveAndEnabled)
				{
					b.started = true;
					SendMessage(b, "Start");
				}
			}
			foreach (var b in behaviours)
				if (b.started && b.isActiveAndEnabled)
					SendMessage(b, "Update");
			FlushDestroyed();
		}

		/// <summary>
		/// Destroys every object of the scene and clears Time, for a host that starts a new scene.
		/// </summary>
		public static void Reset()
		{
			foreach (var root in roots.ToArray())
				root.DestroyNow();
			roots.Clear();
			destroyQueue.Clear();
			scenes.Clear();
			levelsToAdd.Clear();
			Time.Reset();
		}

		internal static void QueueDestroy(Object obj)
		{
			if (!destroyQueue.Contains(obj))
				destroyQueue.Add(obj);
		}

		private static void FlushDestroyed()
		{
			var queued = destroyQueue.ToArray();
			destroyQueue.Clear();
			foreach (var obj in queued)
				obj.DestroyNow();
		}

		internal static List<Behaviour> BehavioursUnder(GameObject go, bool includeInactive)
		{
			var found = new List<Behaviour>();
			Collect(go, includeInactive, found);
			return found;
		}

		private static void Collect(GameObject go, bool includeInactive, List<Behaviour> found)
		{
			if (!includeInactive && !go.activeInHierarchy)
				return;
			if (!go.activeSelf)
				return;
			foreach (var c in go.components.ToArray())
				if (c is Behaviour)
					found.Add((Behaviour)c);
			foreach (var child in go.transform.children.ToArray())
				Collect(child.gameObject, includeInactive, found);
		}

		/// <summary>
		/// Calls the named message method, of any visibility and declared on any class of the
		/// script, as the engine does; an exception is logged and the frame goes on.
		/// </summary>
		internal static void SendMessage(Behaviour target, string message)
		{
			for (var t = target.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				var method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method == null)
					continue;
				try
				{
					method.Invoke(target, null);
				}
				catch (TargetInvocationException e)
				{
					Debug.LogException(e.InnerException);
				}
				return;
			}
		}
	}
}
