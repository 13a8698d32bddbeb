/*
 * Builds an XML-DSig Signature over a document with SignedXml, either starting fresh with the
 * document element as context or from an existing Signature template. Callers add references
 * through the Add methods, which cover detached files, whole folders and the document itself
 * filtered by XPath. They then call Sign with a key pair token to compute the value and get the
 * Signature element back.
 */
using System;
using System.IO;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Legal.Util.Logging;

namespace Legal.Security.Crypto {
	public class LXDSigElementCreator {
		private static ILog Log = Logger.GetLog(typeof(LXDSigElementValidator));
		private SignedXml _sxml;
		public LXDSigElementCreator(XmlDocument xdoc) {
			if ( xdoc == null ) {
                throw new ArgumentNullException("xdoc");
			}

			SignedXml sxml = new SignedXml(xdoc.DocumentElement);

			_sxml = sxml;
		}

		/// <summary>
		/// Loads the template so its SignedInfo, references and any KeyInfo become the starting
		/// state. Later Add calls and Sign extend that state.
		/// </summary>
		public LXDSigElementCreator(XmlDocument xdoc, XmlElement signatureElement) {
			if ( xdoc == null ) {
                throw new ArgumentNullException("xdoc");
			}
			if ( signatureElement == null ) {
                throw new ArgumentNullException("signatureElement");
			}

			SignedXml sxml = new SignedXml(xdoc);
			sxml.LoadXml(signatureElement);

			_sxml = sxml;
		}

		public void AddDetachedReferenceAsXML(string fileUrl) {
			Reference reference = new Reference();
			reference.Uri = fileUrl;

			// 引用要素にTransformingを追加
			// 今回はC14Nを使用
			XmlDsigC14NTransform xdsigC14NTransform = new XmlDsigC14NTransform();
			reference.AddTransform(xdsigC14NTransform);

			// Digest値を求める際に使用するHAsh関数を指定
			reference.DigestMethod = SignedXml.XmlDsigSHA1Url;

			_sxml.AddReference(reference);
		}

		/// <summary>
		/// No transform is added, so the digest is taken over the raw bytes the URI resolves to.
		/// </summary>
		public void AddDetachedReferenceAsBinary(string fileUrl) {
			Reference reference = new Reference();
			reference.Uri = fileUrl;

			// Digest値を求める際に使用するHAsh関数を指定
			reference.DigestMethod = SignedXml.XmlDsigSHA1Url;

			_sxml.AddReference(reference);
		}

		/// <summary>
		/// Transforms run in the order added. The XPath filter drops the listed elements and
		/// everything under them, the enveloped transform removes this Signature, and C14N without
		/// comments produces the bytes to digest.
		/// </summary>
		public void AddIndexRdfXPathReference() {
			Reference indexRdfReference = new Reference();
			indexRdfReference.Uri = "#xpointer(/)";

			XmlDsigXPathTransform xpathTransform = new XmlDsigXPathTransform();
			XmlDocument xmlDoc = new XmlDocument();
			XmlElement xpathElem;
			xpathElem = xmlDoc.CreateElement("XPath");
			// Declares the dsig prefix on the XPath element so the expression is evaluated with
			// that namespace in scope.
			xpathElem.SetAttribute("xmlns:dsig", SignedXml.XmlDsigNamespaceUrl);
			xpathElem.InnerText = "not (ancestor-or-self::申請番号) and not (ancestor-or-self::初回申請番号) and not (ancestor-or-self::到達時刻) and not (ancestor-or-self::署名情報)";
			xpathTransform.LoadInnerXml(xpathElem.SelectNodes("."));
			indexRdfReference.AddTransform(xpathTransform);
			indexRdfReference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
			indexRdfReference.AddTransform(new XmlDsigC14NTransform(false));
			_sxml.AddReference(indexRdfReference);
		}

		/// <summary>
		/// The about value is URL-unescaped and joined to the index file's folder. For a folder,
		/// each file found recursively is referenced by its path relative to that folder. Example:
		/// with the index at C:\a\index.rdf and about "docs", the file C:\a\docs\x\b.xml gives
		/// docs\x\b.xml, which GetReference turns into docs/x/b.xml. File.GetAttributes throws when
		/// the target does not exist.
		/// </summary>
		public void AddIndexRdfDocResourceAbout(string idxRdfPath, string aboutUrl) {
			string targetPath = Path.GetDirectoryName(idxRdfPath) +
                "\\" +
                Uri.UnescapeDataString(aboutUrl);
			if ((File.GetAttributes(targetPath) & FileAttributes.Directory) == FileAttributes.Directory) {
				// ディレクトリだった場合
				// ディレクトリ配下のすべての他ファイルを追加
				System.Collections.ArrayList res = new System.Collections.ArrayList();
				this.GetAllFilePath(targetPath, ref res);
				string[] allFilePaths = (string[])res.ToArray(typeof(string));
                foreach (string filePath in allFilePaths)
                {
					string relativeFilePath = filePath.Substring(Path.GetDirectoryName(idxRdfPath).Length + 1);
					_sxml.AddReference(GetReference(relativeFilePath, idxRdfPath));
                }
			} else {
				_sxml.AddReference(GetReference(aboutUrl, idxRdfPath));
			}
		}

		private void GetAllFilePath(string dirPath, ref System.Collections.ArrayList res) {
			// ディレクトリ直下のファイルを追加
            foreach (string filePath in Directory.GetFiles(dirPath))
            {
				res.Add(filePath);
			}
			// さらに、配下のすべてのディレクトリ直下のファイルを取得
			string[] entries = Directory.GetDirectories(dirPath);
            foreach (string entry in entries)
            {
				this.GetAllFilePath(entry, ref res);
			}
		}

		/// <summary>
		/// Tries to parse the target as XML with no resolver. On success a C14N transform is added;
		/// on XmlException the reference digests raw bytes. Other load failures are not caught
		/// here.
		/// </summary>
		private Reference GetReference(string aboutUri, string idxRdfPath) {
			var refer = new Reference();
			refer.Uri = aboutUri;

			var rdfDoc = new XmlDocument();
			rdfDoc.XmlResolver = null;
			bool canRefLoad = true;
			try {
				refer.Uri = refer.Uri.Replace('\\', '/');
				rdfDoc.Load(Path.GetDirectoryName(idxRdfPath) + "\\" +
					Uri.UnescapeDataString(aboutUri));
			} catch(XmlException) {
				canRefLoad = false;
			}
			
			if (canRefLoad) {
			    var xdsigC14NTransform = new XmlDsigC14NTransform();
                refer.AddTransform(xdsigC14NTransform);
			}

			return refer;
		}

		/// <summary>
		/// The certificate, when present, is added as an X509Data clause to the existing KeyInfo or
		/// to a new one. The returned element is not inserted into the document here.
		/// </summary>
		public XmlElement Sign(IPkiKeyPairToken kpt) {
			if ( kpt == null ) {
                throw new ArgumentNullException("keyPairToken");
			}

			_sxml.SigningKey = kpt.SigningKey;

			// 公開鍵情報としての証明書を付与する
			X509Certificate2 cert = kpt.KeyCert;
			if ( cert != null ) {
				if ( _sxml.KeyInfo == null ) {
					KeyInfo ki = new KeyInfo();
					_sxml.KeyInfo = ki;
				}
				_sxml.KeyInfo.AddClause(new KeyInfoX509Data(cert));
			}

			// 署名を行う
			_sxml.ComputeSignature();

			return _sxml.GetXml();
		}
	}
}
