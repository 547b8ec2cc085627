namespace Dalrovik.Guts.Beast{
	/// base class of all state changes which can be replayed on a PTree
	public abstract class BaseStateChange : Dalrovik.Guts.Beast.Games.StateChange {
		/// apply the change to the given PTree
		public abstract void Apply(Dalrovik.Guts.PTree.PTree ptree);
	}
}
