/*
 * Carries three integers as a Thrift struct. Write emits fields 1 to 3 as I32 in that order. Read
 * walks fields until the stop marker and matches them by ID, not by position. Equality and hashing
 * use all three numbers, so two instances with the same values match as dictionary keys.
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
  /// A client version as the server compares it: major, minor and build.
  /// </summary>
  public class Version : TAbstractBase, TBase
  {
    public Version() {
    }

    /// <summary>
    /// All three numbers are required on the wire. The parameterless constructor leaves them at 0,
    /// and Write would send 0, 0, 0 as-is, since an int can never be absent.
    /// </summary>
    public Version(int major, int minor, int build) : this() {
      this.Major = major;
      this.Minor = minor;
      this.Build = build;
    }

    public int Major { get; set; }

    public int Minor { get; set; }

    public int Build { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_major = false;
      bool isset_minor = false;
      bool isset_build = false;
      iprot.ReadStructBegin();
      // Fields may arrive in any order. Each pass reads one field header and stops at the Stop
      // marker, and a repeated ID overwrites the earlier value.
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              Major = iprot.ReadI32();
              isset_major = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Minor = iprot.ReadI32();
              isset_minor = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Build = iprot.ReadI32();
              isset_build = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so a sender with extra fields still parses.
          default:
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // These checks run only after ReadStructEnd, so a missing field throws after the properties
      // that did arrive are already set on this object.
      if (!isset_major)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_minor)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_build)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Version");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "major";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Major);
      oprot.WriteFieldEnd();
      field.Name = "minor";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Minor);
      oprot.WriteFieldEnd();
      field.Name = "build";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Build);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as Version;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return System.Object.Equals(Major, other.Major)
        && System.Object.Equals(Minor, other.Minor)
        && System.Object.Equals(Build, other.Build);
    }

    /// <summary>
    /// unchecked lets the multiply wrap on overflow. For Version(1, 2, 3): 0*397^1 = 1, then
    /// 1*397^2 = 399, then 399*397 = 158403 and 158403^3 = 158400.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (Major.GetHashCode());
        hashcode = (hashcode * 397) ^ (Minor.GetHashCode());
        hashcode = (hashcode * 397) ^ (Build.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new System.Text.StringBuilder("Version(");
      __sb.Append(", Major: ");
      __sb.Append(Major);
      __sb.Append(", Minor: ");
      __sb.Append(Minor);
      __sb.Append(", Build: ");
      __sb.Append(Build);
      __sb.Append(")");
      return __sb.ToString();
    }
  }
}
