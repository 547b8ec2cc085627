/*
 * Wraps one required token string as a Thrift struct, read from and written to field 1. Read
 * throws INVALID_DATA after the stop marker if no string field 1 arrived.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Dalrovik.Guts.Beast.Accounts
{
  public class FakeValidation : TAbstractBase, TBase
  {
    public FakeValidation()
    {
    }

    public FakeValidation(string AuthToken) : this() {
      this.AuthToken = AuthToken;
    }

    public string AuthToken { get; set; }

    public void Read (TProtocol iprot)
    {
      // This flag marks the required token as seen, and only a string-typed field 1 sets it.
      bool isset_authToken = false;

      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              AuthToken = iprot.ReadString();
              isset_authToken = true;
            } else { 
              // A mismatched wire type is skipped and leaves the flag false, so the read fails
              // below.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The struct is consumed through its end before this required-field check throws.
      if (!isset_authToken)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("FakeValidation");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // The field is named "AuthToken" here, unlike the lowercase name in FacebookValidation.
      // Binary protocols match fields by ID 1, so the name matters only to protocols that write
      // names.
      field.Name = "AuthToken";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AuthToken);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that)
    {
      FakeValidation other = that as FakeValidation;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      // Compares tokens by string value, and a null token equals another null token.
      return System.Object.Equals(AuthToken, other.AuthToken);
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // AuthToken must be non-null here, since GetHashCode on a null string throws. With one
        // member, the hash is simply the token's own hash.
        hashcode = (hashcode * 397) ^ (AuthToken.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString()
    {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FakeValidation(");
      __sb.Append(", AuthToken: ");
      __sb.Append(AuthToken);
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
