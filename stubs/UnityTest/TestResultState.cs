// Stand-in for the Unity Test Tools plugin's TestResultState, sent as one byte.
namespace UnityTest
{
	public enum TestResultState : byte
	{
		Inconclusive,
		NotRunnable,
		Skipped,
		Ignored,
		Success,
		Failure,
		Error,
		Cancelled
	}
}
