/*
 * Holds up to four alternative credentials (device, Facebook, Game Center, fake) and moves them to
 * and from a Thrift protocol. Read walks the incoming fields until the stop marker and builds a
 * nested validation struct for each recognized ID, handing the stream to that struct's own Read.
 * Write emits only the non-null members, in ID order, and then the stop marker. None of the four
 * is required, so an instance with nothing set writes just the stop marker and reads back the same
 * way.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Dalrovik.Guts.Beast.Accounts
{
  /// <summary>
  /// Structures used for performing actions that require validation
  /// </summary>
  public class AccountValidation : TAbstractBase, TBase
  {
    public DeviceValidation Device { get; set; }

    public FacebookValidation Facebook { get; set; }

    public GameCenterValidation GameCenter { get; set; }

    public FakeValidation Fake { get; set; }

    /// <summary>
    /// Properties are assigned only for fields present in the stream, and the others are never
    /// cleared, so reading into a reused instance keeps any member the input omits. If an ID
    /// appears twice, the later struct replaces the earlier one.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // The stop field ends this struct; anything after it belongs to the enclosing reader.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Struct) {
              Device = new DeviceValidation();
              Device.Read(iprot);
            } else { 
              // A known ID with an unexpected wire type is skipped rather than rejected, which
              // leaves that property unchanged.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              Facebook = new FacebookValidation();
              Facebook.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              GameCenter = new GameCenterValidation();
              GameCenter.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              Fake = new FakeValidation();
              Fake.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so data written with extra fields still reads.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("AccountValidation");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Device != null) {
        field.Name = "device";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Device.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Facebook != null) {
        field.Name = "facebook";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Facebook.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (GameCenter != null) {
        field.Name = "gameCenter";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        GameCenter.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Fake != null) {
        field.Name = "fake";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        Fake.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends Read's loop on the receiving side, so it must follow the last
      // field.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that)
    {
      AccountValidation other = that as AccountValidation;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      // Object.Equals treats two nulls as equal and otherwise uses each member's own Equals, so
      // instances match only when the same members are set and each pair compares equal.
      return System.Object.Equals(Device, other.Device)
        && System.Object.Equals(Facebook, other.Facebook)
        && System.Object.Equals(GameCenter, other.GameCenter)
        && System.Object.Equals(Fake, other.Fake);
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // Starting from 0, the first step yields Device's hash unchanged (0*397 ^ h). Each later
        // step multiplies the running value by 397 before mixing in the next member, so member
        // order affects the result. Null members contribute 0, and unchecked lets the product wrap
        // instead of throwing.
        hashcode = (hashcode * 397) ^ (Device == null ? 0 : Device.GetHashCode());
        hashcode = (hashcode * 397) ^ (Facebook == null ? 0 : Facebook.GetHashCode());
        hashcode = (hashcode * 397) ^ (GameCenter == null ? 0 : GameCenter.GetHashCode());
        hashcode = (hashcode * 397) ^ (Fake == null ? 0 : Fake.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString()
    {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AccountValidation(");
      bool __first = true;
      // Only set members are printed, and the flag puts ", " before every one but the first. With
      // none set, the result is "AccountValidation()".
      if (Device != null) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Device: ");
        __sb.Append(Device== null ? "<null>" : Device.ToString());
      }
      if (Facebook != null) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Facebook: ");
        __sb.Append(Facebook== null ? "<null>" : Facebook.ToString());
      }
      if (GameCenter != null) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("GameCenter: ");
        __sb.Append(GameCenter== null ? "<null>" : GameCenter.ToString());
      }
      if (Fake != null) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Fake: ");
        __sb.Append(Fake== null ? "<null>" : Fake.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
