/*
 * Wraps one required install identifier string as a Thrift struct. Read accepts only a
 * string-typed field 1 and throws after the stop marker if that field never appeared, while Write
 * always emits it.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Dalrovik.Guts.Beast.Accounts
{
  public class DeviceValidation : TAbstractBase, TBase
  {
    public DeviceValidation()
    {
    }

    public DeviceValidation(string installId) : this() {
      InstallId = installId;
    }

    public string InstallId { get; set; }

    public void Read (TProtocol iprot)
    {
      // The install id is required, and this flag turns true only when field 1 arrives as a
      // string.
      bool isset_installId = false;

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
            // A field 1 of any other wire type is skipped and does not count as present, so the
            // read ends in the INVALID_DATA exception.
            if (field.Type == TType.String) {
              InstallId = iprot.ReadString();
              isset_installId = true;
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
      // The check follows ReadStructEnd, so the struct is fully consumed before failing.
      if (!isset_installId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DeviceValidation");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "installId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(InstallId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that)
    {
      DeviceValidation other = that as DeviceValidation;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      // String equality here is by value, and two null ids compare equal.
      return System.Object.Equals(InstallId, other.InstallId);
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // InstallId must be non-null, because calling GetHashCode on a null string throws
        // NullReferenceException. With a single member, the result is just the string's hash,
        // since 0*397 ^ h equals h.
        hashcode = (hashcode * 397) ^ (InstallId.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString()
    {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("DeviceValidation(");
      __sb.Append(", InstallId: ");
      __sb.Append(InstallId);
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
