using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.FENROBEX.Tokinet.WSClient;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.Security.Crypto;
using Legal.Tokinet;
using Legal.Tokinet.KobunshoValidate;
using Org.BouncyCastle.Crypto;
using TokinetStandIn;
using Xunit;

namespace Legal.Tests
{
    /// <summary>
    /// The stand-in online service (stubs/TokinetServer) on a free port of 127.0.0.1, its data folder in temp (one user,
    /// a trusted CA in trust\), and an AppDomain whose config file points the endpoint's settings and the resource-URL
    /// feed (web\WebMojResourceFeed.xml) at it, as a program's .exe.config does: the client code under test runs there,
    /// through <see cref="Client"/> or another object made by <see cref="Create{T}"/>.
    /// </summary>
    public sealed class TokinetServerFixture : IDisposable
    {
        private readonly AppDomain _domain;

        public TokinetServerFixture()
        {
            DataFolder = SecurityTests.NewTempDir();
            new XElement("Users",
                new XElement("User", new XElement("UserID", "shinsei01"), new XElement("Password", "pass 01"),
                    new XElement("Shimei", "法務　太郎"), new XElement("ShimeiKana", "ホウム　タロウ"))).Save(Path.Combine(DataFolder, "users.xml"));
            AsymmetricCipherKeyPair caPair;
            Ca = SecurityTests.MakeCert("CN=テスト認証局", out caPair);
            CaKey = caPair.Private;
            Directory.CreateDirectory(Path.Combine(DataFolder, "trust"));
            File.WriteAllBytes(Path.Combine(DataFolder, "trust", "ca.cer"), Ca.GetEncoded());
            Server = new TokinetServer(DataFolder, 0);
            Server.Start();

            var config = Path.Combine(DataFolder, "client.config");
            new XElement("configuration", new XElement("appSettings",
                new[] { "ShinseiKyotsu", "ShinseiAnkenUketsuke", "ShinseiAnkenJokyoShokai" }.Select(service => new XElement("add",
                    new XAttribute("key", "Tokinet.MojHonbanSite." + service), new XAttribute("value", Server.BaseAddress + service))),
                new XElement("add", new XAttribute("key", "MojResourceFeedURL"), new XAttribute("value", Server.BaseAddress + "WebMojResourceFeed.xml")))).Save(config);
            var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(TokinetClient).Assembly.Location), ConfigurationFile = config };
            _domain = AppDomain.CreateDomain("TokinetClient", null, setup);
            Client = Create<TokinetClient>();
        }

        /// <summary>An object of the test assembly made in the configured AppDomain (its calls run there).</summary>
        public T Create<T>() where T : MarshalByRefObject
        {
            return (T)_domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }

        public string DataFolder { get; private set; }

        public Org.BouncyCastle.X509.X509Certificate Ca { get; private set; }

        public AsymmetricKeyParameter CaKey { get; private set; }

        public TokinetServer Server { get; private set; }

        public TokinetClient Client { get; private set; }

        public void Dispose()
        {
            AppDomain.Unload(_domain);
            Server.Dispose();
            // A feed served here and cached by a finder in the domain is not left to the other tests' finders.
            DownloadResourceTests.FeedClient.ForgetCachedFeed();
        }
    }

    /// <summary>The client-side calls of the jobs, made in the fixture's configured AppDomain.</summary>
    public class TokinetClient : MarshalByRefObject
    {
        // 014: LTokinet.exe's start with its arguments (the applicant-ID check of a session file), the exit code.
        public int RunLTokinet(params string[] args)
        {
            return new LTokinetApp().Run(args);
        }

        // 014 KobunshoValidateCtx without its dialogs: the applicant ID registered in the key safe, the data set validated,
        // the report's HTML; returns the signature result, the first certificate's result code and the HTML.
        public string[] ValidateKobunsho(string folder)
        {
            FilingModelTests.UseSymbols();
            TokinetShinseiUserSafe.AddTokinetShinseiUserID(new TokinetShinseiUserID { id = "shinsei01", password = "pass 01" });
            using (var validator = new KobunshoValidator { TargetFolder = folder })
            {
                validator.Validate();
                return new[] { validator.VerifyResult.SignatureVerifyResults.Single().VerifyAllSignature.ToString(),
                    validator.VerifyResult.CertVerifyResults.First().VerifyResult.ToString(), new KobunshoValidatorVM(validator).HtmlData };
            }
        }

        // 021 ValidatorVM.VerifyResultVM.OnValidityCheck without its dialogs: the row's signer certificate (as the row gets it)
        // → TokinetSession.VerifyCertificate on MojHonbanSite → the text and date the row shows.
        public string[] CheckSignerOnline(string indexRdf, string userId, string password)
        {
            var doc = new LXDSigDocument();
            doc.Load(indexRdf);
            X509Certificate2 cert = doc.GetSignatures().Single().GetSignerCert();
            using (var session = TokinetSession.Create(WsTokinetEndPoint.MojHonbanSite, userId, password))
            {
                var result = session.VerifyCertificate(cert.RawData);
                return new[] { WsCertVerifyResultCode.GetJpString(result.VerifyResult), result.VerifyDate.ToString() };
            }
        }
    }

    // The applicant-ID check (014 ShinseishaJohoCtx, started as LTokinet.exe starts it), the official-document validation (014)
    // and the validator's online certificate check (021) against the stand-in.
    public class TokinetTests : IClassFixture<TokinetServerFixture>
    {
        private readonly TokinetServerFixture _fixture;

        public TokinetTests(TokinetServerFixture fixture)
        {
            _fixture = fixture;
        }

        // ShinseishaJohoCtx.Run: each request of the session file is tried, and Results comes back into the file:
        // the known user's 氏名/氏名カナ, and for a wrong password (HTTP 401) the auth error's message.
        [Fact]
        public void SessionFileRequestsGetTheApplicantOrTheAuthError()
        {
            var session = Path.Combine(SecurityTests.NewTempDir(), "session.xml");
            File.WriteAllText(session, "<Session><Requests>"
                + "<Request><UserID>shinsei01</UserID><UserPassword>pass 01</UserPassword><ServerType></ServerType></Request>"
                + "<Request><UserID>shinsei01</UserID><UserPassword>wrong</UserPassword><ServerType>申請</ServerType></Request>"
                + "</Requests></Session>");

            Assert.Equal(0, _fixture.Client.RunLTokinet("/Action=ShinseishaJoho", "/SessionFile=" + session));

            XElement[] results = XElement.Load(session).Element("Results").Elements("Result").ToArray();
            Assert.Equal(2, results.Length);
            Assert.Equal("0", (string)results[0].Attribute("Status"));
            Assert.Equal("法務　太郎", results[0].Elements("KeyValue").Single(k => (string)k.Element("Key") == "氏名").Element("Value").Value);
            Assert.Equal("ホウム　タロウ", results[0].Elements("KeyValue").Single(k => (string)k.Element("Key") == "氏名カナ").Element("Value").Value);
            Assert.Equal("2", (string)results[1].Attribute("Status"));
            Assert.Equal("ユーザ(shinsei01)の認証に失敗しました。ユーザ名かパスワードが誤っている可能性があります。(RequestUser=shinsei01)",
                (string)results[1].Element("ErrorMessage"));
        }

        // The online check of a signed case: a signer certificate issued by the server's trusted CA is 有効, with the
        // service's date; one the server does not trust (self-signed) is 無効.
        [Fact]
        public void SignerIssuedByTheTrustedCaIsValidAndAnUntrustedOneIsNot()
        {
            string trusted = SignedCase(SecurityTests.MakePfx(SecurityTests.NewTempDir(), "pfx-pw", _fixture.Ca, _fixture.CaKey));
            string untrusted = SignedCase(SecurityTests.MakePfx(SecurityTests.NewTempDir(), "pfx-pw"));

            string[] valid = _fixture.Client.CheckSignerOnline(trusted, "shinsei01", "pass 01");
            Assert.Equal("有効", valid[0]);
            Assert.NotEqual("", valid[1]);
            Assert.Equal("無効", _fixture.Client.CheckSignerOnline(untrusted, "shinsei01", "pass 01")[0]);
        }

        // KobunshoValidate: a data set signed with a certificate the service trusts is unchanged and valid; after its cover
        // document changes, the signature no longer verifies. The report carries both results.
        [Fact]
        public void OfficialDocumentSignedWithATrustedCertificateIsValidUntilItChanges()
        {
            string pfx = SecurityTests.MakePfx(SecurityTests.NewTempDir(), "pfx-pw", _fixture.Ca, _fixture.CaKey);
            string dataSet = CaseViewTests.WriteDataSet(SecurityTests.NewTempDir(), "K0001", "登記完了証", pfx);

            string[] valid = _fixture.Client.ValidateKobunsho(dataSet);
            Assert.Equal(new[] { "True", "0" }, valid.Take(2));
            Assert.Contains("電子公文書の内容は，変更・改ざんされていません。", valid[2]);
            Assert.Contains("OK　（この電子署名には，有効な電子証明書が使われています。）", valid[2]);
            Assert.Contains("CN=署名者テスト", valid[2]);

            string kagami = Path.Combine(dataSet, "K0001.xml");
            File.WriteAllText(kagami, File.ReadAllText(kagami).Replace("<件名>登記完了証", "<件名>登記識別情報"));
            string[] changed = _fixture.Client.ValidateKobunsho(dataSet);
            Assert.Equal(new[] { "False", "0" }, changed.Take(2));
            Assert.Contains("電子公文書の内容は，変更・改ざんされています。", changed[2]);
        }

        private static string SignedCase(string pfx)
        {
            var indexRdf = SecurityTests.WriteIndexRdf(SecurityTests.NewTempDir(), string.Empty);
            using (WCKeyPairToken kpt = WCKeyPairToken.CreateFromFile(pfx, "pfx-pw"))
            {
                SecurityTests.Sign(indexRdf, kpt);
            }
            return indexRdf;
        }
    }
}
