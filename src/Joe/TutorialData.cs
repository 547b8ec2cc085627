namespace Joe.Battle
{
	/// <summary>
	/// A tutorial, with the text it shows.
	/// </summary>
	public class TutorialData
	{
		public string Text { get; set; }
	}
}
