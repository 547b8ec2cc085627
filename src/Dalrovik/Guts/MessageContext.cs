using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Dalrovik.Guts.Larva;
using Dalrovik.Guts.Messages;
using Dalrovik.Platform.Coroutines;

namespace Dalrovik.Guts
{
	/// <summary>
	/// Holds the bindings that the behaviours under it are injected from, and passes the messages
	/// they send to their [Message] handlers. A behaviour belongs to its nearest context at or above
	/// it. A context starts on its first Start (or Loader.StartPrefab): the context above first, then
	/// InstallBindings, the injection of the context and of its behaviours, and Setup.
	/// </summary>
	public class MessageContext : MonoBehaviour
	{
		private class Handler
		{
			public object target;
			public MethodInfo method;
			public Type type;
			public int priority;
		}

		// Made on first use rather than by initializers: Instantiate copies fields, and a clone must
		// not share the lists of the prefab it came from.
		private Dictionary<Type, object> bindings;
		private List<Handler> handlers;
		private List<MessageBehaviour> behaviours;
		private bool started;

		/// <summary>
		/// What runs the coroutines of the behaviours of this context.
		/// </summary>
		public Coroutines Coroutines { get; set; }

		/// <summary>
		/// Takes the Coroutines bound at or above this context; a subclass binds its own after this.
		/// </summary>
		public virtual void InstallBindings()
		{
			if (this.Coroutines == null)
				this.Coroutines = (Coroutines)Injector.Resolve(typeof(Coroutines), this.transform);
		}

		/// <summary>
		/// Sets up the behaviours of this context, which are injected by then.
		/// </summary>
		public virtual void Setup()
		{
			foreach (var behaviour in this.behaviours)
				behaviour.Setup();
		}

		public void Bind<T>(T value)
		{
			this.Bind(typeof(T), value);
		}

		public void Bind(Type type, object value)
		{
			if (this.bindings == null)
				this.bindings = new Dictionary<Type, object>();
			this.bindings[type] = value;
		}

		internal bool TryGetBinding(Type type, out object value)
		{
			value = null;
			return this.bindings != null && this.bindings.TryGetValue(type, out value);
		}

		private void Start()
		{
			this.StartContext();
		}

		internal void StartContext()
		{
			if (this.started)
				return;
			this.started = true;

			var outer = this.transform.parent != null ? Find(this.transform.parent) : null;
			if (outer != null)
				outer.StartContext();

			this.InstallBindings();
			Injector.Inject(this, this.transform);

			this.behaviours = new List<MessageBehaviour>();
			foreach (var behaviour in this.GetComponentsInChildren<MessageBehaviour>())
			{
				if (Find(behaviour.transform) != this)
					continue;
				behaviour.Context = this;
				Injector.Inject(behaviour, behaviour.transform);
				this.behaviours.Add(behaviour);
			}

			this.Setup();
		}

		/// <summary>
		/// The nearest context at or above the transform.
		/// </summary>
		internal static MessageContext Find(Transform transform)
		{
			for (; transform != null; transform = transform.parent)
			{
				var context = transform.GetComponent<MessageContext>();
				if (context != null)
					return context;
			}
			return null;
		}

		/// <summary>
		/// Adds the target's [Message] methods, each after those of the same or a higher priority.
		/// </summary>
		internal void AddHandlers(object target)
		{
			if (this.handlers == null)
				this.handlers = new List<Handler>();
			var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			foreach (var method in target.GetType().GetMethods(flags))
			{
				var attribute = (MessageAttribute)Attribute.GetCustomAttribute(method, typeof(MessageAttribute));
				var parameters = method.GetParameters();
				if (attribute == null || parameters.Length != 1)
					continue;

				var handler = new Handler { target = target, method = method, type = parameters[0].ParameterType, priority = attribute.Priority };
				var index = this.handlers.FindIndex(h => h.priority < handler.priority);
				this.handlers.Insert(index < 0 ? this.handlers.Count : index, handler);
			}
		}

		internal void RemoveHandlers(object target)
		{
			if (this.handlers != null)
				this.handlers.RemoveAll(h => h.target == target);
		}

		/// <summary>
		/// Calls every handler whose parameter the message is of, highest priority first.
		/// </summary>
		internal void Send(Message message)
		{
			if (this.handlers == null)
				return;
			foreach (var handler in this.handlers.ToArray())
				if (handler.type.IsInstanceOfType(message))
					handler.method.Invoke(handler.target, BindingFlags.DoNotWrapExceptions, null, new object[] { message }, null);
		}
	}
}
