/*
 * Defines a Thrift struct carrying a ProfileRef and a client Version; both are required: field 1
 * is ref and field 2 is clientVersion, each a nested struct. Read decodes each member through that
 * member's own Read, skips unknown or mistyped fields, and throws INVALID_DATA if either member is
 * missing. Write always emits both members.
 */
#pragma warning disable 157

namespace Dalrovik.Guts.Beast.Profiles {
  using System;
  using System.Text;
  using Dalrovik.Guts.Beast.Core;
  using Version = Dalrovik.Guts.Beast.Core.Version;
  using Thrift.Protocol;
  using Thrift.Transport;

  public class StartProfileRequest : TAbstractBase, TBase {
    public ProfileRef Ref { get; set; }

    public Version ClientVersion { get; set; }

    #region Public Constructors

    public StartProfileRequest() {
    }

    /// <summary>
    /// The parameter is named _ref because ref is a C# keyword.
    /// </summary>
    public StartProfileRequest(
        ProfileRef _ref,
        Version clientVersion) : this() {
      this.Ref = _ref;
      this.ClientVersion = clientVersion;
    }

    #endregion

    #region TBase Methods

    /// <summary>
    /// The isset flags become true only when the id and wire type both match. A field 1 sent as a
    /// non-struct is skipped and then reported as missing.
    /// </summary>
    public void Read(TProtocol iprot) {
      bool isset_ref = false;
      bool isset_clientVersion = false;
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
              this.Ref = new ProfileRef();
              this.Ref.Read(iprot);
              isset_ref = true;
            }
            else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // This builds the Core Version through the alias above, not System.Version, which
              // has no Thrift Read.
              this.ClientVersion = new Version();
              this.ClientVersion.Read(iprot);
              isset_clientVersion = true;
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
      // These checks run after ReadStructEnd, so the stream has already consumed the whole struct
      // when this throws.
      if (!isset_ref)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_clientVersion)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Ref and ClientVersion are dereferenced without checks, so both must be non-null before
    /// writing. One TField instance is reused for both headers.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("StartProfileRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "ref";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Ref.Write(oprot);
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

    #endregion

    #region Object Implementation

    public override bool Equals(object that) {
      var other = that as StartProfileRequest;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      return System.Object.Equals(Ref, other.Ref)
          && System.Object.Equals(ClientVersion, other.ClientVersion);
    }

    /// <summary>
    /// Folds the two member hashes as (r*397)^v with wraparound. It throws if either member is
    /// null, whereas ToString below tolerates nulls.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      unchecked {
        hash = (hash * 397) ^ Ref.GetHashCode();
        hash = (hash * 397) ^ ClientVersion.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Null members print as "&lt;null&gt;", so this is safe to call on a partly built request.
    /// </summary>
    public override string ToString() {
      var sb = new StringBuilder("StartProfileRequest(");
      sb.Append(", Ref: ");
      sb.Append(Ref==null ? "<null>" : Ref.ToString());
      sb.Append(", ClientVersion: ");
      sb.Append(ClientVersion==null ? "<null>" : ClientVersion.ToString());
      sb.Append(")");
      return sb.ToString();
    }

    #endregion
  }
}
