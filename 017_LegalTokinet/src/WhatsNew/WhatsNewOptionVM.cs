/*
 * A binding object over part of a MiharibanOption. WebCheck, UseWhatsNew and the judging mode read
 * and write the option directly, with no change notification. HoshuID goes to the static UserLic,
 * the same store MiharibanOptionVM uses. IsNikon and CanUseMihariban are computed from
 * LglTopicsService.
 */
using System.Collections.Generic;
using Legal.G2Bridge.G2ENV;
using Legal.G2Bridge.Tokinet.DataModel.Mihariban;
using Legal.G2Bridge.Tokinet.DataModel.DownloadResource;
using Legal.G2Bridge.Tokinet.DataModel;

namespace Legal.Tokinet.WhatsNew
{
  /// <summary>
  /// オプションのViewModel
  /// </summary>
  public class WhatsNewOptionVM
  {
    MiharibanOption _option;

    public WhatsNewOptionVM(MiharibanOption option)
    {
      _option = option;
    }

    /// <summary>
    /// Webチェックを設定／取得します
    /// </summary>
    public bool WebCheck
    {
      get { return _option.WebCheck; }
      set { _option.WebCheck = value; }
    }

    /// <summary>
    /// 個別案件お知らせを利用するか設定／取得します
    /// </summary>
    public bool UseWhatsNew
    {
      get { return _option.WhatsNew; }
      set { _option.WhatsNew = value; }
    }

    /// <summary>
    /// 判定方法リスト
    /// </summary>
    public List<ExecMode> ExecModes
    {
      get { return _option.ExecModes; }
    }

    /// <summary>
    /// 判定方法を設定／取得します
    /// </summary>
    public ExecMode ExecuteSetting
    {
      get { return _option.ExecuteSetting; }
      set { _option.ExecuteSetting = value; }
    }

    /// <summary>
    /// 日本法制の見張り番であるか
    /// </summary>
    public bool IsNikon
    {
      get
      {
        return LglTopicsService.Instance.IsBellerio;
      }
    }

    /// <summary>
    /// 見張り番が使用可能か
    /// </summary>
    public bool CanUseMihariban
    {
      get
      {
        var appId = LglTopicsService.Instance.AppID;
        // This comparison is exact and case-sensitive, unlike the upper-cased checks elsewhere, so
        // "mamoru" would return true.
        if (appId == "MAMORU")
        {
          return false;
        }
        return true;
      }
    }

    /// <summary>
    /// ユーザーIDを設定／取得します
    /// </summary>
    public string HoshuID
    {
      // This writes the shared UserLic value, so the change also shows through
      // MiharibanOptionVM.HoshuID.
      get { return UserLic.HoshuID; }
      set { UserLic.HoshuID = value; }
    }
  }
}
