/*
 * Wraps the generated clients for the common, submission and status inquiry services of one
 * endpoint and one user. Each client is created on first use from the endpoint's configured
 * address. It is given the user's Basic credentials and a shared inspector that records the reply
 * Date header, and it is added to the list that Dispose closes. Every service call runs through
 * Call, which passes communication failures to TokinetWSExceptionFactory. Results are copied from
 * proxy types into data model objects stamped with DateTime.Now, and optional values the service
 * did not send become null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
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
        /// <summary>
        /// The three client fields stay null until first use and are reset to null by Dispose.
        /// </summary>
        private ShinseiKyotsuClient _kyotsuClient;
        private ShinseiAnkenUketsukeClient _uketsukeClient;
        private ShinseiAnkenJokyoShokaiClient _jokyoShokaiClient;
        /// <summary>
        /// Holds only the clients actually created, in creation order, so Dispose closes nothing
        /// that was never opened.
        /// </summary>
        private List<ICommunicationObject> _clients = new List<ICommunicationObject>();
        /// <summary>
        /// One inspector instance is attached to every client, so LastDate reflects the latest
        /// reply from any of the three services.
        /// </summary>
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
            // No address is read and no connection is made here; a missing address setting first
            // throws when a method needs that service.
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
            // Arguments are evaluated left to right, so the service reply has already passed
            // through the inspector when LastDate is read.
            return Call(() => new TokinetCertVerifyResult(GetKyotsuClient().verifyCertificate(certificate), _responseDate.LastDate));
        }

        /// <summary>
        /// 納付情報 (納付番号・確認番号) を電子納付サイトへ渡すために暗号化します。
        /// </summary>
        public TokinetEncryptedNofuJoho EncryptNofuJoho(string nofuBango, string kakuninBango)
        {
            return Call(() => new TokinetEncryptedNofuJoho(GetKyotsuClient().encryptNofuJoho(nofuBango, kakuninBango)));
        }

        /// <summary>
        /// 申請案件の送信 (送信用 ZIP のデータと登記所コード)
        /// </summary>
        public ITokinetShinseiAnkenSubmitResponse SubmitShinseiAnken(byte[] data, string tokishoCode)
        {
            return Call(() => new TokinetShinseiAnkenSubmitResponse(GetUketsukeClient().submitShinseiAnken(data, tokishoCode)));
        }

        /// <summary>
        /// 連件申請の一件の送信 (total 件中 seq 件目、同時申請番号 dojuniBango)
        /// </summary>
        public ITokinetRenkenShinseiAnkenSubmitResponse SubmitRenkenShinseiAnken(byte[] data, string tokishoCode, int seq, int total, int dojuniBango)
        {
            return Call(() => new TokinetRenkenShinseiAnkenSubmitResponse(GetUketsukeClient().submitRenkenShinseiAnken(data, tokishoCode, seq, total, dojuniBango)));
        }

        /// <summary>
        /// 申請番号ごとの処理状況。サービスが何も返さなければ null。
        /// </summary>
        public IEnumerable<ShinseiAnkenShoriJokyoShokai> RetrieveShoriJokyo(string[] shinseiBangos)
        {
            // A null reply from the service is passed on as null, not as an empty sequence.
            shoriJokyoResponce[] responses = Call(() => GetJokyoShokaiClient().retrieveShoriJokyo(shinseiBangos));
            if (responses == null)
            {
                return null;
            }
            // ToArray builds the objects at once, so each item's ActionDate is the time of this
            // call, not the time of a later enumeration.
            return responses.Select(r => new ShinseiAnkenShoriJokyoShokai
            {
                ActionDate = DateTime.Now,
                NofuJokyo = r.nofuJokyo,
                SaishuKoshinNichiji = Specified(r.saishuKoshinNichiji, r.saishuKoshinNichijiSpecified),
                ShinseiBango = r.shinseiBango,
                ShoriJokyo = r.shoriJokyo,
                Tsusu = r.tsusu,
                UketsukeNengappi = Specified(r.uketsukeNengappi, r.uketsukeNengappiSpecified),
            }).ToArray();
        }

        /// <summary>
        /// 納付情報
        /// </summary>
        public ShinseiAnkenNofuJohoResponse RetrieveNofuJoho(string shinseiBango)
        {
            nofuJohoResponse[] responses = Call(() => GetJokyoShokaiClient().retrieveNofuJoho(shinseiBango));
            var result = new ShinseiAnkenNofuJohoResponse { ActionDate = DateTime.Now };
            // A null reply yields a result with only ActionDate and no payment entries.
            foreach (nofuJohoResponse r in responses ?? new nofuJohoResponse[0])
            {
                result.AddNofuJoho(new ShinseiAnkenNofuJoho
                {
                    KakuninBango = r.kakuninBango,
                    NofuBango = r.nofuBango,
                    NofuGaku = r.nofuGakuSpecified ? r.nofuGaku : (decimal?)null,
                    NofuJohoHakkoNichiji = Specified(r.nofuJohoHakkoNichiji, r.nofuJohoHakkoNichijiSpecified),
                    NofuJokyo = r.nofuJokyo,
                    NofuKikanSaishuNengappi = Specified(r.nofuKikanSaishuNengappi, r.nofuKikanSaishuNengappiSpecified),
                    NofuNichiji = Specified(r.nofuNichiji, r.nofuNichijiSpecified),
                    ShunoKikanBango = r.shunoKikanBango,
                });
            }
            return result;
        }

        /// <summary>
        /// 到達通知 (到達日時、受付結果、通知の内容)
        /// </summary>
        public ShinseiAnkenTotatsuJoho RetrieveTotatsuJoho(string shinseiBango)
        {
            totatsuJohoResponse r = Call(() => GetJokyoShokaiClient().retrieveTotatsuJoho(shinseiBango));
            return new ShinseiAnkenTotatsuJoho
            {
                ActionDate = DateTime.Now,
                TotatsuNichiji = Specified(r.totatsuNichiji, r.totatsuNichijiSpecified),
                TotatsuTsuchi = r.totatsuTsuchi,
                UketsukeKekka = r.uketsukeKekka,
            };
        }

        /// <summary>
        /// 受領情報 (受領通知と受付番号)
        /// </summary>
        public ShinseiAnkenJuryoJoho RetrieveJuryoJoho(string shinseiBango)
        {
            juryoJohoResponse r = Call(() => GetJokyoShokaiClient().retrieveJuryoJoho(shinseiBango));
            var result = new ShinseiAnkenJuryoJoho { ActionDate = DateTime.Now, JuryoTsuchi = r.juryoTsuchi, ShogyoHojinKubun = r.shogyoHojinKubun };
            // A null list of acceptance numbers yields a result with no numbers.
            foreach (uketsukeBango bango in r.uketsukeBangos ?? new uketsukeBango[0])
            {
                result.AddUketsukeBango(new ShinseiAnkenUketsukeBango { Edaban1 = bango.edaban1, Edaban2 = bango.edaban2, Homban = bango.homban });
            }
            return result;
        }

        /// <summary>
        /// お知らせ (通番 oshiraseTsuban のもの)
        /// </summary>
        public ShinseiAnkenOshirase RetrieveOshirase(string shinseiBango, int oshiraseTsuban)
        {
            // The requested serial number is stored on the result itself, not taken from the
            // reply.
            oshiraseResponse r = Call(() => GetJokyoShokaiClient().retrieveOshirase(shinseiBango, oshiraseTsuban));
            return new ShinseiAnkenOshirase
            {
                ActionDate = DateTime.Now,
                OshiraseTsuban = oshiraseTsuban,
                OshiraseKubun = r.oshiraseKubun,
                OshiraseNaiyo = r.oshiraseNaiyo,
                OshiraseNichiji = Specified(r.oshiraseNichiji, r.oshiraseNichijiSpecified),
                TempuFileUmu = r.tempuFileUmu,
            };
        }

        /// <summary>
        /// お知らせの添付ファイル (ZIP)
        /// </summary>
        public byte[] RetrieveOshiraseTempu(string shinseiBango, int oshiraseTsuban)
        {
            return Call(() => GetJokyoShokaiClient().retrieveOshiraseTempu(shinseiBango, oshiraseTsuban));
        }

        /// <summary>
        /// 公文書 (ZIP)。まだないときは null か空です。
        /// </summary>
        public byte[] RetrieveKobunsho(string shinseiBango)
        {
            // ShoriJokyoContentsRetriever treats both null and an empty array as "not issued yet".
            return Call(() => GetJokyoShokaiClient().retrieveKobunsho(shinseiBango));
        }

        /// <summary>
        /// 手続の完了 (公文書を受け取ったことをサービスに伝えます)
        /// </summary>
        public ShinseiAnkenTetsuzukiComplete CompleteTetsuzuki(string shinseiBango)
        {
            // The returned status and last update time are recorded in the trace as
            // TetsuzukiComplete.
            tetsuzukiCompleteResponse r = Call(() => GetJokyoShokaiClient().completeTetsuzuki(shinseiBango));
            return new ShinseiAnkenTetsuzukiComplete
            {
                ActionDate = DateTime.Now,
                SaishuKoshinNichiji = Specified(r.saishuKoshinNichiji, r.saishuKoshinNichijiSpecified),
                Status = r.status,
            };
        }

        /// <summary>
        /// The proxy sets a flag for each optional date; when the flag is false, the default
        /// DateTime it carries is replaced with null.
        /// </summary>
        private static DateTime? Specified(DateTime value, bool specified)
        {
            return specified ? value : (DateTime?)null;
        }

        /// <summary>
        /// サービスを呼びます。通信の例外は TokinetWSExceptionFactory が認証エラー・利用不可の例外にします。
        /// </summary>
        private T Call<T>(Func<T> call)
        {
            // Any exception other than the two types below passes through unchanged.
            try
            {
                return call();
            }
            catch (CommunicationException ex)
            {
                // If the factory returns without throwing, the original exception is rethrown with
                // its stack trace intact.
                TokinetWSExceptionFactory.HandleCommunicationException(ex, _userName);
                throw;
            }
            catch (WebException ex)
            {
                // Mono の WCF は HTTP のエラー応答を WebException のまま投げます。.NET Framework の WCF と同じく
                // 401 は MessageSecurityException、ほかは CommunicationException に包んで渡します。
                HttpWebResponse response = ex.Response as HttpWebResponse;
                // A 401 reply becomes MessageSecurityException. Any other status, or a failure
                // with no HTTP response at all, becomes CommunicationException.
                CommunicationException wrapped = response != null && response.StatusCode == HttpStatusCode.Unauthorized
                    ? new MessageSecurityException(ex.Message, ex)
                    : new CommunicationException(ex.Message, ex);
                TokinetWSExceptionFactory.HandleCommunicationException(wrapped, _userName);
                // Only the wrapped copy is given to the factory; if it returns, the original
                // WebException is rethrown.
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
                // If the address setting is missing, this throws before the field is set, so the
                // next call tries again.
                string address = _endPoint.ShinseiKyotsuAddress;
                _kyotsuClient = new ShinseiKyotsuClient(CreateBinding(address), new EndpointAddress(address));
                Prepare(_kyotsuClient, _kyotsuClient.ClientCredentials, _kyotsuClient.Endpoint);
            }
            return _kyotsuClient;
        }

        /// <summary>
        /// 申請案件受付サービスのクライアント (最初の呼び出しで作ります)
        /// </summary>
        private ShinseiAnkenUketsukeClient GetUketsukeClient()
        {
            if (_uketsukeClient == null)
            {
                // Uses the same lazy pattern as the common service client, with the submission
                // service address.
                string address = _endPoint.ShinseiAnkenUketsukeAddress;
                _uketsukeClient = new ShinseiAnkenUketsukeClient(CreateBinding(address), new EndpointAddress(address));
                Prepare(_uketsukeClient, _uketsukeClient.ClientCredentials, _uketsukeClient.Endpoint);
            }
            return _uketsukeClient;
        }

        /// <summary>
        /// 申請案件状況照会サービスのクライアント (最初の呼び出しで作ります)
        /// </summary>
        private ShinseiAnkenJokyoShokaiClient GetJokyoShokaiClient()
        {
            if (_jokyoShokaiClient == null)
            {
                // Uses the same lazy pattern, with the status inquiry service address; every
                // status and download method goes through here.
                string address = _endPoint.ShinseiAnkenJokyoShokaiAddress;
                _jokyoShokaiClient = new ShinseiAnkenJokyoShokaiClient(CreateBinding(address), new EndpointAddress(address));
                Prepare(_jokyoShokaiClient, _jokyoShokaiClient.ClientCredentials, _jokyoShokaiClient.Endpoint);
            }
            return _jokyoShokaiClient;
        }

        /// <summary>
        /// 申請者の資格情報と応答日時の記録をクライアントに付け、Dispose で閉じるものに加えます。
        /// </summary>
        private void Prepare(ICommunicationObject client, ClientCredentials credentials, ServiceEndpoint endpoint)
        {
            // WCF credentials can no longer be changed once a client has opened, so they are set
            // here, straight after construction and before any call.
            credentials.UserName.UserName = _userName;
            credentials.UserName.Password = _password;
            // The same inspector instance is added to every endpoint, so every reply updates a
            // single LastDate.
            endpoint.Behaviors.Add(_responseDate);
            _clients.Add(client);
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
            // 申請データや公文書の ZIP は既定の上限 (64KB) を超えます。
            binding.MaxReceivedMessageSize = int.MaxValue;
            // The reader quotas are raised as well, since the size limit alone does not lift the
            // limits on XML array and string lengths in large replies.
            binding.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
            return binding;
        }

        /// <summary>
        /// Closes every created client and clears the fields, so a method called after Dispose
        /// builds new clients.
        /// </summary>
        public void Dispose()
        {
            foreach (ICommunicationObject client in _clients)
            {
                try
                {
                    client.Close();
                }
                catch (Exception)
                {
                    // Close can throw, for example on a faulted channel; Abort then releases the
                    // client so the loop can go on with the rest.
                    client.Abort();
                }
            }
            _clients.Clear();
            _kyotsuClient = null;
            _uketsukeClient = null;
            _jokyoShokaiClient = null;
        }

        /// <summary>
        /// 応答の Date ヘッダー (ローカル時刻) を覚えます。ないか読めなければ null。
        /// </summary>
        private class ResponseDateInspector : IClientMessageInspector, IEndpointBehavior
        {
            /// <summary>
            /// The value stays null until a reply with a readable Date header arrives.
            /// </summary>
            public DateTime? LastDate { get; private set; }

            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                // Cleared before each request, so a reply without a usable Date header gives null
                // instead of the previous reply's time.
                LastDate = null;
                return null;
            }

            public void AfterReceiveReply(ref Message reply, object correlationState)
            {
                object property;
                if (reply.Properties.TryGetValue(HttpResponseMessageProperty.Name, out property))
                {
                    DateTime value;
                    // A missing header makes TryParse return false, so LastDate stays null.
                    if (DateTime.TryParse(((HttpResponseMessageProperty)property).Headers[HttpResponseHeader.Date], CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
                    {
                        LastDate = value;
                    }
                }
            }

            public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
            {
                // WCF calls this when the client opens, which adds the inspector to that client's
                // message pipeline.
                clientRuntime.MessageInspectors.Add(this);
            }

            /// <summary>
            /// The remaining behavior members are empty because only the client side needs this
            /// inspector.
            /// </summary>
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
