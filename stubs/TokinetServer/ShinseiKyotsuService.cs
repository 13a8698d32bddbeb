// 登記・供託オンライン申請システムの Web サービスの代わり (stand-in): 申請共通サービス (ShinseiKyotsu) の操作。
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;

namespace TokinetStandIn
{
    /// <summary>
    /// 申請共通サービスの操作 (要求・応答の要素名は 016 WSDLProxy のメッセージコントラクトのもの)
    /// </summary>
    public static class ShinseiKyotsuService
    {
        /// <summary>verifyResult: 有効</summary>
        public const int Valid = 0;
        /// <summary>verifyResult: 有効期間の外</summary>
        public const int OutOfValidity = 1;
        /// <summary>verifyResult: trust フォルダーの CA 証明書につながらない</summary>
        public const int Untrusted = 2;
        /// <summary>verifyResult: 証明書として読めない</summary>
        public const int Unreadable = 3;

        /// <summary>
        /// 認証した申請者の 氏名、氏名カナ (users.xml の Shimei、ShimeiKana) をこの順に返します。
        /// </summary>
        public static XElement RetrieveShinseishaJoho(ServerCall call)
        {
            return call.Reply(new XElement("return", (string)call.User.Element("Shimei")),
                new XElement("return", (string)call.User.Element("ShimeiKana")));
        }

        /// <summary>
        /// 送られた証明書 (DER) を確かめます: 今が有効期間の内か、データフォルダーの trust\ にある CA 証明書につながるか。
        /// 証明書の拡張 (機関鍵識別子、証明書ポリシー、別名、CRL 配布点) も返します。
        /// </summary>
        public static XElement VerifyCertificate(ServerCall call)
        {
            X509Certificate2 cert;
            try
            {
                cert = new X509Certificate2(Convert.FromBase64String((string)call.Request.Element("certificate")));
            }
            catch (Exception)
            {
                return call.Reply(new XElement("return", new XElement("verifyResult", Unreadable)));
            }
            return call.Reply(new XElement("return",
                Extension(cert, "2.5.29.35", "authorityKeyIdentifier"),
                Extension(cert, "2.5.29.32", "certificatePolicies"),
                Extension(cert, "2.5.29.18", "issuerAltName"),
                Extension(cert, "2.5.29.17", "subjectAltName"),
                new XElement("verifyResult", Verify(cert, Path.Combine(call.DataFolder, "trust"))),
                Extension(cert, "2.5.29.31", "cRLDistributionPoints")));
        }

        private static XElement Extension(X509Certificate2 cert, string oid, string name)
        {
            X509Extension extension = cert.Extensions[oid];
            return extension == null ? null : new XElement(name, extension.Format(false));
        }

        private static int Verify(X509Certificate2 cert, string trustFolder)
        {
            DateTime now = DateTime.Now;
            if (now < cert.NotBefore || now > cert.NotAfter)
            {
                return OutOfValidity;
            }
            var trusted = new X509Certificate2Collection();
            if (Directory.Exists(trustFolder))
            {
                foreach (string file in Directory.GetFiles(trustFolder))
                {
                    trusted.Add(new X509Certificate2(file));
                }
            }
            using (var chain = new X509Chain())
            {
                chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                chain.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
                chain.ChainPolicy.ExtraStore.AddRange(trusted);
                bool built = chain.Build(cert);
                X509Certificate2 root = chain.ChainElements[chain.ChainElements.Count - 1].Certificate;
                bool anchored = trusted.Cast<X509Certificate2>().Any(t => t.Thumbprint == root.Thumbprint);
                return built && anchored ? Valid : Untrusted;
            }
        }
    }
}
