/*
 * Names a routine's states: running, or ended as completed, failed or killed.
 */
namespace Dalrovik.Platform.Coroutines
{
	public enum RoutineState
	{
		Running,
		Completed,
		Failed,
		Killed
	}
}
