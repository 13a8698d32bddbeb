/*
 * Base exception for endpoint communication failures. It records the requesting user ID and adds
 * it to Message. StatusCode and ResponseUri are read from the HTTP response that is reached
 * through a wrapped CommunicationException. The user ID is carried through serialization under the
 * key "RequestUserID".
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ServiceModel;
using System.Net;

namespace Legal.FENROBEX.Tokinet.WSClient
{
  /// <summary>
  /// エンドポイント通信例外
  /// </summary>
  [Serializable]
  public class TokinetWSException : Exception, ISerializable
  {
    /// <summary>
    /// 要求ユーザID
    /// </summary>
    string _requestUserID;

    /// <summary>
    /// 要求ユーザID
    /// </summary>
    public string RequestUserID
    {
      get { return this._requestUserID; }
    }

    /// <summary>
    /// Message
    /// </summary>
    public override string Message
    {
      get
      {
        // With no user ID this returns the base message unchanged. Otherwise it appends the user,
        // so "X" with user "u1" becomes "X(RequestUser=u1)".
        if (string.IsNullOrEmpty(this.RequestUserID))
        {
          return base.Message;
        }
        StringBuilder retb = new StringBuilder(base.Message);
        retb.AppendFormat("(RequestUser={0})", RequestUserID);
        return retb.ToString();
      }
    }

    /// <summary>
    /// The chain is CommunicationException, then its WebException, then that WebException's
    /// HttpWebResponse, and any missing link gives null.
    /// </summary>
    private HttpWebResponse GetHttpResponse()
    {
      if (this.InnerException != null)
      {
        CommunicationException ex = this.InnerException as CommunicationException;
        if (ex != null) {
          return TokinetWSExceptionFactory.GetHttpWebResponse(ex);          
        }
      }
      return null;
    }

    /// <summary>
    /// レスポンスコードがある場合はそのステータスを返します。
    /// 返却がない場合はマイナス１が返却されます。
    /// </summary>
    public int StatusCode
    {
      get
      {
        HttpWebResponse response = GetHttpResponse();
        if (response != null)
        {
          return (int)response.StatusCode;
        }

        // -1 means no HTTP response could be reached, so it can never be mistaken for a real HTTP
        // status.
        return -1;
      }
    }

    /// <summary>
    /// レスポンスURIを返却します
    /// </summary>
    public Uri ResponseUri
    {
      get
      {
        HttpWebResponse response = GetHttpResponse();
        if (response != null)
        {
          return response.ResponseUri;
        }
        return null;
      }
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public TokinetWSException(string message, string requestUserID,  CommunicationException innerException)
      :base(message, innerException)
    { 
      this._requestUserID = requestUserID;
    }

    /// <summary>
    /// 逆シリアライズコンストラクタ
    /// </summary>
    /// <param name="info"></param>
    /// <param name="context"></param>
    protected TokinetWSException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
      // The key must match the one written in GetObjectData, or deserialization fails.
      this._requestUserID = info.GetString("RequestUserID");
    }

    /// <summary>
    /// ISerializable.GetObjectData
    /// </summary>
    /// <param name="info"></param>
    /// <param name="context"></param>
    [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);

      // Written after the base data so the subclasses' deserialization constructors can restore
      // the user ID.
      info.AddValue("RequestUserID", this._requestUserID);
    }
  }
}
