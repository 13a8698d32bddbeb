/*
 * Loads the signed cover XML of an official-document data set and checks its signatures through
 * the base signed-document class, wrapping the outcome in a small result type. Open is the only
 * way to obtain an instance, since the constructor is private.
 */
using Legal.Security.Crypto;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// 公文書データセットの鏡文書（フォルダ名.xml）。公文書の発行者の XML 署名が付いています。
    /// </summary>
    public class KobunshoKagamiBunsho : LXDSigDocument
    {
        private KobunshoKagamiBunsho()
        {
        }

        /// <summary>
        /// 鏡文書を開きます。
        /// </summary>
        public static KobunshoKagamiBunsho Open(string path)
        {
            KobunshoKagamiBunsho doc = new KobunshoKagamiBunsho();
            doc.Load(path);
            return doc;
        }

        /// <summary>
        /// 鏡文書の署名をすべて検証します。
        /// </summary>
        public VerifySignatrueResult VerifySignatrue()
        {
            // VerifyAll runs once here; the result object only holds its outcome.
            return new VerifySignatrueResult(this.VerifyAll());
        }

        /// <summary>
        /// 鏡文書の署名の検証結果
        /// </summary>
        public class VerifySignatrueResult
        {
            private readonly LXDSigSignatureVerifyResult _result;

            internal VerifySignatrueResult(LXDSigSignatureVerifyResult result)
            {
                _result = result;
            }

            /// <summary>
            /// 署名が一つ以上あり、そのすべてが正しければ true
            /// </summary>
            public bool IsValid
            {
                // This calls VerifyAllSignatureOnly on every read rather than caching the answer.
                get { return _result.VerifyAllSignatureOnly(); }
            }

            /// <summary>
            /// 署名ごとの検証結果
            /// </summary>
            public LXDSigSignatureVerifyResult.ItemResult[] ItemResults
            {
                // The array comes straight from the stored result and is not copied here.
                get { return _result.ItemResults; }
            }
        }
    }
}
