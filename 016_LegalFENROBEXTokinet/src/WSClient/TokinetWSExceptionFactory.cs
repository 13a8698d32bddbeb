/*
 * Turns a CommunicationException into one of the Tokinet exception types by throwing it, and pulls
 * the HTTP response out of the exception chain for both this class and TokinetWSException.
 */
using System.Text;
using System.ServiceModel.Security;
using System.ServiceModel;
using System.Net;

namespace Legal.FENROBEX.Tokinet.WSClient
{
    internal static class TokinetWSExceptionFactory
    {
        /// <summary>
        /// For any non-null exception this method always throws and never returns. It returns false
        /// only when ex is null.
        /// </summary>
        public static bool HandleCommunicationException(CommunicationException ex, string requestUserID)
        {
            if (ex != null)
            {
                //ステータスコードで判定
                HttpWebResponse response = GetHttpWebResponse(ex);
                if (response != null)
                {
                    //利用不可の場合は、専用の例外クラスで再スローする
                    if (response.StatusCode == HttpStatusCode.ServiceUnavailable)
                    {
                        throw new TokinetWSServiceUnavailableException("サービスを利用できません。利用可能時間帯以外の可能性があります。",
                            requestUserID, ex);
                    }
                }

                // Security failures are reported as authentication errors and name the user.
                if (ex is MessageSecurityException)
                {
                    StringBuilder msgb = new StringBuilder();
                    msgb.AppendFormat("ユーザ({0})の認証に失敗しました。ユーザ名かパスワードが誤っている可能性があります。", requestUserID);
                    throw new TokinetWSAuthException(msgb.ToString(),
                        requestUserID, ex);
                }

                //利用不可扱いとする
                if (ex != null)
                {
                    // Every other non-null communication failure, including one with no HTTP
                    // response, is reported as the service being unavailable.
                    throw new TokinetWSServiceUnavailableException("通信エラーが発生しました。サーバーが見つからないか、利用可能時間帯以外の可能性があります。",
                        requestUserID, ex);
                }
            }
            return false;
        }

        internal static WebException GetWebException(CommunicationException ex)
        {
            if (ex != null)
            {
                if (ex.InnerException != null)
                {
                    // Gives null when the inner exception is not a WebException.
                    return ex.InnerException as WebException;
                }
            }

            return null;
        }

        internal static HttpWebResponse GetHttpWebResponse(CommunicationException ex)
        {
            WebException webEx = GetWebException(ex);
            if (webEx != null)
            {
                if (webEx.Response != null)
                {
                    // Gives null when the response is not an HTTP response.
                    return webEx.Response as HttpWebResponse;
                }
            }

            return null;
        }
    }
}
