using System.Collections;
using Dalrovik.Guts.Larva;

namespace Dalrovik.Guts
{
	/// <summary>
	/// A step of the UI run as a coroutine on a root view, with the settings it was started with; its
	/// [Inject] properties are filled from the root view's bindings.
	/// </summary>
	public abstract class Flow
	{
		public RootView RootView { get; private set; }

		public object Settings { get; private set; }

		public abstract IEnumerator Show();

		/// <summary>
		/// Makes a flow of type T on the root view and gives its Show, for the caller to yield on.
		/// </summary>
		public static IEnumerator Yield<T>(RootView rootView, object settings) where T : Flow, new()
		{
			var flow = new T();
			flow.RootView = rootView;
			flow.Settings = settings;
			Injector.Inject(flow, rootView.transform);
			return flow.Show();
		}
	}
}
