// Stand-in for the Unity Test Tools plugin's ResultDTO: the fields DTOFormatter transfers.
namespace UnityTest
{
	public class ResultDTO
	{
		public MessageType messageType;
		public int levelCount;
		public int loadedLevel;
		public string loadedLevelName;
		public string testName;
		public float testTimeout;
		public object testResult;

		public enum MessageType : byte
		{
			Ping,
			RunStarted,
			RunFinished,
			TestStarted,
			TestFinished,
			RunInterrupted
		}
	}
}
