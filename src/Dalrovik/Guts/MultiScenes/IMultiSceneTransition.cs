using System.Collections;

namespace Dalrovik.Guts.MultiScenes
{
	/// <summary>
	/// What the screen shows while multi-scenes load: out before the loading, in after it, each
	/// over the given time.
	/// </summary>
	public interface IMultiSceneTransition
	{
		IEnumerator AnimateIn(float delay);

		IEnumerator AnimateOut(float delay);
	}
}
