using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Dalrovik.Guts.Beast.Accounts
{
  public class AuthenticateRequest : TAbstractBase, TBase
  {
    public AuthenticateRequest()
    {
    }

    /// <summary>
    /// Stores the given list reference directly. Write expects it to be non-null.
    /// </summary>
    public AuthenticateRequest(List<AccountRefLoggedIn> accountRefs) : this() {
      AccountRefs = accountRefs;
    }

    /// <summary>
    /// The accounts to log into
    /// Usually only contains one account ref, except in cases where
    /// one account is merged into another account and both logins are 
    /// performed in the same authenticate request.
    /// 
    /// To perform an account merge, perform two authenticate requests.
    /// In the first login to the master account, and in the second
    /// login to the master account and transient account.
    /// 
    /// Merging an account is NOT guarnateed to happen - for instance,
    /// if the requests are performed in the reverse order, then the
    /// account merge will not happen and some requests will be
    /// dropped, to maintain account integrity.
    /// </summary>
    public List<AccountRefLoggedIn> AccountRefs { get; set; }

    /// <summary>
    /// Throws TProtocolException when field 1 never arrives as a list, even for an otherwise
    /// well-formed struct.
    /// </summary>
    public void Read (TProtocol iprot)
    {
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
              // Each field 1 read starts a fresh list. A duplicate field therefore keeps only the
              // last list sent.
              AccountRefs = new List<AccountRefLoggedIn>();
              TList _list22 = iprot.ReadListBegin();
              // Reads exactly the count in the list header. Every element must be a full
              // AccountRefLoggedIn struct.
              for( int _i23 = 0; _i23 < _list22.Count; ++_i23)
              {
                AccountRefLoggedIn _elem24 = new AccountRefLoggedIn();
                _elem24 = new AccountRefLoggedIn();
                _elem24.Read(iprot);
                AccountRefs.Add(_elem24);
              }
              iprot.ReadListEnd();
              // Set only on the list branch. A mistyped field 1 is skipped and then counts as
              // missing.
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
      // The required check comes after the struct end, so the stream is fully consumed before the
      // exception is thrown.
      if (!isset_accountRefs)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("AuthenticateRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "accountRefs";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // The list header gives the struct element type and the count. Zero refs still writes a
      // valid empty list.
      oprot.WriteListBegin(new TList(TType.Struct, AccountRefs.Count));
      foreach (AccountRefLoggedIn _iter25 in AccountRefs)
      {
        _iter25.Write(oprot);
      }
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that)
    {
      AuthenticateRequest other = that as AuthenticateRequest;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      // The lists are compared element by element and in order. Element order is significant here,
      // as it is on the wire.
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AuthenticateRequest(");
      __sb.Append(", AccountRefs: ");
      __sb.Append(AccountRefs);
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
