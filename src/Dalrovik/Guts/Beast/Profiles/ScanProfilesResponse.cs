/*
 * Holds one page of profile-scan results as a Thrift struct. Read builds the required Profiles
 * list element by element and fails with TProtocolException if field 1 is missing, while the
 * optional NextPageCursor is taken only when present. Write mirrors this, and Equals compares both
 * the list and the cursor by content.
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
  /// One page of a profile scan; NextPageCursor is left out on the last page.
  /// </summary>
  public class ScanProfilesResponse : TAbstractBase, TBase
  {
    public ScanProfilesResponse() {
    }

    public List<Profile> Profiles { get; set; }

    public byte[] NextPageCursor { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_profiles = false;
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
            if (field.Type == TType.List) {
              Profiles = new List<Profile>();
              // The list header gives the element count, and exactly that many Profile structs are
              // read. An empty list still counts as set, leaving Profiles empty rather than null.
              TList _list1 = iprot.ReadListBegin();
              for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
              {
                Profile _elem3 = new Profile();
                _elem3.Read(iprot);
                Profiles.Add(_elem3);
              }
              iprot.ReadListEnd();
              isset_profiles = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              NextPageCursor = iprot.ReadBinary();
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
      if (!isset_profiles)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Profiles must not be null here: its Count is read for the list header with no check, which
    /// throws NullReferenceException. A null NextPageCursor is simply left out.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ScanProfilesResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "profiles";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // The header declares every element as a struct and gives Profiles.Count as the length, so a
      // reader will expect exactly that many entries.
      oprot.WriteListBegin(new TList(TType.Struct, Profiles.Count));
      foreach (Profile _iter4 in Profiles)
      {
        _iter4.Write(oprot);
      }
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
      if (NextPageCursor != null) {
        field.Name = "nextPageCursor";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(NextPageCursor);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as ScanProfilesResponse;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // TCollections.Equals walks both collections, comparing profiles with their own Equals and
      // cursors byte by byte, so two separately read responses with the same content are equal.
      return Thrift.Collections.TCollections.Equals(Profiles, other.Profiles)
        && Thrift.Collections.TCollections.Equals(NextPageCursor, other.NextPageCursor);
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (Thrift.Collections.TCollections.GetHashCode(Profiles));
        hashcode = (hashcode * 397) ^ (Thrift.Collections.TCollections.GetHashCode(NextPageCursor));
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new System.Text.StringBuilder("ScanProfilesResponse(");
      __sb.Append(", Profiles: ");
      __sb.Append(Profiles);
      if (NextPageCursor != null) {
        __sb.Append(", NextPageCursor: ");
        __sb.Append(NextPageCursor);
      }
      __sb.Append(")");
      return __sb.ToString();
    }
  }
}
