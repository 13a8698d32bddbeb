/*
 * Keeps an ordered list of certificates with no duplicates, where two certificates count as the
 * same when X509Certificate2.Equals holds. AddCert and AddCerts filter new entries through
 * Contains, which relies on the linear search in Find.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace Legal.Security.Crypto {
	public class LX509CertSet : IEnumerable<X509Certificate2> {
		private List<X509Certificate2> _items = new List<X509Certificate2>();

		/// <summary>
		/// Returns false without adding when cert is null or an equal certificate is already held.
		/// The null check comes first because Find throws on null.
		/// </summary>
		public bool AddCert(X509Certificate2 cert) {
			if ((cert == null) || this.Contains(cert)) {
				return false;
			}
			_items.Add(cert);
			return true;
		}

		/// <summary>
		/// A null or empty array is ignored. Null entries and duplicates inside the array are
		/// skipped one by one.
		/// </summary>
		public void AddCerts(X509Certificate2[] certs) {
			if (certs == null || certs.Length < 1) {
				return;
			}
			foreach (X509Certificate2 cert in certs) {
				this.AddCert(cert);
			}
		}

		public bool Contains(X509Certificate2 cert) {
			if (Find(cert) != null) {
                return true;
			}
            return false;
		}

		public X509Certificate2[] ToArray() {
			return _items.ToArray();
		}

		/// <summary>
		/// Returns each certificate's hash string in insertion order.
		/// </summary>
		public string[] GetCertHashArray() {
            var list = new List<string>();
            foreach (X509Certificate2 cert in _items)
            {
                list.Add(cert.GetCertHashString());
            }
            return list.ToArray();
		}

		#region プロパティ
		public int Count {
			get { return _items.Count; }
		}

		public X509Certificate2 this[int idx] {
			get { return _items[idx]; }
		}
		#endregion

		#region プライベート メソッド
		private X509Certificate2 Find(X509Certificate2 cert) {
			if ( cert == null ) {
                throw new ArgumentNullException("cert");
			}
            foreach (X509Certificate2 cert_i in _items)
            {
				if (cert_i.Equals(cert)) {
					return cert_i;
				}
			}
            return null;

		}
		#endregion

		#region IEnumerable<X509Certificate2> メンバ
		public IEnumerator<X509Certificate2> GetEnumerator() {
			return _items.GetEnumerator();
		}
		#endregion

		#region IEnumerable メンバ
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
		#endregion
	}
}
