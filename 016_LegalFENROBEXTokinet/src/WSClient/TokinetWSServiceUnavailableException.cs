/*
 * Sealed exception for when the service cannot be used. TokinetWSExceptionFactory throws it for a
 * 503 status and for communication errors that are not authentication failures. It adds no state
 * of its own.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ServiceModel;

namespace Legal.FENROBEX.Tokinet.WSClient
{
  /// <summary>
  /// サービス時間外の例外
  /// </summary>
  [Serializable]
  public sealed class TokinetWSServiceUnavailableException : TokinetWSException
  {
    public TokinetWSServiceUnavailableException(string message, string requestUserID,
        CommunicationException innerException)
      :base(message, requestUserID, innerException)
    { 
    }


    #region ISerializable ( 実装 ) メンバ
    /// <summary>
    /// Private, because the class is sealed. It passes everything to the base class, which restores
    /// the requesting user ID.
    /// </summary>
    private TokinetWSServiceUnavailableException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    } 
    #endregion

    #region ISerializable メンバ
    [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);
    }
    #endregion
  }
}
