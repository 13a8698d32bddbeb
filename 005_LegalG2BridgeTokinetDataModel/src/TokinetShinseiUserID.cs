using Legal.Util;
using Legal.Util.LXml;

namespace Legal.G2Bridge.Tokinet.DataModel
{
  /// <summary>
  /// 申請者のＩＤのデータモデル
  /// </summary>
  public class TokinetShinseiUserID
  {
    /// <summary>
    /// 申請者ID
    /// </summary>
    public string id { get; set; }

    /// <summary>
    /// 申請者ＩＤのパスワード
    /// </summary>
    public string password { get; set; }

    /// <summary>
    /// ログインＩＤパスワード保持フラグ
    /// </summary>
    public bool hidden { get; set; }

    /// <summary>
    /// メモ
    /// </summary>
    public string Memo { get; set; }
  }
}
