/*
 * Exposes a key chosen through PkiKit as a key pair token. PKIKitRSA does the private-key
 * operations and supplies the certificate.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Legal.LibComWrapper.PKI;

namespace Legal.Security.PKIKitLib
{
    public class PKIKitKeyPairToken : Crypto.KeyPairToken
    {
        private PKIKitRSA _rsaKey;

        /// <summary>
        /// 鍵を選択させる窓を表示し選択された結果をKeyPairTokenオブジェクトにつつんで返却する
        /// </summary>
        public static PKIKitKeyPairToken SelectKeyPairToken(IntPtr hParentWnd)
        {
            // A null result from the selection yields null instead of a token.
            var pkt = PkiKit.Instance.selectKeyPairToken(null,hParentWnd);
            if (pkt == null)
            {
                return null; 
            }
            // keyOwner is true, so disposing the RSA object also releases the selected PkiKit
            // token.
            return new PKIKitKeyPairToken(new PKIKitRSA(pkt, true));
        }

        private PKIKitKeyPairToken(PKIKitRSA rsaKey)
        {
            _rsaKey = rsaKey;
        }

        protected override void Dispose(bool disposing)
        {

            if (disposing)
            {
                if (_rsaKey != null)
                {
                    // Disposes the RSA wrapper, then clears the field so a second Dispose does
                    // nothing more.
                    using (_rsaKey) { }
                    _rsaKey = null;
                }
            }
            base.Dispose(disposing);
        }

        public override AsymmetricAlgorithm SigningKey
        {
            get { return _rsaKey; }
        }

        public override X509Certificate2 KeyCert
        {
            get
            {
                // Builds a new certificate from the token on each access.
                return _rsaKey.GetX509Cert();
            }
        }
    }
}
