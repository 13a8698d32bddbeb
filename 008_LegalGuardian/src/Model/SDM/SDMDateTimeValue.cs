/*
 * Wraps a nullable DateTime so model data can hold an absent date, and renders it in the Japanese
 * era calendar. ToString gives the full era date, while Nen, Tsuki, Hi, Gengou and GengouNengetsu
 * give parts of it, which GetObjectItem exposes under Japanese key names. An absent value produces
 * empty strings throughout. The value is written as current-culture text and parsed back the same
 * way, and equality compares the wrapped nullable values.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;
using Legal.Guardian.Model.Externalization;
using Legal.Util;

namespace Legal.Guardian.Model.SDM
{
  #region SDMDateTimeValue

  /// <summary>
  /// SDM用Null判定可能なDateTime値クラス
  /// </summary>
  public sealed class SDMDateTimeValue : ISDMValue, ICloneable, IXStreamable, IBindableObjectItemContainer,
    IEquatable<SDMDateTimeValue>
  {
    /// <summary>
    /// True both for a null reference and for an instance holding no date.
    /// </summary>
    public static bool IsNullOrEmpty(SDMDateTimeValue value)
    {
      if (value == null)
      {
        return true;
      }

      if (!value.DateTimeValue.HasValue)
      {
        return true;
      }
      return false;
    }

    DateTime? _val = null;

    /// <summary>
    /// A shared instance that holds no date.
    /// </summary>
    public static readonly SDMDateTimeValue NullDateTime = new SDMDateTimeValue();

    public SDMDateTimeValue()
    {
    }

    public SDMDateTimeValue(DateTime? value)
    {
      _val = value;
    }

    /// <summary>
    /// null判定可能なDateTime値
    /// </summary>
    public DateTime? DateTimeValue
    {
      get
      {
        return _val;
      }
      set
      {
        _val = value;
      }
    }

    /// <summary>
    /// 和暦の日付を返す
    /// </summary>
    private string GetWareki()
    {
      // The culture's calendar is switched to JapaneseCalendar so the "gg" specifier prints the
      // era name; 2010-06-01 becomes "平成22年6月1日".
      CultureInfo ci = new CultureInfo("ja-JP", true);
      ci.DateTimeFormat.Calendar = new JapaneseCalendar();

      string ret = string.Empty;

      if (_val.HasValue)
      {
        try
        {
          DateTime dt = _val.Value;
          ret = dt.ToString("ggy年M月d日", ci);
        }
        catch
        {
          // If era formatting throws, such as for a date before the Japanese calendar's supported
          // range, the Gregorian year is printed in the same pattern.
          ret = _val.Value.ToString("yyyy年M月d日");
        }
      }

      return ret;
    }

    /// <summary>
    /// 和暦の"年"のみ (非評価用)
    /// </summary>
    public string Nen
    {
      get
      {
        if (_val.HasValue)
        {
          JapaneseCalendar cal = new JapaneseCalendar();

          // The era year, not the Gregorian one: 2010 gives 22 before the HankakuToZenkaku
          // conversion.
          return StringUtil.HankakuToZenkaku(cal.GetYear(_val.Value).ToString());
        }

        return string.Empty;
      }
    }

    /// <summary>
    /// 和暦の"月"のみ (非評価用)
    /// </summary>
    public string Tsuki
    {
      get
      {
        if (_val.HasValue)
        {
          JapaneseCalendar cal = new JapaneseCalendar();

          return StringUtil.HankakuToZenkaku(cal.GetMonth(_val.Value).ToString());
        }

        return string.Empty;
      }
    }

    /// <summary>
    /// 和暦の"日"のみ　(非評価用)
    /// </summary>
    public string Hi
    {
      get
      {
        if (_val.HasValue)
        {
          JapaneseCalendar cal = new JapaneseCalendar();

          return StringUtil.HankakuToZenkaku(cal.GetDayOfMonth(_val.Value).ToString());
        }

        return string.Empty;
      }
    }

    /// <summary>
    /// 和暦の元号
    /// </summary>
    public string Gengou
    {
      get
      {
        if (_val.HasValue)
        {
          JapaneseCalendar cal = new JapaneseCalendar();
          // Era numbers follow JapaneseCalendar, 1 = 明治 up to 5 = 令和; any other era, including one
          // added later, gives an empty string.
          int era = cal.GetEra(_val.Value);

          switch (era)
          {
            case 5:
              return "令和";
            case 4:
              return "平成";
            case 3:
              return "昭和";
            case 2:
              return "大正";
            case 1:
              return "明治";
          }
        }

        return string.Empty;
      }
    }

    /// <summary>
    /// 和暦の"平成22年6月"形式の文字列で返す　(非評価用)
    /// </summary>
    public string GengouNengetsu
    {
      get
      {
        if (_val.HasValue)
        {
          System.Text.StringBuilder builder = new System.Text.StringBuilder();
          // Built from the other era properties, so 2010-06-15 gives "平成", the converted year for
          // 22, "年", the converted month for 6 and "月"; the day is left out.
          builder.Append(this.Gengou);
          builder.Append(this.Nen);
          builder.Append("年");
          builder.Append(this.Tsuki);
          builder.Append("月");

          return builder.ToString();
        }

        return string.Empty;
      }
    }

    /// <summary>
    /// 和暦表記
    /// </summary>
    public override string ToString()
    {
      return GetWareki();
    }

    #region ISDMValue メンバ

    public object Value
    {
      get
      {
        // Returns the wrapper itself rather than the DateTime. The setter takes a boxed DateTime,
        // clears the date on null, and throws NotImplementedException for any other type.
        return this;
      }
      set
      {
        if (value == null)
        {
          this._val = null;
          return;
        }
        DateTime? dt = value as DateTime?;
        if (dt.HasValue)
        {
          this._val = dt;
          return;
        }
        throw new NotImplementedException();
      }
    }

    public void Reset()
    {
      this._val = null;
    }
    #endregion

    #region ICloneable メンバ

    public object Clone()
    {
      return new SDMDateTimeValue(_val);
    }

    #endregion

    #region IXStreamable メンバ

    /// <summary>
    /// 値をIXExternalizeStreamへ書き出す
    /// </summary>
    /// <param name="target">書き出し先の要素</param>
    public void ExternalizeTo(IXExternalizeStreamElement target)
    {
      if (_val.HasValue)
      {
        // Written as DateTime.ToString text in the current culture; nothing is written when no
        // date is held.
        string s = _val.ToString();
        target.WriteString(s);
      }
    }

    /// <summary>
    /// IXInternalizeStreamから値を読み取る
    /// </summary>
    /// <param name="source">読み取り元の要素</param>
    public void InternalizeFrom(IXInternalizeStreamElement source)
    {
      var s = source.ReadString();

      // Empty or unparsable text leaves the current value unchanged instead of clearing it.
      if (!string.IsNullOrEmpty(s))
      {
        DateTime dt;
        if (DateTime.TryParse(s, out dt))
        {
          _val = dt;
        }
      }
    }
    #endregion

    #region IBindableObjectItemContainer メンバ

    public object GetObjectItem(string name)
    {
      if (!string.IsNullOrEmpty(name))
      {
        // Names are matched exactly; an unknown, null or empty name returns this object.
        if (name.Equals("年")) return this.Nen;
        if (name.Equals("月")) return this.Tsuki;
        if (name.Equals("日")) return this.Hi;
        if (name.Equals("元号年月")) return this.GengouNengetsu;
      }

      return this;
    }

    #endregion

    #region IEquatable<SDMDateTimeValue> メンバ

    public bool Equals(SDMDateTimeValue other)
    {
      if (other == null)
      {
        return false;
      }
     
      // Two instances without a date are equal, as are two holding the same DateTime.
      return _val.Equals(other._val);
    }

    public override bool Equals(object obj)
    {
      DateTime? other = obj as DateTime?;

      if (other.HasValue)
      {
        return _val.Equals(other.Value);
      }

      return false;
    }

    public override int GetHashCode()
    {
      // 0 for an absent date.
      return _val == null ? 0 : _val.GetHashCode();
    }
    #endregion
  }
  #endregion
}
