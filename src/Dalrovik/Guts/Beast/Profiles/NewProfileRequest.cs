/*
 * Carries a new-profile request over Thrift. Read fills both properties from a struct on the
 * protocol and throws TProtocolException when either field is missing. Write emits them as fields
 * 1 and 2. Equals and GetHashCode work by value, so two requests with the same name and version
 * match.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;

namespace Dalrovik.Guts.Beast.Profiles
{
  /// <summary>
  /// Request for a new profile: its display name and the calling client's version.
  /// </summary>
  public class NewProfileRequest : TAbstractBase, TBase
  {
    public NewProfileRequest() {
    }

    public string ProfileDisplayName { get; set; }

    public Dalrovik.Guts.Beast.Core.Version ClientVersion { get; set; }

    public void Read (TProtocol iprot)
    {
      // These flags record which required fields arrived. They are checked only after the stop
      // field, so the order of fields on the wire does not matter.
      bool isset_profileDisplayName = false;
      bool isset_clientVersion = false;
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
              ProfileDisplayName = iprot.ReadString();
              isset_profileDisplayName = true;
            } else {
              // A known ID with an unexpected type is skipped, as unknown IDs are below, so the
              // reader stays aligned on the next field header.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              ClientVersion = new Dalrovik.Guts.Beast.Core.Version();
              ClientVersion.Read(iprot);
              isset_clientVersion = true;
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
      if (!isset_profileDisplayName)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_clientVersion)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Write has no null checks, so both properties must be set first; for example, a null
    /// ClientVersion makes ClientVersion.Write throw NullReferenceException.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("NewProfileRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "profileDisplayName";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ProfileDisplayName);
      oprot.WriteFieldEnd();
      field.Name = "clientVersion";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      ClientVersion.Write(oprot);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as NewProfileRequest;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return System.Object.Equals(ProfileDisplayName, other.ProfileDisplayName)
        && System.Object.Equals(ClientVersion, other.ClientVersion);
    }

    /// <summary>
    /// Each step multiplies by 397 and XORs in the next hash, wrapping on overflow inside
    /// unchecked, and a null counts as 0. With both properties null the result is 0; with only a
    /// name of hash h it is h * 397.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (ProfileDisplayName == null ? 0 : ProfileDisplayName.GetHashCode());
        hashcode = (hashcode * 397) ^ (ClientVersion == null ? 0 : ClientVersion.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new System.Text.StringBuilder("NewProfileRequest(");
      __sb.Append(", ProfileDisplayName: ");
      __sb.Append(ProfileDisplayName);
      __sb.Append(", ClientVersion: ");
      __sb.Append(ClientVersion== null ? "<null>" : ClientVersion.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }
  }
}
