namespace Legal.Sikibetu.KeyPair
{
    /// <summary>
    /// 金庫に保管する権利者の鍵ペア（秘密鍵はパスフレーズで暗号化されたもの）
    /// </summary>
    public class KeyPairCtx
    {
        /// <summary>
        /// 秘密鍵
        /// </summary>
        public string PrivateKey { get; set; }

        /// <summary>
        /// 公開鍵
        /// </summary>
        public string PublicKey { get; set; }

        /// <summary>
        /// 文書セットID（セッションの AccessID）。金庫ではこの値ごとに一つ保管します。
        /// </summary>
        public string DocsetID { get; set; }

        /// <summary>
        /// 申請者（権利者）の住所
        /// </summary>
        public string SinseisyaJuusyo { get; set; }

        /// <summary>
        /// 申請者（権利者）の氏名
        /// </summary>
        public string SinseisyaSimei { get; set; }
    }
}
