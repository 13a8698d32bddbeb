/*
 * Adds an enveloped XML signature over a whole document and appends it as the last child of the
 * document's root element.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

using Legal.Security.Crypto;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// 添付する様式（offerform、claimform など）そのものに付ける XML 署名の文書。
    /// 文書全体を対象にした enveloped 署名を、ルート要素の最後に付けます。
    /// </summary>
    public class SdsDIGSignatureDoc : SdsXDSigDocument
    {
        /// <summary>
        /// 文書全体への enveloped 署名を加えます。
        /// </summary>
        protected override void OnAddSign(IPkiKeyPairToken kpToken)
        {
            if (kpToken == null)
            {
                throw new ArgumentNullException("kpToken");
            }
            if (this.Document == null || this.Document.DocumentElement == null)
            {
                throw new InvalidOperationException("XML文書が読み込まれていません");
            }

            SignedXml sxml = new SignedXml(this.Document);
            sxml.SigningKey = kpToken.SigningKey;

            // An empty URI references the entire containing document, and the enveloped transform
            // leaves the Signature element out of the digest, so appending it afterwards does not
            // break verification.
            Reference reference = new Reference(string.Empty);
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            reference.AddTransform(new XmlDsigC14NTransform());
            sxml.AddReference(reference);

            // Without a certificate no KeyInfo is written, and a verifier must obtain the public
            // key some other way.
            X509Certificate2 cert = kpToken.KeyCert;
            if (cert != null)
            {
                KeyInfo ki = new KeyInfo();
                ki.AddClause(new KeyInfoX509Data(cert));
                sxml.KeyInfo = ki;
            }

            sxml.ComputeSignature();
            XmlElement signature = sxml.GetXml();
            // GetXml returns an element owned by a different document, so it must be imported
            // before it can be appended here.
            this.Document.DocumentElement.AppendChild(this.Document.ImportNode(signature, true));
        }
    }
}
