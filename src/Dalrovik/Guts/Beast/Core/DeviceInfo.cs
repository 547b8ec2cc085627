/*
 * Carries a device's name, idfa and os as a Thrift struct of three strings, with reading, writing,
 * value equality, hashing and a text form. Reading rejects a struct that lacks any of the three
 * fields, and writing always sends all three, so what Write produces passes Read's checks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;

namespace Dalrovik.Guts.Beast.Core
{
  /// <summary>
  /// The device an account was made on.
  /// </summary>
  public class DeviceInfo : TAbstractBase, TBase
  {
    public DeviceInfo() {
    }

    public string Name { get; set; }

    public string Idfa { get; set; }

    public string Os { get; set; }

    /// <summary>
    /// Reads fields until Stop. It keeps string fields 1 to 3 and skips wrong types and unknown
    /// ids, and the isset flags record which fields arrived. Only after the whole struct is read
    /// does a missing field throw TProtocolException with INVALID_DATA. For example, a struct with
    /// only name and os passes the name check and fails on idfa.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_name = false;
      bool isset_idfa = false;
      bool isset_os = false;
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
              Name = iprot.ReadString();
              isset_name = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Idfa = iprot.ReadString();
              isset_idfa = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Os = iprot.ReadString();
              isset_os = true;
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
      if (!isset_name)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_idfa)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_os)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes fields 1 to 3 in order whatever their values, giving Read every field it requires.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DeviceInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
      field.Name = "idfa";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Idfa);
      oprot.WriteFieldEnd();
      field.Name = "os";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Os);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Equal when all three strings match by Object.Equals, with null matching null.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as DeviceInfo;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return System.Object.Equals(Name, other.Name)
        && System.Object.Equals(Idfa, other.Idfa)
        && System.Object.Equals(Os, other.Os);
    }

    /// <summary>
    /// Folds the three hashes in order, multiplying by 397 and XOR-ing in the next, with 0 for null
    /// and overflow wrapping. Name hash a, idfa hash b and os hash c give (a * 397 ^ b) * 397 ^ c.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (Name == null ? 0 : Name.GetHashCode());
        hashcode = (hashcode * 397) ^ (Idfa == null ? 0 : Idfa.GetHashCode());
        hashcode = (hashcode * 397) ^ (Os == null ? 0 : Os.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new System.Text.StringBuilder("DeviceInfo(");
      __sb.Append(", Name: ");
      __sb.Append(Name);
      __sb.Append(", Idfa: ");
      __sb.Append(Idfa);
      __sb.Append(", Os: ");
      __sb.Append(Os);
      __sb.Append(")");
      return __sb.ToString();
    }
  }
}
