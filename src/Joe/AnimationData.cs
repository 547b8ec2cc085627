namespace Joe
{
	/// <summary>
	/// The animations of a character, with its attacks.
	/// </summary>
	public class AnimationData
	{
		public class AnimationAttack
		{
			public class AttackVariation
			{
			}
		}
	}
}
