using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;

namespace Dalrovik.Guts.Beast.Core
{
  /// <summary>
  /// Names an object kept by a service: the service, the type of object and its id.
  /// </summary>
  public class ServiceObjectRef : TAbstractBase, TBase
  {
    public ServiceObjectRef() {
    }

    public ServiceObjectRef(string serviceName, string objectType, string objectId) : this() {
      this.ServiceName = serviceName;
      this.ObjectType = objectType;
      this.ObjectId = objectId;
    }

    public string ServiceName { get; set; }

    public string ObjectType { get; set; }

    public string ObjectId { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_serviceName = false;
      bool isset_objectType = false;
      bool isset_objectId = false;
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
              ServiceName = iprot.ReadString();
              isset_serviceName = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              ObjectType = iprot.ReadString();
              isset_objectType = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              ObjectId = iprot.ReadString();
              isset_objectId = true;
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
      if (!isset_serviceName)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_objectType)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_objectId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ServiceObjectRef");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "serviceName";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ServiceName);
      oprot.WriteFieldEnd();
      field.Name = "objectType";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ObjectType);
      oprot.WriteFieldEnd();
      field.Name = "objectId";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ObjectId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as ServiceObjectRef;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return System.Object.Equals(ServiceName, other.ServiceName)
        && System.Object.Equals(ObjectType, other.ObjectType)
        && System.Object.Equals(ObjectId, other.ObjectId);
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (ServiceName == null ? 0 : ServiceName.GetHashCode());
        hashcode = (hashcode * 397) ^ (ObjectType == null ? 0 : ObjectType.GetHashCode());
        hashcode = (hashcode * 397) ^ (ObjectId == null ? 0 : ObjectId.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new System.Text.StringBuilder("ServiceObjectRef(");
      __sb.Append(", ServiceName: ");
      __sb.Append(ServiceName);
      __sb.Append(", ObjectType: ");
      __sb.Append(ObjectType);
      __sb.Append(", ObjectId: ");
      __sb.Append(ObjectId);
      __sb.Append(")");
      return __sb.ToString();
    }
  }
}
