/*
 * Finds every XML-DSig Signature element in the wrapped document, matched by local name and the
 * xmldsig namespace at any depth, and wraps each one in a validator. VerifyAll hands those
 * validators to a result object that checks each one as it is built. VerifyAllSignatureOnly then
 * reduces that to one flag, which is false when the document has no signatures.
 */
using System.Collections.Generic;
using System.Xml;
using Legal.Security.Crypto;
using Legal.Util.LXml;

namespace Legal.Security.Crypto {
	public class LXDSigDocument : LXDomDocument {
		/// <summary>
		/// Documentに対応するSignatureが無い場合に使用する場合
		/// SignedXmlインスタンスを新規で作成する
		/// </summary>
		public LXDSigElementCreator CreateDSigElementCreator() {
			return new LXDSigElementCreator(this.Document);
		}

		/// <summary>
		/// Errata,Reciept向けの
		/// Signatureテンプレートを渡して操作する場合
		/// </summary>
		public LXDSigElementCreator CreateDSigElementCreator(XmlElement signatureTemplateElement) {
			return new LXDSigElementCreator(this.Document, signatureTemplateElement);
		}

		public bool VerifyAllSignatureOnly() {
			// 署名値の検証のみを行う
			return this.VerifyAll().VerifyAllSignatureOnly();
		}

		public LXDSigSignatureVerifyResult VerifyAll() {
			return new LXDSigSignatureVerifyResult(this.GetSignatures());
		}

		/// <summary>
		/// Returns an empty array when there is no document or no Signature element.
		/// </summary>
		public LXDSigElementValidator[] GetSignatures() {
			var ret = new List<LXDSigElementValidator>();

			XmlNodeList signList = this.GetSignatureNodeList();

			if (signList != null && signList.Count > 0) {
				foreach (XmlNode n in signList) {
					var v = new LXDSigElementValidator(this.Document, (XmlElement)n);
					ret.Add(v);
				}
			}

			return ret.ToArray();
		}

		protected int GetSignatureNodeCount() {
			var l = this.GetSignatureNodeList();
			if ( l != null ) {
				return l.Count;
			}
			return 0;
		}

		protected XmlNodeList GetSignatureNodeList() {
			if ( this.Document != null ) {
				return this.Document.GetElementsByTagName("Signature", LXDSigConstants.NS_xmldsig);
			} else {
				return null;
			}
		}

		/// <summary>
		/// Nodes are gathered first because the list from GetElementsByTagName is live. Removing
		/// them inside the first loop would shift the list and skip elements.
		/// </summary>
		protected void RemoveAllSignatures() {
			var foundNodeList = new List<XmlNode>();

			foreach ( XmlNode n in this.GetSignatureNodeList() ) {
				if ( n.ParentNode != null ) {
					foundNodeList.Add(n);
				}
			}

			foreach ( XmlNode n in foundNodeList ) {
				n.ParentNode.RemoveChild(n);
			}
		}
	}
}
