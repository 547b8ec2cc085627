/*
 * Declares the error a service call can end with. It is a TException, so it can be thrown, and
 * also a Thrift struct, so it can travel inside a reply; the server handler's throw is carried to
 * the client, which throws it again. Its single Reason string is optional both on read and on
 * write.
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
  /// The error a service declares: thrown by the handler on the server, sent in the result,
  /// and thrown again by the client.
  /// </summary>
  public class ServiceError : TException, TBase
  {
    public ServiceError() {
    }

    public string Reason { get; set; }

    /// <summary>
    /// Reason is optional: without field 1 it stays null and no error is raised, and a field 1 that
    /// is not a string is skipped.
    /// </summary>
    public void Read (TProtocol iprot)
    {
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
              Reason = iprot.ReadString();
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
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ServiceError");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Leaves reason out when it is null, so reading the struct back gives null again.
      if (Reason != null) {
        field.Name = "reason";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Reason);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as ServiceError;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Compares only Reason; no other exception state takes part in equality.
      return System.Object.Equals(Reason, other.Reason);
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (Reason == null ? 0 : Reason.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new System.Text.StringBuilder("ServiceError(");
      // Without a Reason this prints ServiceError().
      if (Reason != null) {
        __sb.Append(", Reason: ");
        __sb.Append(Reason);
      }
      __sb.Append(")");
      return __sb.ToString();
    }
  }
}
