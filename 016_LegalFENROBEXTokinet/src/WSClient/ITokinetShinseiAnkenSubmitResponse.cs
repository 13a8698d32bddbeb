using System;

namespace Legal.FENROBEX.Tokinet.WSClient
{
  /// <summary>
  /// 申請案件送信 (submitShinseiAnken) の応答
  /// </summary>
  public interface ITokinetShinseiAnkenSubmitResponse
  {
    /// <summary>
    /// 最終更新日時 (サービスが送らなかったときは null)
    /// </summary>
    DateTime? SaishuKoshinNichiji { get; }

    /// <summary>
    /// 申請番号
    /// </summary>
    string ShinseiBango { get; }

    /// <summary>
    /// 処理ステータスコード
    /// </summary>
    int Status { get; }
  }
}
