/*
 * Builds the HTML for a signature and certificate verification report. HtmlData loads an embedded
 * template and fills each node found by an id query with the text GetHtmlData returns for that id.
 * GetHtmlData takes status messages from the first signature and certificate results in the
 * KobunshoValidator's VerifyResult. Certificate fields come from the first certificate in its
 * Certs. Values are made HTML-ready by turning line breaks into <br/> and an empty value into a
 * full-width space. Extension fields are found by matching the OID friendly name against fixed
 * display names.
 */
using System;
using System.Linq;
using System.Text;
using Legal.FENROBEX.Tokinet.DataModel;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Legal.Util;
using System.IO;
using System.Reflection;
using HtmlAgilityPack;
namespace Legal.Tokinet.KobunshoValidate
{
    public class KobunshoValidatorVM
    {
        private KobunshoValidator _validator;

        public KobunshoValidatorVM(KobunshoValidator validator)
        {
            _validator = validator;
        }

        /// <summary>
        /// Combines a fixed heading, the last path segment of TargetFolder and today's date in the
        /// given format.
        /// </summary>
        public string Title
        {
            get
            {
                return "電子公文書検証結果" + "（" + System.IO.Path.GetFileName(_validator.TargetFolder) + "　" + Legal.Util.DateTimeUtility.GetDateTimeString(DateTime.Today, "yyyy年MM月dd日現在") + "）";
            }
        }

        public string GetHtmlData(string key)
        {
            string val = string.Empty;
            switch (key)
            {
                case "DenshiShomeiKenshouKekka":
                    // Only the first signature result is checked; VerifyAllSignature alone picks
                    // between the two messages.
                    if (_validator.VerifyResult.SignatureVerifyResults.First().VerifyAllSignature)
                        val = "電子公文書の内容は，変更・改ざんされていません。";
                    else
                        val = "電子公文書の内容は，変更・改ざんされています。";
                    break;
                case "DenshiShoumeishoKenshouKekka":
                    // Result code 0 counts as success and any other code as failure; the same test
                    // drives the detailed text below.
                    if (_validator.VerifyResult.CertVerifyResults.First().VerifyResult == 0)
                        val = "OK　（この電子署名には，有効な電子証明書が使われています。）";
                    else
                        val = "検証失敗";
                    break;
                case "DenshiShoumeishoKenshouKekkaNaiyou":
                    // On failure, the numeric code is shown together with the text that
                    // WsCertVerifyResultCode.GetJpString gives for it.
                    if (_validator.VerifyResult.CertVerifyResults.First().VerifyResult == 0)
                        val =
                              "この電子証明書は信頼された認証局から発行されています。<br>"
                            + "この電子証明書は失効していません。<br>"
                            + "この電子証明書は有効期限が切れていません。";
                    else
                        val = "電子証明書検証に失敗しました。（" + _validator.VerifyResult.CertVerifyResults.First().VerifyResult.ToString() + "　" + Legal.FENROBEX.Tokinet.DataModel.WsCertVerifyResultCode.GetJpString(_validator.VerifyResult.CertVerifyResults.First().VerifyResult) + "）";
                    break;
                case "Version":
                    // A version of 3 gives "V3".
                    val = "V" + _validator.Certs.First().Version.ToString();
                    break;
                case "Serialnumber":
                    val = _validator.Certs.First().SerialNumber;
                    break;
                case "YuukoukikannKaishibi":
                    val = Legal.Util.DateTimeUtility.GetDateTimeString(_validator.Certs.First().NotBefore, "yyyy年MM月dd日 HH:mm:ss");
                    break;
                case "YuukoukikannShuuryobi":
                    val = Legal.Util.DateTimeUtility.GetDateTimeString(_validator.Certs.First().NotAfter, "yyyy年MM月dd日 HH:mm:ss");
                    break;
                case "Hakkousha":
                    val = _validator.Certs.First().Issuer;
                    break;
                case "Shoyuusha":
                    val = _validator.Certs.First().Subject;
                    break;
                case "ShomeiAlgorithm":
                    val = _validator.Certs.First().SignatureAlgorithm.Value + "（" + _validator.Certs.First().SignatureAlgorithm.FriendlyName + "）";
                    break;
                case "Koukaikagi":
                    PublicKey key1 = _validator.Certs.First().PublicKey;
                    val = key1.EncodedKeyValue.Format(false).ToUpper();
                    break;
                case "Boinsha1":
                    val = _validator.Certs.First().Thumbprint;
                    break;
                case "Boinmd5":
                    // An MD5 digest of the raw certificate bytes, unlike Thumbprint above, which
                    // the certificate supplies itself.
                    val = Thumbprint("MD5", _validator.Certs.First());
                    break;
                case "HakkoushaBetsumei":
                    // Alternative names come from the verification result, not from the
                    // certificate's extensions.
                    val = _validator.VerifyResult.CertVerifyResults.First().IssuerAltName;
                    break;
                case "ShoyuushaBetsumei":
                    val = _validator.VerifyResult.CertVerifyResults.First().SubjectAltName;
                    break;
                case "HakkoukikannShoumei":
                    // This key reads the extension with the friendly name 機関キー識別子; an unmatched
                    // name yields an empty string.
                    val = GetCertExtensionData(_validator.Certs.First(), "機関キー識別子");
                    break;
                case "ShoyuushakeyShikibetsushi":
                    val = GetCertExtensionData(_validator.Certs.First(), "サブジェクト キー識別子");
                    break;
                case "Shoumeishopolicy":
                    val = _validator.VerifyResult.CertVerifyResults.First().CertificatePolicies;
                    break;
                case "CRLHaifuPoint":
                    val = _validator.VerifyResult.CertVerifyResults.First().CRLDistributionPoints;
                    break;
                case "KagiShiyouhou":
                    val = GetCertExtensionData(_validator.Certs.First(), "キー使用法");
                    break;
                default:
                    break;
            }
            //改行対応
            using (StringReader sr = new StringReader(val))
            {
                // Lines are joined with <br/>, and leading empty lines are dropped because linev
                // is still empty. Example: "\na\r\nb" gives "a<br/>b", while "a\n\nb" gives
                // "a<br/><br/>b".
                string linev = string.Empty;
                string str;
                while ((str = sr.ReadLine()) != null)
                {
                    if (string.IsNullOrEmpty(linev))
                        linev = str;
                    else
                        linev = linev + "<br/>" + str;
                }
                // An empty value becomes a full-width space, so the template element still gets
                // content.
                if (string.IsNullOrEmpty(linev))
                    val = "　";
                else
                    val = linev;
            }

            return val;
        }

        /// <summary>
        /// The hash algorithm is created from its name; bytes 0x0A, 0xFF would be rendered as
        /// "0A-FF".
        /// </summary>
        private static string Thumbprint(string algorithm, X509Certificate2 certificate)
        {
            HashAlgorithm hashAlgo = HashAlgorithm.Create(algorithm);

            byte[] hash = hashAlgo.ComputeHash(certificate.RawData);
            return BitConverter.ToString(hash);
        }

        /// <summary>
        /// Appends CRLF after every mojisuu characters. Example: "abcdef" with 4 gives
        /// "abcd\r\nef", and "abcd" gives "abcd\r\n". A mojisuu of 0 throws DivideByZeroException
        /// on the modulo.
        /// </summary>
        private static string LineBreak(string data, int mojisuu)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                sb.Append(data[i]);
                if ((i + 1) % mojisuu == 0)
                    sb.Append("\r\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Scans every extension for the friendly name. Key usage stops at the first match; for the
        /// other names a later matching extension overwrites an earlier one. No match returns an
        /// empty string.
        /// </summary>
        private static string GetCertExtensionData(X509Certificate2 certificate, string friendlyName)
        {
            string val = string.Empty;
            foreach (X509Extension extension in certificate.Extensions)
            {
                if (extension.Oid.FriendlyName == friendlyName)
                {
                    if (extension.Oid.FriendlyName == "キー使用法")
                    {
                        // Key usages are shown as flag names joined by commas, for example
                        // "DigitalSignature, NonRepudiation".
                        X509KeyUsageExtension keyUE = (X509KeyUsageExtension)extension;
                        val = keyUE.KeyUsages.ToString();
                        break;
                    }
                    if (extension.Oid.FriendlyName == "サブジェクト キー識別子")
                    {
                        X509SubjectKeyIdentifierExtension keyIE = (X509SubjectKeyIdentifierExtension)extension;
                        val = keyIE.SubjectKeyIdentifier;
                    }
                    if (extension.Oid.FriendlyName == "サブジェクトの別名")
                    {
                        val = extension.Format(true);
                    }
                    if (extension.Oid.FriendlyName == "発行者の別名")
                    {
                        val = extension.Format(true);
                    }
                    if (extension.Oid.FriendlyName == "CRL 配布ポイント")
                    {
                        val = extension.Format(false);
                    }
                    if (extension.Oid.FriendlyName == "証明書ポリシー")
                    {
                        val = extension.Format(false);
                    }
                    if (extension.Oid.FriendlyName == "機関キー識別子")
                    {
                        val = extension.Format(false);
                    }
                }
            }
            return val;
        }

        public string HtmlData
        {
            get
            {
                HtmlAgilityPack.HtmlDocument doc = new HtmlDocument();

                Assembly myAssembly = Assembly.GetExecutingAssembly();
                // The template is an embedded resource read as UTF-8, so the report needs no file
                // on disk.
                using (Stream sTemplate = myAssembly.GetManifestResourceStream("Legal.Tokinet.KobunshoValidate.KobunshoTemplate.html"))
                {
                    doc.Load(sTemplate, Encoding.UTF8);
                }


                if (doc.DocumentNode != null)
                {
                    HtmlNode body = doc.DocumentNode.SelectSingleNode("//body");
                    if (body != null)
                    {
                        // The query starts with "//", so it searches the whole document for id
                        // attributes, not only below body.
                        HtmlNodeCollection aliasitem = body.SelectNodes("//@id");
                        if (aliasitem != null)
                        {
                            foreach (HtmlNode node in aliasitem)
                            {
                                // Values are inserted as raw HTML, which is why line breaks become
                                // <br/> and some messages carry <br> tags.
                                node.InnerHtml = GetHtmlData(node.Id);
                            }
                        }
                        return doc.DocumentNode.OuterHtml;
                    }
                }
                // A template without a body element gives an empty page.
                return "";
            }
        }
    }
}
