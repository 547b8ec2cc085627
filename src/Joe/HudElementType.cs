namespace Joe.Battle
{
	/// <summary>
	/// The kinds of element the HUD shows (AddHudElementMessage).
	/// </summary>
	public enum HudElementType
	{
	}
}
