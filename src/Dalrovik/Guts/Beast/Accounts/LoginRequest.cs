using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Dalrovik.Guts.Beast.Accounts
{
  /// <summary>
  /// Login request that pairs each account ref with its validation, carried as the single required
  /// list field.
  /// </summary>
  public class LoginRequest : TAbstractBase, TBase
  {
    public LoginRequest()
    {
    }

    /// <summary>
    /// Keeps the caller's list reference. Write needs it to be non-null.
    /// </summary>
    public LoginRequest(List<AccountRefWithValidation> accountRefs) : this() {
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
    public List<AccountRefWithValidation> AccountRefs { get; set; }

    /// <summary>
    /// Throws TProtocolException when no list-typed field 1 is present. Other field ids are
    /// skipped.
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
              // A fresh list is built on each field 1, so only the last occurrence survives.
              AccountRefs = new List<AccountRefWithValidation>();
              TList _list6 = iprot.ReadListBegin();
              // Loops over the header count. Each AccountRefWithValidation reads its own nested
              // struct, including its Stop marker.
              for( int _i7 = 0; _i7 < _list6.Count; ++_i7)
              {
                AccountRefWithValidation _elem8 = new AccountRefWithValidation();
                _elem8 = new AccountRefWithValidation();
                _elem8.Read(iprot);
                AccountRefs.Add(_elem8);
              }
              iprot.ReadListEnd();
              // Marked set only when the type matched. A non-list field 1 is skipped and then
              // fails the required check.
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
      // The check runs after ReadStructEnd, so a failure still leaves the stream past this struct.
      if (!isset_accountRefs)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("LoginRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "accountRefs";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Writes the element type and count first. With zero refs the list is empty, but the field
      // is still present, so Read is satisfied.
      oprot.WriteListBegin(new TList(TType.Struct, AccountRefs.Count));
      foreach (AccountRefWithValidation _iter9 in AccountRefs)
      {
        _iter9.Write(oprot);
      }
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that)
    {
      LoginRequest other = that as LoginRequest;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      // The refs are compared in order, element by element.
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("LoginRequest(");
      __sb.Append(", AccountRefs: ");
      __sb.Append(AccountRefs);
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
