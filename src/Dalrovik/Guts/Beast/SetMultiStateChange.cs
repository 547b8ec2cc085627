// SetMultiStateChange:  Set several keys at once.  Think of this as a syntactic convenience.
namespace Dalrovik.Guts.Beast{

	public class SetMultiStateChange : BaseStateChange, PreSubmitUpdate {
		/// a simple struct to hold key-val pairs (the inputs to the SetMultiStateChange constructor).
		public class KeyValue : Dalrovik.Guts.Beast.Games.SetMultiArg, PreSubmitUpdate {
			public KeyValue(string path, object val){
				KeyPath = path;
				Value = val;
			}

			/// a mechanism to store a raw object.  This field is not serializable (because it is abstract),
			/// but used to hold values which the entity is setting.
			public object Value {
				get; set;
			}

			/// update the class before sending it to the lobby by serializing the value
			public void PreSubmitUpdate() {
				// Data is a snapshot; it must be refreshed after Value changes.
				Data = Actions.Serialize(Value);
			}
		}

		/// create a SetMultiStateChange which will set each key/value pair to be the specified value.
		///  Eg: SetMulti("foo", "*.data.key",val1,"*.data.path.left",val2,"*.data.path.right",val3);
		public SetMultiStateChange(string objName, string baseKeyPath, params object[] keyValuePairs) {
			SetMulti = new Dalrovik.Guts.Beast.Games.SetMultiStateChange();
			SetMulti.BaseKeyPath = baseKeyPath;
			SetMulti.ObjectName = objName;
			SetMulti.Changes = new System.Collections.Generic.List<Dalrovik.Guts.Beast.Games.SetMultiArg>();
			// Arguments alternate key, value. An odd count throws at i+1, and a non-string key
			// becomes null.
			for (int i=0; i<keyValuePairs.Length; i+=2) {
				SetMulti.Changes.Add(new KeyValue(keyValuePairs[i] as string, keyValuePairs[i+1]));
			}
		}

		/// apply a given action a shadow copy of a PTree
		public override void Apply(Dalrovik.Guts.PTree.PTree ptree) {
			foreach(var arg in SetMulti.Changes) {
				// The full path is base, a dot, then the key: "a" and "b.c" give "a.b.c".
				ptree.Set(SetMulti.BaseKeyPath + "." + arg.KeyPath, (arg as KeyValue).Value);
			}
		}

		/// update the class before sending it to the lobby by serializing all values
		public void PreSubmitUpdate() {
			// The constructor adds only KeyValue entries, so each one here gets serialized.
			foreach(Dalrovik.Guts.Beast.Games.SetMultiArg arg in SetMulti.Changes) {
			 	if (arg is PreSubmitUpdate) {
			 		(arg as PreSubmitUpdate).PreSubmitUpdate();
			 	}
			}
		}
	}
}
