/*
 * Models a date period as a property set with mandatory Start and End dates. The definitions are
 * built once in the static constructor and handed to the base class by each instance.
 * GetNumberOfMonth counts the calendar months the period touches, counting both the start and end
 * months.
 */
using System;

namespace Legal.Guardian.Model.SDM
{
  /// <summary>
  /// 期間を表すクラス
  /// </summary>
  public class SDMDateTimePeriodValue : SDMPropertySet
  {
    private static ISDMPropertyDef StartPropertyDef;
    private static ISDMPropertyDef EndPropertyDef;
    private static ISDMPropertySetDef SDMDateTimeRangeValuePropertySetDef;

    static SDMDateTimePeriodValue()
    {
      StartPropertyDef = new SDMPropertyDef("Start", typeof(SDMDateTimeValue))
      {
        AliasNames = new string[] { "開始" }
      };

      EndPropertyDef = new SDMPropertyDef("End", typeof(SDMDateTimeValue))
      {
        AliasNames = new string[] { "終了" }
      };

      SDMDateTimeRangeValuePropertySetDef = new SDMPropertySetDef(typeof(SDMDateTimePeriodValue), 
        new SDMPropertySetItemDef(StartPropertyDef)
        {
          IsMandatory = true
        },
        new SDMPropertySetItemDef(EndPropertyDef)
        {
          IsMandatory = true
        }
      );
    }

    public SDMDateTimePeriodValue()
      : base(SDMDateTimeRangeValuePropertySetDef)
    {
    }

    public SDMDateTimeValue Start
    {
      get
      {
        return (SDMDateTimeValue)GetPropertyValue(StartPropertyDef);
      }
      set
      {
        SetPropertyValue(StartPropertyDef, value);
      }
    }

    public SDMDateTimeValue End
    {
      get
      {
        return (SDMDateTimeValue)GetPropertyValue(EndPropertyDef);
      }

      set
      {
        SetPropertyValue(EndPropertyDef, value);
      }
    }

    /// <summary>
    /// 開始-終了を含む月数を返す
    /// </summary>
    /// <returns>開始-終了期間の月数</returns>
    public int GetNumberOfMonth()
    {
      // A missing Start or End gives 0 rather than an error.
      if (SDMDateTimeValue.IsNullOrEmpty(this.Start) || SDMDateTimeValue.IsNullOrEmpty(this.End))
      {
        return 0;
      }
      else
      {
        var startDt = Start.DateTimeValue;
        return GetNumberOfMonth(startDt.Value, this.End.DateTimeValue.Value);
      }
    }

    /// <summary>
    /// 開始月と終了月が同一のものとした最終的な月数を返す
    /// </summary>
    /// <param name="startDt">開始日</param>
    /// <param name="endDt">終了日</param>
    /// <returns>開始月と終了月を含む月数</returns>
    private static int GetNumberOfMonth(DateTime startDt, DateTime endDt)
    {
      /*
       * 考え方
       * ある期間は前から数えていっても終わりから数えていっても
       * 対象となる幅の数は一緒。
       * なので、終了日の月を開始日の月に書き換えると
       * 同一の月かどうかを判定する対象が終了日だけとなり
       * 反復回数が減る。
       */
      if (endDt < startDt)
      {
        return 0;
      }
      // The check above compares full dates, so start 2020-03-20 with end 2020-03-05 gives 0
      // although both are in March. Both dates are then moved to the first of their month, and the
      // end steps back one month at a time until it reaches the start. For 2020-01-15 to
      // 2020-03-02 the loop runs twice, and one is added for the start month, giving 3; a period
      // within one month gives 1.
      var firstStyoryo = new DateTime(startDt.Year, startDt.Month, 1);
      var lastSyoryo = new DateTime(endDt.Year, endDt.Month, 1);

      int count = 0;
      while (firstStyoryo < lastSyoryo)
      {
        lastSyoryo = lastSyoryo.AddMonths(-1);
        count++;
      }
      count++;
      return count;
    }
  }
}
