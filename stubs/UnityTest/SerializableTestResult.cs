// Stand-in for the Unity Test Tools plugin's SerializableTestResult: the fields DTOFormatter transfers.
namespace UnityTest
{
	public class SerializableTestResult
	{
		public TestResultState resultState;
		public string message;
		public bool executed;
		public string name;
		public string fullName;
		public string id;
		public bool isSuccess;
		public double duration;
		public string stackTrace;
	}
}
