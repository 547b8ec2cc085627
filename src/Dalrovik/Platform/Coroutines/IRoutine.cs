using System;

namespace Dalrovik.Platform.Coroutines
{
	/// <summary>
	/// A unit of work advanced by Step, once a frame by whoever drives it, until Done.
	/// </summary>
	public interface IRoutine
	{
		bool Done { get; }

		/// <summary>
		/// The error the routine ended with, or null.
		/// </summary>
		Exception Exception { get; }

		void Step();

		void Kill();
	}
}
