/*
 * Carries the player's time zone, country code and language code as a Thrift struct of three
 * strings. Read insists that all three are present, Write always sends all three, and equality and
 * hashing use all three values. The strings are stored as received, with no check of their format.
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
  /// Where the player is: time zone, country and language.
  /// </summary>
  public class LocaleInfo : TAbstractBase, TBase
  {
    public LocaleInfo() {
    }

    public string TimeZone { get; set; }

    public string CountryCode { get; set; }

    public string LanguageCode { get; set; }

    /// <summary>
    /// Loops until the Stop field, taking string fields 1 to 3 and skipping fields of the wrong
    /// type or with unknown ids. Each isset flag records one arrival, and the checks run only once
    /// the struct end has been read. For example, a struct carrying timeZone and languageCode but
    /// no countryCode passes the first check and throws TProtocolException INVALID_DATA on the
    /// second.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_timeZone = false;
      bool isset_countryCode = false;
      bool isset_languageCode = false;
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
              TimeZone = iprot.ReadString();
              isset_timeZone = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              CountryCode = iprot.ReadString();
              isset_countryCode = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              LanguageCode = iprot.ReadString();
              isset_languageCode = true;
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
      if (!isset_timeZone)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_countryCode)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_languageCode)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Always writes timeZone, countryCode and languageCode as fields 1, 2 and 3, so its output
    /// carries every field Read requires.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("LocaleInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "timeZone";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(TimeZone);
      oprot.WriteFieldEnd();
      field.Name = "countryCode";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(CountryCode);
      oprot.WriteFieldEnd();
      field.Name = "languageCode";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LanguageCode);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Equal only when time zone, country code and language code all match by Object.Equals; two
    /// nulls count as a match.
    /// </summary>
    public override bool Equals(object that) {
      var other = that as LocaleInfo;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return System.Object.Equals(TimeZone, other.TimeZone)
        && System.Object.Equals(CountryCode, other.CountryCode)
        && System.Object.Equals(LanguageCode, other.LanguageCode);
    }

    /// <summary>
    /// Starts at 0, and for each string multiplies by 397 and XORs in its hash, or 0 for null, with
    /// overflow wrapping. With all three null the result is 0, and with only TimeZone set it is
    /// (TimeZone hash * 397) * 397.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (TimeZone == null ? 0 : TimeZone.GetHashCode());
        hashcode = (hashcode * 397) ^ (CountryCode == null ? 0 : CountryCode.GetHashCode());
        hashcode = (hashcode * 397) ^ (LanguageCode == null ? 0 : LanguageCode.GetHashCode());
      }
      return hashcode;
    }

    /// <summary>
    /// Appends all three values in field order, and StringBuilder.Append adds nothing for a null
    /// string.
    /// </summary>
    public override string ToString() {
      var __sb = new System.Text.StringBuilder("LocaleInfo(");
      __sb.Append(", TimeZone: ");
      __sb.Append(TimeZone);
      __sb.Append(", CountryCode: ");
      __sb.Append(CountryCode);
      __sb.Append(", LanguageCode: ");
      __sb.Append(LanguageCode);
      __sb.Append(")");
      return __sb.ToString();
    }
  }
}
