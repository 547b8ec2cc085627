using System;
using Dalrovik.Platform.Coroutines;

namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// Base class for things that wish to have access to Beast as a whole (as opposed to a specific game).
	/// Provides default error handling for coroutines.
	/// </summary>
	public class BeastContainer
	{
		public BeastContainer()
		{
		}

		/// <summary>
		/// The beast instance this game is using. This is the entry point to the whole system.
		/// </summary>
		protected internal Beast Beast	{
			get;
			set;
		}

		/// <summary>
		/// Gets the request worker.
		/// </summary>
		/// <value>The worker.</value>
		protected IRequestWorker Worker	{
			get
			{
				return Beast.Worker;
			}
		}
		
		protected void ServiceViaBeast(IRoutine routine)
		{
			// Every exception from the routine is caught and discarded, so failures never reach
			// Beast's routine loop; callers must check the returned routine for errors.
			var runRoutine = new ExceptionRoutine(routine);
			runRoutine.Catch<Exception>(e => {});
			Beast.Routines.Add(runRoutine);
		}
	}
}
