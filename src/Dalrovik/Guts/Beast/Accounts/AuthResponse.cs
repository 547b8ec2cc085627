/*
 * Carries the list of logged-in account references and moves it to and from a Thrift protocol.
 * Read rebuilds the list element by element, delegating each element to its own Read, and throws
 * if field 1 never arrived. Write always emits the list with its count, followed by the stop
 * marker. Equals and GetHashCode go through Thrift's collection helpers instead of comparing the
 * list reference.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Dalrovik.Guts.Beast.Accounts
{
  public class AuthResponse : TAbstractBase, TBase
  {
    public AuthResponse()
    {
    }

    public AuthResponse(List<AccountRefLoggedIn> accountRefs) : this() {
      AccountRefs = accountRefs;
    }

    public List<AccountRefLoggedIn> AccountRefs { get; set; }

    public void Read (TProtocol iprot)
    {
      // Field 1 is required, and this flag records whether it was seen; a field 1 with a non-list
      // wire type does not set it.
      bool isset_accountRefs = false;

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
              // A fresh list is created for every occurrence of field 1, so a repeated field
              // replaces earlier elements rather than extending them. The loop count comes from
              // the list header, and a count of 0 gives an empty list that still counts as
              // present.
              AccountRefs = new List<AccountRefLoggedIn>();
              TList _list62 = iprot.ReadListBegin();
              for( int _i63 = 0; _i63 < _list62.Count; ++_i63)
              {
                AccountRefLoggedIn _elem64 = new AccountRefLoggedIn();
                _elem64 = new AccountRefLoggedIn();
                _elem64.Read(iprot);
                AccountRefs.Add(_elem64);
              }
              iprot.ReadListEnd();
              isset_accountRefs = true;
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
      // This check runs only after the stop marker and struct end, so the whole struct is consumed
      // before the missing-field error is raised.
      if (!isset_accountRefs)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("AuthResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "accountRefs";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // AccountRefs must be non-null here because its Count goes into the list header; an empty
      // list writes a zero-length list.
      oprot.WriteListBegin(new TList(TType.Struct, AccountRefs.Count));
      foreach (AccountRefLoggedIn _iter65 in AccountRefs)
      {
        _iter65.Write(oprot);
      }
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that)
    {
      AuthResponse other = that as AuthResponse;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      // TCollections.Equals compares the two lists element by element.
      return Thrift.Collections.TCollections.Equals(AccountRefs, other.AccountRefs);
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (TCollections.GetHashCode(AccountRefs));
      }
      return hashcode;
    }

    public override string ToString()
    {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AuthResponse(");
      __sb.Append(", AccountRefs: ");
      __sb.Append(AccountRefs);
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
