/*
 * Carries four required values for Game Center identity checking: a public key URL, a signature, a
 * salt and a timestamp. Read records which of the four IDs arrived with the expected wire type
 * and, after the stop marker, throws INVALID_DATA for the first missing one in ID order. Write
 * always emits all four in ID order, then the stop marker. Signature and Salt hold raw bytes,
 * while PublicKeyURL and Timestamp are strings.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Dalrovik.Guts.Beast.Accounts
{
  public class GameCenterValidation : TAbstractBase, TBase
  {
    public GameCenterValidation()
    {
    }

    /// <summary>
    /// Sets all four required members, so an instance built this way can be written without further
    /// setup.
    /// </summary>
    public GameCenterValidation(string publicKeyURL, byte[] signature, byte[] salt, string timestamp) : this() {
      PublicKeyURL = publicKeyURL;
      Signature = signature;
      Salt = salt;
      Timestamp = timestamp;
    }

    /// <summary>
    /// See https://developer.apple.com/library/ios/#documentation/GameKit/Reference/GKLocalPlayer_ClassReference/GKLocalPlayer/GKLocalPlayer.html#//apple_ref/occ/instp/GKLocalPlayer/publicKeyUrl
    /// </summary>
    public string PublicKeyURL { get; set; }

    /// <summary>
    /// See https://developer.apple.com/library/ios/#documentation/GameKit/Reference/GKLocalPlayer_ClassReference/GKLocalPlayer/GKLocalPlayer.html#//apple_ref/occ/instp/GKLocalPlayer/signature
    /// </summary>
    public byte[] Signature { get; set; }

    /// <summary>
    /// See https://developer.apple.com/library/ios/#documentation/GameKit/Reference/GKLocalPlayer_ClassReference/GKLocalPlayer/GKLocalPlayer.html#//apple_ref/occ/instp/GKLocalPlayer/salt
    /// </summary>
    public byte[] Salt { get; set; }

    /// <summary>
    /// See https://developer.apple.com/library/ios/#documentation/GameKit/Reference/GKLocalPlayer_ClassReference/GKLocalPlayer/GKLocalPlayer.html#//apple_ref/occ/instp/GKLocalPlayer/timestamp
    /// </summary>
    public string Timestamp { get; set; }

    /// <summary>
    /// Fields may arrive in any order, since each ID has its own case and flag. Members absent from
    /// the stream keep their earlier values until the required checks throw.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // There is one flag per required field, and each is set only when its ID arrives with the
      // String wire type.
      bool isset_publicKeyURL = false;
      bool isset_signature = false;
      bool isset_salt = false;
      bool isset_timestamp = false;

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
              PublicKeyURL = iprot.ReadString();
              isset_publicKeyURL = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Thrift carries binary data under the String wire type, so the same type check as the
            // string fields applies. The payload, however, is read as raw bytes with ReadBinary.
            if (field.Type == TType.String) {
              Signature = iprot.ReadBinary();
              isset_signature = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // The salt uses the same String-typed binary encoding as the signature in field 2.
            if (field.Type == TType.String) {
              Salt = iprot.ReadBinary();
              isset_salt = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Timestamp = iprot.ReadString();
              isset_timestamp = true;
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
      // The checks run in ID order, so if both salt and timestamp are missing, the error is raised
      // at the salt check. All four throw the same exception code, so the exception alone does not
      // say which field was absent.
      if (!isset_publicKeyURL)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_signature)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_salt)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_timestamp)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Every field is written unconditionally, so all four members should be set first; Read on the
    /// other side rejects a struct lacking any of them.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GameCenterValidation");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "publicKeyURL";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PublicKeyURL);
      oprot.WriteFieldEnd();
      field.Name = "signature";
      // Binary fields are tagged as String on the wire, which is what Read's checks for IDs 2 and
      // 3 expect.
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBinary(Signature);
      oprot.WriteFieldEnd();
      field.Name = "salt";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteBinary(Salt);
      oprot.WriteFieldEnd();
      field.Name = "timestamp";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Timestamp);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that)
    {
      GameCenterValidation other = that as GameCenterValidation;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      return System.Object.Equals(PublicKeyURL, other.PublicKeyURL)
        && System.Object.Equals(Signature, other.Signature)
        && System.Object.Equals(Salt, other.Salt)
        && System.Object.Equals(Timestamp, other.Timestamp);
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        // All four members must be non-null, or a NullReferenceException is thrown. With member
        // hashes a, b, c and d, the result is ((a*397 ^ b)*397 ^ c)*397 ^ d, wrapping on overflow
        // because of unchecked.
        hashcode = (hashcode * 397) ^ (PublicKeyURL.GetHashCode());
        hashcode = (hashcode * 397) ^ (Signature.GetHashCode());
        hashcode = (hashcode * 397) ^ (Salt.GetHashCode());
        hashcode = (hashcode * 397) ^ (Timestamp.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString()
    {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GameCenterValidation(");
      __sb.Append(", PublicKeyURL: ");
      __sb.Append(PublicKeyURL);
      __sb.Append(", Signature: ");
      __sb.Append(Signature);
      __sb.Append(", Salt: ");
      __sb.Append(Salt);
      __sb.Append(", Timestamp: ");
      __sb.Append(Timestamp);
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
