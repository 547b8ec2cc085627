// SetStateChange:  The base state change operation.
namespace Dalrovik.Guts.Beast{

	public class SetStateChange : BaseStateChange, PreSubmitUpdate {

	 	// creates a new SetStateChange, setting the value
	 	// parameters:
	 	//  objName:  Used by the engines
	 	//  path:  the target slot key
	 	//  val:  the new value which should be at 'path'
		public SetStateChange (string objName, string path, object val){
			Set_ = new Dalrovik.Guts.Beast.Games.SetStateChange();
			Value = val;
			Set_.KeyPath = path;
			Set_.ObjectName = objName;
		}

		/// a mechanism to store the new value of state change. This is 'abstract'
		/// (non executable) and simply used to hold data. Use the apply method
		/// to 'commit' the changes to a PTree object.
		public object Value {
			get; set;
		}

		/// apply a given action to a 'shadow' ptree object.
		public override void Apply(Dalrovik.Guts.PTree.PTree ptree) {
			// Apply reads the live Value, not Data, so it works before PreSubmitUpdate.
			ptree.Set(Set_.KeyPath, Value);
		}

		/// before submitting the action, serialize the 'Value' (a potentially complex object)
		/// to 'Set_.Data'
		public void PreSubmitUpdate() {
			// Data is a snapshot; later edits to Value need another call.
			Set_.Data = Actions.Serialize(Value);
		}
	}
}
