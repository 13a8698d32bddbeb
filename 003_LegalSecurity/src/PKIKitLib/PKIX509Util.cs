/*
 * Reads text fields of a DER-encoded certificate through PkiKit into a name-value collection.
 */
using System.Collections.Specialized;
using System.Security.Cryptography.X509Certificates;
using Legal.LibComWrapper.PKI;
using Legal.LibComWrapper;

namespace Legal.Security.PKIKitLib {
	public static class PKIX509Util {
		public static System.Collections.Specialized.NameValueCollection GetCertFieldTextValue(byte[] certDER) {
			NameValueCollection ret = new NameValueCollection();

			if ( certDER != null && certDER.Length > 0 ) {
				using ( var cert = PkiX509CertFactory.Instance.createX509CertFromDER(certDER) ) {
					using ( var dnBag = new NVStrBagSeq() ) {
						cert.getFieldTextValue(0, dnBag);
						for ( int idx = 0 ; idx < dnBag.getCount() ; idx++ ) {
							NVStrItem item = dnBag.GetItemAt(idx);
							if ( item != null ) {
								// Set replaces any earlier value under the same name, so the last
								// item wins. Null or empty input returns an empty collection.
								ret.Set(item.Name, item.Value);
							}
						}
					}
				}
			}

			return ret;
		}
	}
}
