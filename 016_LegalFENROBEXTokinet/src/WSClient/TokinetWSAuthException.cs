using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ServiceModel;

namespace Legal.FENROBEX.Tokinet.WSClient
{
  /// <summary>
  /// 認証エラー(認証が許可されなかった旨の例外)
  /// </summary>
  [Serializable]
  public sealed class TokinetWSAuthException : TokinetWSException
  {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="message"></param>
    /// <param name="requestUserID"></param>
    /// <param name="innerException"></param>
    public TokinetWSAuthException(string message, string requestUserID,
        CommunicationException innerException)
      : base(message, requestUserID, innerException)
    {
    }

    #region ISerializable ( 実装 ) メンバ
    /// <summary>
    /// 逆シリアライズコンストラクタ
    /// </summary>
    /// <param name="info"></param>
    /// <param name="context"></param>
    private TokinetWSAuthException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    } 
    #endregion

    #region ISerializable メンバ
    /// <summary>
    /// シリアル化用
    /// </summary>
    /// <param name="info"></param>
    /// <param name="context"></param>
    [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // This adds no fields of its own; the request user ID is stored by the base class.
      base.GetObjectData(info, context);
    }
    #endregion
  }
}
