using Legal.Security.Crypto;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// 申請データの XML 署名文書 (index.rdf、添付する様式) の基底クラス。
    /// 署名の付け方は派生クラスが <see cref="OnAddSign"/> で決めます。
    /// </summary>
    public abstract class SdsXDSigDocument : LXDSigDocument
    {
        /// <summary>
        /// 署名が付いているか
        /// </summary>
        public bool HasSign()
        {
            return this.GetSignatureNodeCount() > 0;
        }

        /// <summary>
        /// 鍵で文書に署名を一つ加えます（保存は Save で行います）。
        /// </summary>
        public void Sign(IPkiKeyPairToken kpToken)
        {
            OnAddSign(kpToken);
        }

        /// <summary>
        /// 文書の署名をすべて外します（保存は Save で行います）。
        /// </summary>
        public void RemoveSigns()
        {
            RemoveAllSignatures();
        }

        /// <summary>
        /// 署名を文書に加えます。
        /// </summary>
        protected abstract void OnAddSign(IPkiKeyPairToken kpToken);
    }
}
