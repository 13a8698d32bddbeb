/*
 * Base for signing tokens that expose a signing key and its certificate, with the standard dispose
 * pattern for subclasses to extend.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Legal.Security.Crypto
{
    /// <summary>
    /// 署名トークン（WCKeyPairToken、PKIKitKeyPairToken）の共通基底
    /// </summary>
    public abstract class KeyPairToken : IPkiKeyPairToken
    {
        /// <summary>
        /// 署名用鍵
        /// </summary>
        public abstract AsymmetricAlgorithm SigningKey { get; }

        /// <summary>
        /// 公開鍵として使用する証明書
        /// </summary>
        public abstract X509Certificate2 KeyCert { get; }

        public void Dispose()
        {
            Dispose(true);
            // Suppresses any finalizer once Dispose(true) has run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Does nothing here; subclasses override it to release what they hold.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
