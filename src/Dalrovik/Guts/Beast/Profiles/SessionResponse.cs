/*
 * Defines a Thrift struct that pairs a Profile with its ProfileSession; both are required: field 1
 * is the profile struct and field 2 is the session struct. Read hands each member's decoding to
 * that member's own Read on the same protocol. It throws INVALID_DATA if either member is missing
 * or arrives with the wrong type. Write always emits both members, so both must be set beforehand.
 */
#pragma warning disable 157

namespace Dalrovik.Guts.Beast.Profiles {
  using System;
  using System.Text;
  using Dalrovik.Guts.Beast.Core;
  using Thrift.Protocol;
  using Thrift.Transport;

  /// <summary>
  /// Full profile result
  /// </summary>
  public class SessionResponse : TAbstractBase, TBase {
    /// <summary>
    /// Full, possibly modified (if the request had some inline changes)
    /// profile copy
    /// </summary>
    public Profile Profile { get; set; }

    /// <summary>
    /// Session details
    /// </summary>
    public ProfileSession Session { get; set; }

    #region Public Constructors

    public SessionResponse() {
    }

    public SessionResponse(
        Profile profile,
        ProfileSession session) : this() {
      this.Profile = profile;
      this.Session = session;
    }

    #endregion

    #region TBase Methods

    /// <summary>
    /// Fields may arrive in either order. Unknown ids are skipped so that newer senders with extra
    /// fields can still be read.
    /// </summary>
    public void Read(TProtocol iprot) {
      bool isset_profile = false;
      bool isset_session = false;
      TField field;
      iprot.ReadStructBegin();
      while (true) {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        switch (field.ID) {
          case 1:
            if (field.Type == TType.Struct) {
              // A fresh Profile is built for each occurrence, so if field 1 repeats, the last copy
              // wins.
              this.Profile = new Profile();
              this.Profile.Read(iprot);
              isset_profile = true;
            }
            else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // ProfileSession.Read enforces its own required token and start time, so a bad
              // nested session throws from inside this loop before the checks below run.
              this.Session = new ProfileSession();
              this.Session.Read(iprot);
              isset_session = true;
            }
            else { 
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
      // These checks run after the closing ReadStructEnd, so failure leaves the stream positioned
      // past this struct.
      if (!isset_profile)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_session)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Profile.Write and Session.Write are called without null checks, so a response built with the
    /// empty constructor must have both properties assigned first.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("SessionResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "profile";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Profile.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "session";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Session.Write(oprot);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    #endregion

    #region Object Implementation

    public override bool Equals(object that) {
      var other = that as SessionResponse;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      return System.Object.Equals(Profile, other.Profile)
          && System.Object.Equals(Session, other.Session);
    }

    /// <summary>
    /// Uses the same multiply-by-397 and XOR fold as ProfileSession: with member hashes p and s the
    /// result is (p*397)^s, with wraparound. Both members must be non-null.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      unchecked {
        hash = (hash * 397) ^ Profile.GetHashCode();
        hash = (hash * 397) ^ Session.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Unlike GetHashCode, this tolerates null members and prints "&lt;null&gt;" for them.
    /// </summary>
    public override string ToString() {
      var sb = new StringBuilder("SessionResponse(");
      sb.Append(", Profile: ");
      sb.Append(Profile==null ? "<null>" : Profile.ToString());
      sb.Append(", Session: ");
      sb.Append(Session==null ? "<null>" : Session.ToString());
      sb.Append(")");
      return sb.ToString();
    }

    #endregion
  }
}
