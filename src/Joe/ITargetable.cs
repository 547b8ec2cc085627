namespace Joe.Battle
{
	/// <summary>
	/// What the player can attack.
	/// </summary>
	public interface ITargetable
	{
	}
}
