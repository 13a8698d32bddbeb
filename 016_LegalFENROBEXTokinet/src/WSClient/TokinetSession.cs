using System;
using System.Globalization;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Security;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.FENROBEX.Tokinet.WSDLProxy;

namespace Legal.FENROBEX.Tokinet.WSClient
{
    /// <summary>
    /// 登記・供託オンライン申請システムの Web サービスとのセッション。
    /// 申請者のユーザ ID・パスワードを HTTP の Basic 認証で送ります。
    /// </summary>
    public class TokinetSession : IDisposable
    {
        private WsTokinetEndPoint _endPoint;
        private string _userName;
        private string _password;
        private ShinseiKyotsuClient _kyotsuClient;
        private ResponseDateInspector _responseDate = new ResponseDateInspector();

        private TokinetSession(WsTokinetEndPoint endPoint, string userName, string password)
        {
            _endPoint = endPoint;
            _userName = userName;
            _password = password;
        }

        /// <summary>
        /// セッションの作成。接続はサービスを呼ぶときに始めます。
        /// </summary>
        public static TokinetSession Create(WsTokinetEndPoint endPoint, string userName, string password)
        {
            return new TokinetSession(endPoint, userName, password);
        }

        /// <summary>
        /// 申請者情報 (ログインした申請者の氏名・氏名カナ) の取得
        /// </summary>
        public TokinetShinseishaJoho RetrieveShinseishaJoho()
        {
            return Call(() => new TokinetShinseishaJoho(GetKyotsuClient().retrieveShinseishaJoho()));
        }

        /// <summary>
        /// 電子証明書 (DER) の有効性確認
        /// </summary>
        public TokinetCertVerifyResult VerifyCertificate(byte[] certificate)
        {
            return Call(() => new TokinetCertVerifyResult(GetKyotsuClient().verifyCertificate(certificate), _responseDate.LastDate));
        }

        /// <summary>
        /// サービスを呼びます。通信の例外は TokinetWSExceptionFactory が認証エラー・利用不可の例外にします。
        /// </summary>
        private T Call<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (CommunicationException ex)
            {
                TokinetWSExceptionFactory.HandleCommunicationException(ex, _userName);
                throw;
            }
            catch (WebException ex)
            {
                // Mono の WCF は HTTP のエラー応答を WebException のまま投げます。.NET Framework の WCF と同じく
                // 401 は MessageSecurityException、ほかは CommunicationException に包んで渡します。
                HttpWebResponse response = ex.Response as HttpWebResponse;
                CommunicationException wrapped = response != null && response.StatusCode == HttpStatusCode.Unauthorized
                    ? new MessageSecurityException(ex.Message, ex)
                    : new CommunicationException(ex.Message, ex);
                TokinetWSExceptionFactory.HandleCommunicationException(wrapped, _userName);
                throw;
            }
        }

        /// <summary>
        /// 申請共通サービスのクライアント (最初の呼び出しで作ります)
        /// </summary>
        private ShinseiKyotsuClient GetKyotsuClient()
        {
            if (_kyotsuClient == null)
            {
                string address = _endPoint.ShinseiKyotsuAddress;
                _kyotsuClient = new ShinseiKyotsuClient(CreateBinding(address), new EndpointAddress(address));
                _kyotsuClient.ClientCredentials.UserName.UserName = _userName;
                _kyotsuClient.ClientCredentials.UserName.Password = _password;
                _kyotsuClient.Endpoint.Behaviors.Add(_responseDate);
            }
            return _kyotsuClient;
        }

        /// <summary>
        /// https は TLS の上で、http はそのまま、Basic 認証で送るバインディング
        /// </summary>
        private static Binding CreateBinding(string address)
        {
            BasicHttpSecurityMode mode = address.StartsWith("https:", StringComparison.OrdinalIgnoreCase)
                ? BasicHttpSecurityMode.Transport
                : BasicHttpSecurityMode.TransportCredentialOnly;
            BasicHttpBinding binding = new BasicHttpBinding(mode);
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
            return binding;
        }

        public void Dispose()
        {
            if (_kyotsuClient != null)
            {
                try
                {
                    _kyotsuClient.Close();
                }
                catch (Exception)
                {
                    _kyotsuClient.Abort();
                }
                _kyotsuClient = null;
            }
        }

        /// <summary>
        /// 応答の Date ヘッダー (ローカル時刻) を覚えます。ないか読めなければ null。
        /// </summary>
        private class ResponseDateInspector : IClientMessageInspector, IEndpointBehavior
        {
            public DateTime? LastDate { get; private set; }

            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                LastDate = null;
                return null;
            }

            public void AfterReceiveReply(ref Message reply, object correlationState)
            {
                object property;
                if (reply.Properties.TryGetValue(HttpResponseMessageProperty.Name, out property))
                {
                    DateTime value;
                    if (DateTime.TryParse(((HttpResponseMessageProperty)property).Headers[HttpResponseHeader.Date], CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
                    {
                        LastDate = value;
                    }
                }
            }

            public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
            {
                clientRuntime.MessageInspectors.Add(this);
            }

            public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
            {
            }

            public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
            {
            }

            public void Validate(ServiceEndpoint endpoint)
            {
            }
        }
    }
}
