// 登記・供託オンライン申請システムの Web サービスの代わり (stand-in)。本物のサービスは使えないので、
// 127.0.0.1 で SOAP 1.1 を受け、データフォルダーに保存されたもの (users.xml、trust\ の CA 証明書、cases\ の送信された案件) から答えます。
// GET にはデータフォルダーの web\ のファイルを返します。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace TokinetStandIn
{
    /// <summary>
    /// 一つの操作の呼び出し: 要求の本体 (操作名の要素)、Basic 認証で確かめた利用者、データフォルダー
    /// </summary>
    public class ServerCall
    {
        public XElement Request { get; internal set; }

        /// <summary>
        /// users.xml の User 要素 (UserID, Password, Shimei, ShimeiKana)
        /// </summary>
        public XElement User { get; internal set; }

        public string DataFolder { get; internal set; }

        /// <summary>
        /// 応答の本体: &lt;操作名Response xmlns="サービスの名前空間"&gt; に子要素 (名前空間なし) を入れたもの
        /// </summary>
        public XElement Reply(params object[] content)
        {
            return new XElement(TokinetServer.Ns + (Request.Name.LocalName + "Response"), content);
        }
    }

    /// <summary>
    /// Web サービスの代わりのサーバー。操作は要求本体の要素名 (サービスの名前空間) で _operations から選びます。
    /// どの操作も Basic 認証 (データフォルダーの users.xml) を通ったときだけ呼ばれ、通らなければ 401 です。GET は認証なしでファイルを返します。
    /// </summary>
    public class TokinetServer : IDisposable
    {
        public static readonly XNamespace Ns = "http://ws.reception.tokinet.moj.go.jp/";
        private static readonly XNamespace SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly string _dataFolder;
        private readonly int _port;
        private readonly HttpListener _listener = new HttpListener();
        private Thread _thread;

        /// <summary>
        /// 操作名 → 処理。後の操作はここに足します。
        /// </summary>
        private readonly Dictionary<string, Func<ServerCall, XElement>> _operations = new Dictionary<string, Func<ServerCall, XElement>>
        {
            { "retrieveShinseishaJoho", ShinseiKyotsuService.RetrieveShinseishaJoho },
            { "verifyCertificate", ShinseiKyotsuService.VerifyCertificate },
            { "encryptNofuJoho", ShinseiKyotsuService.EncryptNofuJoho },
            { "submitShinseiAnken", ShinseiAnkenService.SubmitShinseiAnken },
            { "submitRenkenShinseiAnken", ShinseiAnkenService.SubmitRenkenShinseiAnken },
            { "retrieveShoriJokyo", ShinseiAnkenService.RetrieveShoriJokyo },
            { "retrieveTotatsuJoho", ShinseiAnkenService.RetrieveTotatsuJoho },
            { "retrieveJuryoJoho", ShinseiAnkenService.RetrieveJuryoJoho },
            { "retrieveNofuJoho", ShinseiAnkenService.RetrieveNofuJoho },
            { "retrieveOshirase", ShinseiAnkenService.RetrieveOshirase },
            { "retrieveOshiraseTempu", ShinseiAnkenService.RetrieveOshiraseTempu },
            { "retrieveKobunsho", ShinseiAnkenService.RetrieveKobunsho },
            { "completeTetsuzuki", ShinseiAnkenService.CompleteTetsuzuki },
        };

        /// <param name="port">0 のときは空いているポート</param>
        public TokinetServer(string dataFolder, int port)
        {
            _dataFolder = dataFolder;
            _port = port != 0 ? port : FindFreePort();
            _listener.Prefixes.Add(BaseAddress);
        }

        /// <summary>
        /// http://127.0.0.1:&lt;ポート&gt;/ (サービス名はこの後に付けても付けなくても同じ)
        /// </summary>
        public string BaseAddress
        {
            get { return "http://127.0.0.1:" + _port + "/"; }
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Listen) { IsBackground = true };
            _thread.Start();
        }

        public void Stop()
        {
            if (_listener.IsListening)
            {
                _listener.Stop();
                _thread.Join(5000);
            }
        }

        public void Dispose()
        {
            Stop();
            _listener.Close();
        }

        private static int FindFreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("TokinetServer: " + ex);
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            if (context.Request.HttpMethod == "GET")
            {
                ServeFile(context);
                return;
            }
            XDocument envelope;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                string text = reader.ReadToEnd();
                envelope = text.Length > 0 ? XDocument.Parse(text) : null;
            }
            XElement user = Authenticate(context.Request.Headers["Authorization"]);
            if (user == null)
            {
                context.Response.StatusCode = 401;
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"Tokinet\"");
                return;
            }
            XElement request = envelope == null ? null : envelope.Root.Element(SoapNs + "Body").Elements().FirstOrDefault();
            Func<ServerCall, XElement> operation;
            if (request == null || request.Name.Namespace != Ns || !_operations.TryGetValue(request.Name.LocalName, out operation))
            {
                Send(context.Response, 500, Fault("unknown operation " + (request == null ? "" : request.Name.ToString())));
                return;
            }
            XElement reply;
            try
            {
                reply = operation(new ServerCall { Request = request, User = user, DataFolder = _dataFolder });
            }
            catch (Exception ex)
            {
                Send(context.Response, 500, Fault(ex.Message));
                return;
            }
            Send(context.Response, 200, reply);
        }

        /// <summary>
        /// GET: データフォルダーの web\ の下のファイル (URL のパスの名前) を、更新日時を Last-Modified にして返します。なければ 404。
        /// </summary>
        private void ServeFile(HttpListenerContext context)
        {
            string name = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/').Replace('/', Path.DirectorySeparatorChar);
            string file = Path.Combine(Path.Combine(_dataFolder, "web"), name);
            if (!File.Exists(file))
            {
                context.Response.StatusCode = 404;
                return;
            }
            byte[] bytes = File.ReadAllBytes(file);
            context.Response.StatusCode = 200;
            context.Response.ContentType = "application/octet-stream";
            context.Response.Headers[HttpResponseHeader.LastModified] = File.GetLastWriteTimeUtc(file).ToString("R");
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Authorization: Basic の利用者 ID とパスワードが users.xml の User と合えばその要素、合わなければ null
        /// </summary>
        private XElement Authenticate(string authorization)
        {
            const string scheme = "Basic ";
            if (authorization == null || !authorization.StartsWith(scheme, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            string pair = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(scheme.Length).Trim()));
            int colon = pair.IndexOf(':');
            if (colon < 0)
            {
                return null;
            }
            string id = pair.Substring(0, colon);
            string password = pair.Substring(colon + 1);
            return XElement.Load(Path.Combine(_dataFolder, "users.xml")).Elements("User")
                .FirstOrDefault(u => (string)u.Element("UserID") == id && (string)u.Element("Password") == password);
        }

        private static XElement Fault(string message)
        {
            return new XElement(SoapNs + "Fault", new XElement("faultcode", "s:Server"), new XElement("faultstring", message));
        }

        private static void Send(HttpListenerResponse response, int status, XElement body)
        {
            var envelope = new XElement(SoapNs + "Envelope", new XAttribute(XNamespace.Xmlns + "s", SoapNs), new XElement(SoapNs + "Body", body));
            byte[] bytes = new UTF8Encoding(false).GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            response.StatusCode = status;
            response.ContentType = "text/xml; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
