/*
 * Adapts a PkiKit key pair token to the RSA base class so the private-key operation can be driven
 * through standard .NET signing code. Only DecryptValue, KeySize and the certificate helpers do
 * work; the parameter, encryption and algorithm-name members throw NotSupportedException. The
 * token stays open for the object's lifetime and is released on Dispose only when this object owns
 * it.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using Legal.LibComWrapper.PKI;

namespace Legal.Security.PKIKitLib {
	/// <summary>
	/// LegalPKIKitを使用してRSA演算を行うクラス
    /// HICPKIには公開鍵演算の実装がないため、署名用途に使用する
	/// </summary>
	public class PKIKitRSA : RSA {
        private PkiKeyPairToken _pkt;
        private bool _keyOwner;
        /// <summary>
        /// Identifier passed to the token's sign-hash engine on every DecryptValue call.
        /// </summary>
        private string _oID = "sha1";
        /// <summary>
        /// -1 means the key size has not been read yet. Any positive value is returned without
        /// asking the token.
        /// </summary>
        private int _keySizeCache = -1;

        public PKIKitRSA(PkiKeyPairToken pkt, bool keyOwner)
        {
            _pkt = pkt;
            _keyOwner = keyOwner;
        }

        public bool KeyOwner {
			get { return _keyOwner; }
			set { _keyOwner = value; }
		}

		protected override void Dispose(bool disposing) {
			if ( disposing ) {
				if ( _keyOwner ) {
					if (_pkt != null) {
						_pkt.Dispose();
						_pkt = null;
					}
				}
			}
		}

        /// <summary>
        /// 鍵長
        /// </summary>
		public override int KeySize {
            get
            {
                // On first use the size comes from the public key of the token's certificate, for
                // example 2048 bits, and is stored for later calls.
                if (_keySizeCache > 0)
                {
                    return this._keySizeCache;
                }
                using (var cert = this._pkt.getX509Cert())
                {
                    using (var pk = cert.getPublicKeyObject())
                    {
                        _keySizeCache = (int)pk.getBits();
                        return _keySizeCache;
                    }
                }
            }
            set
            {
                throw new NotSupportedException("PKIKitRSAはKeySizeの設定をサポートしません");
            }
		}

        /// <summary>
        /// 復号／署名。暗号の秘密鍵演算を行う。
        /// </summary>
		public override byte[] DecryptValue(byte[] rgb) {
            // Hands the input bytes to the token's sign-hash engine. The private key and engine
            // are opened and released on every call.
            using (var privKey = this._pkt.getRSAPrivateKey())
            {
                using (var signHash = privKey.getSignHashEngine(this._oID))
                {
                    return signHash.signHash(rgb);
                    
                }

            }
		}
		public override byte[] EncryptValue(byte[] rgb) {
			throw new NotSupportedException();
		}

		public override RSAParameters ExportParameters(bool includePrivateParameters) {
			throw new NotSupportedException();
		}

		public override void ImportParameters(RSAParameters parameters) {
			throw new NotSupportedException();
		}

		public override string KeyExchangeAlgorithm {
			get { throw new NotSupportedException(); }
		}

		public override string SignatureAlgorithm {
			get { throw new NotSupportedException(); }
		}

		/// <summary>
		/// Returns a new X509Certificate2 built from the DER bytes of the token's certificate, or
		/// null when the token gives no certificate.
		/// </summary>
		public X509Certificate2 GetX509Cert() {
            using ( var cert = this._pkt.getX509Cert() ) {
                if (cert != null) {
                    byte[] certDER = cert.getDEREncoded();
                    var cert2 = new X509Certificate2(certDER);
                    return cert2;
                } 
            }
            return null;
		}

        /// <summary>
        /// Converts each additional certificate from the token through its DER form. A null array
        /// from the token yields an empty result.
        /// </summary>
        public X509Certificate2[] GetExtraX509Cert()
        {
            List<X509Certificate2> retList = new List<X509Certificate2>();
            using (PkiX509CertArray certArray = this._pkt.getExtraX509Cert())
            {
                if (certArray != null)
                {
                    for (int i = 0; i < certArray.getCount(); i++)
                    {
                        using (var cert  = certArray.getX509CertAt(i))
                        {
                            byte[] certDER = cert.getDEREncoded();
                            var cert2 = new X509Certificate2(certDER);
                            retList.Add(cert2);
                        }
                    }
                }
            }
            return retList.ToArray();
        }

		
	}
}
