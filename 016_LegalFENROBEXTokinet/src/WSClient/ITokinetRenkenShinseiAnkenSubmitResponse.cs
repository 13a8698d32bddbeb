using System;

namespace Legal.FENROBEX.Tokinet.WSClient
{
  /// <summary>
  /// 連件申請案件送信 (submitRenkenShinseiAnken) の応答
  /// </summary>
  public interface ITokinetRenkenShinseiAnkenSubmitResponse
  {
    /// <summary>
    /// 連件の各申請の最終更新日時
    /// </summary>
    DateTime?[] SaishuKoshinNichijis { get; }

    /// <summary>
    /// 連件の各申請の申請番号
    /// </summary>
    string[] ShinseiBangos { get; }

    /// <summary>
    /// 処理ステータスコード
    /// </summary>
    int Status { get; }
  }
}
