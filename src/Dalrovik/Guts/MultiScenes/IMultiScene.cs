using System.Collections.Generic;

namespace Dalrovik.Guts.MultiScenes
{
	/// <summary>
	/// Scenes loaded together under one bridge context.
	/// </summary>
	public interface IMultiScene
	{
		/// <summary>
		/// The name of the Context type the scenes are loaded under.
		/// </summary>
		string Bridge { get; }

		List<Scene> Scenes { get; }
	}
}
