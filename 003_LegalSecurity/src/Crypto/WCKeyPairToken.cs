/*
 * Supplies signing material from a certificate file opened with a password. Both the key and the
 * certificate come from the same loaded object.
 */
using System.Security.Cryptography.X509Certificates;

namespace Legal.Security.Crypto
{
    /// <summary>
    /// ファイルから鍵を読み込むだけの鍵読み込みトークン
    /// </summary>
    public class WCKeyPairToken : KeyPairToken
    {
        private X509Certificate2 _cert;

        public static WCKeyPairToken CreateFromFile(string fileName, string password)
        {
            X509Certificate2 cert = new X509Certificate2(fileName, password);
            return new WCKeyPairToken(cert);
        }

        private WCKeyPairToken(X509Certificate2 cert)
        {
            this._cert = cert;
        }

        public override System.Security.Cryptography.AsymmetricAlgorithm SigningKey
        {
            get
            {
                // PrivateKey is null when the loaded certificate has no private key, and the
                // signature computation then has no key to use.
                return _cert.PrivateKey;
            }
        }

        public override X509Certificate2 KeyCert
        {
            get
            {
                return _cert;
            }
        }
    }
}
