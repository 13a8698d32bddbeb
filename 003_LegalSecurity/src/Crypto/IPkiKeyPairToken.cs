using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Legal.Security.Crypto
{
    /// <summary>
    /// IPKIが作成した署名トークンへの公開インタフェース
    /// 複数の実装がある。
    /// </summary>
    public interface IPkiKeyPairToken : IDisposable
    {
        /// <summary>
        /// 署名用鍵
        /// </summary>
        AsymmetricAlgorithm SigningKey { get; }
        /// <summary>
        /// 公開鍵として使用する証明書
        /// </summary>
        X509Certificate2 KeyCert { get; }
    }
}
