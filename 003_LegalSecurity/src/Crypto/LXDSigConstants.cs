// 電子署名に関するプロジェクトの共通定義


namespace Legal.Security.Crypto
{
    /// <summary>
    /// XML Encryption、Signatureに関する XML 名前空間を定義する
    /// </summary>
    public class LXDSigConstants
    {
        /// <summary>
        /// XMLシグネチャ名前空間を取得する
        /// </summary>
        public const string NS_xmldsig = "http://www.w3.org/2000/09/xmldsig#";
    }
}
