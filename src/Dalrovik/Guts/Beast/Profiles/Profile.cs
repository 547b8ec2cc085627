/*
 * Holds a profile record and converts it to and from the Thrift wire format through any TProtocol.
 * Read walks the incoming fields by numeric ID, fills the properties and nested structs (which
 * read themselves the same way), and rejects the record unless IDs 1 through 5 arrive with the
 * expected types. ID 6, the object-reference list, is optional. Write emits the same IDs in order,
 * leaves out ID 6 when the list is null, and ends with the stop marker that ends the reader's
 * loop. Equals, GetHashCode and ToString all work over the same six properties.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Dalrovik.Guts.Beast.Profiles
{
  public class Profile : TAbstractBase, TBase
  {
    public Profile()
    {
    }

    /// <summary>
    /// Sets the five properties that Read requires and leaves ObjectReferences null, so Write omits
    /// field 6 for an object built here.
    /// </summary>
    public Profile(ProfileRef _ref, Dalrovik.Guts.Beast.Core.Timestamp created, Dalrovik.Guts.Beast.Core.Timestamp lastModified, string displayName, Dalrovik.Guts.Beast.Core.LocaleInfo localeInfo) : this()
    {
      this.Ref = _ref;
      this.Created = created;
      this.LastModified = lastModified;
      this.DisplayName = displayName;
      this.LocaleInfo = localeInfo;
    }

    public ProfileRef Ref { get; set; }

    public Dalrovik.Guts.Beast.Core.Timestamp Created { get; set; }

    public Dalrovik.Guts.Beast.Core.Timestamp LastModified { get; set; }

    public string DisplayName { get; set; }

    public Dalrovik.Guts.Beast.Core.LocaleInfo LocaleInfo { get; set; }

    public List<Dalrovik.Guts.Beast.Core.ServiceObjectRef> ObjectReferences { get; set; }

    /// <summary>
    /// Overwrites properties in place only for fields that arrive, so a property whose field is
    /// absent, such as ObjectReferences, keeps its earlier value.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // There is one flag per required field. Each is set only when its field arrives with the
      // right type, and all are checked after the struct has been consumed.
      bool isset_ref = false;
      bool isset_created = false;
      bool isset_lastModified = false;
      bool isset_displayName = false;
      bool isset_localeInfo = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // A Stop field marks the end of the struct; on the sending side it comes from
        // WriteFieldStop.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field whose ID matches but whose type does not is skipped rather than read. Its
            // flag then stays false, and the check after the loop throws.
            if (field.Type == TType.Struct) {
              this.Ref = new ProfileRef();
              this.Ref.Read(iprot);
              isset_ref = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              this.Created = new Dalrovik.Guts.Beast.Core.Timestamp();
              this.Created.Read(iprot);
              isset_created = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              this.LastModified = new Dalrovik.Guts.Beast.Core.Timestamp();
              this.LastModified.Read(iprot);
              isset_lastModified = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              this.DisplayName = iprot.ReadString();
              isset_displayName = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Struct) {
              this.LocaleInfo = new Dalrovik.Guts.Beast.Core.LocaleInfo();
              this.LocaleInfo.Read(iprot);
              isset_localeInfo = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // Each occurrence of field 6 replaces the list with a new one. The element count comes
            // from the list header: a header of 3 reads exactly three ServiceObjectRef structs.
            if (field.Type == TType.List) {
              {
                ObjectReferences = new List<Dalrovik.Guts.Beast.Core.ServiceObjectRef>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  Dalrovik.Guts.Beast.Core.ServiceObjectRef _elem2;
                  _elem2 = new Dalrovik.Guts.Beast.Core.ServiceObjectRef();
                  _elem2.Read(iprot);
                  ObjectReferences.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are skipped by their declared type, so data that carries extra
          // fields still reads.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // A missing required field ends Read with INVALID_DATA only after the whole struct has been
      // consumed. For example, a record with fields 1, 2, 3 and 5 but no 4 fails at the
      // display-name check.
      if (!isset_ref)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_created)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_lastModified)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_displayName)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_localeInfo)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Ref, Created, LastModified and LocaleInfo must be non-null here, because their own Write is
    /// called on them directly.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Profile");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every header; only its name, type and ID change between fields.
      TField field = new TField();
      field.Name = "ref";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      this.Ref.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "created";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      this.Created.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "lastModified";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      this.LastModified.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "displayName";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(this.DisplayName);
      oprot.WriteFieldEnd();
      field.Name = "localeInfo";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      this.LocaleInfo.Write(oprot);
      oprot.WriteFieldEnd();
      // Field 6 is written only when the list exists, which matches Read treating it as optional.
      // An empty list is still written, with a count of 0.
      if (ObjectReferences != null) {
        field.Name = "objectReferences";
        field.Type = TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, ObjectReferences.Count));
          foreach (Dalrovik.Guts.Beast.Core.ServiceObjectRef _iter3 in ObjectReferences)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Compares all six properties with Object.Equals, which treats two nulls as equal and
    /// otherwise defers to the property's own Equals.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as Profile;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      return System.Object.Equals(Ref, other.Ref)
        && System.Object.Equals(Created, other.Created)
        && System.Object.Equals(LastModified, other.LastModified)
        && System.Object.Equals(DisplayName, other.DisplayName)
        && System.Object.Equals(LocaleInfo, other.LocaleInfo)
        && System.Object.Equals(ObjectReferences, other.ObjectReferences);
    }

    /// <summary>
    /// Combines the hashes as h = h * 397 ^ next, starting from 0, so the first step yields Ref's
    /// hash unchanged and each later step mixes in one more property. The unchecked block lets the
    /// multiplication wrap instead of throwing. The first five properties are dereferenced, so they
    /// must be non-null here, while a null list contributes 0.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ Ref.GetHashCode();
        hashcode = (hashcode * 397) ^ Created.GetHashCode();
        hashcode = (hashcode * 397) ^ LastModified.GetHashCode();
        hashcode = (hashcode * 397) ^ DisplayName.GetHashCode();
        hashcode = (hashcode * 397) ^ LocaleInfo.GetHashCode();
        hashcode = (hashcode * 397) ^ (ObjectReferences == null ? 0 : ObjectReferences.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// A null nested struct prints as &lt;null&gt;. The reference list is printed only when it is
    /// non-null, and then through the list's own ToString.
    /// </summary>
    public override string ToString() {
      var __sb = new StringBuilder("Profile(");
      __sb.Append(", Ref: ");
      __sb.Append(this.Ref== null ? "<null>" : this.Ref.ToString());
      __sb.Append(", Created: ");
      __sb.Append(this.Created== null ? "<null>" : this.Created.ToString());
      __sb.Append(", LastModified: ");
      __sb.Append(this.LastModified== null ? "<null>" : this.LastModified.ToString());
      __sb.Append(", DisplayName: ");
      __sb.Append(this.DisplayName);
      __sb.Append(", LocaleInfo: ");
      __sb.Append(this.LocaleInfo== null ? "<null>" : this.LocaleInfo.ToString());
      if (ObjectReferences != null) {
        __sb.Append(", ObjectReferences: ");
        __sb.Append(ObjectReferences);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
