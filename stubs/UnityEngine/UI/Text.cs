// Stand-in for Unity UI's Text: the string it shows.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; }
	}
}
