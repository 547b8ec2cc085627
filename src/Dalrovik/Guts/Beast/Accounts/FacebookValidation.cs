/*
 * Wraps one required Facebook auth token string as a Thrift struct. Read takes the token from a
 * string-typed field 1 and throws INVALID_DATA once the struct ends if it never arrived, while
 * Write always writes it back under the same ID.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Dalrovik.Guts.Beast.Accounts
{
  public class FacebookValidation : TAbstractBase, TBase
  {
    public FacebookValidation()
    {
    }

    public FacebookValidation(string authToken) : this() {
      AuthToken = authToken;
    }

    public string AuthToken { get; set; }

    public void Read (TProtocol iprot)
    {
      // The token is mandatory, and this flag is set only by a string-typed field 1.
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
            // Any other wire type under ID 1 is skipped, so the token stays unset and the required
            // check below throws.
            if (field.Type == TType.String) {
              AuthToken = iprot.ReadString();
              isset_authToken = true;
            } else { 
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
      // Raised only after the stop marker, once every field of the struct has been consumed.
      if (!isset_authToken)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("FacebookValidation");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "authToken";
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
      FacebookValidation other = that as FacebookValidation;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      // Tokens compare by string value, and two null tokens are equal.
      return System.Object.Equals(AuthToken, other.AuthToken);
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // AuthToken must be non-null or this line throws NullReferenceException. The 397 fold
        // leaves the single hash unchanged, because the running value starts at 0.
        hashcode = (hashcode * 397) ^ (AuthToken.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString()
    {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FacebookValidation(");
      __sb.Append(", AuthToken: ");
      __sb.Append(AuthToken);
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
