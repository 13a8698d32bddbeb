/*
 * Tests that a case's index.rdf can be signed with a key from a PKCS#12 file and verified again,
 * using BouncyCastle to make the RSA keys and certificates. MakeCert and MakePfx build a key pair
 * and save it as signer.p12. WCKeyPairToken opens that file and passes the token to Sign. Sign
 * puts a Signature element under 署名情報 and saves the file back in place. Verify reloads the file
 * and checks every signature in it. The tests then change parts of the package on disk: a change
 * to a signed part must make verification fail, and the attachment test also runs the signature
 * across files that sit beside index.rdf.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Legal.Security.Crypto;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;

namespace Legal.Tests
{
    /// <summary>Runs only where SignedXml resolves detached (file) references: .NET Framework, not Mono.</summary>
    public sealed class DetachedReferencesFactAttribute : FactAttribute
    {
        public DetachedReferencesFactAttribute()
        {
            // Type.GetType returns null when the runtime has no Mono.Runtime type, so on .NET
            // Framework Skip stays unset and the test runs.
            if (Type.GetType("Mono.Runtime") != null)
            {
                Skip = "Mono's SignedXml does not resolve detached references to files";
            }
        }
    }

    // Signing a case's index.rdf as 016's SdsIndexRDF.OnAddSign does it, with a key pair from a PKCS#12 file.
    public class SecurityTests
    {
        /// <summary>
        /// The SignedInfo uses inclusive C14N and RSA-SHA1 and holds no Reference yet; the creator
        /// calls in Sign add the references before signing.
        /// </summary>
        private const string Template = "<Signature xmlns=\"http://www.w3.org/2000/09/xmldsig#\"><SignedInfo>"
            + "<CanonicalizationMethod Algorithm=\"http://www.w3.org/TR/2001/REC-xml-c14n-20010315\"/>"
            + "<SignatureMethod Algorithm=\"http://www.w3.org/2000/09/xmldsig#rsa-sha1\"/></SignedInfo><SignatureValue></SignatureValue></Signature>";

        /// <summary>
        /// Each call makes a new folder under the temp path, named by a GUID in "N" form, so tests
        /// do not share files.
        /// </summary>
        internal static string NewTempDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "SecurityTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // An RSA key pair and its certificate, self-signed unless an issuer's certificate and key are given.
        internal static Org.BouncyCastle.X509.X509Certificate MakeCert(string subject, out AsymmetricCipherKeyPair pair,
            Org.BouncyCastle.X509.X509Certificate issuer = null, AsymmetricKeyParameter issuerKey = null)
        {
            var random = new SecureRandom();
            var gen = new RsaKeyPairGenerator();
            gen.Init(new KeyGenerationParameters(random, 2048));
            pair = gen.GenerateKeyPair();
            var name = new X509Name(subject);
            var cg = new X509V3CertificateGenerator();
            // The serial comes from the current tick count, so certificates made at different
            // moments get different serials.
            cg.SetSerialNumber(BigInteger.ValueOf(DateTime.UtcNow.Ticks));
            cg.SetIssuerDN(issuer == null ? name : issuer.SubjectDN);
            cg.SetSubjectDN(name);
            // Validity starts a day in the past so the certificate is already valid as soon as it
            // is made.
            cg.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            cg.SetNotAfter(DateTime.UtcNow.AddYears(1));
            cg.SetPublicKey(pair.Public);
            if (issuer == null)
            {
                // Only a self-signed certificate is marked critical as a CA, so it can be passed
                // back in as the issuer of another certificate.
                cg.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(true));
            }
            // It is signed with the issuer's key when one is given, otherwise with the pair's own
            // private key, so the issuer argument alone only changes the issuer name.
            return cg.Generate(new Asn1SignatureFactory("SHA256WithRSA", issuerKey ?? pair.Private, random));
        }

        // A key pair saved as a PKCS#12 file; its certificate is self-signed unless an issuer is given.
        internal static string MakePfx(string dir, string password,
            Org.BouncyCastle.X509.X509Certificate issuer = null, AsymmetricKeyParameter issuerKey = null)
        {
            var random = new SecureRandom();
            AsymmetricCipherKeyPair pair;
            var cert = MakeCert("CN=署名者テスト", out pair, issuer, issuerKey);
            var store = new Pkcs12StoreBuilder().Build();
            // The only entry, under the alias "key", holds the private key with a one-certificate
            // chain.
            store.SetKeyEntry("key", new AsymmetricKeyEntry(pair.Private), new[] { new X509CertificateEntry(cert) });
            var pfx = Path.Combine(dir, "signer.p12");
            using (var fs = File.Create(pfx))
            {
                // The same password must later be given to WCKeyPairToken.CreateFromFile.
                store.Save(fs, password.ToCharArray(), random);
            }
            return pfx;
        }

        internal static void Sign(string indexRdf, IPkiKeyPairToken kpt)
        {
            var doc = new LXDSigDocument();
            doc.Load(indexRdf);
            var tempDoc = new XmlDocument();
            tempDoc.LoadXml(Template);
            // The template is parsed in a separate XmlDocument, so ImportNode is needed before
            // AppendChild into the package. If there is no 署名情報 element, the [0] lookup yields
            // null and AppendChild throws.
            var template = (XmlElement)doc.Document.GetElementsByTagName("署名情報")[0].AppendChild(doc.Document.ImportNode(tempDoc.DocumentElement, true));
            LXDSigElementCreator creator = doc.CreateDSigElementCreator(template);
            foreach (XmlElement res in doc.Document.GetElementsByTagName("DocumentResource"))
            {
                // Each DocumentResource's about value becomes a reference, resolved against the
                // index.rdf path, so the listed attachments are signed with it.
                creator.AddIndexRdfDocResourceAbout(doc.FilePath, res.GetAttribute("about"));
            }
            creator.AddIndexRdfXPathReference();
            XmlElement signature = creator.Sign(kpt);
            // The signed element takes the template's place, so only one Signature is left under
            // 署名情報 when the file is saved over itself.
            template.ParentNode.ReplaceChild(doc.Document.ImportNode(signature, true), template);
            doc.Save();
        }

        private static LXDSigSignatureVerifyResult Verify(string indexRdf)
        {
            var doc = new LXDSigDocument();
            doc.Load(indexRdf);
            return doc.VerifyAll();
        }

        /// <summary>
        /// 申請番号 and 到達時刻 are written empty and the form ID as 1234. The given resources go between
        /// the form attributes and the empty 署名情報.
        /// </summary>
        internal static string WriteIndexRdf(string dir, string resources)
        {
            var path = Path.Combine(dir, "index.rdf");
            File.WriteAllText(path, "<PackageResource><管理情報><申請番号></申請番号><到達時刻></到達時刻></管理情報>"
                + "<申請書属性情報><申請書様式ID>1234</申請書様式ID></申請書属性情報>" + resources + "<署名情報></署名情報></PackageResource>");
            return path;
        }

        [Fact]
        public void SignedIndexRdfVerifiesWithItsSignerUntilASignedPartChanges()
        {
            var dir = NewTempDir();
            var indexRdf = WriteIndexRdf(dir, string.Empty);
            var pfx = MakePfx(dir, "pfx-pw");
            X509Certificate2 signer;
            using (WCKeyPairToken kpt = WCKeyPairToken.CreateFromFile(pfx, "pfx-pw"))
            {
                signer = kpt.KeyCert;
                Sign(indexRdf, kpt);
            }

            LXDSigSignatureVerifyResult result = Verify(indexRdf);
            Assert.Equal(1, result.GetSignatureCount());
            Assert.Equal(signer.Thumbprint, result.ItemResults[0].Validator.GetSignerCert().Thumbprint);

            // the registry fills in 申請番号 and 到達時刻 after signing: the signature leaves them out
            File.WriteAllText(indexRdf, File.ReadAllText(indexRdf).Replace("<申請番号></申請番号>", "<申請番号>12345</申請番号>"));
            Assert.True(Verify(indexRdf).VerifyAllSignatureOnly());

            // 申請書様式ID is covered by the signature, so this change must break it.
            File.WriteAllText(indexRdf, File.ReadAllText(indexRdf).Replace("1234</申請書様式ID>", "9999</申請書様式ID>"));
            result = Verify(indexRdf);
            Assert.False(result.VerifyAllSignatureOnly());
            // The test expects a count of -1, not 0, once verification fails.
            Assert.Equal(-1, result.GetSignatureCount());
        }

        [DetachedReferencesFact]
        public void SignatureOverTwoAttachmentsFailsWhenOneChanges()
        {
            var dir = NewTempDir();
            File.WriteAllText(Path.Combine(dir, "申請書.xml"), "<申請書><氏名>山田</氏名></申請書>");
            File.WriteAllBytes(Path.Combine(dir, "図面.pdf"), new byte[] { 1, 2, 3 });
            // One about value is percent-escaped and the other is raw, so both forms must resolve
            // to their files next to index.rdf.
            var indexRdf = WriteIndexRdf(dir, "<DocumentResource about=\"" + Uri.EscapeDataString("申請書.xml") + "\"/><DocumentResource about=\"図面.pdf\"/>");
            var pfx = MakePfx(dir, "pfx-pw");
            using (WCKeyPairToken kpt = WCKeyPairToken.CreateFromFile(pfx, "pfx-pw"))
            {
                Sign(indexRdf, kpt);
            }
            Assert.True(Verify(indexRdf).VerifyAllSignatureOnly());

            // Changing one byte of the signed attachment is enough to fail verification.
            File.WriteAllBytes(Path.Combine(dir, "図面.pdf"), new byte[] { 1, 2, 4 });
            Assert.False(Verify(indexRdf).VerifyAllSignatureOnly());
        }
    }
}
