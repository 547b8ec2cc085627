namespace Joe.Battle
{
	/// <summary>
	/// How play continues for a cost (GetContinueFlowMessage).
	/// </summary>
	public class ContinueFlow
	{
	}
}
