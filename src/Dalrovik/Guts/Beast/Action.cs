using System.Collections.Generic;
namespace Dalrovik.Guts.Beast{
	/// this class provides a convenient initializer to build a Dalrovik.Guts.Beast.Games.Action
	public class Action : Dalrovik.Guts.Beast.Games.Action, PreSubmitUpdate {

		/// <summary>
		/// Each Action gets a fresh Guid, so actions sharing a name stay distinct.
		/// </summary>
		public Action(string name) : base(name, System.Guid.NewGuid().ToString()){
			Changes = new List<Dalrovik.Guts.Beast.Games.StateChange>();
		}

		/// initialize with the provided changes
		/// Useful when you already have a list of state changes to apply
		public Action(string name, params Dalrovik.Guts.Beast.Games.StateChange[] changes)
			: this(name) {
			// Chaining to this(name) creates Changes before AddRange uses it.
			Changes.AddRange(changes);
		}

		/// add some state changes to the action
		public void AddChanges(List<BaseStateChange> changes) {
			foreach(BaseStateChange change in changes)
				Changes.Add(change);
		}

		/// add some state changes to the action
		public void AddChanges(params BaseStateChange[] changes) {
			foreach(BaseStateChange change in changes)
				Changes.Add(change);
		}

		/// before submitting the action, serialize any complex objects
		/// which are wrapped in a state change.
		public void PreSubmitUpdate() {
			// Only changes that implement PreSubmitUpdate are serialized; others are sent as they
			// are.
			foreach (Dalrovik.Guts.Beast.Games.StateChange change in Changes) {
			 	if (change is PreSubmitUpdate) {
			 		(change as PreSubmitUpdate).PreSubmitUpdate();
			 	}
			}
		}
	}
}
