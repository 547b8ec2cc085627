/*
 * Wraps a single state change as a Thrift struct with seven optional fields, one per kind: set,
 * setMulti, append, remove, removeSafe, popFront and popBack. Read fills whichever fields arrive,
 * each through its own type's Read, and requires none of them. Write emits every non-null field in
 * ID order. Nothing in this code checks how many are set: Read accepts none or several, and Write
 * sends all that are non-null, so callers must keep to one themselves. PopFront and PopBack share
 * one type and are told apart only by field ID, 6 or 7.
 */
namespace Dalrovik.Guts.Beast.Games
{
/// <summary>
/// One change to one object; exactly one of the fields is set.
/// </summary>
public class StateChange : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
{
  public StateChange() {
  }

  public SetStateChange Set_ { get; set; }

  public SetMultiStateChange SetMulti { get; set; }

  public AppendStateChange Append { get; set; }

  public RemoveStateChange Remove { get; set; }

  public RemoveSafeStateChange RemoveSafe { get; set; }

  /// <summary>
  /// This property has the same type as PopBack; a value here is written under ID 6 and one in
  /// PopBack under ID 7, so the property chosen decides the field.
  /// </summary>
  public PopStateChange PopFront { get; set; }

  public PopStateChange PopBack { get; set; }

  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    // No isset flags are kept and every field is optional, so Read never throws for a missing
    // field; an absent field stays null, or keeps whatever value the instance held before Read.
    iprot.ReadStructBegin();
    while (true)
    {
      Thrift.Protocol.TField field = iprot.ReadFieldBegin();
      if (field.Type == Thrift.Protocol.TType.Stop) {
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == Thrift.Protocol.TType.Struct) {
            // Each case builds a new object before reading, so a repeated field ID keeps only the
            // last value. A known ID arriving with a non-Struct wire type is skipped and leaves
            // its property untouched.
            Set_ = new SetStateChange();
            Set_.Read(iprot);
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == Thrift.Protocol.TType.Struct) {
            SetMulti = new SetMultiStateChange();
            SetMulti.Read(iprot);
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == Thrift.Protocol.TType.Struct) {
            Append = new AppendStateChange();
            Append.Read(iprot);
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == Thrift.Protocol.TType.Struct) {
            Remove = new RemoveStateChange();
            Remove.Read(iprot);
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == Thrift.Protocol.TType.Struct) {
            RemoveSafe = new RemoveSafeStateChange();
            RemoveSafe.Read(iprot);
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == Thrift.Protocol.TType.Struct) {
            PopFront = new PopStateChange();
            PopFront.Read(iprot);
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == Thrift.Protocol.TType.Struct) {
            PopBack = new PopStateChange();
            PopBack.Read(iprot);
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown field IDs are skipped, so a change kind this code does not know reads as a
        // StateChange with none of its properties set.
        default:
          Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Each field is guarded by a null check, so a StateChange with nothing set writes only the field
  /// stop, and one with two fields set writes both.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("StateChange");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    if (Set_ != null) {
      field.Name = "set";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Set_.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (SetMulti != null) {
      field.Name = "setMulti";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      SetMulti.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Append != null) {
      field.Name = "append";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Append.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Remove != null) {
      field.Name = "remove";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Remove.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (RemoveSafe != null) {
      field.Name = "removeSafe";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      RemoveSafe.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (PopFront != null) {
      field.Name = "popFront";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      PopFront.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (PopBack != null) {
      field.Name = "popBack";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      PopBack.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// All seven properties are compared through Object.Equals, which treats two nulls as equal and
  /// otherwise calls the nested type's Equals.
  /// </summary>
  public override bool Equals(object that) {
    var other = that as StateChange;
    if (other == null) return false;
    if (ReferenceEquals(this, other)) return true;
    return System.Object.Equals(Set_, other.Set_)
      && System.Object.Equals(SetMulti, other.SetMulti)
      && System.Object.Equals(Append, other.Append)
      && System.Object.Equals(Remove, other.Remove)
      && System.Object.Equals(RemoveSafe, other.RemoveSafe)
      && System.Object.Equals(PopFront, other.PopFront)
      && System.Object.Equals(PopBack, other.PopBack);
  }

  public override int GetHashCode() {
    int hashcode = 0;
    unchecked {
      // A null property adds 0 at its step, but position still matters. A change with only PopBack
      // of hash h ends at h, while one with only PopFront of hash h ends at h times 397, because
      // one more multiply follows it.
      hashcode = (hashcode * 397) ^ (Set_ == null ? 0 : Set_.GetHashCode());
      hashcode = (hashcode * 397) ^ (SetMulti == null ? 0 : SetMulti.GetHashCode());
      hashcode = (hashcode * 397) ^ (Append == null ? 0 : Append.GetHashCode());
      hashcode = (hashcode * 397) ^ (Remove == null ? 0 : Remove.GetHashCode());
      hashcode = (hashcode * 397) ^ (RemoveSafe == null ? 0 : RemoveSafe.GetHashCode());
      hashcode = (hashcode * 397) ^ (PopFront == null ? 0 : PopFront.GetHashCode());
      hashcode = (hashcode * 397) ^ (PopBack == null ? 0 : PopBack.GetHashCode());
    }
    return hashcode;
  }

  public override string ToString() {
    var __sb = new System.Text.StringBuilder("StateChange(");
    // Only non-null properties are printed, so the text lists just the kinds that are set.
    if (Set_ != null) {
      __sb.Append(", Set_: ");
      __sb.Append(Set_== null ? "<null>" : Set_.ToString());
    }
    if (SetMulti != null) {
      __sb.Append(", SetMulti: ");
      __sb.Append(SetMulti== null ? "<null>" : SetMulti.ToString());
    }
    if (Append != null) {
      __sb.Append(", Append: ");
      __sb.Append(Append== null ? "<null>" : Append.ToString());
    }
    if (Remove != null) {
      __sb.Append(", Remove: ");
      __sb.Append(Remove== null ? "<null>" : Remove.ToString());
    }
    if (RemoveSafe != null) {
      __sb.Append(", RemoveSafe: ");
      __sb.Append(RemoveSafe== null ? "<null>" : RemoveSafe.ToString());
    }
    if (PopFront != null) {
      __sb.Append(", PopFront: ");
      __sb.Append(PopFront== null ? "<null>" : PopFront.ToString());
    }
    if (PopBack != null) {
      __sb.Append(", PopBack: ");
      __sb.Append(PopBack== null ? "<null>" : PopBack.ToString());
    }
    __sb.Append(")");
    return __sb.ToString();
  }
}
}
