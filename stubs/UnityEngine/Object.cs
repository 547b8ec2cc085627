// Stand-in for the Unity engine's UnityEngine.Object (not the engine): names, destruction with the
// engine's "destroyed equals null" rule, and Instantiate cloning a GameObject with its components
// and children.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public static void Destroy(Object obj)
		{
			if (obj != null)
				EngineHost.QueueDestroy(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			if (obj != null)
				obj.DestroyNow();
		}

		internal virtual void DestroyNow()
		{
			destroyed = true;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Instantiate((Object)original);
		}

		public static Object Instantiate(Object original)
		{
			var go = original as GameObject;
			var component = original as Component;
			if (go == null && component == null)
				throw new ArgumentException("only a GameObject or a Component can be instantiated");
			var source = go ?? component.gameObject;

			var map = new Dictionary<Object, Object>();
			var clone = CloneTree(source, null, map);
			clone.name = source.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Key is Component)
					RemapFields((Component)pair.Value, map);
			clone.AddToScene();
			clone.Activate();
			return go != null ? clone : map[component];
		}

		private static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var clone = new GameObject(source.name, false);
			clone.layer = source.layer;
			clone.activeSelf = source.activeSelf;
			map[source] = clone;
			map[source.transform] = clone.transform;
			clone.transform.CopyLocal(source.transform);
			if (parent != null)
				clone.transform.SetParent(parent, false);
			foreach (var c in source.components)
			{
				if (c is Transform)
					continue;
				// MemberwiseClone copies every field shallowly, private and non-serialized ones
				// too, whereas Unity's Instantiate copies only serialized fields.
				var copy = (Component)c.MemberwiseClone();
				copy.Attach(clone);
				map[c] = copy;
			}
			foreach (var child in source.transform.children)
				CloneTree(child.gameObject, clone.transform, map);
			return clone;
		}

		/// <summary>
		/// References to objects of the cloned hierarchy point at their clones, as the engine does.
		/// </summary>
		private static void RemapFields(Component copy, Dictionary<Object, Object> map)
		{
			for (var t = copy.GetType(); t != typeof(Component); t = t.BaseType)
			{
				foreach (var field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var value = field.GetValue(copy) as Object;
					Object mapped;
					if (value != null && map.TryGetValue(value, out mapped))
						field.SetValue(copy, mapped);
				}
			}
		}

		public static bool operator ==(Object a, Object b)
		{
			var aNull = (object)a == null || a.destroyed;
			var bNull = (object)b == null || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null;
		}

		public override string ToString()
		{
			// Unity writes the full type name here, such as UnityEngine.GameObject.
			return name + " (" + GetType().Name + ")";
		}
	}
}
