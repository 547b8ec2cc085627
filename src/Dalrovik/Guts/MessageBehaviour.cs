using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Dalrovik.Guts.Messages;
using Dalrovik.Platform.Coroutines;

namespace Dalrovik.Guts
{
	/// <summary>
	/// Base of the game's scripts: injected and set up by its context (the nearest MessageContext at
	/// or above it), it sends messages to that context's handlers and runs coroutines on its
	/// Coroutines.
	/// </summary>
	public class MessageBehaviour : MonoBehaviour
	{
		private List<IRoutine> routines;

		/// <summary>
		/// The context this behaviour belongs to, set when that context starts.
		/// </summary>
		public MessageContext Context { get; internal set; }

		/// <summary>
		/// Called once the [Inject] properties are filled; from here on the [Message] methods get the
		/// messages of the context.
		/// </summary>
		public virtual void Setup()
		{
			this.Context.AddHandlers(this);
		}

		/// <summary>
		/// Stops the handlers and kills the coroutines started with killOnDestroy.
		/// </summary>
		public virtual void OnDestroy()
		{
			if (this.Context != null)
				this.Context.RemoveHandlers(this);
			if (this.routines != null)
				foreach (var routine in this.routines)
					routine.Kill();
		}

		public void SendMessage(Message message)
		{
			this.Context.Send(message);
		}

		/// <summary>
		/// Runs the enumerator on the context's Coroutines from the next update; with killOnDestroy
		/// it ends when this behaviour is destroyed.
		/// </summary>
		public IRoutine RunCoroutine(IEnumerator enumerator, bool killOnDestroy)
		{
			var routine = new MethodRoutine(enumerator);
			if (killOnDestroy)
			{
				if (this.routines == null)
					this.routines = new List<IRoutine>();
				this.routines.RemoveAll(r => r.Done);
				this.routines.Add(routine);
			}
			this.Context.Coroutines.Add(routine);
			return routine;
		}
	}
}
