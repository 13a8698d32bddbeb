// 登記・供託オンライン申請システムの Web サービスの代わり (stand-in): 申請共通サービス (ShinseiKyotsu) の操作。
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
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

        /// <summary>
        /// 申請者の案件の記録にある納付情報 (nofuJoho) のうち納付番号と確認番号が合うものを、サーバーの鍵で暗号化して返します
        /// (電子納付サイトへ渡す値)。納付状況と納付日時はその納付情報のものです。
        /// </summary>
        public static XElement EncryptNofuJoho(ServerCall call)
        {
            string nofuBango = (string)call.Request.Element("nofuBango");
            string kakuninBango = (string)call.Request.Element("kakuninBango");
            XElement nofu = ShinseiAnkenService.UserCases(call).SelectMany(c => c.Elements("nofuJoho"))
                .FirstOrDefault(n => (string)n.Element("nofuBango") == nofuBango && (string)n.Element("kakuninBango") == kakuninBango);
            if (nofu == null)
            {
                throw new InvalidOperationException("納付番号(" + nofuBango + ")の納付情報がありません");
            }
            using (Aes aes = NofuKey(call.DataFolder))
            {
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(nofu.ToString(SaveOptions.DisableFormatting));
                byte[] cipher;
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                }
                XElement nichiji = nofu.Element("nofuNichiji");
                return call.Reply(new XElement("return", new XElement("encryptedNofuJokyo", Convert.ToBase64String(aes.IV.Concat(cipher).ToArray())),
                    new XElement("nofuJokyo", (int)nofu.Element("nofuJokyo")), nichiji == null ? null : new XElement("nofuNichiji", nichiji.Value)));
            }
        }

        /// <summary>
        /// encryptNofuJoho が暗号化した納付情報を戻します (電子納付サイトがすること): 記録の nofuJoho 要素の XML。
        /// </summary>
        public static string DecryptNofuJoho(string dataFolder, string encryptedNofuJokyo)
        {
            byte[] data = Convert.FromBase64String(encryptedNofuJokyo);
            using (Aes aes = NofuKey(dataFolder))
            {
                aes.IV = data.Take(16).ToArray();
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 16, data.Length - 16));
                }
            }
        }

        /// <summary>
        /// 納付情報を暗号化するサーバーの鍵 (AES-256)。データフォルダーの nofu.key、なければ作ります。
        /// </summary>
        private static Aes NofuKey(string dataFolder)
        {
            string keyFile = Path.Combine(dataFolder, "nofu.key");
            Aes aes = Aes.Create();
            if (File.Exists(keyFile))
            {
                aes.Key = File.ReadAllBytes(keyFile);
            }
            else
            {
                File.WriteAllBytes(keyFile, aes.Key);
            }
            return aes;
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
