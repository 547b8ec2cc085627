namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// Something that fills its wire data from the values it holds, just before it is sent.
	/// </summary>
	public interface PreSubmitUpdate
	{
		void PreSubmitUpdate();
	}
}
