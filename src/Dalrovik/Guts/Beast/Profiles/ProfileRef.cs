/*
 * Holds a single string key and reads and writes it as a Thrift struct whose only field, ID 1, is
 * required.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Dalrovik.Guts.Beast.Profiles
{
  public class ProfileRef : TAbstractBase, TBase
  {
    public ProfileRef()
    {
    }

    public ProfileRef(string key) : this()
    {
      this.Key = key;
    }

    public string Key { get; set; }

    /// <summary>
    /// Reads field 1 as the key and skips any other ID, as well as a field 1 of the wrong type.
    /// After the struct ends, a key that never arrived as a string raises INVALID_DATA.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_key = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              this.Key = iprot.ReadString();
              isset_key = true;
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
      if (!isset_key)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes the key as field 1, followed by the stop marker that ends Read's field loop.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ProfileRef");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "key";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(this.Key);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as ProfileRef;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      return System.Object.Equals(Key, other.Key);
    }

    /// <summary>
    /// With one property and a start of 0, the result is simply Key's hash, because 0 * 397 ^ h
    /// equals h. Key must be non-null here.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ Key.GetHashCode();
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new StringBuilder("ProfileRef(");
      __sb.Append(", Key: ");
      __sb.Append(this.Key);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
