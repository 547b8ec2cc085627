using UnityEngine;
using Dalrovik.Guts.Messages;

namespace Joe
{
	/// <summary>
	/// Sent once a multi-scene is loaded and the transition is back in.
	/// </summary>
	public class MultiSceneLoadedMessage : Message
	{
		public MultiSceneLoadedMessage(GameObject scenes)
		{
			this.scenes = scenes;
		}

		/// <summary>
		/// The object holding the bridge context, with the scenes loaded under it.
		/// </summary>
		public readonly GameObject scenes;
	}
}
