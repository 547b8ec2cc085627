namespace Dalrovik.Guts
{
	/// <summary>
	/// What RootView drives on a modal: its animations, the calls around them, and whether it has
	/// been closed.
	/// </summary>
	public interface IModalView : IAnimatedView
	{
		bool Closed { get; }

		void WillAnimateIn();

		void DidAnimateIn();

		void WillAnimateOut();

		void DidAnimateOut();
	}
}
