namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// Which server the client talks to.
	/// </summary>
	public enum ServerEnvironment
	{
		Localhost,
		Dev,
		Staging,
		Production
	}
}
