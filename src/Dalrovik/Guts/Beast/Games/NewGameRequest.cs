/*
 * Carries a new-game request made of a required NewProfileRequest (field 1) and an optional list
 * of strings (field 2). Read rejects a struct that lacks field 1, while IncludeObjects stays null
 * when absent and Write omits it when it is null. Equality and hashing compare the list through
 * TCollections, element by element, rather than by reference.
 */
using System.Collections.Generic;
using System.Text;

namespace Dalrovik.Guts.Beast.Games
{
public class NewGameRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
{
  public NewGameRequest() {
  }

  public NewGameRequest(Dalrovik.Guts.Beast.Profiles.NewProfileRequest profileRequest) : this() {
    this.ProfileRequest = profileRequest;
  }

  public Dalrovik.Guts.Beast.Profiles.NewProfileRequest ProfileRequest { get; set; }

  public List<string> IncludeObjects { get; set; }

  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    // Only field 1 is tracked, because field 2 is optional and may be absent.
    bool isset_ProfileRequest = false;
    iprot.ReadStructBegin();
    while (true)
    {
      var field = iprot.ReadFieldBegin();
      if (field.Type == Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == Thrift.Protocol.TType.Struct) {
            ProfileRequest = new Dalrovik.Guts.Beast.Profiles.NewProfileRequest();
            ProfileRequest.Read(iprot);
            isset_ProfileRequest = true;
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == Thrift.Protocol.TType.List) {
            {
              // Each element is read as a plain string. A zero-count list gives an empty, non-null
              // list, which Write then sends back as a zero-length list rather than omitting it.
              IncludeObjects = new List<string>();
              Thrift.Protocol.TList _list9 = iprot.ReadListBegin();
              for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
              {
                string _elem11 = null;
                _elem11 = iprot.ReadString();
                IncludeObjects.Add(_elem11);
              }
              iprot.ReadListEnd();
            }
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
    // Runs after the stop marker, so a missing field 1 fails only once the whole struct has been
    // read.
    if (!isset_ProfileRequest)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
  }

  public void Write(Thrift.Protocol.TProtocol oprot) {
    var struc = new Thrift.Protocol.TStruct("NewGameRequest");
    oprot.WriteStructBegin(struc);
    var field = new Thrift.Protocol.TField();
    field.Name = "profileRequest";
    field.Type = Thrift.Protocol.TType.Struct;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    // ProfileRequest must be non-null here, because it is written without a check.
    ProfileRequest.Write(oprot);
    oprot.WriteFieldEnd();
    if (IncludeObjects != null) {
      field.Name = "includeObjects";
      field.Type = Thrift.Protocol.TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, IncludeObjects.Count));
        foreach (string _iter12 in IncludeObjects)
        {
          oprot.WriteString(_iter12);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override bool Equals(object that) {
    var other = that as NewGameRequest;
    if (other == null) return false;
    if (ReferenceEquals(this, other)) return true;
    return ((ProfileRequest == other.ProfileRequest) || ((ProfileRequest != null) && (ProfileRequest.Equals(other.ProfileRequest))))
      && Thrift.Collections.TCollections.Equals(IncludeObjects, other.IncludeObjects);
  }

  public override int GetHashCode() {
    int hashcode = 0;
    unchecked {
      // ProfileRequest is hashed without a null guard, so hashing requires it to be set.
      hashcode = (hashcode * 397) ^ (ProfileRequest.GetHashCode());
      // A null list contributes 0, while an empty list is hashed through TCollections, so null and
      // empty lists may hash differently.
      hashcode = (hashcode * 397) ^ (IncludeObjects == null ? 0 : Thrift.Collections.TCollections.GetHashCode(IncludeObjects));
    }
    return hashcode;
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("NewGameRequest(");
    __sb.Append(", ProfileRequest: ");
    __sb.Append(ProfileRequest== null ? "<null>" : ProfileRequest.ToString());
    if (IncludeObjects != null) {
      __sb.Append(", IncludeObjects: ");
      __sb.Append(IncludeObjects);
    }
    __sb.Append(")");
    return __sb.ToString();
  }
}
}
