using System.Collections;

namespace Dalrovik.Guts
{
	/// <summary>
	/// A view that animates onto and off the screen; each enumerator ends when its animation has.
	/// </summary>
	public interface IAnimatedView
	{
		IEnumerator AnimateIn();

		IEnumerator AnimateOut();
	}
}
