using System.Collections.Generic;

namespace Dalrovik.Guts.Input
{
	/// <summary>
	/// Holds the input handlers; views block their input through the ViewsHandler.
	/// </summary>
	public class InputController
	{
		private List<object> handlers = new List<object>();

		public InputController()
		{
			this.handlers.Add(new ViewsHandler());
		}

		/// <summary>
		/// The first handler of the type, or null.
		/// </summary>
		public T GetHandlerByType<T>() where T : class
		{
			foreach (var handler in this.handlers)
				if (handler is T)
					return (T)handler;
			return null;
		}
	}
}
