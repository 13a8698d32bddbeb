/*
 * Extension methods that read an ISDMValue as a string, bool or DateTime and return null or a
 * given default when the value is missing or does not fit. A typed clone helper completes them.
 */
using System;
using Legal.Util;

namespace Legal.Guardian.Model.SDM
{
  #region ISDMValue 拡張メソッド

  /// <summary>
  /// ISDMValue拡張メソッド
  /// </summary>
  public static class SDMValueUtil
  {
    /// <summary>
    /// 文字列の値を取り出す。
    /// </summary>
    public static string ConvertToString(this ISDMValue value)
    {
      // Uses Value, not the object itself, so an SDMVersionValue yields its Version text while an
      // SDMDateTimeValue yields its era date.
      return value == null ? null: value.Value.ToString();
    }

    public static bool ConvertToBool(this ISDMValue value, bool defaultValue)
    {
      if (value != null)
      {
        var bvalue = value as SDMBoolValue;
        if (bvalue != null)
        {
          return bvalue.BoolValue;
        }
        else
        {
          // bool.TryParse accepts "True" or "false" in any letter case; any other text falls back
          // to defaultValue.
          string s = value.ToString();
          bool result;
          if (bool.TryParse(s, out result))
          {
            return result;
          }
        }
      }
      return defaultValue;
    }

    public static DateTime? ConvertToDateTime(this ISDMValue value)
    {
      if (value != null)
      {
        var dt = value as SDMDateTimeValue;
        if (dt != null)
        {
          return dt.DateTimeValue;
        }
        else
        {
          var s = value.ToString();
          DateTime dtValue;
          if (DateTime.TryParse(s, out dtValue))
          {
            return dtValue;
          }
        }
      }
      return null;
    }

    public static TType MakeCloneValue<TType>(this ISDMValue value) where TType : class
    {
      if (value == null)
      {
        return null;
      }

      // Also null when the clone is not a TType.
      return value.Clone() as TType;
    }
  }
  #endregion
}
