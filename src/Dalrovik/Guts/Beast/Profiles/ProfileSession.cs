/*
 * Defines a Thrift struct holding a session's auth token, start time and optional end time, keyed
 * by field id: 1 is the token string, 2 is the started struct and 3 is the ends struct. Read takes
 * fields in any order, skips unknown ids and mistyped fields, and rejects input lacking field 1 or
 * 2. Write emits fields 1 and 2 every time, and field 3 only when Ends is set.
 */
#pragma warning disable 157

namespace Dalrovik.Guts.Beast.Profiles {
  using System;
  using System.Text;
  using Dalrovik.Guts.Beast.Core;
  using Thrift.Protocol;
  using Thrift.Transport;

  /// <summary>
  /// Profile single session
  /// </summary>
  public class ProfileSession : TAbstractBase, TBase {
    /// <summary>
    /// Auth token
    /// </summary>
    public string AuthToken { get; set; }

    /// <summary>
    /// Session started
    /// </summary>
    public Timestamp Started { get; set; }

    /// <summary>
    /// Session ends
    /// </summary>
    public Timestamp Ends { get; set; }

    #region Public Constructors

    public ProfileSession() {
    }

    public ProfileSession(
        String authToken,
        Timestamp started) : this() {
      this.AuthToken = authToken;
      this.Started = started;
    }

    #endregion

    #region TBase Methods

    /// <summary>
    /// The flags record whether each required field arrived. A known id carrying the wrong wire
    /// type is skipped and leaves its flag false, so Read throws at the end.
    /// </summary>
    public void Read(TProtocol iprot) {
      bool isset_authToken = false;
      bool isset_started = false;
      TField field;
      iprot.ReadStructBegin();
      while (true) {
        field = iprot.ReadFieldBegin();
        // A Stop field ends the loop; every other field header is matched by a ReadFieldEnd below.
        if (field.Type == TType.Stop) {
          break;
        }
        switch (field.ID) {
          case 1:
            if (field.Type == TType.String) {
              this.AuthToken = iprot.ReadString();
              isset_authToken = true;
            }
            else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              this.Started = new Timestamp();
              this.Started.Read(iprot);
              isset_started = true;
            }
            else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Ends is optional, so no flag tracks it. When it is absent from the input, the property
          // keeps whatever value it held before Read.
          case 3:
            if (field.Type == TType.Struct) {
              this.Ends = new Timestamp();
              this.Ends.Read(iprot);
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
      // These checks run only after ReadStructEnd, so the protocol has already consumed the whole
      // struct even when INVALID_DATA is thrown.
      if (!isset_authToken)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_started)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// AuthToken and Started are written unconditionally, so Started must be non-null before
    /// calling. One TField instance is reused for every field header.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ProfileSession");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "authToken";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AuthToken);
      oprot.WriteFieldEnd();
      field.Name = "started";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Started.Write(oprot);
      oprot.WriteFieldEnd();
      if (Ends != null) {
        field.Name = "ends";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Ends.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    #endregion

    #region Object Implementation

    /// <summary>
    /// Object.Equals compares members so that two null members count as equal and a null on one
    /// side only counts as unequal.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as ProfileSession;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      return System.Object.Equals(AuthToken, other.AuthToken)
          && System.Object.Equals(Started, other.Started)
          && System.Object.Equals(Ends, other.Ends);
    }

    /// <summary>
    /// Each member is folded in by multiplying by 397 and XORing, with unchecked arithmetic so
    /// overflow wraps. For token hash a, start hash b and a null Ends, the result is
    /// ((a*397)^b)*397 ^ 0. AuthToken and Started are dereferenced directly.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      unchecked {
        hash = (hash * 397) ^ AuthToken.GetHashCode();
        hash = (hash * 397) ^ Started.GetHashCode();
        hash = (hash * 397) ^ (Ends==null ? 0 : Ends.GetHashCode());
      }
      return hash;
    }

    public override string ToString() {
      var sb = new StringBuilder("ProfileSession(");
      sb.Append(", AuthToken: ");
      sb.Append(AuthToken);
      sb.Append(", Started: ");
      sb.Append(Started==null ? "<null>" : Started.ToString());
      // Ends is left out of the text entirely when null, so the inner null check never takes its
      // "<null>" branch.
      if (Ends != null) {
        sb.Append(", Ends: ");
        sb.Append(Ends==null ? "<null>" : Ends.ToString());
      }
      sb.Append(")");
      return sb.ToString();
    }

    #endregion
  }
}
