namespace Dalrovik.Guts.Larva
{
	/// <summary>
	/// Base of the contexts that a multi-scene names as its bridge: the scenes loaded are put under
	/// it, so their behaviours are injected from its bindings and those above it.
	/// </summary>
	public class Context : MessageContext
	{
	}
}
