using Dalrovik.Guts;

namespace Joe
{
	/// <summary>
	/// Plays a level from its start to its end.
	/// </summary>
	public class GameController : MessageBehaviour
	{
		/// <summary>
		/// How a level ended.
		/// </summary>
		public enum LevelState
		{
			Won,
			Lost
		}
	}
}
